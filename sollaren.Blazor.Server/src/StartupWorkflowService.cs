/*
 * Runs the app's startup sequence. It asks for terms acceptance and runs a beta expiry check that
 * can stop everything. It then starts manipulation tracking and sets up the debug and
 * startup-assistant navigation items. Next come authentication and license-driven dialogs,
 * followed by a newsletter prompt and an update check. For unregistered and freemium users the
 * license is read again after their dialog, and the flow reruns with the already handled statuses
 * ignored. Any exception from the sequence is passed to HandleException.
 */
using DevExpress.ExpressApp;
using sollaren.Module;
using sollaren.Module.services;
using sollaren.Module.services.config.manipulation;

namespace sollaren.Blazor.Server;

public class StartupWorkflowService
{
    private readonly TermsAndConditionsDialogService _termsAndConditionsDialogService;
    private readonly BetaExpiredDialogService _betaExpiredDialogService;
    private readonly DateTimeManipulationChecker _dateTimeManipulationChecker;
    private readonly DebugNavigationItemService _debugNavigationItemService;
    private readonly UserConfigEncryptedManipulationChecker _userConfigEncryptedManipulationChecker;
    private readonly AuthenticationStartupWorkflowService _authenticationStartupWorkflowService;
    private readonly ILicensingService _licensingService;
    private readonly AskRegisterDialogService _askRegisterDialogService;
    private readonly BuyCreditsDialogService _buyCreditsDialogService;
    private readonly IUserConfigService _userConfigService;
    private readonly EmailNotConfirmedDialogService _emailNotConfirmedDialogService;
    private readonly AskNewsletterDialogService _askNewsletterDialogService;
    private readonly SoftwareUpdateDialogService _softwareUpdateDialogService;
    /// <summary>
    /// Optional callback for errors raised anywhere in RunAsync; when it is null, the exception is
    /// caught and dropped.
    /// </summary>
    public Action<Exception>? HandleException;

    public StartupWorkflowService(TermsAndConditionsDialogService termsAndConditionsDialogService,
                                  BetaExpiredDialogService betaExpiredDialogService,
                                  DateTimeManipulationChecker dateTimeManipulationChecker,
                                  DebugNavigationItemService debugNavigationItemService,
                                  UserConfigEncryptedManipulationChecker userConfigEncryptedManipulationChecker,
                                  AuthenticationStartupWorkflowService authenticationStartupWorkflowService,
                                  ILicensingService licensingService,
                                  AskRegisterDialogService askRegisterDialogService,
                                  BuyCreditsDialogService buyCreditsDialogService,
                                  IUserConfigService userConfigService,
                                  EmailNotConfirmedDialogService emailNotConfirmedDialogService,
                                  AskNewsletterDialogService askNewsletterDialogService,
                                  SoftwareUpdateDialogService softwareUpdateDialogService)
    {
        _termsAndConditionsDialogService = termsAndConditionsDialogService;
        _betaExpiredDialogService = betaExpiredDialogService;
        _dateTimeManipulationChecker = dateTimeManipulationChecker;
        _debugNavigationItemService = debugNavigationItemService;
        _userConfigEncryptedManipulationChecker = userConfigEncryptedManipulationChecker;
        _authenticationStartupWorkflowService = authenticationStartupWorkflowService;
        _licensingService = licensingService;
        _askRegisterDialogService = askRegisterDialogService;
        _buyCreditsDialogService = buyCreditsDialogService;
        _userConfigService = userConfigService;
        _emailNotConfirmedDialogService = emailNotConfirmedDialogService;
        _askNewsletterDialogService = askNewsletterDialogService;
        _softwareUpdateDialogService = softwareUpdateDialogService;
    }

    public async Task RunAsync(XafApplication application)
    {
        try
        {
            _termsAndConditionsDialogService.ShowDialogWhenNotAccepted(application);

            // When the beta has expired, the rest of the workflow, including authentication, is
            // skipped.
            var applicationExpired = _betaExpiredDialogService.ShowDialogWhenExpired(application);
            if (applicationExpired)
            {
                return;
            }

            _userConfigEncryptedManipulationChecker.TrackManipulation(application);

            _dateTimeManipulationChecker.TrackManipulation();

            // The debug navigation item is visible only while a debugger is attached.
            _debugNavigationItemService.ShowDebugNavigationItem(application, ShowDebugNavigationItem());

            ShowStartupAssistantWhenNecessary(application);

            await RunWorkflowAsync(application);
        }
        catch (Exception e)
        {
            // ReSharper disable once UseNullPropagation
            if (HandleException != null)
            {
                HandleException(e);
            }
        }
    }

    private async Task RunWorkflowAsync(XafApplication application)
    {
        await _authenticationStartupWorkflowService.RunAsync(application);
        var dummy = await OnAuthenticationFinishedAsync(application);
    }

    /// <summary>
    /// Reads the license status after authentication and runs the matching dialog step. It returns
    /// false without doing anything when the status is in ignoreLicenseStatusList, which is how
    /// reruns stop. Otherwise it returns true after the newsletter and update steps.
    /// </summary>
    private async Task<bool> OnAuthenticationFinishedAsync(XafApplication application, List<LicenseStatus>? ignoreLicenseStatusList = null)
    {
        LicenseInfo licenseInfo = await _licensingService.GetLicenseInfoAsync(true, true);

        bool executed = false;
        if (ignoreLicenseStatusList != null &&
            ignoreLicenseStatusList.Contains(licenseInfo.LicenseStatus))
        {
            return executed;
        }

        executed = true;

        switch (licenseInfo.LicenseStatus)
        {
            case LicenseStatus.Unregistered:
                await RunUnregistered(application);

                // Re-reads the license after the register prompt. If the user is still
                // unregistered, the nested pass returns at once; if the status changed, for
                // example to freemium, that status's step runs now.
                await RerunAuthenticationFinishedFlowAsync(application, new List<LicenseStatus>() { LicenseStatus.Unregistered });
                break;
            case LicenseStatus.Registered_UnConfirmed:
                await RunRegisteredUnconfirmed(application);
                break;
            case LicenseStatus.Registered_Freemium:
                await RunFreemium(application, licenseInfo);

                // After the buy-credits step, only a move to credit subscription makes the nested
                // pass do work; still being freemium, unconfirmed or unregistered ends it
                // immediately.
                await RerunAuthenticationFinishedFlowAsync(application, new List<LicenseStatus>() { LicenseStatus.Registered_Freemium, LicenseStatus.Registered_UnConfirmed, LicenseStatus.Unregistered });
                break;
            case LicenseStatus.Registered_CreditSubscription:
                await RunSubscribed(application);
                break;
        }

        // Reached after the case step; when a nested pass did run, it has already gone through its
        // own newsletter and update steps before these.
        await RunAskNewsletterAsync(application, licenseInfo);

        var updateShown = await _softwareUpdateDialogService.ShowDialogWhenUpdateAvailableAsync(application);

        return executed;
    }

    private async Task RunAskNewsletterAsync(XafApplication application, LicenseInfo licenseInfo)
    {
        // Unregistered and unconfirmed users are never asked about the newsletter.
        if (licenseInfo.LicenseStatus == LicenseStatus.Unregistered ||
            licenseInfo.LicenseStatus == LicenseStatus.Registered_UnConfirmed)
        {
            return;
        }

        // Users who already allow the newsletter are not asked again; a missing UserInfo counts as
        // not allowed.
        if (licenseInfo.UserInfo?.AllowNewsletter ?? false)
        {
            return;
        }

        // With no stored date, the MinValue default makes the elapsed time as large as possible.
        var dateTimeOffsetAskNewsletter = _userConfigService.LoadDateTimeOffset(UserConfigKey.LastAskNewsLetterDate, DateTimeOffset.MinValue);
        var days = DateTimeService.Now() - dateTimeOffsetAskNewsletter;
        var askNewsletterAgain = days >= AppStaticConfiguration.AskNewsletterAgainInDays;
        if (!askNewsletterAgain)
        {
            return;
        }

        await _askNewsletterDialogService.ShowDialogAsync(application);
    }

    private async Task<bool> RunUnregistered(XafApplication application)
    {
        var result = await _askRegisterDialogService.ShowDialogWhenNecessary(application);
        return result;
    }

    private async Task RunRegisteredUnconfirmed(XafApplication application)
    {
        await AskToConfirmEmail(application);
    }

    private async Task RunFreemium(XafApplication application, LicenseInfo licenseInfo)
    {
        // Freemium users with any AI credits left see no buy-credits prompt; zero or fewer credits
        // lead to the time-gated dialog.
        if (licenseInfo.UserInfo.AICredits > 0)
        {
            return;
        }

        await ShowBuyCreditsDialog(application);
    }

    private async Task RunSubscribed(XafApplication application)
    {
    }

    private async Task RerunAuthenticationFinishedFlowAsync(XafApplication application, List<LicenseStatus> licenseStatusses)
    {
        var dummy = await OnAuthenticationFinishedAsync(application, licenseStatusses);
    }

    private async Task AskToConfirmEmail(XafApplication application)
    {
        // Reloads the license info to read the confirmation flag; the email dialog is shown only
        // for unconfirmed accounts.
        LicenseInfo licenseInfo = await _licensingService.GetLicenseInfoAsync(false, false);
        if (!licenseInfo.UserInfo.IsAccountConfirmed)
        {
            await ShowDialogEmailNotConfirmedAsync(application);
        }
    }

    private async Task ShowDialogEmailNotConfirmedAsync(XafApplication application)
    {
        await _emailNotConfirmedDialogService.ShowDialogWhenNotConfirmedAsync(application);
    }

    private void ShowStartupAssistantWhenNecessary(XafApplication application)
    {
        // Services here are resolved through Dependencies rather than the constructor. Once the
        // assistant is finished, its navigation item is hidden; otherwise it becomes the startup
        // item and is made visible.
        var done = Dependencies.Get<IStartupAssistantService>().GetCurrentStep() == StartupAssistantStep.Finished;
        if (done)
        {
            Dependencies.Get<HideNavigationItemService>().HideNavigationItem(application, "StartupAssistant_DetailView");
        }
        else
        {
            Dependencies.Get<DefaultNavigationItemService>().SetDefaultNavigationItem(application, "StartupAssistant_DetailView");
        }
    }

    private DateTimeOffset GetLastAskBuyCreditsDate()
    {
        // The date is stored as text; when none is saved, the text of DateTimeOffset.MinValue is
        // parsed back, giving a date far in the past.
        return DateTimeOffset.Parse(_userConfigService.Load(UserConfigKey.LastAskBuyCreditsDate, DateTimeOffset.MinValue.ToString()));
    }

    private async Task ShowBuyCreditsDialog(XafApplication application)
    {
        var lastAskBuyCreditsDate = GetLastAskBuyCreditsDate();
        // Example: last asked 10 days ago with a repeat interval of 7 gives 10 >= 7, so the dialog
        // shows; after 3 days it is skipped.
        var days = (DateTimeService.Now() - lastAskBuyCreditsDate).TotalDays;
        var repeat = days >= AppStaticConfiguration.RepeatBuyCreditsInDays;
        if (!repeat)
        {
            return;
        }

        await _buyCreditsDialogService.ShowDialogBuyCredits(application, true);
    }

    private bool ShowDebugNavigationItem()
    {
        return System.Diagnostics.Debugger.IsAttached;
    }
}
