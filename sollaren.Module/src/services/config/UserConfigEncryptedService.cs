/*
 * Stores typed per-user settings encrypted: each Save turns the value into text under the key's
 * name, and the base store runs the whole serialized file through the Protect override before
 * writing it and through Unprotect on the first read.
 */
using Microsoft.AspNetCore.DataProtection;

namespace sollaren.Module.services;

/// <summary>
/// The encrypted per-user store; its key ring lives in the application data folder.
/// </summary>
public class UserConfigEncryptedService : UserConfigStore, IUserConfigEncryptedService
{
    /// <summary>
    /// Values written earlier can be decrypted only with this same purpose string and the key ring
    /// in this folder.
    /// </summary>
    private readonly IDataProtector _protector = DataProtectionProvider
        .Create(new DirectoryInfo(AppStaticConfiguration.GetApplicationDataFilePath("keys")))
        .CreateProtector("sollaren.UserConfigEncrypted");

    public UserConfigEncryptedService() : base("userconfig.dat") { }

    protected override string Protect(string text) => _protector.Protect(text);
    protected override string Unprotect(string text) => _protector.Unprotect(text);

    public void Save(UserConfigEncryptedKey key, string value) => SaveValue(key.ToString(), value);
    public void Save(UserConfigEncryptedKey key, bool value) => SaveValue(key.ToString(), value.ToString());
    /// <summary>
    /// The "o" format keeps the offset, so the value reads back unchanged.
    /// </summary>
    public void Save(UserConfigEncryptedKey key, DateTimeOffset value) => SaveValue(key.ToString(), value.ToString("o"));

    public string Load(UserConfigEncryptedKey key, string defaultValue) => LoadValue(key.ToString()) ?? defaultValue;
    public bool LoadBool(UserConfigEncryptedKey key, bool defaultValue) => ToBool(LoadValue(key.ToString()), defaultValue);
    public DateTimeOffset LoadDateTimeOffset(UserConfigEncryptedKey key, DateTimeOffset defaultValue) => ToDateTimeOffset(LoadValue(key.ToString()), defaultValue);
}
