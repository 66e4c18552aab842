/*
 * Defines the device health permission group: one parent permission with Create, Update and Delete
 * children, all usable by host and tenants. It then attaches a feature-based state checker to
 * every permission in the group. As a result, none of these permissions can be granted while the
 * EnableModule feature is off.
 */
using Zalvotia.Ics.DeviceHealth.Features;
using Zalvotia.Ics.DeviceHealth.Localization;
using Volo.Abp.Authorization.Permissions;
using Volo.Abp.Localization;
using Volo.Abp.MultiTenancy;

namespace Zalvotia.Ics.DeviceHealth.Permissions;

public class DeviceHealthPermissionDefinitionProvider : PermissionDefinitionProvider
{
    public override void Define(IPermissionDefinitionContext context)
    {
        var deviceHealthGroup = context.AddGroup(DeviceHealthPermissions.GroupName, L("Permission:DeviceHealth"));

        var infoPermission = deviceHealthGroup.AddPermission(DeviceHealthPermissions.DeviceHealthInfo.Default, L("Permission:DeviceHealthInfo"), MultiTenancySides.Both);
        infoPermission.AddChild(DeviceHealthPermissions.DeviceHealthInfo.Create, L("Permission:Create"), MultiTenancySides.Both);
        infoPermission.AddChild(DeviceHealthPermissions.DeviceHealthInfo.Update, L("Permission:Update"), MultiTenancySides.Both);
        infoPermission.AddChild(DeviceHealthPermissions.DeviceHealthInfo.Delete, L("Permission:Delete"), MultiTenancySides.Both);

        // One checker instance is shared, since it holds only the feature name.
        var enableStateChecker = new DeviceHealthEnableStateChecker(DeviceHealthFeatures.EnableModule);
        // Includes child permissions, so all four definitions get the checker; adding a permission
        // before this loop brings it under the same gate.
        foreach (var permissionWithChildren in deviceHealthGroup.GetPermissionsWithChildren())
        {
            permissionWithChildren.StateCheckers.Add(enableStateChecker);
        }
    }

    private static LocalizableString L(string name)
    {
        return LocalizableString.Create<DeviceHealthResource>(name);
    }
}
