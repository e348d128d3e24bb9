/*
 * Checks the unregistered limit on expense list views by counting every Expense in the object
 * space, whatever its date. The limit counts as reached once that count is at or above
 * MaxExpenseItemsUnregistered. The clone check in this folder differs: it counts only the last
 * month's expenses and needs the count to exceed the maximum.
 */
using DevExpress.ExpressApp;
using System.Linq;
using sollaren.Module.BusinessObjects;

namespace sollaren.Module.Controllers.expenseList
{
    public class LicenseLimitsController : BaseLicenseLimitController
    {
        public LicenseLimitsController()
        {
            TargetObjectType = typeof(Expense);
            TargetViewType = ViewType.ListView;
        }

        protected override LimitInfo HasUnregisteredLimitReached()
        {
            return new LimitInfo
            {
                LimitReached = ObjectSpace.GetObjects<Expense>().Count() >= AppStaticConfiguration.MaxExpenseItemsUnregistered,
                LimitText = AppStaticConfiguration.GetReachedLimitUnregisteredText("uitgaven", AppStaticConfiguration.MaxExpenseItemsUnregistered)
            };
        }
    }
}
