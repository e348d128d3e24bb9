/*
 * Sets the visibility of every navigation item that opens the debug detail view, walking the
 * application model's full navigation tree; if no item matches, nothing changes.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.SystemModule;

namespace sollaren.Blazor.Server;

public class DebugNavigationItemService
{
    private readonly string DebugNavigationItem = "DebugDetail_DetailView";

    public void ShowDebugNavigationItem(XafApplication application, bool visible)
    {
        var model = (IModelApplicationNavigationItems)application.Model;
        foreach (IModelNavigationItem i in model.NavigationItems.AllItems)
            if (i.View?.Id == DebugNavigationItem)
            {
                i.Visible = visible;
            }
    }
}
