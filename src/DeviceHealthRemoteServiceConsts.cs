/*
 * Names used when exposing this module's services remotely.
 */
namespace Zalvotia.Ics.DeviceHealth;

public class DeviceHealthRemoteServiceConsts
{
    public const string RemoteServiceName = "DeviceHealth";
    public const string ModuleName = "deviceHealth";
}
