/*
 * DependsOn makes ABP load the DDD domain and gas shared modules first.
 */
using Volo.Abp.Domain;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.Gas;

[DependsOn(
    typeof(AbpDddDomainModule),
    typeof(GasDomainSharedModule)
)]
public class GasDomainModule : AbpModule
{

}
