/*
 * In-memory IFileData that keeps a file's name and bytes in properties instead of the database.
 * Content is read from a stream in one buffer and written back out on request, and the file name
 * doubles as its display text.
 */
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Utils;
using DevExpress.Persistent.Base;
using DevExpress.Xpo;
using System;
using System.ComponentModel;
using System.IO;

namespace sollaren.Module.BusinessObjects;

[DomainComponent]
public class NonPersistentFileData : IFileData {
    public string FileName { get; set; }
    [Browsable(false)]
    public byte[] Content { get; set; }
    /// <summary>
    /// Zero while no content is loaded, including after Clear.
    /// </summary>
    public int Size {
        get {
            if(Content != null)
                return Content.Length;
            return 0;
        }
    }

    public void LoadFromStream(string fileName, Stream stream) {
        Guard.ArgumentNotNull(stream, nameof(stream));
        Guard.ArgumentNotNullOrEmpty(fileName, nameof(fileName));
        FileName = fileName;
        // Sizing the buffer from Length requires a stream that supports seeking; otherwise Length
        // throws NotSupportedException.
        byte[] contentData = new byte[stream.Length];
        stream.Read(contentData,0, contentData.Length);
        Content = contentData;
    }
    public void SaveToStream(Stream stream) {
        // A file without a name cannot be saved, and that includes any object just cleared.
        if(string.IsNullOrEmpty(FileName))
            throw new InvalidOperationException();
        stream.Write(Content, 0, Size);
        stream.Flush();
    }
    public void Clear() {
        Content = null;
        FileName = string.Empty;
    }
    public override string ToString() {
        return FileName;
    }
}
