using DevExpress.ExpressApp;
using ElectronNET.API;
using sollaren.Module;
using sollaren.Module.BusinessObjects;
using sollaren.Module.services;

namespace sollaren.Blazor.Server;

/// <summary>
/// Shows the BetaExpired screen once the clock is past the beta's expiry date; either button ends
/// the program.
/// </summary>
public class BetaExpiredDialogService
{
    public bool ShowDialogWhenExpired(XafApplication application)
    {
        if (AppStaticConfiguration.BetaExpiryDate == null || DateTimeService.Now() <= AppStaticConfiguration.BetaExpiryDate)
        {
            return false;
        }

        var objectSpace = application.CreateObjectSpace<BetaExpired>();
        var detailView = application.CreateDetailView(objectSpace, objectSpace.CreateObject<BetaExpired>());
        application.ShowViewStrategy.ShowViewInPopupWindow(detailView, Electron.App.Quit, Electron.App.Quit, "OK", "Annuleren");
        return true;
    }
}
