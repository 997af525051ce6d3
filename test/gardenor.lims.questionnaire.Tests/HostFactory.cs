/*
 * Hosts the web app for tests on a temporary SQLite file of its own and adds a configured user
 * named questioner. SignInAsync returns a client that keeps redirects visible and signs in through
 * the login form. PostFormAsync loads the page first, then posts the given fields with the page's
 * antiforgery token.
 */
using System.Net;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.AspNetCore.Hosting;

namespace gardenor.lims.questionnaire.Tests;

/// <summary>
/// The host on a database of its own; clients sign in by user name like a browser.
/// </summary>
public class HostFactory : WebApplicationFactory<Program>
{
    /// <summary>
    /// A new Guid per factory keeps each factory on a separate database file.
    /// </summary>
    private readonly string DatabasePath = Path.Combine(Path.GetTempPath(), $"questionnaire-{Guid.NewGuid()}.db");

    protected override void ConfigureWebHost(IWebHostBuilder builder)
    {
        builder.UseSetting("ConnectionStrings:Default", $"Data Source={DatabasePath}");
        builder.UseSetting("Users:questioner", "Questionnaire.Question");
    }

    protected override void Dispose(bool disposing)
    {
        base.Dispose(disposing);
        // Pooled connections can still hold the file open, so pools are cleared before the delete.
        Microsoft.Data.Sqlite.SqliteConnection.ClearAllPools();
        File.Delete(DatabasePath);
    }

    public async Task<HttpClient> SignInAsync(string userName)
    {
        var client = CreateClient(new WebApplicationFactoryClientOptions { AllowAutoRedirect = false });
        // A null user name yields a client that is not signed in.
        if (userName != null)
        {
            var response = await client.PostAsync("/Account/Login", new FormUrlEncodedContent(new Dictionary<string, string> { ["UserName"] = userName }));
            Assert.Equal(HttpStatusCode.Redirect, response.StatusCode);
        }
        return client;
    }

    /// <summary>
    /// Opens the page's form as a browser would, then posts the fields with its antiforgery token.
    /// </summary>
    public static async Task<HttpResponseMessage> PostFormAsync(HttpClient client, string url, params (string Name, string Value)[] fields)
    {
        var page = await client.GetStringAsync(url);
        // The pattern needs the attributes in exactly this order; with no match, the token is sent
        // empty.
        var token = Regex.Match(page, "name=\"__RequestVerificationToken\" type=\"hidden\" value=\"([^\"]+)\"").Groups[1].Value;
        var form = fields.Select(x => new KeyValuePair<string, string>(x.Name, x.Value))
            .Append(new("__RequestVerificationToken", token));
        return await client.PostAsync(url, new FormUrlEncodedContent(form));
    }
}
