/*
 * Device health records are read and written straight through the EF Core context. Each service
 * method first asks IPermissionChecker through CheckPolicyAsync and throws
 * AbpAuthorizationException when the permission is refused. It then works on the rows and returns
 * DTOs filled by the reflection-based Map. Lookups by id go through GetEntityAsync, which throws
 * KeyNotFoundException for an unknown id, while GetOrCreateAsync falls back to CreateAsync
 * instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Reflection;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Authorization;
using Volo.Abp.Authorization.Permissions;
using Volo.Abp.DependencyInjection;
using Zalvotia.Ics.DeviceHealth.Infos.Dtos;
using Zalvotia.Ics.DeviceHealth.Permissions;

namespace Zalvotia.Ics.DeviceHealth.Infos;

public class DeviceHealthInfoAppService : IDeviceHealthInfoAppService, ITransientDependency
{
    private readonly DeviceHealthDbContext _dbContext;
    private readonly IPermissionChecker _permissionChecker;

    public DeviceHealthInfoAppService(DeviceHealthDbContext dbContext, IPermissionChecker permissionChecker)
    {
        _dbContext = dbContext;
        _permissionChecker = permissionChecker;
    }

    public async Task<DeviceHealthInfoDto> GetAsync(Guid id)
    {
        await CheckPolicyAsync(DeviceHealthPermissions.DeviceHealthInfo.Default);
        return Map(await GetEntityAsync(id), new DeviceHealthInfoDto());
    }

    public async Task<PagedResultDto<DeviceHealthInfoDto>> GetListAsync(DeviceHealthInfoGetListInput input)
    {
        await CheckPolicyAsync(DeviceHealthPermissions.DeviceHealthInfo.Default);
        IQueryable<DeviceHealthInfo> query = _dbContext.DeviceHealthInfos;
        // Filters on each field of the input that is given; an omitted MessageGroupId is Guid.Empty.
        foreach (var property in typeof(DeviceHealthInfoGetListInput).GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
        {
            // DeclaredOnly leaves out properties the input type inherits, so only its own fields
            // filter; for example DeviceType = "camera" becomes Where("DeviceType == @0",
            // "camera").
            var value = property.GetValue(input);
            if (value != null && !value.Equals(Guid.Empty))
            {
                // The input property's name is used as the entity member name, so each one must
                // match a DeviceHealthInfo property; the value is passed as parameter @0, not
                // spliced into the text.
                query = query.Where(property.Name + " == @0", value);
            }
        }

        // This count runs before paging, so TotalCount is every matching row, not the page size.
        var totalCount = await query.CountAsync();
        // Sorting is a Dynamic LINQ clause such as "DeviceName desc"; without one, rows go by Id
        // so that pages keep a fixed order.
        var entities = await query
            .OrderBy(string.IsNullOrWhiteSpace(input.Sorting) ? nameof(DeviceHealthInfo.Id) : input.Sorting)
            .PageBy(input.SkipCount, input.MaxResultCount)
            .ToListAsync();
        return new PagedResultDto<DeviceHealthInfoDto>
        {
            TotalCount = totalCount,
            Items = entities.Select(entity => Map(entity, new DeviceHealthInfoDto())).ToList()
        };
    }

    public async Task<DeviceHealthInfoDto> CreateAsync(CreateDeviceHealthInfoDto input)
    {
        await CheckPolicyAsync(DeviceHealthPermissions.DeviceHealthInfo.Create);
        var entity = Map(input, new DeviceHealthInfo());
        _dbContext.DeviceHealthInfos.Add(entity);
        await _dbContext.SaveChangesAsync();
        return Map(entity, new DeviceHealthInfoDto());
    }

    public async Task<DeviceHealthInfoDto> UpdateAsync(Guid id, UpdateDeviceHealthInfoDto input)
    {
        await CheckPolicyAsync(DeviceHealthPermissions.DeviceHealthInfo.Update);
        // Copies every property the update DTO shares with the entity onto the tracked row, so
        // SaveChangesAsync writes them without an explicit Update call.
        var entity = Map(input, await GetEntityAsync(id));
        await _dbContext.SaveChangesAsync();
        return Map(entity, new DeviceHealthInfoDto());
    }

    public async Task DeleteAsync(Guid id)
    {
        await CheckPolicyAsync(DeviceHealthPermissions.DeviceHealthInfo.Delete);
        _dbContext.DeviceHealthInfos.Remove(await GetEntityAsync(id));
        await _dbContext.SaveChangesAsync();
    }

    /// <summary>
    /// This needs the Default permission, and Create as well when the id is new; an existing row
    /// comes back unchanged, and the passed type, number and name are ignored.
    /// </summary>
    public async Task<DeviceHealthInfoDto> GetOrCreateAsync(string deviceType, Guid id, string deviceNo, string deviceName)
    {
        await CheckPolicyAsync(DeviceHealthPermissions.DeviceHealthInfo.Default);
        var entity = await _dbContext.DeviceHealthInfos.FindAsync(id);
        return entity != null ? Map(entity, new DeviceHealthInfoDto()) : await CreateAsync(new CreateDeviceHealthInfoDto { Id = id, DeviceType = deviceType, DeviceNo = deviceNo, DeviceName = deviceName });
    }

    private async Task CheckPolicyAsync(string permissionName)
    {
        if (!await _permissionChecker.IsGrantedAsync(permissionName))
        {
            throw new AbpAuthorizationException("Not granted: " + permissionName);
        }
    }

    private async Task<DeviceHealthInfo> GetEntityAsync(Guid id)
    {
        return await _dbContext.DeviceHealthInfos.FindAsync(id) ?? throw new KeyNotFoundException("No device " + id);
    }

    // Copies the properties that the destination has too, as ABP's object mapper does.
    private static TDestination Map<TSource, TDestination>(TSource source, TDestination destination)
    {
        foreach (var property in typeof(TSource).GetProperties())
        {
            // GetProperty gives null for a missing name, which ?. skips; a same-named property
            // without a setter, or of another type, makes SetValue throw ArgumentException.
            typeof(TDestination).GetProperty(property.Name)?.SetValue(destination, property.GetValue(source));
        }

        return destination;
    }
}
