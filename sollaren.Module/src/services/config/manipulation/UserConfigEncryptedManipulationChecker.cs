/*
 * Decides whether the encrypted user config looks tampered with and remembers a positive verdict
 * in that same config. Manipulation is detected when the stored Settings has at least one of six
 * company fields filled but the encrypted config store does not exist. Once detected, "1" is saved
 * under EncryptedConfigManipulated, and every later check returns true without detecting again.
 * The parameterless IsManipulated only reads that stored flag.
 */
using DevExpress.ExpressApp;
using sollaren.Module.BusinessObjects;

namespace sollaren.Module.services.config.manipulation;

public class UserConfigEncryptedManipulationChecker
{
    private readonly IUserConfigEncryptedService _userConfigEncryptedService;

    public UserConfigEncryptedManipulationChecker(
        IUserConfigEncryptedService userConfigEncryptedService
    )
    {
        _userConfigEncryptedService = userConfigEncryptedService;
    }

    public void TrackManipulation(XafApplication application)
    {
        // The result is discarded; the call exists so a detection gets stored.
        IsManipulated(application);
    }

    public bool IsManipulated()
    {
        return LoadIsManipulated();
    }

    public bool IsManipulated(XafApplication application)
    {
        if (LoadIsManipulated())
        {
            return true;
        }

        if (DetectManipulation(application))
        {
            StoreManipulated();

            return true;
        }

        return false;
    }

    private void StoreManipulated()
    {
        _userConfigEncryptedService.Save(UserConfigEncryptedKey.EncryptedConfigManipulated, "1");
    }

    private bool LoadIsManipulated()
    {
        // A missing entry defaults to "0", and any value other than "1" counts as not manipulated.
        return _userConfigEncryptedService.Load(
            UserConfigEncryptedKey.EncryptedConfigManipulated,
            "0"
        ) == "1";
    }

    private bool DetectManipulation(XafApplication application)
    {
        var exists = _userConfigEncryptedService.Exists();
        // Example: CompanyCity filled and no encrypted store gives true; with all six fields empty
        // the result is false whether or not the store exists.
        return IsSettingsFilled(application) && !exists;
    }

    private bool IsSettingsFilled(XafApplication xafApplication)
    {
        var settings = LoadSettings(xafApplication);
        return !string.IsNullOrEmpty(settings.CompanyName1)
               || !string.IsNullOrEmpty(settings.CompanyAddress1)
               || !string.IsNullOrEmpty(settings.CompanyCity)
               || !string.IsNullOrEmpty(settings.CompanyEmail)
               || !string.IsNullOrEmpty(settings.CompanyPhone)
               || !string.IsNullOrEmpty(settings.CompanyZipCode);
    }

    private Settings LoadSettings(XafApplication application)
    {
        // FirstOrDefault gives null when no Settings object exists, and IsSettingsFilled would
        // then throw a NullReferenceException.
        var settings = application.CreateObjectSpace<Settings>().GetObjects<Settings>().FirstOrDefault();
        return settings;
    }
}
