/*
 * Permission state checker that enables a permission only while a named feature is on.
 */
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Authorization.Permissions;
using Volo.Abp.Features;
using Volo.Abp.SimpleStateChecking;

namespace Zalvotia.Ics.DeviceHealth.Permissions;

public class DeviceHealthEnableStateChecker: ISimpleStateChecker<PermissionDefinition>
{
    private readonly string _featureName;
    
    public DeviceHealthEnableStateChecker(string featureName)
    {
        _featureName = featureName;
    }
    public async Task<bool> IsEnabledAsync(SimpleStateCheckerContext<PermissionDefinition> context)
    {
        // Resolves the feature checker from the context's service provider on each call, so the
        // current feature values are read every time.
        return await context.ServiceProvider.GetRequiredService<IFeatureChecker>().IsEnabledAsync(_featureName);
    }
}
