/*
 * Declares the contracts layer of the device health module and the shared, application-contract,
 * authorization and feature modules it depends on.
 */
using Volo.Abp.Application;
using Volo.Abp.Authorization;
using Volo.Abp.Features;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.DeviceHealth;

[DependsOn(
    typeof(DeviceHealthDomainSharedModule),
    typeof(AbpDddApplicationContractsModule),
    typeof(AbpAuthorizationModule)
)]
[DependsOn(typeof(AbpFeaturesModule))]
public class DeviceHealthApplicationContractsModule : AbpModule
{
}
