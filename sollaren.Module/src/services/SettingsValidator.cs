/*
 * Checks that the SMTP settings can be used to send mail. It first checks that the required fields
 * are filled and the port is positive, then that the sender address passes the registered e-mail
 * validation service. Each failure carries code -1 and a localized message.
 */
using DevExpress.ExpressApp.Localization;
using DevExpress.ExpressApp.Utils;
using sollaren.Module.BusinessObjects;

namespace sollaren.Module.services;


public class SettingsValidator
{
    public ValidationResult ValidateSmtpSettings(Settings settings)
    {
        // The order matters: the presence check runs first, so the e-mail validator never receives
        // an empty sender address through this method.
        var validationResult = ValidateSmtpSettingsAvailable(settings);
        if (!validationResult.Success) return validationResult;

        validationResult = ValidateEmailValid(settings);
        if (!validationResult.Success) return validationResult;

        return ValidationResult.Ok();
    }

    public ValidationResult ValidateSmtpSettingsAvailable(Settings settings)
    {
        // A port of zero or less counts as missing. The username is required here, but no password
        // field is checked.
        if (string.IsNullOrEmpty(settings.MailSmtpUsername)
            || settings.MailSmtpServerPort <= 0
            || string.IsNullOrEmpty(settings.MailSmtpServer)
            || string.IsNullOrEmpty(settings.MailSenderEmail)
            || string.IsNullOrEmpty(settings.MailSenderName))
        {
            return ValidationResult.Fail(-1,
                CaptionHelper.GetLocalizedText("dorvovik", "settings_smtp_invalid",
                    "The email settings have not been configured correctly. Please check them in the application's settings. Then try again."));
        }

        return ValidationResult.Ok();
    }

    public ValidationResult ValidateEmailValid(Settings settings)
    {
        // The validation service is looked up from Dependencies at call time rather than injected
        // through the constructor.
        var emailValidationService = Dependencies.Get<IEmailValidationService>();

        if (!emailValidationService.IsValid(settings.MailSenderEmail))
        {
            return ValidationResult.Fail(-1,
                CaptionHelper.GetLocalizedText("dorvovik", "settings_smtp_sender_email_invalid",
                    "The sender e-mail is incorrect. Please ensure it is a valid e-mail address"));
        }
            
        return ValidationResult.Ok();
    }
    
}
