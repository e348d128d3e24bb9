/*
 * Empty non-persistent domain component that declares no members beyond those of
 * NonPersistentBaseObject.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Xpo;
using System.ComponentModel.DataAnnotations;

namespace sollaren.Module.BusinessObjects
{
    [DomainComponent]
    public class BetaExpired : NonPersistentBaseObject
    {
    }
}
