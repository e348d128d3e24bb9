/*
 * Stores, reads and deletes string credentials by key in the platform's own store. On Windows,
 * each value is a per-user DPAPI-protected file named key + ".cred" in the application data
 * folder. On macOS, it is a generic-password keychain item under
 * AppStaticConfiguration.ApplicationIdentifier, reached through the /usr/bin/security tool. Each
 * public method picks the platform at call time. Any exception from that path, including an
 * unsupported platform, sends the call to a file at key + ".fallback" that holds AES-encrypted
 * text. The fallback is read only after an exception, so an entry that the primary store reports
 * as absent returns null without consulting it.
 */
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Extensions.Logging;
using sollaren.Module.BusinessObjects;

namespace sollaren.Module.services
{
    public class CredentialsManager : ICredentialsManager
    {
        /// <summary>
        /// Appended to the key to name the fallback file, so it never collides with the Windows
        /// ".cred" file for the same key.
        /// </summary>
        private const string FallbackFileSuffix = ".fallback";
        private readonly IAnalyticsService _analyticsService;
        private readonly ILogger<ICredentialsManager> _logger;

        public CredentialsManager(IAnalyticsService analyticsService, ILogger<ICredentialsManager> logger)
        {
            _analyticsService = analyticsService;
            _logger = logger;
        }

        /// <summary>
        /// The key becomes part of a file name on Windows and the keychain account name on macOS.
        /// </summary>
        public void Delete(string key)
        {
            try
            {
                if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
                {
                    // File.Delete does not throw for a missing file, so deleting an absent key is
                    // silent here and leaves any fallback file in place.
                    DeleteCredentialWindows(key);
                }
                else if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
                {
                    DeleteCredentialMacOS(key);
                }
                else
                {
                    throw new PlatformNotSupportedException("Opslag voor dit platform wordt niet ondersteund.");
                }
            }
            catch (Exception exception)
            {
                _logger.LogError(exception, "GetUserInfoAsync() failed");
                
                // Exceptions from the fallback delete are not caught and reach the caller.
                DeleteCredentialFileFallback(key);
            }
        }

        public void SaveCredential(string key, string value)
        {
            try
            {
                if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
                {
                    SaveCredentialWindows(key, value);
                }
                else if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
                {
                    // On an unsupported platform the PlatformNotSupportedException below is caught
                    // at once, so those platforms always save to the fallback file.
                    SaveCredentialMacOS(key, value);
                }
                else
                {
                    throw new PlatformNotSupportedException("Opslag voor dit platform wordt niet ondersteund.");
                }
            }
            catch (Exception exception)
            {
                _logger.LogError(exception, "GetUserInfoAsync() failed");
                
                // Exceptions from the fallback write are not caught and reach the caller.
                SaveCredentialToFileFallback(key, value);
            }
        }

        /// <summary>
        /// Returns null when the platform store reports no entry without error: a missing file on
        /// Windows or empty output on macOS.
        /// </summary>
        public string GetCredential(string key)
        {
            try
            {
                if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
                {
                    return GetCredentialWindows(key);
                }
                else if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
                {
                    return GetCredentialMacOS(key);
                }
                else
                {
                    throw new PlatformNotSupportedException("Opslag voor dit platform wordt niet ondersteund.");
                }
            }
            catch (Exception exception)
            {
                // The analytics service may be null, in which case the failure goes unreported and
                // only the fallback read happens.
                if (_analyticsService != null)
                {
                    _analyticsService.LogException(ExceptionKeyEnum.GetCredentials, exception);
                }
                // This throws if no fallback file exists, so a failed primary read with no
                // fallback surfaces as an exception rather than null.
                return GetCredentialFromFileFallback(key);
            }
        }

        private void DeleteCredentialWindows(string key)
        {
            File.Delete(GetWinFilePath(key));
        }

        private void SaveCredentialWindows(string key, string value)
        {
            // CurrentUser scope ties the bytes to the signed-in Windows account. No extra entropy
            // is passed, so the Unprotect call below must also pass null.
            byte[] data = ProtectedData.Protect(Encoding.UTF8.GetBytes(value), null, DataProtectionScope.CurrentUser);
            File.WriteAllBytes(GetWinFilePath(key), data);
        }
     
        private string GetCredentialWindows(string key)
        {
            var path = GetWinFilePath(key);
            if (!File.Exists(path))
            {
                // A missing file means "not stored" and yields null directly, without consulting
                // the fallback.
                return null;
            }

            byte[] data = ProtectedData.Unprotect(File.ReadAllBytes(path), null, DataProtectionScope.CurrentUser);
            return Encoding.UTF8.GetString(data);
        }

        private string GetWinFilePath(string key)
        {
            // For example, key "token" maps to "token.cred" inside the application data folder.
            return AppStaticConfiguration.GetApplicationDataFilePath(key + ".cred");
        }

        private void SaveCredentialMacOS(string key, string value)
        {
            var expiryDate = new DateTime(2025, 5, 16, 12, 0, 0);

            // The command is logged only while the fixed cutoff is later than
            // DateTimeService.NowDt(), and the password is shown as "***".
            if (expiryDate > DateTimeService.NowDt())
            {
                _logger.LogInformation($"security add-generic-password -a {key} -s \"{AppStaticConfiguration.ApplicationIdentifier}\" -w \"***\" -U");
            }

            // Base64 keeps the value a single plain argument. For example, "abc" becomes "YWJj",
            // and GetCredentialMacOS reverses it with Base64ToString. The -U flag updates an
            // existing item with the same account and service.
            string base64Value = Convert.ToBase64String(Encoding.UTF8.GetBytes(value));
            ExecuteShellCommand("add-generic-password", "-a", key, "-s", AppStaticConfiguration.ApplicationIdentifier, "-w", base64Value, "-U");
        }

        private string GetCredentialMacOS(string key)
        {
            // With -w the tool prints only the password. Trim removes its trailing newline before
            // decoding.
            string base64Value = ExecuteShellCommand("find-generic-password", "-a", key, "-s", AppStaticConfiguration.ApplicationIdentifier, "-w").Trim();

            if(string.IsNullOrEmpty(base64Value))
            {
                return null;
            }
            return Base64ToString(base64Value);
        }

        private void DeleteCredentialMacOS(string key)
        {
            ExecuteShellCommand("delete-generic-password", "-a", key, "-s", AppStaticConfiguration.ApplicationIdentifier);
        }

        /// <summary>
        /// Runs the security tool directly, with each argument as a separate ArgumentList entry, so
        /// no shell parsing or quoting applies. Null arguments become empty strings.
        /// </summary>
        private string ExecuteShellCommand(params string[] arguments)
        {
            var startInfo = new ProcessStartInfo
            {
                FileName = "/usr/bin/security",
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                UseShellExecute = false,
                CreateNoWindow = true
            };
            foreach (var argument in arguments)
            {
                startInfo.ArgumentList.Add(argument ?? string.Empty);
            }

            Process process = new Process
            {
                StartInfo = startInfo
            };

            process.Start();
            // Standard output is read to the end before standard error, and both are read before
            // WaitForExit.
            string result = process.StandardOutput.ReadToEnd();
            string errors = process.StandardError.ReadToEnd();
            process.WaitForExit();

            // A non-zero exit becomes an exception carrying the error text, which the public
            // methods catch and turn into the fallback path.
            if (process.ExitCode != 0)
            {
                throw new Exception($"Fout bij uitvoeren van commando: {errors}");
            }

            return result;
        }

        private static void SaveCredentialToFileFallback(string key, string value)
        {
            var fallbackFilePath = GetFallbackFilePath(key);

            string encryptedValue = EncryptString(value);
            File.WriteAllText(fallbackFilePath, encryptedValue);
        }

        private void DeleteCredentialFileFallback(string key)
        {
            var fallbackFilePath = GetFallbackFilePath(key);
            File.Delete(fallbackFilePath);
        }

        private static string GetCredentialFromFileFallback(string key)
        {
            var fallbackFilePath = GetFallbackFilePath(key);
            if (!File.Exists(fallbackFilePath))
            {
                // Unlike the primary stores, a missing fallback entry throws instead of returning
                // null.
                throw new Exception("Fallback-credential niet gevonden.");
            }

            string encryptedValue = File.ReadAllText(fallbackFilePath);
            return DecryptString(encryptedValue);
        }

        private static string GetFallbackFilePath(string key)
        {
            // Gebruik de ApplicationDataPath uit AppConfig om de fallback-bestanden op te slaan.
            return AppStaticConfiguration.GetApplicationDataFilePath(key + FallbackFileSuffix);
        }

        // --- Eenvoudige AES-gebaseerde encryptie en decryptie ---
        private static string EncryptString(string plainText)
        {
            using Aes aesAlg = Aes.Create();
            // Each call generates a fresh random key and IV and stores both inside the returned
            // string, so DecryptString needs nothing besides that string.
            aesAlg.GenerateKey();
            aesAlg.GenerateIV();
            byte[] key = aesAlg.Key;
            byte[] iv = aesAlg.IV;

            using ICryptoTransform encryptor = aesAlg.CreateEncryptor(key, iv);
            using MemoryStream msEncrypt = new MemoryStream();
            // The CryptoStream must be disposed, which flushes the writer and writes the final
            // padded block, before msEncrypt.ToArray reads the complete ciphertext.
            using (CryptoStream csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write))
            {
                using StreamWriter swEncrypt = new StreamWriter(csEncrypt);
                swEncrypt.Write(plainText);
            }

            byte[] encryptedBytes = msEncrypt.ToArray();
            string keyBase64 = Convert.ToBase64String(key);
            string ivBase64 = Convert.ToBase64String(iv);
            string encryptedBase64 = Convert.ToBase64String(encryptedBytes);
            // Formaat: base64(key):base64(iv):base64(encryptedData)
            return $"{keyBase64}:{ivBase64}:{encryptedBase64}";
        }

        private static string DecryptString(string encryptedText)
        {
            // Base64 output never contains ':', so valid text splits into exactly three parts. Any
            // other count is rejected.
            string[] parts = encryptedText.Split(':');
            if (parts.Length != 3)
            {
                throw new FormatException("Ongeldig gecodeerd formaat.");
            }

            byte[] key = Convert.FromBase64String(parts[0]);
            byte[] iv = Convert.FromBase64String(parts[1]);
            byte[] encryptedData = Convert.FromBase64String(parts[2]);

            using Aes aesAlg = Aes.Create();
            using ICryptoTransform decryptor = aesAlg.CreateDecryptor(key, iv);
            using MemoryStream msDecrypt = new MemoryStream(encryptedData);
            using CryptoStream csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read);
            using StreamReader srDecrypt = new StreamReader(csDecrypt);
            return srDecrypt.ReadToEnd();
        }

        private static string Base64ToString(string base64Value)
        {
            // Invalid Base64 throws FormatException. Inside GetCredential that is caught and leads
            // to the fallback read.
            byte[] data = Convert.FromBase64String(base64Value);
            return Encoding.UTF8.GetString(data);
        }
    }
}
