// Stand-in for the sign-in service and the permission store, which are not rebuilt: a plain
// sign-in by user name (no password), each user's granted permissions read from the host's
// settings ("Users": { "name": "permission,permission" }) and kept as claims of the sign-in cookie.
// Every permission name works as an [Authorize("...")] policy.
using System.Net;
using System.Security.Claims;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Authentication.Cookies;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Options;

namespace Volo.Abp.Authorization.Permissions
{
    public static class PermissionChecker
    {
        public const string ClaimType = "Permission";

        public static bool IsGranted(ClaimsPrincipal user, string permission) =>
            user?.Identity?.IsAuthenticated == true && user.HasClaim(ClaimType, permission);
    }

    public class PermissionPolicyProvider : DefaultAuthorizationPolicyProvider
    {
        public PermissionPolicyProvider(IOptions<AuthorizationOptions> options)
            : base(options)
        {
        }

        /// <summary>
        /// Any policy name the options lack becomes a permission check here, even a name that no
        /// permission defines. ABP's provider builds a policy only for defined permissions and
        /// otherwise leaves the name unresolved.
        /// </summary>
        public override async Task<AuthorizationPolicy> GetPolicyAsync(string policyName) =>
            await base.GetPolicyAsync(policyName) ?? new AuthorizationPolicyBuilder()
                .RequireAuthenticatedUser()
                .RequireAssertion(context => PermissionChecker.IsGranted(context.User, policyName))
                .Build();
    }
}

namespace Volo.Abp.Account
{
    using Volo.Abp.Authorization.Permissions;

    public static class AccountEndpoints
    {
        public static void MapAccount(this IEndpointRouteBuilder endpoints)
        {
            endpoints.MapGet("/Account/Login", (string returnUrl) => Results.Content(
                $"<form method=\"post\"><input type=\"hidden\" name=\"ReturnUrl\" value=\"{WebUtility.HtmlEncode(returnUrl)}\">"
                + "<label>User name <input name=\"UserName\" autofocus></label> <button type=\"submit\">Sign in</button></form>",
                "text/html"));

            endpoints.MapPost("/Account/Login", async (HttpContext httpContext, IConfiguration configuration) =>
            {
                var form = await httpContext.Request.ReadFormAsync();
                var userName = form["UserName"].ToString();
                var permissions = configuration[$"Users:{userName}"];
                if (string.IsNullOrEmpty(userName) || permissions == null)
                {
                    return Results.Content("Unknown user. <a href=\"/Account/Login\">Try again</a>", "text/html", statusCode: 401);
                }
                var claims = permissions.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
                    .Select(permission => new Claim(PermissionChecker.ClaimType, permission))
                    .Append(new Claim(ClaimTypes.Name, userName));
                await httpContext.SignInAsync(new ClaimsPrincipal(new ClaimsIdentity(claims, CookieAuthenticationDefaults.AuthenticationScheme)));
                var returnUrl = form["ReturnUrl"].ToString();
                return Results.LocalRedirect(string.IsNullOrEmpty(returnUrl) ? "/" : returnUrl);
            });

            endpoints.MapGet("/Account/Logout", async (HttpContext httpContext) =>
            {
                await httpContext.SignOutAsync();
                return Results.LocalRedirect("/");
            });
        }
    }
}
