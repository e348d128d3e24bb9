/*
 * Work record on a project holding a date, optional start and end times, hours worked, a rate and
 * a billable flag. Setting the start or end recomputes HoursWorked once both are present.
 * FinalHourlyRate falls back from the entry's own rate to the project's rate and then to zero.
 */
using System.ComponentModel.DataAnnotations;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl.EF;
using sollaren.Module.services;

namespace sollaren.Module.BusinessObjects;

public class TimeEntry : BaseObject
{
    private TimeSpan? _startTime;
    private TimeSpan? _endTime;

    public override void OnCreated()
    {
        base.OnCreated();
        Created = DateTimeService.NowDt();
        Dependencies.Get<IAnalyticsService>().LogCreateObject<TimeEntry>();
    }

    public virtual DateTime Created { get; set; }

    public virtual Project Project { get; set; }

    public virtual DateTime Date { get; set; } = DateTimeService.NowDt();

    public virtual TimeSpan? StartTime
    {
        get => _startTime;
        set
        {
            _startTime = value;
            UpdateHoursWorked();
        }
    }

    public virtual TimeSpan? EndTime
    {
        get => _endTime;
        set
        {
            _endTime = value;
            UpdateHoursWorked();
        }
    }

    /// <summary>
    /// Defaults to one hour. It can be typed directly, but the next change of StartTime or EndTime
    /// with both times set overwrites it.
    /// </summary>
    public virtual decimal HoursWorked { get; set; } = 1;

    public virtual decimal? HourlyRate { get; set; }

    public virtual decimal FinalHourlyRate
    {
        get
        {
            // Example: with no own rate and a project rate of 50 the result is 50; with no rate
            // and no project it is 0.
            if (HourlyRate.HasValue) return HourlyRate.Value;
            if (Project != null) return Project.HourlyRate;
            return decimal.Zero;
        }
    }

    public virtual string Description { get; set; }

    public virtual bool Billable { get; set; } = true;

    private void UpdateHoursWorked()
    {
        // Nothing happens until both times exist, so a half-filled pair keeps the previous hours.
        if (!StartTime.HasValue || !EndTime.HasValue) return;
        // Example: 09:00 to 17:30 gives 8.5 hours. An end before the start gives a negative value.
        var newHours = (decimal)(EndTime.Value - StartTime.Value).TotalHours;
        HoursWorked = newHours;
    }
}
