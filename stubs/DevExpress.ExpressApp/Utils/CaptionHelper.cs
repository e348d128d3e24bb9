// Stand-in for DevExpress XAF: localized texts, read from the Localization node of Model.xafml.
using System.Xml.Linq;

namespace DevExpress.ExpressApp.Utils;

public static class CaptionHelper
{
    private static readonly Lazy<Dictionary<(string Group, string Item), string>> Texts = new(Load);

    /// <summary>The item's Value in that LocalizationGroup; when missing, defaultText, else the item name.</summary>
    public static string GetLocalizedText(string groupPath, string itemName, string defaultText = null) =>
        Texts.Value.TryGetValue((groupPath, itemName), out var text) ? text : defaultText ?? itemName;

    private static Dictionary<(string, string), string> Load()
    {
        var texts = new Dictionary<(string, string), string>();
        var localization = ModelFile.Document?.Root?.Element("Localization");
        if (localization == null)
            return texts;
        foreach (var group in localization.Descendants("LocalizationGroup"))
            foreach (var item in group.Elements("LocalizationItem"))
                texts[((string)group.Attribute("Name"), (string)item.Attribute("Name"))] = (string)item.Attribute("Value") ?? "";
        return texts;
    }
}

/// <summary>Model.xafml next to the program (loaded once; null when absent).</summary>
internal static class ModelFile
{
    private static readonly Lazy<XDocument> Loaded = new(() =>
    {
        var path = Path.Combine(AppContext.BaseDirectory, "Model.xafml");
        return File.Exists(path) ? XDocument.Load(path) : null;
    });

    public static XDocument Document => Loaded.Value;
}
