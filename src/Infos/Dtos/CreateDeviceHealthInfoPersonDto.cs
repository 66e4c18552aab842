/*
 * Input linking a WeChat-style identity to a device through DeviceId.
 */
using System;

namespace Zalvotia.Ics.DeviceHealth.Infos.Dtos;

[Serializable]
public class CreateDeviceHealthInfoPersonDto
{
    public Guid DeviceId { get; set; }
    public string WxId { get; set; }
    public string WxNickName { get; set; }
    public string WxHeadimgurl { get; set; }
}
