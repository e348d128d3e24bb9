/*
 * Copies the file name and content of one IFileData into another through an in-memory buffer.
 */
using DevExpress.Persistent.Base;

namespace sollaren.Module.services;

public class FileDataCopier : IFileDataCopier
{
    public void Copy(IFileData source, IFileData dest)
    {
        dest.FileName = source.FileName;

        using (var stream = new MemoryStream())
        {
            source.SaveToStream(stream);
            // SaveToStream leaves the position at the end, so the stream is rewound before the
            // destination reads it.
            stream.Seek(0, SeekOrigin.Begin);
            dest.LoadFromStream(source.FileName, stream);
        }

    }
}
