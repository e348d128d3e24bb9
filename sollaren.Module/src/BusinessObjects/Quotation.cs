/*
 * Quotation document built on the shared invoice and quotation base, with rows, files, a template
 * and a validity period. Its template supplies the mail and report texts, which pass through a
 * placeholder replacer filled from this quotation before use. Totals and per-rate VAT rows are
 * computed from the rows on every read rather than stored. Leaving draft state assigns a number
 * from the numbering service. Clone copies the quotation into another instance, creating fresh row
 * and file objects.
 */
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl.EF;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using sollaren.Module.services;

namespace sollaren.Module.BusinessObjects;

[NavigationItem("Default")]
public class Quotation : InvoiceQuotationBase, common.ISendableDocument
{
    private QuotationTemplate _quotationTemplate;

    public Quotation()
    {
    }

    public override void OnCreated()
    {
        base.OnCreated();
        // Settings must be set before the template lines below, because they read its default
        // quotation template.
        Settings = GetSettings();
        QuotationTemplate = Settings.DefaultQuotationDocumentTemplate;
        ValidityInDays = Settings.DefaultQuotationDocumentTemplate.DefaultValidityInDays;

        Dependencies.Get<IAnalyticsService>().LogCreateObject<Quotation>();
    }

    public virtual string QuotationNumber { get; set; }
    
    public virtual DateTime QuotationDate { get; set; } = DateTimeService.NowDt();

    public virtual IList<QuotationRow> Rows { get; set; } = new ObservableCollection<QuotationRow>();

    public virtual IList<QuotationFile> Files { get; set; } = new ObservableCollection<QuotationFile>();

    /// <summary>
    /// Builds a new list on each call. Every QuotationFile implements ISendableFile, so the cast
    /// holds for all items.
    /// </summary>
    public List<ISendableFile> GetSendableFiles() => Files.Cast<ISendableFile>().ToList();

    public virtual QuotationTemplate QuotationTemplate
    {
        get => _quotationTemplate;
        set
        {
            _quotationTemplate = value;
            // When chancing the template set the default validity.
            if (_quotationTemplate != null) ValidityInDays = _quotationTemplate.DefaultValidityInDays;
        }
    }

    public virtual int ValidityInDays { get; set; }

    public virtual bool IsAccepted { get; set; }

    /// <summary>
    /// A null Rows collection and an empty one both give zero.
    /// </summary>
    public virtual decimal PriceTotalExcludingVat =>
        Rows?.Sum(x => x.PriceTotalExcludingVat) ?? decimal.Zero;

    public virtual decimal PriceTotalIncludingVat =>
        Rows?.Sum(x => x.PriceTotalIncludingVat) ?? decimal.Zero;

    /// <summary>
    /// Returns the raw template text; FinalMailSubject and FinalMailBody are the versions with
    /// placeholders filled in.
    /// </summary>
    public string MailSubject => QuotationTemplate.MailSubject;
    public string MailBody => QuotationTemplate.MailBody;

    /// <summary>
    /// Example: a quotation dated on day 1 with 30 days of validity expires on day 31, at the same
    /// time of day.
    /// </summary>
    public DateTime? ExpiryDate => QuotationDate.AddDays(ValidityInDays);

    public string FinalReportTitle
    {
        get
        {
            // Without Settings the report texts are empty and the template is not read.
            if (Settings == null) return "";
            return ReplaceText(QuotationTemplate.DocumentTitle);
        }
    }

    public string FinalReportHeader
    {
        get
        {
            if (Settings == null) return "";
            return ReplaceText(QuotationTemplate.Header);
        }
    }

    public string FinalReportFooter
    {
        get
        {
            if (Settings == null) return "";
            return ReplaceText(QuotationTemplate.Footer);
        }
    }

    public string FinalMailSubject => ReplaceText(MailSubject);
    public string FinalMailBody => ReplaceText(MailBody);

    private string ReplaceText(string textWithPlaceHolders)
    {
        // Null or empty template text yields an empty string before any converter work is done.
        if (string.IsNullOrEmpty(textWithPlaceHolders)) return "";
        IQuotationTextReplacementConverter converter = new QuotationTextReplacementConverter();
        ITextReplacerService replacer = new TextReplacerService();
        TextReplacementData textReplacementData = new TextReplacementData();
        // Fills the replacement data from this quotation's current values, so the resulting text
        // follows any later change to the quotation.
        converter.Convert(this, textReplacementData);
        return replacer.Replace(textWithPlaceHolders, textReplacementData);
    }

    /// <summary>
    /// Not stored: each read recomputes the rows from Rows. The empty setter discards assigned
    /// values so the property can still be bound as writable.
    /// </summary>
    [NotMapped]
    public virtual IList<QuotationVatTotalRow> VatTotals
    {
        get
        {
            if (Rows == null) return new List<QuotationVatTotalRow>();
            var calculator = new VatTotalsCalculator();
            var vatTotalRows = calculator.Calculate<QuotationVatTotalRow>(Rows.Cast<InvoiceQuotationRowBase>().ToList()).ToList();
            // Links each computed row back to this quotation.
            vatTotalRows.ForEach(x => x.Quotation = this);
            return vatTotalRows;
        }
        set { }
    }

    protected override void OnDraftChanged(bool isDraft)
    {
        base.OnDraftChanged(isDraft);
        // Leaving draft fetches a new number and returning to draft clears it, so a later
        // finalization numbers the quotation again.
        if (!isDraft)
            QuotationNumber = Dependencies.Get<IQuotationNumbering>().GenerateNumber(this);
        else
            QuotationNumber = "";
    }

    public void Clone(Quotation dest)
    {
        if (dest == null) return;
        
        // The base part is copied first; the fields below are the ones specific to quotations.
        base.Clone(dest);
        dest.QuotationNumber = QuotationNumber;
        dest.QuotationDate = QuotationDate;
        // Acceptance is reset so the copy starts unaccepted.
        dest.IsAccepted = false;
        dest.QuotationTemplate = QuotationTemplate;
        // Assigned after the template because the template setter overwrites the validity with its
        // default; this line restores the source's value.
        dest.ValidityInDays = ValidityInDays;
        foreach (var file in Files)
        {
            // Each file and row gets a new object in the source's object space, linked to the
            // copy, so the copy does not take over the source's children.
            var destFile = ObjectSpace.CreateObject<QuotationFile>();
            file.Clone(dest, destFile);
            dest.Files.Add(destFile);
        }

        foreach (var row in Rows)
        {
            var destRow = ObjectSpace.CreateObject<QuotationRow>();
            row.Clone(dest, destRow);
            dest.Rows.Add(destRow);
        }
    }
}
