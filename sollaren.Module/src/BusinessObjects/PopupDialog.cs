/*
 * Non-persistent holder for a dialog's title and body text, both plain settable strings with no
 * defaults.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Xpo;
using System.ComponentModel.DataAnnotations;

namespace sollaren.Module.BusinessObjects
{
    [DomainComponent]
    public class PopupDialog : NonPersistentBaseObject
    {
        public string Body { get; set; }
        public string Title { get; set; }
    }
}
