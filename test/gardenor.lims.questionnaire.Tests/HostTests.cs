/*
 * Checks, through HTTP clients from the shared HostFactory fixture, that the start page's main
 * menu and a policy-guarded page follow each user's permissions. The users admin, guest and
 * questioner must carry the permissions these assertions expect: admin sees both entries,
 * questioner only Questions, and guest neither.
 */
using System.Net;

namespace gardenor.lims.questionnaire.Tests;

public class HostTests : IClassFixture<HostFactory>
{
    private readonly HostFactory Factory;

    public HostTests(HostFactory factory)
    {
        Factory = factory;
    }

    [Fact]
    public async Task Main_menu_shows_each_entry_only_to_a_user_with_its_permission()
    {
        var admin = await (await Factory.SignInAsync("admin")).GetStringAsync("/");
        Assert.Contains("href=\"/Questions/Index\">Questions<", admin);
        Assert.Contains("href=\"/Questionnaire/Index\">Questionnaires<", admin);

        var guest = await (await Factory.SignInAsync("guest")).GetStringAsync("/");
        // The guest's name on the page shows the sign-in worked, so the missing entries come from
        // the permission filter rather than from an anonymous view.
        Assert.Contains(">guest<", guest);
        Assert.DoesNotContain("/Questions/Index", guest);
        Assert.DoesNotContain("/Questionnaire/Index", guest);

        var questioner = await (await Factory.SignInAsync("questioner")).GetStringAsync("/");
        Assert.Contains("href=\"/Questions/Index\">Questions<", questioner);
        Assert.DoesNotContain("/Questionnaire/Index", questioner);
    }

    [Fact]
    public async Task A_page_behind_a_permission_policy_refuses_others_and_sends_the_anonymous_to_sign_in()
    {
        var guest = await Factory.SignInAsync("guest");
        Assert.Equal(HttpStatusCode.Forbidden, (await guest.GetAsync("/CreateQuestion/Create")).StatusCode);

        var anonymous = await (await Factory.SignInAsync(null)).GetAsync("/CreateQuestion/Create");
        // A redirect to the sign-in path, rather than a 401 or 403, is how the cookie scheme
        // answers a caller who is not signed in.
        Assert.Equal(HttpStatusCode.Redirect, anonymous.StatusCode);
        Assert.StartsWith("/Account/Login", anonymous.Headers.Location.PathAndQuery);

        Assert.Equal(HttpStatusCode.OK, (await (await Factory.SignInAsync("admin")).GetAsync("/CreateQuestion/Create")).StatusCode);
    }
}
