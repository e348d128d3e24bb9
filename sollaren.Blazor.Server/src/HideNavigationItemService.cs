/*
 * Hides navigation items in the application model: one method hides every item that opens a view,
 * and the other hides only the first item that opens a given view id.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.SystemModule;

namespace sollaren.Blazor.Server;

public class HideNavigationItemService
{
    public void HideNavigationItems(XafApplication application)
    {
        var model = (IModelApplicationNavigationItems)application.Model;

        foreach (IModelNavigationItem i in model.NavigationItems.AllItems)
            if (i.View != null)
            {
                i.Visible = false;
            }
    }

    public void HideNavigationItem(XafApplication application, string viewId)
    {
        var model = (IModelApplicationNavigationItems)application.Model;

        foreach (IModelNavigationItem i in model.NavigationItems.AllItems)
            if (i.View?.Id == viewId)
            {
                i.Visible = false;
                break;
            }
    }
}
