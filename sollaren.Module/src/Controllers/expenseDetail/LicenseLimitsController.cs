/*
 * Checks the unregistered limit on expense detail views by counting every Expense in the object
 * space. The limit counts as reached when that count is at or above MaxExpenseItemsUnregistered,
 * and the text names the limit for "uitgaven".
 */
using DevExpress.ExpressApp;
using System.Linq;
using sollaren.Module.BusinessObjects;

namespace sollaren.Module.Controllers.expenseDetail
{
    public class LicenseLimitsController : BaseLicenseLimitController
    {
        public LicenseLimitsController()
        {
            TargetObjectType = typeof(Expense);
            TargetViewType = ViewType.DetailView;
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
