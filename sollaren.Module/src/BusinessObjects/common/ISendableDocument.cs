using DevExpress.Persistent.Base;

namespace sollaren.Module.BusinessObjects.common;

/// <summary>
/// Dit dingetje gebruiken we vooral om kale Factuur/Offerte e.d. te kunnen
/// verzenden.
/// </summary>
public interface ISendableDocument {
    /// <summary>
    /// Settings supplying the sender details for the document.
    /// </summary>
    Settings Settings { get; }
    string ToEmail { get; }
    string ToName { get; }
    string MailSubject { get; }
    string MailBody { get; }

    string FinalReportTitle { get; } 
    /// <summary>
    /// Files to attach; a document may return an empty list.
    /// </summary>
    List<ISendableFile> GetSendableFiles();
}
