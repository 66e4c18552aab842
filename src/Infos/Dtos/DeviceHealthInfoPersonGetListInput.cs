/*
 * Paged and sorted query input for device-person links, with optional filters.
 */
using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.DeviceHealth.Infos.Dtos;

[Serializable]
public class DeviceHealthInfoPersonGetListInput : PagedAndSortedResultRequestDto
{
    public Guid? DeviceId { get; set; }
    public string WxId { get; set; }
    public string WxNickName { get; set; }
    public string WxHeadimgurl { get; set; }
}
