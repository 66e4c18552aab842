/*
 * Output shape of a device-person link, with full audit fields inherited.
 */
using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.DeviceHealth.Infos.Dtos;

[Serializable]
public class DeviceHealthInfoPersonDto : FullAuditedEntityDto<Guid>
{
    public Guid DeviceId { get; set; }
    public string WxId { get; set; }
    public string WxNickName { get; set; }
    public string WxHeadimgurl { get; set; }
}
