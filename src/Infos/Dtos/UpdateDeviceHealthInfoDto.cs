/*
 * Input for updating a device health record's settings and details.
 */
using System;

namespace Zalvotia.Ics.DeviceHealth.Infos.Dtos;

[Serializable]
public class UpdateDeviceHealthInfoDto
{
    /// <summary>
    /// There is no Id property, because the CRUD update call takes the record's Id as a separate
    /// argument.
    /// </summary>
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
}
