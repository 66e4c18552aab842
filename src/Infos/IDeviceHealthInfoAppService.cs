/*
 * Contract for device health CRUD plus a lookup that can also create a record.
 */
using System;
using System.Threading.Tasks;
using Zalvotia.Ics.DeviceHealth.Infos.Dtos;
using Volo.Abp.Application.Services;

namespace Zalvotia.Ics.DeviceHealth.Infos;

public interface IDeviceHealthInfoAppService : ICrudAppService<DeviceHealthInfoDto, Guid, DeviceHealthInfoGetListInput, CreateDeviceHealthInfoDto, UpdateDeviceHealthInfoDto>
{
    /// <summary>
    /// Takes the identifying fields a new record would need, so the call can create the record when
    /// it does not already exist.
    /// </summary>
    Task<DeviceHealthInfoDto> GetOrCreateAsync(string deviceType, Guid id, string deviceNo, string deviceName);
}
