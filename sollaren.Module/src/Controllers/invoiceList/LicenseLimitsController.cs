using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using sollaren.Module.BusinessObjects;
using sollaren.Module.services;

namespace sollaren.Module.Controllers.invoiceList;

/// <summary>
/// Controller that verifies if new invoices are within license limits.
/// Limits invoice creation when license is unregistered or inactive.
/// </summary>
public class LicenseLimitsController : BaseLicenseLimitController
{
    /// <summary>
    /// Guards invoice creation from the list view for unregistered users.
    /// </summary>
    public LicenseLimitsController()
    {
        TargetObjectType = typeof(Invoice);
        TargetViewType = ViewType.ListView;
    }

    /// <summary>
    /// Checks if the unregistered invoice limit has been reached.
    /// </summary>
    /// <returns>LimitInfo indicating whether the limit is reached.</returns>
    protected override LimitInfo HasUnregisteredLimitReached()
    {
        // Greater-or-equal means that once the count equals the limit, no further invoice may be
        // added.
        return new LimitInfo
        {
            LimitReached = ObjectSpace.GetObjects<Invoice>().Count() >= AppStaticConfiguration.MaxInvoicesItemsUnregistered,
            LimitText = AppStaticConfiguration.GetReachedLimitUnregisteredText("facturen", AppStaticConfiguration.MaxInvoicesItemsUnregistered)
        };
    }
}
