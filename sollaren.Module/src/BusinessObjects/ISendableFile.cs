/*
 * Contract for something sendable that has a name and persistent FileData.
 */
using DevExpress.Persistent.BaseImpl.EF;

namespace sollaren.Module.BusinessObjects;

public interface ISendableFile {
    string Name { get; }
    FileData File { get; }
}
