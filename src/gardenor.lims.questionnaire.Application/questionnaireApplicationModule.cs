using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.Modularity;

namespace gardenor.lims.questionnaire;

/// <summary>
/// The module's back end: question and questionnaire services on EF Core with SQLite. The
/// connection string "Default" comes from the host's settings; the schema is created at start.
/// </summary>
public class questionnaireApplicationModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        context.Services.AddDbContext<questionnaireDbContext>((serviceProvider, options) =>
            options.UseSqlite(serviceProvider.GetRequiredService<IConfiguration>().GetConnectionString("Default")));
    }

    public override void OnApplicationInitialization(ApplicationInitializationContext context)
    {
        using var scope = context.ServiceProvider.CreateScope();
        scope.ServiceProvider.GetRequiredService<questionnaireDbContext>().Database.EnsureCreated();
    }
}
