/*
 * Abstract persistent base for document templates, holding the title, header, footer, mail subject
 * and mail body. All five start empty, and the header, footer and mail body have no length cap.
 */
using DevExpress.Persistent.BaseImpl.EF;
using System.ComponentModel.DataAnnotations;

namespace sollaren.Module.BusinessObjects;

public abstract class InvoiceQuotationTemplateBase : BaseObject {
    public virtual string DocumentTitle { get; set; } = string.Empty;
    [MaxLength]
    public virtual string Header { get; set; } = string.Empty;
    [MaxLength]
    public virtual string Footer { get; set; } = string.Empty;
    public virtual string MailSubject { get; set; } = string.Empty;
    [MaxLength]
    public virtual string MailBody { get; set; } = string.Empty;
}
