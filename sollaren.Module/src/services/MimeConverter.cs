/*
 * Maps a file extension or file name to a MIME type with the ASP.NET Core extension table,
 * returning null when the extension is unknown.
 */
using Microsoft.AspNetCore.StaticFiles;

namespace sollaren.Module.services;

public class MimeConverter : IMimeConverter
{
    public string? ConvertToMime(string fileExtension)
    {
        var contentTypeProvider = new FileExtensionContentTypeProvider();

        // Both "pdf" and ".pdf" become ".pdf".
        string correctFileExtension = fileExtension.StartsWith(".") ? fileExtension : "." + fileExtension;

        // The provider works on file paths, so a dummy name is put in front of the extension.
        if (!contentTypeProvider.TryGetContentType("test" + correctFileExtension, out var contentType))
        {
            return null;
        }

        return contentType;
    }
}
