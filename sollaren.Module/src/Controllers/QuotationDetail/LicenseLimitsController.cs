/*
 * Supplies the base license-limit controller with the unregistered cap on quotations for quotation
 * detail views.
 */
using System.Linq;
using sollaren.Module.BusinessObjects;
using sollaren.Module.services;

namespace sollaren.Module.Controllers.quotationDetail;

public class LicenseLimitsController : BaseLicenseLimitController
{
    public LicenseLimitsController() : base()
    {
        TargetObjectType = typeof(Quotation);
        TargetViewType = DevExpress.ExpressApp.ViewType.DetailView;
    }

    protected override LimitInfo HasUnregisteredLimitReached()
    {        
        // The limit counts as reached when count >= maximum, so with a maximum of 5 it is already
        // true when exactly 5 quotations exist, before a sixth is added.
        return new LimitInfo
        {
            LimitReached = ObjectSpace.GetObjects<Quotation>().Count() >= AppStaticConfiguration.MaxQuotationItemsUnregistered,
            LimitText = AppStaticConfiguration.GetReachedLimitUnregisteredText("offertes", AppStaticConfiguration.MaxQuotationItemsUnregistered)
        };
    }
}
