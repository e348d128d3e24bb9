/*
 * Contract mapping a file extension to a MIME type string.
 */
namespace sollaren.Module.services;

public interface IMimeConverter {
    string ConvertToMime(string fileExtension);
}
