using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl.EF;
using System.ComponentModel.DataAnnotations;
using sollaren.Module.services;

namespace sollaren.Module.BusinessObjects;

/// <summary>
/// Shown in the default navigation group.
/// </summary>
[NavigationItem("Default")]
public class VatRate : BaseObject { // Inherit from a different class to provide a custom primary key, concurrency and deletion behavior, etc. (https://docs.devexpress.com/eXpressAppFramework/113146/).
    public override void OnCreated() {
        base.OnCreated();
        // Creation time comes from DateTimeService rather than the system clock directly.
        Created = DateTimeService.NowDt();

        // Every new VAT rate is reported to analytics when the object is created.
        Dependencies.Get<IAnalyticsService>().LogCreateObject<VatRate>();
    }

    public virtual DateTime Created { get; set; }
    public virtual string? Name { get; set; }
    public virtual decimal Rate { get; set; }
    public virtual bool ReverseCharge { get; set; }

    /// <summary>
    /// UBL tax category code, limited to 10 characters in the schema.
    /// </summary>
    [MaxLength(10)]
    public virtual string? UblCode { get; set; }
}
