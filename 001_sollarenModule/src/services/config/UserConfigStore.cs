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
        _values = null;
        File.Delete(_filePath);
    }
}

public class UserConfigService : UserConfigStore, IUserConfigService
{
    public UserConfigService() : base("userconfig.json") { }

    public void Save(UserConfigKey key, string value) => SaveValue(key.ToString(), value);
    public void Save(UserConfigKey key, bool value) => SaveValue(key.ToString(), value.ToString());
    public void Save(UserConfigKey key, int value) => SaveValue(key.ToString(), value.ToString());
    public void Save(UserConfigKey key, Guid value) => SaveValue(key.ToString(), value.ToString());
    public void Save<T>(UserConfigKey key, T value) where T : Enum => SaveValue(key.ToString(), value.ToString());
    public void Save(UserConfigKey key, DateTimeOffset value) => SaveValue(key.ToString(), value.ToString("o"));

    public string Load(UserConfigKey key, string defaultValue) => LoadValue(key.ToString()) ?? defaultValue;
    public bool LoadBool(UserConfigKey key, bool defaultValue) => ToBool(LoadValue(key.ToString()), defaultValue);
    public int LoadInt(UserConfigKey key, int defaultValue) => int.TryParse(LoadValue(key.ToString()), out var result) ? result : defaultValue;
    public T LoadEnum<T>(UserConfigKey key, T defaultValue) where T : Enum =>
        Enum.TryParse(typeof(T), LoadValue(key.ToString()), out var result) ? (T)result! : defaultValue;
    public Guid? LoadGuid(UserConfigKey key, Guid? defaultValue) => Guid.TryParse(LoadValue(key.ToString()), out var result) ? result : defaultValue;
    public DateTimeOffset LoadDateTimeOffset(UserConfigKey key, DateTimeOffset defaultValue) => ToDateTimeOffset(LoadValue(key.ToString()), defaultValue);
}
