/*
 * Holds the length constants used by the entities' MaxLength attributes, along with a settable
 * table prefix and schema, where null is the default.
 */
namespace Zalvotia.Ics.Gas;

public static class GasDbProperties
{
    public const string ConnectionStringName = "Gas";

    public const int CodeMaxLength = 64;
    public const int TextMaxLength = 128;
    public const int RemarkMaxLength = 1024;

    public static string DbTablePrefix { get; set; } = "Ics";

    public static string? DbSchema { get; set; } = null;

}
