/*
 * Contract for a store of strings, booleans and date-time offsets keyed by an enum; each load
 * takes a default, and the store can be checked for existence or wiped.
 */
namespace sollaren.Module.services;

public interface IUserConfigEncryptedService {
    void Save(UserConfigEncryptedKey key, string value);
    void Save(UserConfigEncryptedKey key, bool value);
    void Save(UserConfigEncryptedKey key, DateTimeOffset value);

    string Load(UserConfigEncryptedKey key, string defaultValue);
    bool LoadBool(UserConfigEncryptedKey key, bool defaultValue);
    DateTimeOffset LoadDateTimeOffset(UserConfigEncryptedKey key, DateTimeOffset defaultValue);

    bool Exists();
    void DeleteAll();
}

/// <summary>
/// Keys take implicit values starting at 0 in declaration order.
/// </summary>
public enum UserConfigEncryptedKey {
    LastSystemDateTimeUtc,
    SystemDateTimeManipulated,
    EncryptedConfigManipulated,
    LastTimeOnline,
    WebApiUserInfo
}
