using System.Security.Cryptography;
using System.Text;

namespace sollaren.Module.services;

public class PKCEHelper
{
    /// <summary>
    /// 64 characters drawn from the PKCE unreserved set with a cryptographic RNG, which lies inside
    /// the allowed 43 to 128 length.
    /// </summary>
    public string GenerateCodeVerifier()
    {
        const string chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789-._~";

        var chooseRandom = new char[64];
        for (var i = 0; i < chooseRandom.Length; i++)
        {
            chooseRandom[i] = chars[RandomNumberGenerator.GetInt32(chars.Length)];
        }

        var codeVerifier = new string(chooseRandom);

        // The reason we return the codeVerifier, rather than a hashed version of it,
        // is because we use that (unhashed) value in a later step to request the tokens.
        return codeVerifier;
    }

    /// <summary>
    /// The S256 method: base64url of SHA-256 over the ASCII verifier, which is always 43
    /// characters.
    /// </summary>
    public string GenerateCodeChallenge(string codeVerifier)
    {
        using (var sha256 = SHA256.Create())
        {
            var bytes = Encoding.ASCII.GetBytes(codeVerifier);
            var hash = sha256.ComputeHash(bytes);
            return Base64UrlEncode(hash);
        }
    }

    private string Base64UrlEncode(byte[] bytes)
    {
        // A 32-byte hash encodes to 44 base64 characters with one "=" that is stripped.
        return Convert.ToBase64String(bytes)
            .Replace("+", "-")
            .Replace("/", "_")
            .Replace("=", "");
    }
}
