/*
 * Holds the permission name strings, built by prefixing the group and parent names.
 */
using Volo.Abp.Reflection;

namespace Zalvotia.Ics.DeviceHealth.Permissions;

public class DeviceHealthPermissions
{
    public const string GroupName = "Ics.DeviceHealth";

    /// <summary>
    /// Recurses into nested classes, so it returns GroupName plus the four DeviceHealthInfo names.
    /// </summary>
    public static string[] GetAll()
    {
        return ReflectionHelper.GetPublicConstantsRecursively(typeof(DeviceHealthPermissions));
    }

    public class DeviceHealthInfo
    {
        /// <summary>
        /// Builds "Ics.DeviceHealth.DeviceHealthInfo", and the children add ".Update", ".Create" or
        /// ".Delete" to it.
        /// </summary>
        public const string Default = GroupName + ".DeviceHealthInfo";
        public const string Update = Default + ".Update";
        public const string Create = Default + ".Create";
        public const string Delete = Default + ".Delete";
    }
}
