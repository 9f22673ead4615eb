/*
 * An empty ABP module that registers no services of its own.
 */
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.Gas;

public class GasDomainSharedModule : AbpModule
{
}
