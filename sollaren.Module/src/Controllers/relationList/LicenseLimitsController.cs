/*
 * Supplies the base license-limit controller with the unregistered cap on relations for relation
 * list views.
 */
using System.Linq;
using sollaren.Module.BusinessObjects;
using sollaren.Module.services;

namespace sollaren.Module.Controllers.relationList;

public class LicenseLimitsController : BaseLicenseLimitController
{
    public LicenseLimitsController() : base()
    {
        TargetObjectType = typeof(Relation);
        TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
    }

    protected override LimitInfo HasUnregisteredLimitReached()
    {        
        // The limit counts as reached when count >= maximum, so with a maximum of 5 it is already
        // true when 5 relations exist, before another is created.
        return new LimitInfo
        {
            LimitReached = ObjectSpace.GetObjects<Relation>().Count() >= AppStaticConfiguration.MaxRelationItemsUnregistered,
            LimitText = AppStaticConfiguration.GetReachedLimitUnregisteredText("klanten/leveranciers", AppStaticConfiguration.MaxRelationItemsUnregistered)
        };
    }
}
