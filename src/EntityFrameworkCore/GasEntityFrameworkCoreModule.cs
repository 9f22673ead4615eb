/*
 * Registers the gas database context on SQLite, with the connection string named by
 * GasDbProperties. It also adds the memory cache that the client repository shares across scopes,
 * after the domain module is set up.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.Gas.EntityFrameworkCore;

[DependsOn(typeof(GasDomainModule))]
public class GasEntityFrameworkCoreModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        var connectionString = context.Services.GetConfiguration().GetConnectionString(GasDbProperties.ConnectionStringName);
        context.Services.AddDbContext<GasDbContext>(options => options.UseSqlite(connectionString));
        context.Services.AddMemoryCache();
    }
}
