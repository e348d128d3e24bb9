/*
 * Non-persistent object holding one settable Content string with no default value.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Xpo;
using System.ComponentModel.DataAnnotations;

namespace sollaren.Module.BusinessObjects
{
    [DomainComponent]
    public class TermsAndConditions : NonPersistentBaseObject
    {
        public string Content { get; set; }
    }
}
