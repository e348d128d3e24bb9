/*
 * Checks the unregistered limit on invoice detail views by counting every Invoice in the object
 * space. The limit counts as reached once the count is at or above MaxInvoicesItemsUnregistered,
 * so with a maximum of 10, ten existing invoices already reach it.
 */
using DevExpress.ExpressApp;
using System.Linq;
using sollaren.Module.BusinessObjects;

namespace sollaren.Module.Controllers.invoiceDetail
{
    public class LicenseLimitsController : BaseLicenseLimitController
    {
        public LicenseLimitsController()
        {
            TargetObjectType = typeof(Invoice);
            TargetViewType = ViewType.DetailView;
        }

        protected override LimitInfo HasUnregisteredLimitReached()
        {
            return new LimitInfo
            {
                LimitReached = ObjectSpace.GetObjects<Invoice>().Count() >= AppStaticConfiguration.MaxInvoicesItemsUnregistered,
                LimitText = AppStaticConfiguration.GetReachedLimitUnregisteredText("facturen", AppStaticConfiguration.MaxInvoicesItemsUnregistered)
            };
        }
    }
}
