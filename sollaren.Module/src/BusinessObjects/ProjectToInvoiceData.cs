/*
 * Non-persistent input for turning a project's time entries into invoice rows: a period and a
 * conversion format. Each value is set through SetPropertyValue so that bound views are notified.
 */
using System.ComponentModel.DataAnnotations;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;

namespace sollaren.Module.BusinessObjects;

[DomainComponent]
public class ProjectToInvoiceData : NonPersistentBaseObject
{
    private DateTime _periodStart;
    private DateTime? _periodEnd;
    private TimeEntryToInvoiceRowConversionEnum _format;

    public DateTime PeriodStart
    {
        get => _periodStart;
        set
        {
            SetPropertyValue(ref _periodStart, value.Date);
            // Assigned straight to the field, so no change notification is raised for PeriodEnd
            // here, and this default end is not shifted by a day the way a set value is.
            if (!_periodEnd.HasValue) _periodEnd = _periodStart.AddMonths(1);
        }
    }

    public DateTime? PeriodEnd
    {
        get => _periodEnd;
        set
        {
            // Stores midnight of the day after the given value, so any time on the chosen end day
            // falls before the stored end. Reading the property back returns that next day.
            SetPropertyValue(ref _periodEnd, value.HasValue ? value.Value.AddDays(1).Date : null);
        }
    }
    
    public TimeEntryToInvoiceRowConversionEnum Format
    {
        get => _format;
        set => SetPropertyValue(ref _format, value);
    }
}
