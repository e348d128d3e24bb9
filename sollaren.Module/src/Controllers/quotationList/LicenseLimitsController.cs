/*
 * Supplies the base license-limit controller with the unregistered cap on quotations for quotation
 * list views.
 */
using System.Linq;
using sollaren.Module.services;
using sollaren.Module.BusinessObjects;

namespace sollaren.Module.Controllers.quotationList;

public class LicenseLimitsController : BaseLicenseLimitController
{
    public LicenseLimitsController() : base()
    {
        TargetObjectType = typeof(Quotation);
        TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
    }

    protected override LimitInfo HasUnregisteredLimitReached()
    {        
        // The limit counts as reached when count >= maximum, so with a maximum of 5 it is already
        // true when 5 quotations exist, before another is created.
        return new LimitInfo
        {
            LimitReached = ObjectSpace.GetObjects<Quotation>().Count() >= AppStaticConfiguration.MaxQuotationItemsUnregistered,
            LimitText = AppStaticConfiguration.GetReachedLimitUnregisteredText("offertes", AppStaticConfiguration.MaxQuotationItemsUnregistered)
        };
    }
}
