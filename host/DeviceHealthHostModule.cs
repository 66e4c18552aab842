/*
 * ABP module for the web host: it registers MVC controllers and the EF Core context on SQLite with
 * the "Default" connection string, then creates the database when the application initializes.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.DeviceHealth;

[DependsOn(typeof(DeviceHealthApplicationContractsModule))]
public class DeviceHealthHostModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        context.Services.AddControllers();
        context.Services.AddDbContext<DeviceHealthDbContext>(options => options.UseSqlite(context.Services.GetConfiguration().GetConnectionString("Default")));
    }

    public override void OnApplicationInitialization(ApplicationInitializationContext context)
    {
        using var scope = context.ServiceProvider.CreateScope();
        // EnsureCreated adds the tables only when they are missing; a database that already has
        // tables is left as it is.
        scope.ServiceProvider.GetRequiredService<DeviceHealthDbContext>().Database.EnsureCreated();
    }
}
