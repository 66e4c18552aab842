/*
 * Entity kept in the DeviceHealthInfos table; the app service copies it to and from the DTOs by
 * matching property names.
 */
using System;

namespace Zalvotia.Ics.DeviceHealth.Infos;

public class DeviceHealthInfo
{
    /// <summary>
    /// This is the key by EF Core convention; a Guid.Empty value gets a generated Guid when the
    /// entity is added.
    /// </summary>
    public Guid Id { get; set; }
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
    public DateTime? LastRecordTime { get; set; }
    public DateTime? LastHeartbeatTime { get; set; }
}
