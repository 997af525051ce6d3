// The host application's part, as a short example: starts the ABP application with the
// questionnaire module, serves the client libraries from npm and signs users in by name.
using gardenor.lims.questionnaire.Web;
using Microsoft.Extensions.FileProviders;
using Volo.Abp.Account;
using Volo.Abp.AspNetCore.Mvc.UI.Bundling;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddMvc();
builder.Services.Configure<AbpBundlingOptions>(options =>
{
    options.StyleBundles["StyleGlobalBundle"] = ["/libs/bootstrap/dist/css/bootstrap.min.css", "/libs/jsgrid/dist/jsgrid.min.css",
        "/libs/jsgrid/dist/jsgrid-theme.min.css", "/libs/survey-core/survey-core.min.css"];
    options.ScriptBundles["ScriptGlobalBundle"] = ["/libs/jquery/dist/jquery.min.js", "/libs/bootstrap/dist/js/bootstrap.bundle.min.js",
        "/libs/jsgrid/dist/jsgrid.min.js", "/libs/survey-core/survey.core.min.js", "/libs/survey-js-ui/survey-js-ui.min.js"];
});
var application = builder.Services.AddApplication<questionnaireWebModule>();

var app = builder.Build();
application.Initialize(app.Services);
app.UseStaticFiles();
app.UseStaticFiles(new StaticFileOptions
{
    FileProvider = new PhysicalFileProvider(Path.Combine(app.Environment.ContentRootPath, "node_modules")),
    RequestPath = "/libs"
});
app.UseRouting();
app.UseAuthentication();
app.UseAuthorization();
app.MapRazorPages();
app.MapControllers();
app.MapAccount();
app.Run();

public partial class Program
{
}
