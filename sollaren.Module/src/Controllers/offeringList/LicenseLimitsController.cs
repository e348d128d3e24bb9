using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp;
using sollaren.Module.BusinessObjects;
using sollaren.Module.services;

namespace sollaren.Module.Controllers.offeringList;

/// <summary>
/// Controller that verifies if new offerings are within license limits.
/// Limits offering creation when license is unregistered or inactive.
/// </summary>
public class LicenseLimitsController : BaseLicenseLimitController
{
    /// <summary>
    /// Guards offering creation from the list view; the detail view has its own controller with the
    /// same rule.
    /// </summary>
    public LicenseLimitsController()
    {
        TargetObjectType = typeof(Offering);
        TargetViewType = ViewType.ListView;
    }

    /// <summary>
    /// Checks if the unregistered offering limit has been reached.
    /// </summary>
    /// <returns>LimitInfo indicating whether the limit is reached.</returns>
    protected override LimitInfo HasUnregisteredLimitReached()
    {
        // Uses greater-or-equal, so reaching the limit exactly already blocks the next new
        // offering.
        return new LimitInfo
        {
            LimitReached = ObjectSpace.GetObjects<Offering>().Count() >= AppStaticConfiguration.MaxOfferingItemsUnregistered,
            LimitText = AppStaticConfiguration.GetReachedLimitUnregisteredText("producten/diensten", AppStaticConfiguration.MaxOfferingItemsUnregistered)
        };
    }
}
