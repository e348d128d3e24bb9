using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using sollaren.Module.BusinessObjects;

namespace sollaren.Module.Controllers.invoiceList;

/// <summary>
/// Controller that enables cloning (duplicating) selected invoices.
/// </summary>
public class CloneController : BaseCloneController<Invoice>
{
    /// <summary>
    /// Targets invoice list views, where the duplicate action works on the selected invoices.
    /// </summary>
    public CloneController()
    {
        TargetObjectType = typeof(Invoice);
        TargetViewType = ViewType.ListView;
    }

    /// <summary>
    /// Clones the source invoice to the destination invoice.
    /// </summary>
    /// <param name="source">The source invoice.</param>
    /// <param name="dest">The destination invoice.</param>
    protected override void Clone(Invoice source, Invoice dest)
    {
        // The source invoice fills in the destination created by the base class.
        source.Clone(dest);
    }

    /// <summary>
    /// Returns the action ID for the clone invoice action.
    /// </summary>
    /// <returns>Action ID string.</returns>
    protected override string GetCloneActionId()
    {
        // This ID must be unique among actions and is how the model and UI refer to the duplicate
        // action.
        return "zzpfact_InvoiceDuplicateAction";
    }

    /// <summary>
    /// Returns the analytics ID for invoice cloning.
    /// </summary>
    /// <returns>Analytics ID string.</returns>
    protected override string GetCloneAnalyticsId()
    {
        return "CloneInvoice";
    }

    /// <summary>
    /// Checks if the unregistered invoice limit has been reached.
    /// </summary>
    /// <returns>LimitInfo indicating whether the limit is reached.</returns>
    protected override LimitInfo HasUnregisteredLimitReached()
    {
        // A duplicate counts as a new invoice, so with a limit of 10 and 10 existing invoices
        // cloning is refused.
        return new LimitInfo
        {
            LimitReached = ObjectSpace.GetObjects<Invoice>().Count() >= AppStaticConfiguration.MaxInvoicesItemsUnregistered,
            LimitText = $"Je hebt het limiet van {AppStaticConfiguration.MaxInvoicesItemsUnregistered} facturen bereikt."
        };
    }
}
