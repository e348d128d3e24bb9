/*
 * Shows the register notification at most once per calendar day, keeping the day of the last
 * showing in the user config; returns whether it showed.
 */
using DevExpress.ExpressApp;
using sollaren.Module.services;

namespace sollaren.Blazor.Server;

/// <summary>
/// Asks an unregistered user to register, at most once a day.
/// </summary>
public class AskRegisterDialogService
{
    private readonly ILicensingService _licensingService;
    private readonly IUserConfigService _userConfigService;

    public AskRegisterDialogService(ILicensingService licensingService, IUserConfigService userConfigService)
    {
        _licensingService = licensingService;
        _userConfigService = userConfigService;
    }

    public async Task<bool> ShowDialogWhenNecessary(XafApplication application)
    {
        var lastAskRegisterDate = _userConfigService.LoadDateTimeOffset(UserConfigKey.LastAskRegisterDate, DateTimeOffset.MinValue);
        // Only the date parts are compared: last asked at 23:50 yesterday and now 00:10 give
        // different dates, so it shows again. MinValue, the default when nothing is stored, never
        // matches today.
        if (lastAskRegisterDate.Date == DateTimeService.Now().Date)
        {
            return false;
        }

        // Saved before the notification is shown, so the day is recorded even if showing throws.
        _userConfigService.Save(UserConfigKey.LastAskRegisterDate, DateTimeService.Now());
        _licensingService.ShowAskRegisterNotification(application);
        return true;
    }
}
