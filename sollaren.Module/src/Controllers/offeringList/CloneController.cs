using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using sollaren.Module.BusinessObjects;

namespace sollaren.Module.Controllers.offeringList;

/// <summary>
/// Controller that enables cloning (duplicating) selected offerings.
/// </summary>
public class CloneController : BaseCloneController<Offering>
{
    /// <summary>
    /// Targets offering list views, where the duplicate action works on the selected rows.
    /// </summary>
    public CloneController()
    {
        TargetObjectType = typeof(Offering);
        TargetViewType = ViewType.ListView;
    }

    /// <summary>
    /// Clones the source offering to the destination offering.
    /// </summary>
    /// <param name="source">The source offering.</param>
    /// <param name="dest">The destination offering.</param>
    protected override void Clone(Offering source, Offering dest)
    {
        // The source copies its own data into the destination created by the base class.
        source.Clone(dest);
    }

    /// <summary>
    /// Returns the action ID for the clone offering action.
    /// </summary>
    /// <returns>Action ID string.</returns>
    protected override string GetCloneActionId()
    {
        // This ID must be unique among actions and is how the model and UI refer to the duplicate
        // action.
        return "zzpfact_OfferingDuplicateAction";
    }

    /// <summary>
    /// Returns the analytics ID for offering cloning.
    /// </summary>
    /// <returns>Analytics ID string.</returns>
    protected override string GetCloneAnalyticsId()
    {
        return "CloneOffering";
    }

    /// <summary>
    /// Checks if the unregistered offering limit has been reached.
    /// </summary>
    /// <returns>LimitInfo indicating whether the limit is reached.</returns>
    protected override LimitInfo HasUnregisteredLimitReached()
    {
        // A duplicate counts as a new offering, so with a limit of 10 and 10 existing offerings
        // cloning is refused.
        return new LimitInfo
        {
            LimitReached = ObjectSpace.GetObjects<Offering>().Count() >= AppStaticConfiguration.MaxOfferingItemsUnregistered,
            LimitText = $"Je hebt het limiet van {AppStaticConfiguration.MaxOfferingItemsUnregistered} producten/diensten bereikt."
        };
    }
}
