namespace sollaren.Module.services;

public interface ICredentialsManager
{
    void SaveCredential(string key, string value);
    /// <summary>
    /// Returns null when no credential is stored under the key.
    /// </summary>
    string? GetCredential(string key);
    void Delete(string key);
}
