/*
 * Seeds a SQLite database with one alarm setting and two clients when it has none. It then looks
 * up each command-line argument as a device code through the cached client repository and prints
 * the client's name and acetylene limit. The context and the repository come from one scope, so
 * they share one context instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Zalvotia.Ics.Gas.Clients;
using Zalvotia.Ics.Gas.EntityFrameworkCore;

var configuration = new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string , string>
{
    ["ConnectionStrings:Gas"] = "Data Source=gas.db" ,
    ["Abp:Telemetry:IsEnabled"] = "false"
}).Build();
using var application = AbpApplicationFactory.Create<GasEntityFrameworkCoreModule>(options => options.Services.ReplaceConfiguration(configuration));
application.Initialize();

using var scope = application.ServiceProvider.CreateScope();
var db = scope.ServiceProvider.GetRequiredService<GasDbContext>();
db.Database.EnsureCreated();
// The check stops a rerun against the same gas.db file from adding another pair.
if (!db.GasClients.Any())
{
    var setting = new GasClientAlarmSetting(Guid.NewGuid() , null , "Default" , 5 , 60 , null , null);
    db.AddRange(setting , new GasClient(Guid.NewGuid() , null , "D-01" , "Kiln" , setting.Id , null) ,
        new GasClient(Guid.NewGuid() , null , "D-02" , "Welding bay" , setting.Id , null));
    db.SaveChanges();
}

var repository = scope.ServiceProvider.GetRequiredService<IGasClientRepository>();
foreach (var deviceNo in args)
{
    var client = await repository.GetCacheAsync(deviceNo);
    // For an unknown device the setting stays null, and the limit is not looked up.
    var setting = client == null ? null : db.GasClientAlarmSettings.Find(client.AlarmSettingId);
    Console.WriteLine(client == null ? $"{deviceNo}: unknown device" : $"{client.Code}: {client.Name}, MaxAcetylene {setting?.MaxAcetylene}");
}
application.Shutdown();
