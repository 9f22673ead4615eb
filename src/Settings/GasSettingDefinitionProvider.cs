using Volo.Abp.Settings;

namespace Zalvotia.Ics.Gas.Settings;

public class GasSettingDefinitionProvider : SettingDefinitionProvider
{
    /// <summary>
    /// Registers no setting definitions and leaves the context unchanged.
    /// </summary>
    public override void Define(ISettingDefinitionContext context)
    {
    }
}
