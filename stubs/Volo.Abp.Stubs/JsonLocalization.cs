// Stand-in for ABP's JSON localization: each resource type reads its texts from a JSON file
// embedded in the resource's assembly ({ "key": "text", ... }). A missing key shows the key.
using System.Collections.Concurrent;
using System.Text.Json;
using Microsoft.Extensions.Localization;
using Microsoft.Extensions.Options;

namespace Volo.Abp.Localization;

public class AbpLocalizationOptions
{
    /// <summary>
    /// Resource type to the name of its embedded JSON file.
    /// </summary>
    public Dictionary<Type, string> Resources { get; } = new();
}

public class JsonStringLocalizerFactory : IStringLocalizerFactory
{
    private readonly AbpLocalizationOptions Options;
    private readonly ConcurrentDictionary<Type, JsonStringLocalizer> Localizers = new();

    public JsonStringLocalizerFactory(IOptions<AbpLocalizationOptions> options)
    {
        Options = options.Value;
    }

    public IStringLocalizer Create(Type resourceSource) => Localizers.GetOrAdd(resourceSource, type =>
    {
        var texts = new Dictionary<string, string>();
        if (Options.Resources.TryGetValue(type, out var name))
        {
            using var stream = type.Assembly.GetManifestResourceStream(name)
                ?? throw new InvalidOperationException($"{type.Assembly.GetName().Name} has no resource {name}.");
            // The one file serves every culture, because the current UI culture is never read. ABP
            // instead reads the texts of the requested culture.
            texts = JsonSerializer.Deserialize<Dictionary<string, string>>(stream);
        }
        return new JsonStringLocalizer(texts);
    });

    public IStringLocalizer Create(string baseName, string location) =>
        throw new NotSupportedException("Resources are localized by type.");
}

public class JsonStringLocalizer : IStringLocalizer
{
    private readonly Dictionary<string, string> Texts;

    public JsonStringLocalizer(Dictionary<string, string> texts)
    {
        Texts = texts;
    }

    public LocalizedString this[string name] =>
        Texts.TryGetValue(name, out var value) ? new LocalizedString(name, value) : new LocalizedString(name, name, true);

    public LocalizedString this[string name, params object[] arguments] =>
        this[name] is var text && text.ResourceNotFound ? text : new LocalizedString(name, string.Format(text.Value, arguments));

    public IEnumerable<LocalizedString> GetAllStrings(bool includeParentCultures) =>
        Texts.Select(x => new LocalizedString(x.Key, x.Value));
}
