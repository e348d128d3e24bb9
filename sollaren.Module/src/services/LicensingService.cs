/*
 * Works out the user's license state and keeps it in memory for the rest of the app.
 * GetLicenseInfoAsync fills one LicenseInfo from the stored install date, the user info fetched
 * through the user client and a status derived from them; the result stays cached in _licenseInfo
 * until a refresh is requested. Fetched user info is also saved as JSON in the encrypted user
 * config, which is the fallback when the server call fails. The Show methods raise notifications
 * or a dialog that lead the user to register, confirm the account or buy credits.
 */
using AnalyticsClient;
using DevExpress.ExpressApp;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using sollaren.Module.services.config.manipulation;

namespace sollaren.Module.services
{

    public class LicensingService : ILicensingService
    {
        private readonly IUserConfigService _userConfigService;
        private readonly IUserConfigEncryptedService _userConfigEncryptedService;
        private readonly INotificationService _notificationService;
        private readonly IOAuthHandler _oAuthHandler;
        private readonly DateTimeManipulationChecker _dateTimeManipulationChecker;
        private readonly IUserClient _userClient;
        private readonly ILogger<LicensingService> _logger;
        private readonly UserConfigEncryptedManipulationChecker _userConfigEncryptedManipulationChecker;

        /// <summary>
        /// Null until the first GetLicenseInfoAsync; GetLicenseInfoCached returns it as is, and
        /// UpdateAvailableAiCreditsInMemory does nothing while it is null.
        /// </summary>
        private LicenseInfo? _licenseInfo = null;

        public LicensingService(IUserConfigService userConfigService, IUserConfigEncryptedService userConfigEncryptedService, INotificationService notificationService, IOAuthHandler oAuthHandler, DateTimeManipulationChecker dateTimeManipulationChecker, IUserClient userClient, UserConfigEncryptedManipulationChecker userConfigEncryptedManipulationChecker, ILogger<LicensingService> logger)
        {
            _userConfigService = userConfigService;
            _userConfigEncryptedService = userConfigEncryptedService;
            _notificationService = notificationService;
            _oAuthHandler = oAuthHandler;
            _dateTimeManipulationChecker = dateTimeManipulationChecker;
            _userClient = userClient;
            _userConfigEncryptedManipulationChecker = userConfigEncryptedManipulationChecker;
            _logger = logger;
        }

        public LicenseInfo? GetLicenseInfoCached()
        {
            return _licenseInfo;
        }

        public async Task<LicenseInfo> GetLicenseInfoAsync(bool updateFromServer, bool showLoginIfNecessary)
        {
            // Reloads when nothing is cached or when updateFromServer is set; otherwise the cached
            // object is returned without any call.
            if (_licenseInfo == null || updateFromServer)
            {
                try
                {
                    // The new instance is assigned before it is filled, so when a later step
                    // throws while offline, the partly filled object stays cached and is returned,
                    // for example with ApplicationInstall set, UserInfo null and LicenseStatus at
                    // the enum's default.
                    _licenseInfo = new LicenseInfo();
                    _licenseInfo.ApplicationInstall = GetApplicationInstall();
                    // Passing false for updateFromServer lets a failed fetch fall back to the
                    // locally stored copy before giving up.
                    _licenseInfo.UserInfo = await GetUserInfoAsync(false, showLoginIfNecessary);
                    _licenseInfo.LicenseStatus = GetLicenseStatus(_licenseInfo.UserInfo);
                }
                catch (Exception ex)
                {
                    // Exceptions are rethrown only when ConnectionStatusClient reports internet
                    // access; offline failures are swallowed.
                    if (await Dependencies.Get<ConnectionStatusClient>().InternetAvailableAsync())
                    {
                        _logger.LogError(ex, "GetLicenseInfoAsync() failed");
                        throw ex;
                    }
                }
            }
            return _licenseInfo;
        }

        public async Task DeleteLocalUserInfoAsync(bool showLoginIfNecessary)
        {
            // An empty string is what LoadUserInfoLocally treats as no stored copy, so the forced
            // reload that follows cannot fall back to old data.
            _userConfigEncryptedService.Save(UserConfigEncryptedKey.WebApiUserInfo, "");
            await GetLicenseInfoAsync(true, showLoginIfNecessary);
        }

        public async Task<string?> GetCustomerPortalUrl()
        {
            return await _userClient.GetCustomerPortalUrlAsync(true);
        }

        public void UpdateAvailableAiCreditsInMemory(int availableCredits)
        {
            if (_licenseInfo == null)
            {
                return;
            }

            // Assumes the cached LicenseInfo has UserInfo; the null-forgiving operator performs no
            // check.
            _licenseInfo.UserInfo!.AICredits = availableCredits;
        }

        public void ShowAskRegisterNotification(XafApplication application, string? text = null)
        {
            // The text is joined with a space and the whole is trimmed, so a null text leaves only
            // the fixed sentence with no leading space.
            var body = (text + " Registreer je gratis en je kunt weer onbeperkt door.").Trim();
            var notification = new XafNotification()
            {
                Application = application,
                Subject = "",
                Body = body,
                informationType = InformationType.Info,
                OkDelegate = async
                    () =>
                    {
                        try
                        {
                            // After login the license is reloaded from the server through the
                            // registered ILicensingService so the status reflects the new account;
                            // if either step throws, an error notification is shown.
                            await _oAuthHandler.RegisterOrLoginAsync(AppStaticConfiguration.LoginTimeout);
                            await Dependencies.Get<ILicensingService>().GetLicenseInfoAsync(true, false);
                        }
                        catch (Exception ex)
                        {
                            _notificationService.ShowException(application, ex, "Er ging iets mis met inloggen");
                        }
                    },
                OkButtonText = "Maak account"
            };

            _notificationService.ShowNotification(notification);
        }

        public void ShowAskConfirmAccountNotification(XafApplication application, string? text = null)
        {
            var body = (text + " Je bent er bijna, bevestig je e-mailadres nog even. Mocht je de mail niet kunnen vinden controleer je spam folder.").Trim();
            var notification = new XafNotification()
            {
                Application = application,
                Subject = "",
                Body = body,
                informationType = InformationType.Info,
                OkDelegate = () =>
                {
                    _userClient.SendVerificationEmailAsync();

                    _notificationService.ShowNotification(new XafNotification
                    {
                        Application = application,
                        Body = "Er is een nieuwe activatiemail verstuurd. Controleer je inbox en spamfolder.",
                        informationType = InformationType.Info
                    });
                },
                OkButtonText = "Stuur activatiemail nogmaals"
            };

            _notificationService.ShowNotification(notification);
        }

        public void ShowNoCreditsNotification(XafApplication application)
        {
            Dependencies.Get<BuyCreditsDialogService>().ShowDialogBuyCredits(application, false);
        }

        private DateTimeOffset GetApplicationInstall()
        {
            // A missing key yields the DateTimeOffset.MinValue string, which parses to year 1;
            // that, an unparsable value or any year before 2000 counts as a first run and stores
            // the current time.
            if (!DateTimeOffset.TryParse(_userConfigService.Load(UserConfigKey.AppInstallDate, DateTimeOffset.MinValue.ToString()), out DateTimeOffset date) || date.Year < 2000)
            {
                _userConfigService.Save(UserConfigKey.AppInstallDate, DateTimeService.Now().ToString());
                // Now is read a second time here, so the returned value can be slightly later than
                // the one saved.
                return DateTimeService.Now();
            }

            return date;
        }

        /// <summary>
        /// Checked in order: no refresh token or no user info gives Unregistered, an active
        /// subscription wins even for an unconfirmed account, an unconfirmed account gives
        /// Registered_UnConfirmed, and everything else is Registered_Freemium.
        /// </summary>
        private LicenseStatus GetLicenseStatus(WebApiUserInfo userInfo)
        {
            if (!_oAuthHandler.HasRefreshToken())
            {
                return LicenseStatus.Unregistered;
            }
            if (userInfo == null)
            {
                return LicenseStatus.Unregistered;
            }
            var isDatetimeManipulated = _dateTimeManipulationChecker.IsManipulated();
            var isUserConfigEncryptedManipulated = _userConfigEncryptedManipulationChecker.IsManipulated();
            if (userInfo.HasActiveSubscription)
            {
                return LicenseStatus.Registered_CreditSubscription;
            }
            if (!userInfo.IsAccountConfirmed)
            {
                return LicenseStatus.Registered_UnConfirmed;
            }

            if (isDatetimeManipulated)
            {
                return LicenseStatus.Registered_Freemium;
            }
            else
            {
                return LicenseStatus.Registered_Freemium;
            }
        }

        private async Task<WebApiUserInfo?> GetUserInfoAsync(bool updateFromServer, bool showLoginIfNecessary)
        {
            // Without a refresh token no call is made and null is returned, which GetLicenseStatus
            // maps to Unregistered.
            if (!_oAuthHandler.HasRefreshToken())
            {
                return null;
            }

            try
            {
                var userInfo = await _userClient.GetAsync(showLoginIfNecessary);
                // Each successful fetch overwrites the encrypted local copy used as fallback.
                StoreUserInfoLocally(userInfo);
                return userInfo;
            }
            catch (Exception ex)
            {
                // With updateFromServer set, a failure is never masked by local data; otherwise
                // the stored copy is returned, and the error is logged and rethrown only when no
                // copy exists.
                if (updateFromServer)
                {
                    _logger.LogError(ex, "GetUserInfoAsync() failed");
                    throw ex;
                }


                var localUserInfo = LoadUserInfoLocally();
                if (localUserInfo == null)
                {
                    _logger.LogError(ex, "GetUserInfoAsync() failed");
                    throw ex;
                }
                return localUserInfo;
            }
        }

        private void StoreUserInfoLocally(WebApiUserInfo userInfo)
        {
            var serializedUserInfo = JsonConvert.SerializeObject(userInfo);
            _userConfigEncryptedService.Save(UserConfigEncryptedKey.WebApiUserInfo, serializedUserInfo);
        }

        private WebApiUserInfo? LoadUserInfoLocally()
        {
            var serializedUserInfo = _userConfigEncryptedService.Load(UserConfigEncryptedKey.WebApiUserInfo, "");
            if (string.IsNullOrEmpty(serializedUserInfo))
            {
                return null;
            }
            return JsonConvert.DeserializeObject<WebApiUserInfo?>(serializedUserInfo);
        }
    }

    /// <summary>
    /// Snapshot built by LicensingService; FriendlyLicenseStatus gives a Dutch label for each of
    /// the four statuses and a generic unknown label for any other value.
    /// </summary>
    public class LicenseInfo
    {
        public DateTimeOffset ApplicationInstall { get; set; }
        public WebApiUserInfo? UserInfo { get; set; }
        public LicenseStatus LicenseStatus { get; set; }
        public string FriendlyLicenseStatus
        {
            get
            {
                switch (LicenseStatus)
                {
                    case LicenseStatus.Unregistered:
                        return "Niet geregistreerd";
                    case LicenseStatus.Registered_UnConfirmed:
                        return "Geregistreerd maar e-mail niet bevestigd";
                    case LicenseStatus.Registered_Freemium:
                        return "Abonnee";
                    case LicenseStatus.Registered_CreditSubscription:
                        return $"{AppStaticConfiguration.DefaultSubscriptionName}-abonnee";
                    default:
                        return "Onbekend";
                }
            }
        }

        public bool HasEnoughCredits(int? creditCost)
        {
            var userCredits = UserInfo?.AICredits;
            // True only when both cost and balance are known and the cost does not exceed the
            // balance, e.g. cost 5 with 5 credits passes, while cost 5 with 3 credits, or a null
            // on either side, fails and logs a warning.
            if (creditCost.HasValue && userCredits.HasValue && creditCost <= userCredits)
            {
                return true;
            }

            Dependencies.Get<ILogger<LicenseInfo>>().LogWarning("Not enough credits: " + (userCredits.HasValue ? userCredits.ToString() : "null") + ", costs: " + (creditCost.HasValue ? creditCost.ToString() : "null"));
            return false;
        }
    }
}
