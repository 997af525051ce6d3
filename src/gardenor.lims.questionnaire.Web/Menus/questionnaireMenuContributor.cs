/*
 * Adds a "Questionnaire" group with two links, for questions and for questionnaires, to the main
 * menu only, and hides each link unless the user is signed in and holds that link's own
 * permission.
 */
using Microsoft.Extensions.Configuration;
using Volo.Abp.Authorization.Permissions;
using Volo.Abp.UI.Navigation;
using System.Threading.Tasks;
using Microsoft.Extensions.Localization;
using gardenor.lims.questionnaire.Localization;

namespace gardenor.lims.questionnaire.Web.Menus
{
    /// <summary>
    /// Adds the questionnaire entries to the main menu only.
    /// </summary>
    public class questionnaireMenuContributor : IMenuContributor
    {
        private readonly IConfiguration Configuration;

        public questionnaireMenuContributor(IConfiguration configuration)
        {
            Configuration = configuration;
        }

        public async Task ConfigureMenuAsync(MenuConfigurationContext context)
        {
            // The contributor is called for every menu being built, so this name check keeps the
            // items out of all menus except the main one.
            if (context.Menu.Name == StandardMenus.Main)
            {
                await ConfigureMainMenuAsync(context);
            }
        }

        private Task ConfigureMainMenuAsync(MenuConfigurationContext context)
        {
            // Only the two child labels are localized; the parent group is given the fixed text
            // "Questionnaire" as its display name.
            var l = context.GetLocalizer<questionnaireResource>();
            // Each sub-item is restricted to signed-in users holding its permission as it is
            // added, so the two entries are guarded separately.
            context.Menu.AddItem(new ApplicationMenuItem("Questionnaire", "Questionnaire",icon: "fa fa-question-circle")
                        .AddItem(new ApplicationMenuItem("Questions", l["Menu:Questions"], url: "/Questions/Index", icon: "fa fa-globe")
                        .RequireAuthenticated()
                            .RequirePermissions("Questionnaire.Question"))
                        .AddItem(new ApplicationMenuItem("Questionnaires", l["Menu:Questionnaire"], url: "/Questionnaire/Index", icon: "fa fa-globe")
                        .RequireAuthenticated()
                            .RequirePermissions("Questionnaire.Questionnaire"))
                        );

            // The menu is built synchronously, so returning a completed task is enough to satisfy
            // the asynchronous signature.
            return Task.CompletedTask;
        }
    }
}
