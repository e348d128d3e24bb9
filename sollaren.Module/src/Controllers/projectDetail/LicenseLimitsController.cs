using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp;
using sollaren.Module.BusinessObjects;
using sollaren.Module.services;

namespace sollaren.Module.Controllers.projectDetail;

/// <summary>
/// Controller that verifies if new projects are within license limits.
/// Limits project creation when license is unregistered or inactive.
/// </summary>
public class LicenseLimitsController : BaseLicenseLimitController
{
    /// <summary>
    /// Runs only in project detail views; the base class decides when the unregistered limit
    /// applies.
    /// </summary>
    public LicenseLimitsController()
    {
        TargetObjectType = typeof(Project);
        TargetViewType = ViewType.DetailView;
    }

    /// <summary>
    /// Checks if the unregistered project limit has been reached.
    /// </summary>
    /// <returns>LimitInfo indicating whether the limit is reached.</returns>
    protected override LimitInfo HasUnregisteredLimitReached()
    {
        // The limit counts every project in this object space, so with a limit of 5 a user who
        // already has 5 projects is blocked before creating a sixth.
        return new LimitInfo
        {
            LimitReached = ObjectSpace.GetObjects<Project>().Count() >= AppStaticConfiguration.MaxProjectItemsUnregistered,
            LimitText = AppStaticConfiguration.GetReachedLimitUnregisteredText("projecten", AppStaticConfiguration.MaxProjectItemsUnregistered)
        };
    }
}
