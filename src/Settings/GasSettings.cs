namespace Zalvotia.Ics.Gas.Settings;

public static class GasSettings
{
    /// <summary>
    /// The group name constant for this module's settings, set to "Gas".
    /// </summary>
    public const string GroupName = "Gas";
}
