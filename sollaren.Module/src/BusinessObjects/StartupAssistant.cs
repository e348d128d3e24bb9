/*
 * Non-persistent object whose Html property is rebuilt on every read. Each read opens an object
 * space for Project through the module's application. The startup assistant service then
 * determines the next step and returns the HTML for that same object space.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Xpo;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using sollaren.Module.BusinessObjects;
using sollaren.Module.services;

namespace sollaren.Module.BusinessObjects
{
    [DomainComponent]
    public class StartupAssistant : NonPersistentBaseObject
    {
        
        
        

        /// <summary>
        /// The empty setter ignores assigned values, and every read recomputes the HTML.
        /// </summary>
        public string Html { get => CreateHtml();  set { } }
        private string CreateHtml()
        {
            var objectSpace = sollarenModule.Application.CreateObjectSpace(typeof(Project));
            

            // Determine the current step
            StartupAssistantService.DetermineNextStep(objectSpace);

            return StartupAssistantService.GetHtml(objectSpace);
        }

        private bool HasSettings(IObjectSpace objectSpace)
        {
            var setings = objectSpace.GetObjectsQuery<Settings>().First();
            return !string.IsNullOrEmpty(setings.CompanyName1);
        }


        private IStartupAssistantService StartupAssistantService => Dependencies.Get<IStartupAssistantService>();
    }
}
