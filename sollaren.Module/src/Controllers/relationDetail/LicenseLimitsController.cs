/*
 * Supplies the base license-limit controller with the unregistered cap on relations for relation
 * detail views.
 */
using System.Linq;
using sollaren.Module.BusinessObjects;
using sollaren.Module.services;

namespace sollaren.Module.Controllers.relationDetail;

public class LicenseLimitsController : BaseLicenseLimitController
{
    public LicenseLimitsController() : base()
    {
        TargetObjectType = typeof(Relation);
        TargetViewType = DevExpress.ExpressApp.ViewType.DetailView;
    }

    protected override LimitInfo HasUnregisteredLimitReached()
    {        
        // The relation count is compared with its own maximum, so with a maximum of 5 it is
        // already reached when exactly 5 relations exist, before a sixth is added.
        return new LimitInfo
        {
            LimitReached = ObjectSpace.GetObjects<Relation>().Count() >= AppStaticConfiguration.MaxRelationItemsUnregistered,
            LimitText = AppStaticConfiguration.GetReachedLimitUnregisteredText("klanten/leveranciers", AppStaticConfiguration.MaxRelationItemsUnregistered)
        };
    }
}
