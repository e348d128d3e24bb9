/*
 * Shows the end-user licence text in a popup until the user accepts it, and records acceptance as
 * "1" under a user-config key. Accepting saves the flag. Cancelling quits the app when it runs
 * inside Electron, and otherwise opens the same dialog again.
 */
using DevExpress.ExpressApp;
using ElectronNET.API;
using sollaren.Module.BusinessObjects;
using sollaren.Module.services;

namespace sollaren.Blazor.Server;

public class TermsAndConditionsDialogService
{
    private readonly IUserConfigService _userConfigService;
    private readonly ResourceHandler _resourceHandler;
    private readonly PopupDialogService<TermsAndConditions> _popupDialogService;

    public TermsAndConditionsDialogService(IUserConfigService userConfigService, ResourceHandler resourceHandler, PopupDialogService<TermsAndConditions> popupDialogService)
    {
        _userConfigService = userConfigService;
        _resourceHandler = resourceHandler;
        _popupDialogService = popupDialogService;
    }

    public void ShowDialogWhenNotAccepted(XafApplication application)
    {
        var termsAndConditionsAccepted = GetTermsAndConditionsAccepted();
        if (termsAndConditionsAccepted)
        {
            return;
        }

        var config = new DetailDialogConfig<TermsAndConditions>();
        config.Application = application;
        config.Entity = CreateTermsAndConditions();
        config.OkCaption = "Accepteren";
        config.CancelCaption = "Annuleren";
        config.OkAction = () =>
                          {
                              _userConfigService.Save(UserConfigKey.TermsAndConditionsAccepted, "1");
                          };
        config.CancelAction = () =>
                              {
                                  if (HybridSupport.IsElectronActive)
                                  {
                                      Electron.App.Quit();
                                      return;
                                  }

                                  // Reopening calls this method again, which re-reads the flag and
                                  // builds a fresh dialog with newly loaded text.
                                  ShowDialogWhenNotAccepted(application);
                              };

        _popupDialogService.ShowEditDetailDialog(config);
    }

    private bool GetTermsAndConditionsAccepted()
    {
        // Only the exact value "1" counts as accepted; a missing key defaults to "0".
        var termsAndConditionsAccepted = _userConfigService.Load(UserConfigKey.TermsAndConditionsAccepted, "0") == "1";
        return termsAndConditionsAccepted;
    }

    private string LoadTermsAndConditionsText()
    {
        // Loads the text through the resource handler by its dotted name each time a dialog is
        // built.
        return _resourceHandler.LoadTextFileResource("services.termsAndServices.eula.txt");
    }

    private TermsAndConditions CreateTermsAndConditions()
    {
        return new TermsAndConditions { Content = LoadTermsAndConditionsText() };
    }
}
