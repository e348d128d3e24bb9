/*
 * Application settings record holding company details, a logo, mail server details, attached
 * files, and the default templates, payment type and VAT rate. New settings get the default
 * country and SMTP port 587. Four read-only properties are not stored; each read fetches the
 * working directory, user configuration values or the data directory.
 */
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.BaseImpl.EF;
using Microsoft.EntityFrameworkCore;
using sollaren.Module.services;

namespace sollaren.Module.BusinessObjects;

public class Settings : BaseObject
{
    public override void OnCreated()
    {
        base.OnCreated();
        CompanyCountry = AppStaticConfiguration.GetDefaultCountry(ObjectSpace);
        // 587 is the common SMTP submission port; servers using other ports need it changed.
        MailSmtpServerPort = 587;
    }

    public virtual string? CompanyName1 { get; set; }

    public virtual string? CompanyName2 { get; set; }

    public virtual string? CompanyContactName { get; set; }

    public virtual string? CompanyAddress1 { get; set; }

    public virtual string? CompanyAddress2 { get; set; }

    public virtual string CompanyCity { get; set; }

    public virtual string CompanyZipCode { get; set; }

    public virtual Country CompanyCountry { get; set; }

    public virtual string CompanyRegion { get; set; }

    public virtual string CompanyPhone { get; set; }
    public virtual string CompanyEmail { get; set; }
    public virtual string CompanyWebsite { get; set; }

    public virtual string CompanyChamberOfCommerceNumber { get; set; }

    public virtual string CompanyVatNumber { get; set; }

    [MaxLength] 
    public virtual string CompanyExtraInfo { get; set; }

    public virtual MediaDataObject CompanyLogo { get; set; }

    public virtual string? MailSenderEmail { get; set; }

    public virtual string? MailSenderName { get; set; }

    public virtual string? MailSmtpServer { get; set; }

    public virtual int MailSmtpServerPort { get; set; }

    public virtual string? MailSmtpUsername { get; set; }

    public virtual string? MailSmtpPassword { get; set; }

    public virtual bool MailSmtpUseSsl { get; set; }

    public virtual IList<SettingsFile> Files { get; set; } = new ObservableCollection<SettingsFile>();

    public virtual InvoiceTemplate DefaultInvoiceDocumentTemplate { get; set; }
    public virtual ReminderTemplate DefaultReminderDocumentTemplate { get; set; }
    /// <summary>
    /// Quotation.OnCreated reads this template and its validity, so it is expected to be set before
    /// quotations are made.
    /// </summary>
    public virtual QuotationTemplate DefaultQuotationDocumentTemplate { get; set; }
    public virtual PaymentType DefaultPaymentType { get; set; }

    public virtual VatRate DefaultVatRate { get; set; }

    /// <summary>
    /// The process's current directory, which can differ from the executable's folder.
    /// </summary>
    public string WorkingDirectory => Directory.GetCurrentDirectory();
    
    /// <summary>
    /// Falls back to the built-in SQLite path when the user configuration holds no connection
    /// string.
    /// </summary>
    public string DatabaseFile => Dependencies.Get<IUserConfigService>().Load(UserConfigKey.ConnectionString, AppStaticConfiguration.SqliteDatabasePath);
    
    /// <summary>
    /// Empty when no id has been stored.
    /// </summary>
    public string AppId => Dependencies.Get<IUserConfigService>().Load(UserConfigKey.AppDistinctId, "");

    public string DataDirectory => AppStaticConfiguration.GetApplicationDataFilePath("");
}
