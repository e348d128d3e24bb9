/*
 * Named payment type shown in the default navigation group; Settings keeps one as the default.
 */
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl.EF;

namespace sollaren.Module.BusinessObjects;

[NavigationItem("Default")]
public class PaymentType : BaseObject
{
    public virtual string Name { get; set; }
}
