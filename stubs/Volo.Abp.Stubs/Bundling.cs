// Stand-in for ABP's bundling: named bundles are lists of files, and the tag helpers write one
// link or script tag per file (no minifying or merging).
using System.Net;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Microsoft.Extensions.Options;

namespace Volo.Abp.AspNetCore.Mvc.UI.Bundling;

public class AbpBundlingOptions
{
    public Dictionary<string, List<string>> StyleBundles { get; } = new();
    public Dictionary<string, List<string>> ScriptBundles { get; } = new();
}

[HtmlTargetElement("abp-style", TagStructure = TagStructure.WithoutEndTag)]
public class AbpStyleTagHelper : TagHelper
{
    public string Src { get; set; }

    public override void Process(TagHelperContext context, TagHelperOutput output) =>
        AbpBundleTagHelper.Write(output, "<link rel=\"stylesheet\" href=\"{0}\" />", [Src]);
}

[HtmlTargetElement("abp-style-bundle", TagStructure = TagStructure.WithoutEndTag)]
[HtmlTargetElement("abp-script-bundle", TagStructure = TagStructure.WithoutEndTag)]
public class AbpBundleTagHelper : TagHelper
{
    private readonly AbpBundlingOptions Options;

    public string Name { get; set; }

    public AbpBundleTagHelper(IOptions<AbpBundlingOptions> options)
    {
        Options = options.Value;
    }

    public override void Process(TagHelperContext context, TagHelperOutput output)
    {
        var styles = context.TagName == "abp-style-bundle";
        var bundles = styles ? Options.StyleBundles : Options.ScriptBundles;
        Write(output, styles ? "<link rel=\"stylesheet\" href=\"{0}\" />" : "<script src=\"{0}\"></script>",
            bundles.TryGetValue(Name, out var files) ? files : []);
    }

    internal static void Write(TagHelperOutput output, string format, IEnumerable<string> files)
    {
        output.TagName = null;
        foreach (var file in files)
        {
            output.Content.AppendHtml(string.Format(format, WebUtility.HtmlEncode(file)) + "\n");
        }
    }
}
