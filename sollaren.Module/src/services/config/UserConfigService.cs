/*
 * Keeps typed per-user settings as plain JSON: each Save turns a value into text under its key's
 * name and the base store writes the file at once; each Load parses the stored text and falls back
 * to the given default when the key is missing or the text does not parse.
 */
namespace sollaren.Module.services;

/// <summary>
/// The plain per-user store.
/// </summary>
public class UserConfigService : UserConfigStore, IUserConfigService
{
    public UserConfigService() : base("userconfig.json") { }

    public void Save(UserConfigKey key, string value) => SaveValue(key.ToString(), value);
    public void Save(UserConfigKey key, bool value) => SaveValue(key.ToString(), value.ToString());
    public void Save(UserConfigKey key, int value) => SaveValue(key.ToString(), value.ToString());
    public void Save(UserConfigKey key, Guid value) => SaveValue(key.ToString(), value.ToString());
    /// <summary>
    /// Enums are stored by member name, or as a number when the value has no name; Enum.TryParse
    /// accepts both.
    /// </summary>
    public void Save<T>(UserConfigKey key, T value) where T : Enum => SaveValue(key.ToString(), value.ToString());
    public void Save(UserConfigKey key, DateTimeOffset value) => SaveValue(key.ToString(), value.ToString("o"));

    public string Load(UserConfigKey key, string defaultValue) => LoadValue(key.ToString()) ?? defaultValue;
    public bool LoadBool(UserConfigKey key, bool defaultValue) => ToBool(LoadValue(key.ToString()), defaultValue);
    public int LoadInt(UserConfigKey key, int defaultValue) => int.TryParse(LoadValue(key.ToString()), out var result) ? result : defaultValue;
    /// <summary>
    /// This Enum.TryParse is case-sensitive, so a name stored in other casing gives the default.
    /// </summary>
    public T LoadEnum<T>(UserConfigKey key, T defaultValue) where T : Enum =>
        Enum.TryParse(typeof(T), LoadValue(key.ToString()), out var result) ? (T)result! : defaultValue;
    public Guid? LoadGuid(UserConfigKey key, Guid? defaultValue) => Guid.TryParse(LoadValue(key.ToString()), out var result) ? result : defaultValue;
    public DateTimeOffset LoadDateTimeOffset(UserConfigKey key, DateTimeOffset defaultValue) => ToDateTimeOffset(LoadValue(key.ToString()), defaultValue);
}
