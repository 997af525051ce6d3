// Stand-in for the ABP web modules that the registry does not serve: registers the stand-ins of
// this folder (object mapping, JSON localization, menus, sign-in and permission policies).
using Microsoft.AspNetCore.Authentication.Cookies;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc.Localization;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Microsoft.Extensions.Localization;
using Volo.Abp.Authorization.Permissions;
using Volo.Abp.Localization;
using Volo.Abp.Modularity;
using Volo.Abp.ObjectMapping;
using Volo.Abp.UI.Navigation;

namespace Volo.Abp.AspNetCore.Mvc.UI;

public class AbpAspNetCoreMvcUiModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        var services = context.Services;
        services.AddHttpContextAccessor();
        services.AddTransient<IObjectMapper, AutoMapperObjectMapper>();

        services.AddLocalization();
        services.Replace(ServiceDescriptor.Singleton<IStringLocalizerFactory, JsonStringLocalizerFactory>());
        services.TryAddSingleton<IHtmlLocalizerFactory, HtmlLocalizerFactory>();
        services.TryAddTransient(typeof(IHtmlLocalizer<>), typeof(HtmlLocalizer<>));

        services.AddTransient<IMenuManager, MenuManager>();

        services.AddAuthentication(CookieAuthenticationDefaults.AuthenticationScheme)
            .AddCookie(options =>
            {
                options.LoginPath = "/Account/Login";
                // A signed-in user without the permission gets a bare 403 here, whereas the cookie
                // handler by default redirects to its access-denied page.
                options.Events.OnRedirectToAccessDenied = redirect =>
                {
                    redirect.Response.StatusCode = 403;
                    return Task.CompletedTask;
                };
            });
        services.AddSingleton<IAuthorizationPolicyProvider, PermissionPolicyProvider>();
    }
}
