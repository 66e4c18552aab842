/*
 * Input for creating a device health record, including timeout and alarm settings.
 */
using System;

namespace Zalvotia.Ics.DeviceHealth.Infos.Dtos;

[Serializable]
public class CreateDeviceHealthInfoDto
{
    /// <summary>
    /// The caller can supply the Id here, unlike the update input, where the Id is passed on its
    /// own.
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
}
