/*
 * Hooks the module into an ABP host. It adds the module's menu contributor, points its
 * localization resource at a JSON file, registers AutoMapper profiles found in this assembly and
 * lets static files also come from the assembly's embedded resources. The DependsOn list makes the
 * application and MVC UI modules configure their services first.
 */
using gardenor.lims.questionnaire.Localization;
using gardenor.lims.questionnaire.Web.Menus;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.FileProviders;
using Volo.Abp.AspNetCore.Mvc.UI;
using Volo.Abp.Localization;
using Volo.Abp.Modularity;
using Volo.Abp.UI.Navigation;

namespace gardenor.lims.questionnaire.Web;

[DependsOn(
    typeof(questionnaireApplicationModule),
    typeof(AbpAspNetCoreMvcUiModule)
)]
public class questionnaireWebModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        Configure<AbpNavigationOptions>(options =>
        {
            options.MenuContributors.Add(new questionnaireMenuContributor(context.Services.GetConfiguration()));
        });

        Configure<AbpLocalizationOptions>(options =>
        {
            options.Resources[typeof(questionnaireResource)] = "Localization/questionnaire/en.json";
        });

        context.Services.AddAutoMapper(typeof(questionnaireWebModule));

        // The host's UseStaticFiles() serves the module's embedded scripts and styles beside its
        // own web root.
        context.Services.AddOptions<StaticFileOptions>().Configure<IWebHostEnvironment>((options, environment) =>
        {
            // The web root is asked first, so a host file at the same path wins over the embedded
            // one.
            options.FileProvider = new CompositeFileProvider(
                environment.WebRootFileProvider,
                new EmbeddedFileProvider(typeof(questionnaireWebModule).Assembly, "gardenor.lims.questionnaire.Web"));
        });
    }
}
