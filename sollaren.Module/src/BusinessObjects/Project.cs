/*
 * Project for a relation, with a start, an optional end, a status, an hourly rate and a VAT rate,
 * plus its time entries and files. On creation it stamps the creation time, logs the creation and
 * takes its VAT rate from the defaults service.
 */
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl.EF;
using sollaren.Module.services;

namespace sollaren.Module.BusinessObjects;

[NavigationItem("Default")]
public class Project : BaseObject
{
    public override void OnCreated()
    {
        base.OnCreated();
        Created = DateTimeService.NowDt();
        Dependencies.Get<IAnalyticsService>().LogCreateObject<Project>();
        VatRate = Dependencies.Get<IValueDefaultsService>().GetDefault(ObjectSpace);
    }

    public virtual DateTime Created { get; set; }
    public virtual string Number { get; set; }
    public virtual string Name { get; set; }
    public virtual string Description { get; set; }
    public virtual Relation Relation { get; set; }
    /// <summary>
    /// Initialized when the object is constructed, so it holds the construction time until it is
    /// changed.
    /// </summary>
    public virtual DateTime Start { get; set; } = DateTimeService.NowDt();
    public virtual DateTime? End { get; set; }
    public virtual ProjectStateEnum Status { get; set; }
    /// <summary>
    /// TimeEntry.FinalHourlyRate uses this rate when an entry has no rate of its own.
    /// </summary>
    public virtual decimal HourlyRate { get; set; }

    public virtual VatRate VatRate { get; set; }

    public virtual IList<TimeEntry> TimeEntries { get; set; } = new ObservableCollection<TimeEntry>();
    public virtual IList<ProjectFile> ProjectFiles { get; set; } = new ObservableCollection<ProjectFile>();
}
