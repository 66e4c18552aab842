/*
 * Builds the web host from DeviceHealthHostModule and initializes the ABP modules, which creates
 * the database, before serving controllers.
 */
using System.Collections.Generic;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Authorization;
using Zalvotia.Ics.DeviceHealth;

var builder = WebApplication.CreateBuilder(args);
var abpApplication = await builder.Services.AddApplicationAsync<DeviceHealthHostModule>();
var app = builder.Build();
await abpApplication.InitializeAsync(app.Services);

// Wraps later middleware and the controllers: AbpAuthorizationException becomes 403 and
// KeyNotFoundException becomes 404, while other exceptions pass on.
app.Use(async (context, next) =>
{
    try
    {
        await next();
    }
    catch (AbpAuthorizationException)
    {
        context.Response.StatusCode = StatusCodes.Status403Forbidden;
    }
    catch (KeyNotFoundException)
    {
        context.Response.StatusCode = StatusCodes.Status404NotFound;
    }
});
app.MapControllers();
await app.RunAsync();
