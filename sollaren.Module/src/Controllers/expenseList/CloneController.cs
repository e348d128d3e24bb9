/*
 * Supplies the duplicate action for expense list views through the generic clone base class. It
 * provides the copy step, the action ID, the analytics event name and a monthly limit check for
 * unregistered use.
 */
using DevExpress.ExpressApp;
using System.Linq;
using sollaren.Module.BusinessObjects;
using System;
using sollaren.Module.services;
using DevExpress.ExpressApp.Actions;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.EFCore;
using sollaren.EvvaZo.shared.api;
using Microsoft.Extensions.Logging;
using DevExpress.Persistent.BaseImpl.EF;
using DevExpress.ExpressApp.Utils;

namespace sollaren.Module.Controllers.expenseList
{
    public class CloneController : BaseCloneController<Expense>
    {
        public CloneController()
        {
            TargetObjectType = typeof(Expense);
            TargetViewType = ViewType.ListView;
        }


        protected override void Clone(Expense source, Expense dest)
        {
            // Copying is delegated to Expense.Clone, which is given the destination object to
            // fill.
            source.Clone(dest);
        }

        protected override string GetCloneActionId()
        {
            return "dorvovik_ExpenseDuplicateAction";
        }

        protected override string GetCloneAnalyticsId()
        {
            return "CloneExpense";
        }

        protected override LimitInfo HasUnregisteredLimitReached()
        {
            LimitInfo r = new LimitInfo();

            // per maand aantal uitgaven kijken op basis van created of date

            int count = ObjectSpace.GetObjects<Expense>()
                .Where(x => x.InvoiceDate >= DateTimeService.Now().AddMonths(-1) || x.Created >= DateTimeService.Now().AddMonths(-1)).Count();

            // An expense counts when either its invoice date or its creation time lies within one
            // month before now. The limit trips only when the count is strictly greater, so with a
            // maximum of 10, ten recent expenses still pass and eleven trip it.
            r.LimitReached = count > AppStaticConfiguration.MaxExpenseItemsUnregistered;
            r.LimitText = $"Je hebt het limiet van {AppStaticConfiguration.MaxExpenseItemsUnregistered} uitgaven per maand bereikt.";

            return r;
        }
    }
}
