/*
 * Holds the feature name strings that are defined and checked elsewhere.
 */
using Volo.Abp.Reflection;

namespace Zalvotia.Ics.DeviceHealth.Features;

public class DeviceHealthFeatures
{
    public const string GroupName = "Ics.DeviceHealth";
    public const string EnableModule = GroupName + ".EnableModule";

    /// <summary>
    /// Uses reflection, so a new public constant is picked up with no edit here.
    /// </summary>
    public static string[] GetAll()
    {
        return ReflectionHelper.GetPublicConstantsRecursively(typeof(DeviceHealthFeatures));
    }
}
