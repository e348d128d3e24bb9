/*
 * Non-persistent object that exposes the current user's license and account data as text and
 * flags. Nearly every property reads through GetLicenseInfo, which fetches from ILicensingService
 * on first use and keeps the result for the life of this object. Values therefore reflect the
 * state at first read. Newsletter is the exception: it queries the service on every get and
 * updates in the background on set.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using sollaren.Module.services;

namespace sollaren.Module.BusinessObjects {
    [DomainComponent()]
    public class UserRegistration : NonPersistentBaseObject {
        /// <summary>
        /// Filled only by GetLicenseInfo on first access and never cleared here.
        /// </summary>
        LicenseInfo? _licenseInfo;

        /// <summary>
        /// When UserInfo is null, Email, FullName and AiCredits show a dash.
        /// </summary>
        public string Email => GetLicenseInfo().UserInfo?.Email ?? "-";
        public string FullName => GetLicenseInfo().UserInfo?.FullName ?? "-";
        public string LicenseStatusText => GetLicenseInfo().FriendlyLicenseStatus;
        public string SubscriptionValidUntil => GetSubscriptionValidUntil();
        public string AiCredits => GetLicenseInfo().UserInfo?.AICredits.ToString() ?? "-";
        public bool CanGetOrRenewSubscription => GetCanGetOrRenewSubscription();
        /// <summary>
        /// CanRegisterOrLogin and CanLogout are exact opposites: only Unregistered allows register
        /// or login.
        /// </summary>
        public bool CanRegisterOrLogin => GetLicenseInfo().LicenseStatus == LicenseStatus.Unregistered;
        public bool CanLogout => GetLicenseInfo().LicenseStatus != LicenseStatus.Unregistered;
        public bool IsSubscribed => GetLicenseInfo().LicenseStatus == LicenseStatus.Registered_CreditSubscription;
        public bool IsRegisteredButNotSubcribed => IsRegisteredButNotSubscribed();


        public bool Newsletter {
            get {
                // Skips the cached field and blocks on the task via Result on every get.
                var licenseInfo = Dependencies.Get<ILicensingService>().GetLicenseInfoAsync(false, false).Result;
                var allow = licenseInfo.UserInfo?.AllowNewsletter ?? false;
                return allow;
            }
            set {
                // The task is discarded, so the setter returns before the update completes and its
                // exceptions go unobserved here.
                _ = StoreAllowNewsletterAsync(value);
            }
        }

        private async Task StoreAllowNewsletterAsync(bool allow) {
            // Stores first, then calls GetLicenseInfoAsync with true as first argument, unlike the
            // other calls.
            await Dependencies.Get<IUserClient>().AllowNewsLetter(allow, false);
            await Dependencies.Get<ILicensingService>().GetLicenseInfoAsync(true, false);
        }

        /// <summary>
        /// Only Registered_Freemium yields true; every other status yields false.
        /// </summary>
        private bool IsRegisteredButNotSubscribed() {
            switch (GetLicenseInfo().LicenseStatus) {
                case LicenseStatus.Registered_CreditSubscription:
                    return false;
                case LicenseStatus.Registered_Freemium:
                    return true;
                case LicenseStatus.Registered_UnConfirmed:
                    return false;
                case LicenseStatus.Unregistered:
                    return false;
                default:
                    return false;
            }
        }

        private bool GetCanGetOrRenewSubscription() {
            switch (GetLicenseInfo().LicenseStatus) {
                case LicenseStatus.Registered_CreditSubscription:
                    return true;
                case LicenseStatus.Registered_Freemium:
                    return true;
                case LicenseStatus.Registered_UnConfirmed:
                    return false;
                case LicenseStatus.Unregistered:
                    return false;
                default:
                    return false;
            }
        }

        private string GetSubscriptionValidUntil() {
            var licenseinfo = GetLicenseInfo();

            // Shown only for a credit subscription that has an expiry. The date uses the current
            // culture: day without leading zero, full month name, four-digit year.
            if (licenseinfo.LicenseStatus == LicenseStatus.Registered_CreditSubscription && licenseinfo.UserInfo.SubscriptionExpiry.HasValue) {
                return licenseinfo.UserInfo.SubscriptionExpiry.Value.ToString("d MMMM yyyy");
            }
            return "-";
        }

        private LicenseInfo GetLicenseInfo() {
            if (_licenseInfo == null) {
                _licenseInfo = Dependencies.Get<ILicensingService>().GetLicenseInfoAsync(false, false).Result;
            }
            return _licenseInfo;
        }
    }
}
