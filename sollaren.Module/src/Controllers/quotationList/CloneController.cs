/*
 * Adds quotation duplication to the quotation list view and supplies the base clone controller
 * with the copy step, the action and analytics ids, and the unregistered limit check.
 */
using sollaren.Module.BusinessObjects;
using System.Linq;

namespace sollaren.Module.Controllers.quotationList;

public class CloneController : BaseCloneController<Quotation>
{
    public CloneController()
    {
        TargetObjectType = typeof(Quotation);
        TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
    }

    protected override void Clone(Quotation source, Quotation dest)
    {
        // Copying is delegated to the quotation itself, with dest as the target.
        source.Clone(dest);
    }

    protected override string GetCloneActionId()
    {
        return "dorvovik_QuotationDuplicateAction";
    }

    protected override string GetCloneAnalyticsId()
    {
        return "CloneQuotation";
    }

    protected override LimitInfo HasUnregisteredLimitReached()
    {
        // This uses the same count >= maximum rule as the license-limit controllers, but the
        // message is composed here rather than through GetReachedLimitUnregisteredText.
        return new LimitInfo
        {
            LimitReached = ObjectSpace.GetObjects<Quotation>().Count() >= AppStaticConfiguration.MaxQuotationItemsUnregistered,
            LimitText = $"Je hebt het limiet van {AppStaticConfiguration.MaxQuotationItemsUnregistered} offertes bereikt."
        };
    }
}
