/*
 * Tests the gas module against a SQLite file in a fresh temporary folder, covering the client
 * lookup cache and round trips of settings, clients, readings and alarms. Each test instance
 * builds and initializes its own ABP application and creates the schema, and disposal tears it
 * down. Every context and lookup comes from a new scope, so data seen across calls passes through
 * the database or the shared memory cache rather than through one context.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Xunit;
using Zalvotia.Ics.Gas.Clients;
using Zalvotia.Ics.Gas.EntityFrameworkCore;
using Zalvotia.Ics.Gas.Enums;
using Zalvotia.Ics.Gas.Records;

namespace Zalvotia.Ics.Gas.Tests;

public class GasModuleTests : IDisposable
{
    /// <summary>
    /// xUnit makes a new instance for each test, so each test gets its own folder and database
    /// file.
    /// </summary>
    private readonly DirectoryInfo _folder = Directory.CreateTempSubdirectory();
    private readonly IAbpApplicationWithInternalServiceProvider _application;

    public GasModuleTests()
    {
        var configuration = new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string , string>
        {
            ["ConnectionStrings:Gas"] = "Data Source=" + Path.Combine(_folder.FullName , "gas.db") ,
            ["Abp:Telemetry:IsEnabled"] = "false"
        }).Build();
        _application = AbpApplicationFactory.Create<GasEntityFrameworkCoreModule>(options => options.Services.ReplaceConfiguration(configuration));
        _application.Initialize();
        Db().Database.EnsureCreated();
    }

    public void Dispose()
    {
        _application.Dispose();
        // Pooled SQLite connections can keep the file open, and clearing them lets the folder be
        // deleted.
        SqliteConnection.ClearAllPools();
        _folder.Delete(true);
    }

    /// <summary>
    /// A context of a new scope, as each request of a host gets one.
    /// </summary>
    private GasDbContext Db() => _application.ServiceProvider.CreateScope().ServiceProvider.GetRequiredService<GasDbContext>();

    /// <summary>
    /// Each call gets a new scope with a new repository and context, so a repeated hit can only
    /// come from the memory cache.
    /// </summary>
    private Task<GasClient> FindAsync(string deviceNo) =>
        _application.ServiceProvider.CreateScope().ServiceProvider.GetRequiredService<IGasClientRepository>().GetCacheAsync(deviceNo);

    [Fact]
    public async Task Finds_client_by_device_number_through_the_cache()
    {
        var db = Db();
        db.AddRange(new GasClient(Guid.NewGuid() , null , "D-01" , "First" , null , null) ,
            new GasClient(Guid.NewGuid() , null , "D-02" , "Second" , null , null) ,
            new GasClient(Guid.NewGuid() , null , "D-03" , "Third" , null , null));
        await db.SaveChangesAsync();

        Assert.Equal("Second" , (await FindAsync("D-02")).Name);
        // The miss is not cached, and the later insert of X-9 relies on that.
        Assert.Null(await FindAsync("X-9"));

        // The delete runs directly in the database, but the cached D-02 entry still answers.
        await Db().GasClients.Where(c => c.Code == "D-02").ExecuteDeleteAsync();
        Assert.Equal("Second" , (await FindAsync("D-02")).Name);

        db = Db();
        db.Add(new GasClient(Guid.NewGuid() , null , "X-9" , "Late" , null , null));
        await db.SaveChangesAsync();
        Assert.Equal("Late" , (await FindAsync("X-9")).Name);
    }

    [Fact]
    public async Task Stores_settings_clients_readings_and_alarms()
    {
        var db = Db();
        var setting = new GasClientAlarmSetting(Guid.NewGuid() , null , "Default" , 5 , 60 , null , null);
        var client = new GasClient(Guid.NewGuid() , null , "D-01" , "First" , setting.Id , null);
        var time = new DateTime(2026 , 12 , 1 , 8 , 0 , 0);
        db.AddRange(setting , client ,
            new GasRecord(Guid.NewGuid() , null , time , time.AddSeconds(-2) , client.Id , "D-01" , GasDataType.Acetylene , 6.5) ,
            new GasAlarmRecord(Guid.NewGuid() , null , time , client.Id , "D-01" , GasDataType.Acetylene , 6.5 , setting.MaxAcetylene));
        await db.SaveChangesAsync();
        // The tracked setting is changed and saved on the same context, so the save is an update.
        setting.MaxAcetylene = 8;
        await db.SaveChangesAsync();

        db = Db();
        Assert.Equal(setting.Id , (await db.GasClients.SingleAsync()).AlarmSettingId);
        Assert.Equal(8 , (await db.GasClientAlarmSettings.SingleAsync()).MaxAcetylene);
        var reading = await db.GasRecords.SingleAsync();
        Assert.Equal((time.AddSeconds(-2) , client.Id , GasDataType.Acetylene , 6.5) , (reading.RecordTime , reading.ClientId , reading.DataType , reading.Value));
        var alarm = await db.GasAlarmRecords.SingleAsync();
        Assert.Equal((client.Id , 6.5 , 5.0) , (alarm.ClientId , alarm.Value , alarm.AlertValue));
        // GetTableName returns the name without the schema, so this fixes the table prefix as Ics.
        Assert.Equal("IcsGasClients" , db.Model.FindEntityType(typeof(GasClient)).GetTableName());
    }
}
