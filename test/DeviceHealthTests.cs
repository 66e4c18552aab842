/*
 * xUnit tests that run the host module against a fresh SQLite file and call the device health
 * service directly, without HTTP. StartAsync sets the EnableModule feature through configuration.
 * With "true" the CRUD test runs through; with null the test expects GetListAsync to be refused
 * with AbpAuthorizationException.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.Authorization;
using Xunit;
using Zalvotia.Ics.DeviceHealth.Features;
using Zalvotia.Ics.DeviceHealth.Infos;
using Zalvotia.Ics.DeviceHealth.Infos.Dtos;
using Zalvotia.Ics.DeviceHealth.Permissions;

namespace Zalvotia.Ics.DeviceHealth;

public class DeviceHealthTests
{
    [Fact]
    public void GetAll_returns_the_constants()
    {
        // Checks the exact names, and their order, that DeviceHealthPermissions.GetAll and
        // DeviceHealthFeatures.GetAll return.
        Assert.Equal(
            new[] { "Ics.DeviceHealth", "Ics.DeviceHealth.DeviceHealthInfo", "Ics.DeviceHealth.DeviceHealthInfo.Update", "Ics.DeviceHealth.DeviceHealthInfo.Create", "Ics.DeviceHealth.DeviceHealthInfo.Delete" },
            DeviceHealthPermissions.GetAll());
        Assert.Equal(new[] { "Ics.DeviceHealth", "Ics.DeviceHealth.EnableModule" }, DeviceHealthFeatures.GetAll());
    }

    [Fact]
    public async Task Devices_are_created_listed_updated_and_deleted()
    {
        var service = await StartAsync("true");
        var first = await service.CreateAsync(new CreateDeviceHealthInfoDto { Id = Guid.NewGuid(), DeviceType = "camera", DeviceName = "b" });
        await service.CreateAsync(new CreateDeviceHealthInfoDto { Id = Guid.NewGuid(), DeviceType = "camera", DeviceName = "a" });
        var meterId = Guid.NewGuid();
        await service.GetOrCreateAsync("meter", meterId, "M-1", "meter");
        // The same id comes in again: the stored row is returned, so the new number and name are
        // ignored.
        var again = await service.GetOrCreateAsync("meter", meterId, "M-2", "other");

        Assert.Equal("meter", again.DeviceName);
        Assert.Equal("b", (await service.GetAsync(first.Id)).DeviceName);
        // The meter is filtered out; the cameras sorted by name descending are b then a, and
        // skipping one leaves a, while TotalCount counts both.
        var page = await service.GetListAsync(new DeviceHealthInfoGetListInput { DeviceType = "camera", Sorting = "DeviceName desc", SkipCount = 1, MaxResultCount = 1 });
        Assert.Equal(2, page.TotalCount);
        Assert.Equal("a", Assert.Single(page.Items).DeviceName);

        await service.UpdateAsync(first.Id, new UpdateDeviceHealthInfoDto { DeviceName = "c" });
        Assert.Equal("c", (await service.GetAsync(first.Id)).DeviceName);
        await service.DeleteAsync(first.Id);
        // GetEntityAsync throws KeyNotFoundException once the row is gone.
        await Assert.ThrowsAsync<KeyNotFoundException>(() => service.GetAsync(first.Id));
    }

    [Fact]
    public async Task Calls_are_refused_while_the_feature_is_off()
    {
        // A null value makes the feature checker fall back to any defined default, and the test
        // expects the call to be refused.
        var service = await StartAsync(null);
        await Assert.ThrowsAsync<AbpAuthorizationException>(() => service.GetListAsync(new DeviceHealthInfoGetListInput()));
    }

    private static async Task<IDeviceHealthInfoAppService> StartAsync(string enableModule)
    {
        var configuration = new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string, string>
        {
            ["ConnectionStrings:Default"] = "Data Source=" + Path.GetTempFileName(),
            ["Abp:Telemetry:IsEnabled"] = "false",
            ["Features:" + DeviceHealthFeatures.EnableModule] = enableModule
        }).Build();
        // ReplaceConfiguration makes the ABP services read this in-memory configuration.
        var application = await AbpApplicationFactory.CreateAsync<DeviceHealthHostModule>(options => options.Services.ReplaceConfiguration(configuration));
        await application.InitializeAsync();
        return application.ServiceProvider.GetRequiredService<IDeviceHealthInfoAppService>();
    }
}
