/*
 * Copies file content from a source IFileData into a destination IFileData.
 */
using DevExpress.Persistent.Base;

namespace sollaren.Module.services;

public interface IFileDataCopier
{
    void Copy(IFileData source, IFileData dest);
}
