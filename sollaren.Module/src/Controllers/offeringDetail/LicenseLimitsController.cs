using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp;
using sollaren.Module.BusinessObjects;
using sollaren.Module.services;

namespace sollaren.Module.Controllers.offeringDetail;

/// <summary>
/// Controller that verifies if new offerings are within license limits.
/// Limits offering creation when license is unregistered or inactive.
/// </summary>
public class LicenseLimitsController : BaseLicenseLimitController
{
    /// <summary>
    /// Guards offering creation from the detail view, mirroring the list view controller.
    /// </summary>
    public LicenseLimitsController()
    {
        TargetObjectType = typeof(Offering);
        TargetViewType = ViewType.DetailView;
    }

    /// <summary>
    /// Checks if the unregistered offering limit has been reached.
    /// </summary>
    /// <returns>LimitInfo indicating whether the limit is reached.</returns>
    protected override LimitInfo HasUnregisteredLimitReached()
    {
        // The count covers all offerings in the object space, including ones not shown in the
        // current view.
        return new LimitInfo
        {
            LimitReached = ObjectSpace.GetObjects<Offering>().Count() >= AppStaticConfiguration.MaxOfferingItemsUnregistered,
            LimitText = AppStaticConfiguration.GetReachedLimitUnregisteredText("producten/diensten", AppStaticConfiguration.MaxOfferingItemsUnregistered)
        };
    }
}
