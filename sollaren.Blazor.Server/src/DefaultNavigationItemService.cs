using DevExpress.ExpressApp;
using DevExpress.ExpressApp.SystemModule;

namespace sollaren.Blazor.Server;

/// <summary>
/// Makes the first entry that opens the given view the startup item and makes it visible.
/// </summary>
public class DefaultNavigationItemService
{
    public void SetDefaultNavigationItem(XafApplication application, string viewId)
    {
        var m1 = (IModelApplicationNavigationItems)application.Model;

        // If no entry matches, the startup item stays unchanged.
        foreach (IModelNavigationItem i in m1.NavigationItems.AllItems)
            if (i.View?.Id == viewId)
            {
                m1.NavigationItems.StartupNavigationItem = i;
                i.Visible = true;
                break;
            }
    }
}
