/*
 * Non-persistent start and end dates for a financial overview. They default to the span from the
 * first day of the current year until now.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Xpo;
using System;
using System.ComponentModel.DataAnnotations;
using sollaren.Module.services;

namespace sollaren.Module.BusinessObjects
{
    [DomainComponent]
    public class FinancialOverviewFilter : NonPersistentBaseObject
    {
        public virtual DateTime Start { get; set; }  = new DateTime(DateTimeService.Now().Year, 1, 1);
        public virtual DateTime End { get; set; } = DateTimeService.NowDt();
    }
}
