/*
 * Contract for reading license info, either fresh or cached, for showing register, confirm and
 * no-credit notifications in an XAF application, and for managing local user info.
 */
using DevExpress.ExpressApp;
using Newtonsoft.Json;

namespace sollaren.Module.services;

public interface ILicensingService {
    Task<LicenseInfo> GetLicenseInfoAsync(bool updateFromServer, bool showLoginIfNecessary);
    LicenseInfo GetLicenseInfoCached();

    void ShowAskRegisterNotification(XafApplication application, string text = null);
    void ShowAskConfirmAccountNotification(XafApplication application, string text = null);
    void ShowNoCreditsNotification(XafApplication application);

    Task DeleteLocalUserInfoAsync(bool showLoginIfNecessary);
    Task<string> GetCustomerPortalUrl();
    void UpdateAvailableAiCreditsInMemory(int availableCredits);
}

/// <summary>
/// License states in declaration order, from unregistered through unconfirmed and freemium to a
/// credit subscription.
/// </summary>
public enum LicenseStatus {
    Unregistered,
    Registered_UnConfirmed,
    Registered_Freemium,
    Registered_CreditSubscription
}
