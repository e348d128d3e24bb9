/*
 * Shows the "credits are used up" popup and reports whether it was shown and answered. It first
 * loads the license info, then decides by license status and by whether the call comes from app
 * start if the dialog may appear at all. If it may, it builds a PopupDialog entity and hands it
 * with OK, cancel and close callbacks to PopupDialogService. It then waits on a
 * TaskCompletionSource that those callbacks complete. The result is false when the dialog is
 * skipped and true once any callback has run.
 */
namespace sollaren.Module.services;

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading.Tasks;
using sollaren.Module.BusinessObjects;

public class BuyCreditsDialogService
{
    private readonly PopupDialogService<PopupDialog> _popupDialogService;
    private readonly ILicensingService _licensingService;
    private readonly IUserConfigService _userConfigService;

    public BuyCreditsDialogService(PopupDialogService<PopupDialog> popupDialogService, ILicensingService licensingService, IUserConfigService userConfigService)
    {
        _popupDialogService = popupDialogService;
        _licensingService = licensingService;
        _userConfigService = userConfigService;
    }

    public async Task<bool> ShowDialogBuyCredits(DevExpress.ExpressApp.XafApplication application, bool appStart)
    {
        var licenseInfo = await _licensingService.GetLicenseInfoAsync(false, true);

        if (appStart)
        {
            // On app start the dialog is skipped silently for these three statuses; every other
            // status falls through and shows it.
            if (licenseInfo.LicenseStatus == LicenseStatus.Registered_CreditSubscription ||
                licenseInfo.LicenseStatus == LicenseStatus.Registered_UnConfirmed ||
                licenseInfo.LicenseStatus == LicenseStatus.Unregistered)
            {
                return false;
            }
        }

        // When opened on demand, unconfirmed and unregistered users get a notification and false
        // instead of the dialog, while a Registered_CreditSubscription user still sees the dialog
        // here.
        if (!appStart)
        {
            if (licenseInfo.LicenseStatus == LicenseStatus.Registered_UnConfirmed)
            {
                Dependencies.Get<INotificationService>().ShowInfo(application, "Je hebt je e-mail adres nog niet bevestigd. Doe dat eerst even.");
                return false;
            }

            if (licenseInfo.LicenseStatus == LicenseStatus.Unregistered)
            {
                Dependencies.Get<ILicensingService>().ShowAskRegisterNotification(application, text: null);
                return false;
            }
        }

        // Completed by whichever callback runs first; TrySetResult keeps a second completion from
        // throwing, and every callback sets true.
        var tcs = new TaskCompletionSource<bool>();

        var detailDialogConfig = new DetailDialogConfig<PopupDialog>()
        {
            Application = application,
            Entity = new PopupDialog
            {
                Body = GetBody(licenseInfo),
                Title = GetTitle(licenseInfo),
            },
            OkCaption = "Credits kopen",
            OkAction = async () =>
            {
                // The lambda is async but stored as an Action, so the popup does not wait for it;
                // the finally still completes tcs after the portal call, even when that call
                // throws.
                try
                {
                    await ShowCustomerPortalAsync();
                }
                finally
                {
                    tcs.TrySetResult(true);
                }
            },
            CancelCaption = "Misschien later",
            CancelAction = () =>
            {
                try
                {
                    // Cancel records when the user was last asked, as DateTimeService.Now() text
                    // in the current culture's format.
                    SaveLastAskBuyCreditsDate();
                }
                finally
                {
                    tcs.TrySetResult(true);
                }
            },
            CloseAction = () =>
            {
                tcs.TrySetResult(true);
            }
        };

        // ShowEditDetailDialog returns once the popup is shown; only awaiting tcs holds this
        // method until the user responds.
        _popupDialogService.ShowEditDetailDialog(detailDialogConfig);

        var result = await tcs.Task;
        return result;
    }

    private void SaveLastAskBuyCreditsDate()
    {
        _userConfigService.Save(UserConfigKey.LastAskBuyCreditsDate, DateTimeService.Now().ToString());
    }

    private string GetBody(LicenseInfo licenseInfo)
    {
        var subscribeTo = licenseInfo.UserInfo.RegistrationDate.Value;

        var body = new List<string>();

        body.Add("<strong>Je credits zijn op!</strong>🚀");
        body.Add("");
        body.Add("Je hebt alle beschikbare credits verbruikt. Wil je doorgaan met:");
        body.Add("✅ Facturen en offertes per e-mail verzenden");
        body.Add("✅ Bonnen en facturen automatisch laten inlezen");
        body.Add("✅ AI-opdrachten uitvoeren voor nog sneller werken");
        body.Add("");
        body.Add("Kies een optie om direct verder te gaan:");
        body.Add("💳 <strong>Eenmalige credits kopen</strong> – betaal alleen voor wat je nodig hebt");
        body.Add("🔄 <strong>Maandelijks abonnement</strong> – nooit meer zonder credits en profiteer van extra voordeel");

        // Lines are joined with <br/>, so each empty string becomes a blank line in the HTML body.
        return string.Join("<br/>", body);
    }

    private string GetTitle(LicenseInfo licenseInfo)
    {
        return "Je credits zijn op!🚀";
    }

    private async Task ShowCustomerPortalAsync()
    {
        var url = await _licensingService.GetCustomerPortalUrl();

        // UseShellExecute = true hands the URL to the operating system's default handler, which
        // opens it in the browser; without it Process.Start would try to run the URL as a program.
        Process.Start(new ProcessStartInfo
        {
            FileName = url,
            UseShellExecute = true
        });
    }
}
