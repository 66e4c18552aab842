/*
 * Input for changing which device and identity a person link holds.
 */
using System;

namespace Zalvotia.Ics.DeviceHealth.Infos.Dtos;

[Serializable]
public class UpdateDeviceHealthInfoPersonDto
{
    public Guid DeviceId { get; set; }
    public string WxId { get; set; }
    public string WxNickName { get; set; }
    public string WxHeadimgurl { get; set; }
}
