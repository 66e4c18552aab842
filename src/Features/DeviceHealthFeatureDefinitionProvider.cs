/*
 * Registers one on/off feature that gates the whole device health module, with localized names
 * from the module's resource.
 */
using Zalvotia.Ics.DeviceHealth.Localization;
using Volo.Abp.Features;
using Volo.Abp.Localization;
using Volo.Abp.Validation.StringValues;

namespace Zalvotia.Ics.DeviceHealth.Features;

public class DeviceHealthFeatureDefinitionProvider : FeatureDefinitionProvider
{
    public override void Define(IFeatureDefinitionContext context)
    {
        var group = context.AddGroup(DeviceHealthFeatures.GroupName, L("DeviceHealth"));
        // Default value is "False", so the module stays off until the feature is turned on; the
        // toggle type limits values to true or false.
        group.AddFeature(DeviceHealthFeatures.EnableModule, false.ToString(), L("Feature:EnableModule"), L("Feature:EnableModuleDescription"), new ToggleStringValueType());
    }

    private static LocalizableString L(string name)
    {
        return LocalizableString.Create<DeviceHealthResource>(name);
    }
}
