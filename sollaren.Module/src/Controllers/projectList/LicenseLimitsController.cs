/*
 * Applies the unregistered-license limit to the Project list view. The limit counts as reached
 * once the number of Project objects reaches MaxProjectItemsUnregistered, and the message text
 * names "projecten". BaseLicenseLimitController decides what happens when the limit is reached.
 */
using System.Linq;
using DevExpress.ExpressApp;
using sollaren.Module.BusinessObjects;

namespace sollaren.Module.Controllers.projectList {

    public class LicenseLimitsController : BaseLicenseLimitController {

        public LicenseLimitsController(){
            this.TargetObjectType = typeof(Project);
            this.TargetViewType = ViewType.ListView;
        }
        protected override LimitInfo HasUnregisteredLimitReached(){
            // Because the test is >=, a limit of 10 counts as reached once the tenth project
            // exists.
            return new LimitInfo(){
                LimitReached = ObjectSpace.GetObjects<Project>().Count() >= AppStaticConfiguration.MaxProjectItemsUnregistered,
                LimitText = AppStaticConfiguration.GetReachedLimitUnregisteredText("projecten", AppStaticConfiguration.MaxProjectItemsUnregistered),
            };
        }
    }
}
