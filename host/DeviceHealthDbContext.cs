/*
 * EF Core context with one table of device health records; the provider and connection come in
 * through the injected options.
 */
using Microsoft.EntityFrameworkCore;
using Zalvotia.Ics.DeviceHealth.Infos;

namespace Zalvotia.Ics.DeviceHealth;

public class DeviceHealthDbContext : DbContext
{
    public DbSet<DeviceHealthInfo> DeviceHealthInfos { get; set; }

    public DeviceHealthDbContext(DbContextOptions<DeviceHealthDbContext> options)
        : base(options)
    {
    }
}
