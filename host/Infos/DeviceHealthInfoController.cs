/*
 * Exposes the device health service as HTTP endpoints under api/deviceHealth/device-health-info.
 * Each action only forwards to the injected IDeviceHealthInfoAppService, so permission and
 * not-found errors surface from that service as exceptions.
 */
using System;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.DeviceHealth.Infos.Dtos;

namespace Zalvotia.Ics.DeviceHealth.Infos;

[ApiController]
[Area(DeviceHealthRemoteServiceConsts.ModuleName)]
[RemoteService(Name = DeviceHealthRemoteServiceConsts.RemoteServiceName)]
[Route("api/deviceHealth/device-health-info")]
public class DeviceHealthInfoController : ControllerBase, IDeviceHealthInfoAppService
{
    private readonly IDeviceHealthInfoAppService _deviceHealthInfoAppService;

    public DeviceHealthInfoController(IDeviceHealthInfoAppService deviceHealthInfoAppService)
    {
        _deviceHealthInfoAppService = deviceHealthInfoAppService;
    }

    [HttpGet("{id}")]
    public Task<DeviceHealthInfoDto> GetAsync(Guid id)
    {
        return _deviceHealthInfoAppService.GetAsync(id);
    }

    /// <summary>
    /// [FromQuery] binds query string keys to the input, for example
    /// ?DeviceType=camera&amp;SkipCount=1.
    /// </summary>
    [HttpGet]
    public Task<PagedResultDto<DeviceHealthInfoDto>> GetListAsync([FromQuery] DeviceHealthInfoGetListInput input)
    {
        return _deviceHealthInfoAppService.GetListAsync(input);
    }

    /// <summary>
    /// Under [ApiController], the complex input is bound from the request body.
    /// </summary>
    [HttpPost]
    public Task<DeviceHealthInfoDto> CreateAsync(CreateDeviceHealthInfoDto input)
    {
        return _deviceHealthInfoAppService.CreateAsync(input);
    }

    /// <summary>
    /// The id comes from the route and the DTO from the body.
    /// </summary>
    [HttpPut("{id}")]
    public Task<DeviceHealthInfoDto> UpdateAsync(Guid id, UpdateDeviceHealthInfoDto input)
    {
        return _deviceHealthInfoAppService.UpdateAsync(id, input);
    }

    [HttpDelete("{id}")]
    public Task DeleteAsync(Guid id)
    {
        return _deviceHealthInfoAppService.DeleteAsync(id);
    }

    /// <summary>
    /// With [ApiController], the simple-typed parameters here are read from the query string, not
    /// the body.
    /// </summary>
    [HttpPost("get-or-create")]
    public Task<DeviceHealthInfoDto> GetOrCreateAsync(string deviceType, Guid id, string deviceNo, string deviceName)
    {
        return _deviceHealthInfoAppService.GetOrCreateAsync(deviceType, id, deviceNo, deviceName);
    }
}
