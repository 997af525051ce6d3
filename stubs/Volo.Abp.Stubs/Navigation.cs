// Stand-in for ABP's navigation: menus built from their contributors, with the items' sign-in and
// permission checks honoured for the current user.
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using Microsoft.Extensions.Options;
using Volo.Abp.Authorization.Permissions;

namespace Volo.Abp.UI.Navigation
{
    public static class StandardMenus
    {
        public const string Main = "Main";
    }

    public interface IMenuContributor
    {
        Task ConfigureMenuAsync(MenuConfigurationContext context);
    }

    public class AbpNavigationOptions
    {
        public List<IMenuContributor> MenuContributors { get; } = new();
    }

    public class ApplicationMenu
    {
        public string Name { get; }
        public List<ApplicationMenuItem> Items { get; } = new();

        public ApplicationMenu(string name)
        {
            Name = name;
        }

        public ApplicationMenu AddItem(ApplicationMenuItem item)
        {
            Items.Add(item);
            return this;
        }
    }

    public class ApplicationMenuItem
    {
        public string Name { get; }
        public string DisplayName { get; }
        public string Url { get; }
        public string Icon { get; }
        public List<ApplicationMenuItem> Items { get; } = new();
        public bool RequiresAuthentication { get; set; }
        public List<string> RequiredPermissions { get; } = new();

        public ApplicationMenuItem(string name, string displayName, string url = null, string icon = null)
        {
            Name = name;
            DisplayName = displayName;
            Url = url;
            Icon = icon;
        }

        /// <summary>
        /// Returns the item it was called on, not the added one.
        /// </summary>
        public ApplicationMenuItem AddItem(ApplicationMenuItem item)
        {
            Items.Add(item);
            return this;
        }
    }

    public class MenuConfigurationContext
    {
        public ApplicationMenu Menu { get; }
        public IServiceProvider ServiceProvider { get; }

        public MenuConfigurationContext(ApplicationMenu menu, IServiceProvider serviceProvider)
        {
            Menu = menu;
            ServiceProvider = serviceProvider;
        }

        public IStringLocalizer GetLocalizer<T>() => ServiceProvider.GetRequiredService<IStringLocalizer<T>>();
    }

    public interface IMenuManager
    {
        Task<ApplicationMenu> GetAsync(string name);
    }

    public class MenuManager : IMenuManager
    {
        private readonly IServiceProvider ServiceProvider;
        private readonly AbpNavigationOptions Options;
        private readonly IHttpContextAccessor HttpContextAccessor;

        public MenuManager(IServiceProvider serviceProvider, IOptions<AbpNavigationOptions> options, IHttpContextAccessor httpContextAccessor)
        {
            ServiceProvider = serviceProvider;
            Options = options.Value;
            HttpContextAccessor = httpContextAccessor;
        }

        public async Task<ApplicationMenu> GetAsync(string name)
        {
            var menu = new ApplicationMenu(name);
            var context = new MenuConfigurationContext(menu, ServiceProvider);
            foreach (var contributor in Options.MenuContributors)
            {
                await contributor.ConfigureMenuAsync(context);
            }
            // Items stay in the order the contributors added them. ABP's menu manager also sorts
            // them by an order value, which these items lack.
            RemoveDenied(menu.Items, HttpContextAccessor.HttpContext?.User);
            return menu;
        }

        /// <summary>
        /// Drops the items the user may not see, and the groups (items without a url) left empty.
        /// </summary>
        private static void RemoveDenied(List<ApplicationMenuItem> items, System.Security.Claims.ClaimsPrincipal user)
        {
            items.RemoveAll(item => (item.RequiresAuthentication && user?.Identity?.IsAuthenticated != true)
                || item.RequiredPermissions.Any(permission => !PermissionChecker.IsGranted(user, permission)));
            foreach (var item in items)
            {
                RemoveDenied(item.Items, user);
            }
            items.RemoveAll(item => item.Url == null && item.Items.Count == 0);
        }
    }
}

namespace Volo.Abp.Authorization.Permissions
{
    using Volo.Abp.UI.Navigation;

    public static class ApplicationMenuItemPermissionExtensions
    {
        public static ApplicationMenuItem RequireAuthenticated(this ApplicationMenuItem item)
        {
            item.RequiresAuthentication = true;
            return item;
        }

        public static ApplicationMenuItem RequirePermissions(this ApplicationMenuItem item, params string[] permissions)
        {
            item.RequiredPermissions.AddRange(permissions);
            return item;
        }
    }
}
