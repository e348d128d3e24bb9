/*
 * Makes the first navigation item that opens the given view the startup item and forces it
 * visible; the loop stops at that first match, and an unknown view id changes nothing.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.SystemModule;

namespace sollaren.Blazor.Server;

public class DefaultNavigationItemService
{
    public void SetDefaultNavigationItem(XafApplication application, string viewId)
    {
        var model = (IModelApplicationNavigationItems)application.Model;

        foreach (IModelNavigationItem i in model.NavigationItems.AllItems)
            if (i.View?.Id == viewId)
            {
                model.NavigationItems.StartupNavigationItem = i;
                i.Visible = true;
                break;
            }
    }
}
