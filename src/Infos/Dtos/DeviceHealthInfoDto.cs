/*
 * Output shape of a device health record, with full audit fields inherited from the base type.
 */
using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.DeviceHealth.Infos.Dtos;

[Serializable]
public class DeviceHealthInfoDto : FullAuditedEntityDto<Guid>
{
    public string DeviceType { get; set; }
    public string DeviceNo { get; set; }
    public string DeviceName { get; set; }
    public int RecordTimeoutMinutes { get; set; }
    public int RecordTimeoutAlarmInterval { get; set; }
    public int HeartbeatTimeoutMinutes { get; set; }
    public int HeartbeatTimeoutAlarmInterval { get; set; }
    public bool IsActive { get; set; }
    public Guid MessageGroupId { get; set; }
    public string Remark { get; set; }
    /// <summary>
    /// These two timestamps are nullable, so a device with no record or heartbeat yet has null
    /// here.
    /// </summary>
    public DateTime? LastRecordTime { get; set; }
    public DateTime? LastHeartbeatTime { get; set; }
}
