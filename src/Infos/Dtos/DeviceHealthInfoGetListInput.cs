/*
 * Paged and sorted query input with optional filters on device health fields.
 */
using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.DeviceHealth.Infos.Dtos;

[Serializable]
public class DeviceHealthInfoGetListInput : PagedAndSortedResultRequestDto
{
    public string DeviceType { get; set; }
    public string DeviceNo { get; set; }
    public string DeviceName { get; set; }
    /// <summary>
    /// Numeric and flag filters are nullable, so a caller can leave them unset rather than send
    /// zero or false.
    /// </summary>
    public int? RecordTimeoutMinutes { get; set; }
    public int? RecordTimeoutAlarmInterval { get; set; }
    public int? HeartbeatTimeoutMinutes { get; set; }
    public int? HeartbeatTimeoutAlarmInterval { get; set; }
    public bool? IsActive { get; set; }
    public Guid MessageGroupId { get; set; }
}
