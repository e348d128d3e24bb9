namespace sollaren.Module.services;

public interface ICredentialsManager
{
    void SaveCredential(string key, string value);
    /// <summary>
    /// Returns null when the Windows store has no entry for the key; where the lookup falls back to
    /// the file store (macOS and other platforms), a missing credential throws.
    /// </summary>
    string? GetCredential(string key);
    void Delete(string key);
}
