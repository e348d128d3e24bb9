/*
 * Holds string settings for one file: the first access loads the whole file into a dictionary,
 * later reads come from memory, and each save updates the dictionary and rewrites the whole file.
 * Subclasses choose the file name and may override Protect and Unprotect to transform the
 * serialized JSON on write and read.
 */
using System.Text.Json;

namespace sollaren.Module.services;

/// <summary>
/// Per-user key-value store: one file in the application data folder, read once and written on
/// every save. Values are kept as strings.
/// </summary>
public abstract class UserConfigStore
{
    private readonly string _filePath;
    private Dictionary<string, string>? _values;

    protected UserConfigStore(string fileName)
    {
        _filePath = AppStaticConfiguration.GetApplicationDataFilePath(fileName);
    }

    protected virtual string Protect(string text) => text;
    protected virtual string Unprotect(string text) => text;

    public bool Exists() => File.Exists(_filePath);

    private Dictionary<string, string> Values => _values ??= Exists()
        ? JsonSerializer.Deserialize<Dictionary<string, string>>(Unprotect(File.ReadAllText(_filePath)))!
        : new Dictionary<string, string>();

    protected void SaveValue(string key, string value)
    {
        Values[key] = value;
        File.WriteAllText(_filePath, Protect(JsonSerializer.Serialize(Values)));
    }

    protected string? LoadValue(string key) => Values.TryGetValue(key, out var value) ? value : null;

    protected static bool ToBool(string? value, bool defaultValue) =>
        value == null ? defaultValue : value == "1" || value.Equals("true", StringComparison.OrdinalIgnoreCase);

    protected static DateTimeOffset ToDateTimeOffset(string? value, DateTimeOffset defaultValue) =>
        DateTimeOffset.TryParse(value, out var result) ? result : defaultValue;

    public void DeleteAll()
    {
        // Dropping the cache makes the next access find no file and start from an empty
        // dictionary.
        _values = null;
        File.Delete(_filePath);
    }
}
