/*
 * Maps gas clients, their alarm settings, readings and alarm records to four tables. Each table is
 * named with the shared table prefix and placed in the shared schema. The context is built from
 * the options the module registers, which point it at SQLite.
 */
using Microsoft.EntityFrameworkCore;
using Zalvotia.Ics.Gas.Clients;
using Zalvotia.Ics.Gas.Records;

namespace Zalvotia.Ics.Gas.EntityFrameworkCore;

public class GasDbContext : DbContext
{
    public DbSet<GasClient> GasClients { get; set; }
    public DbSet<GasClientAlarmSetting> GasClientAlarmSettings { get; set; }
    public DbSet<GasRecord> GasRecords { get; set; }
    public DbSet<GasAlarmRecord> GasAlarmRecords { get; set; }

    public GasDbContext(DbContextOptions<GasDbContext> options) : base(options)
    {
    }

    protected override void OnModelCreating(ModelBuilder builder)
    {
        base.OnModelCreating(builder);
        // With the prefix the tests expect, this table is named IcsGasClients.
        builder.Entity<GasClient>().ToTable(GasDbProperties.DbTablePrefix + "GasClients" , GasDbProperties.DbSchema);
        builder.Entity<GasClientAlarmSetting>().ToTable(GasDbProperties.DbTablePrefix + "GasClientAlarmSettings" , GasDbProperties.DbSchema);
        builder.Entity<GasRecord>().ToTable(GasDbProperties.DbTablePrefix + "GasRecords" , GasDbProperties.DbSchema);
        builder.Entity<GasAlarmRecord>().ToTable(GasDbProperties.DbTablePrefix + "GasAlarmRecords" , GasDbProperties.DbSchema);
    }
}
