/*
 * Reads resources embedded in the executing assembly by prefixing the given name with
 * "sollaren.Module.". It returns either the whole content as text or as raw bytes, and both
 * methods throw when no manifest resource has that name.
 */
using System.Reflection;

namespace sollaren.Module.services;

/// <summary>
/// Loads resources embedded in this assembly; names are relative to the "sollaren.Module." prefix,
/// so a folder path uses dots, e.g. "Images.logo.png".
/// </summary>
public class ResourceHandler
{
    public string LoadTextFileResource(string resourceName)
        {
            var assembly = Assembly.GetExecutingAssembly();
            // For example, "Templates.mail.html" resolves to
            // "sollaren.Module.Templates.mail.html". Manifest names are case-sensitive.
            var fullResourceName = "sollaren.Module." + resourceName;
            
            using (var stream = assembly.GetManifestResourceStream(fullResourceName))
            {
                if (stream == null)
                {
                    throw new Exception($"Resource {resourceName} not found in assembly {assembly.FullName}");
                }
                
                // StreamReader decodes as UTF-8 unless a byte order mark indicates another
                // encoding.
                using (var reader = new StreamReader(stream))
                {
                    return reader.ReadToEnd();
                }
            }
        }
    
    public byte[] LoadImageFileResource(string resourceName)
        {
            var assembly = Assembly.GetExecutingAssembly();
            var fullResourceName = "sollaren.Module." + resourceName;
            
            using (var stream = assembly.GetManifestResourceStream(fullResourceName))
            {
                if (stream == null)
                {
                    throw new Exception($"Resource {resourceName} not found in assembly {assembly.FullName}");
                }
                
                using (var ms = new MemoryStream())
                {
                    // Copies the whole stream, so the bytes are returned unchanged whatever the
                    // resource's format.
                    stream.CopyTo(ms);
                    return ms.ToArray();
                }
            }
        }
}
