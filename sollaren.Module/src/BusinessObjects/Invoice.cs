/*
 * An invoice document built on the shared document base. Its rows give the totals excluding and
 * including VAT and the per-rate VAT totals, and its payment rows give the paid and due amounts.
 * IsPaid is computed from those sums, and setting it adds or removes payment rows, while
 * PaymentDate and the payment rows keep each other's dates in step. On creation the settings
 * supply default templates and payment terms, and the templates feed the report and mail texts
 * through ReplaceText. Leaving draft assigns an invoice number, and Clone copies the invoice with
 * new file and row objects.
 */
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl.EF;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using sollaren.Module.services;

namespace sollaren.Module.BusinessObjects
{
    [NavigationItem("Default")]
    public class Invoice : InvoiceQuotationBase, common.ISendableDocument
    {
        /// <summary>
        /// While true, assigning PaymentDate only stores the value and leaves the payment rows'
        /// dates alone.
        /// </summary>
        private bool _paymentDateSaving;
        public Invoice()
        {
        }

        public override void OnCreated()
        {
            base.OnCreated();
            // The base class fills Settings only when an object is loaded, so a new invoice loads
            // it here before reading its templates.
            Settings = GetSettings();
            // The fallbacks of 30 and 14 days are set first so they hold when no template exists.
            // The template setters below overwrite them with each template's own default.
            PaymentInDays = Settings?.DefaultInvoiceDocumentTemplate?.DefaultPaymentInDays ?? 30;
            ReminderPaymentInDays = Settings?.DefaultReminderDocumentTemplate?.DefaultPaymentInDays ?? 14;
            InvoiceTemplate = Settings?.DefaultInvoiceDocumentTemplate;
            ReminderTemplate = Settings?.DefaultReminderDocumentTemplate;
            Dependencies.Get<IAnalyticsService>().LogCreateObject<Invoice>();
        }

        public override void OnLoaded()
        {
            base.OnLoaded();
        }

        public override void OnSaving()
        {
            base.OnSaving();
            // Takes the date of the newest payment row, or null when there are none. The setter
            // then re-dates the rows on or after that date, which are only the rows sharing it, so
            // their dates do not change. A null value re-dates nothing.
            PaymentDate = GetMostRecentPaymentRow()?.Date;
        }

        public virtual string InvoiceNumber { get; set; }
        /// <summary>
        /// Reads the trailing run of digits of InvoiceNumber, so "A-17" gives 17. A null number, a
        /// number not ending in a digit such as "17A", or digits too large for a long all give 0.
        /// </summary>
        public virtual long InvoiceNumberLong
        {
            get
            {
                if (InvoiceNumber == null) { return 0; }

                Regex regex = new Regex("[0-9]+$");
                Match match = regex.Match(InvoiceNumber);
                if (!match.Success) { return 0; }

                long.TryParse(match.Value, out long reslt);
                return reslt;
            }
        }
        public virtual IList<InvoiceRow> Rows { get; set; } = new ObservableCollection<InvoiceRow>();
        public virtual IList<InvoiceFile> Files { get; set; } = new ObservableCollection<InvoiceFile>();
        /// <summary>
        /// The field initializer bypasses the setter, so a new invoice has no DeliveryDate until
        /// InvoiceDate is assigned.
        /// </summary>
        private DateTime _invoiceDate = DateTimeService.NowDt();
        public virtual DateTime InvoiceDate
        {
            get => _invoiceDate;
            set
            {
                _invoiceDate = value;
                // Only an empty DeliveryDate follows the invoice date; a DeliveryDate already set
                // is kept, even an earlier one.
                if (!DeliveryDate.HasValue)
                {
                    DeliveryDate = value;
                }
            }
        }
        public virtual DateTime? DeliveryDate { get; set; }
        public List<ISendableFile> GetSendableFiles()
        {
            // Hands out a new list, so adding to or removing from it does not change Files.
            return Files.Cast<ISendableFile>().ToList();
        }
        private InvoiceTemplate _invoiceTemplate;
        public virtual InvoiceTemplate InvoiceTemplate
        {
            get => _invoiceTemplate;
            set
            {
                _invoiceTemplate = value;
                // A null template leaves PaymentInDays unchanged. Any other template overwrites
                // it, so a hand-entered term is lost if the template is changed afterwards.
                if (_invoiceTemplate != null)
                {
                    PaymentInDays = _invoiceTemplate.DefaultPaymentInDays;
                }
            }
        }
        private ReminderTemplate _reminderTemplate;
        public virtual ReminderTemplate ReminderTemplate
        {
            get => _reminderTemplate;
            set
            {
                _reminderTemplate = value;
                // Same rule as InvoiceTemplate, applied to ReminderPaymentInDays.
                if (_reminderTemplate != null)
                {
                    ReminderPaymentInDays = _reminderTemplate.DefaultPaymentInDays;
                }
            }
        }
        public virtual int PaymentInDays { get; set; }
        public virtual int ReminderPaymentInDays { get; set; }
        [NotMapped]
        public virtual bool IsPaid
        {
            get
            {
                // With a zero total excluding VAT, any payment row counts as paid, even a row of
                // 0. Otherwise the paid sum must reach the total including VAT: 100 paid against
                // 121 is unpaid, while 121 or more is paid.
                if (PriceTotalExcludingVat == 0M)
                {
                    // No payments needed
                    return ContainsPaymentRows();
                }
                return TotalAmountPaid >= PriceTotalIncludingVat;
            }
            set
            {
                // Setting true or false edits the payment rows instead of storing a flag.
                if (value)
                {
                    SetPaid();
                    return;
                }
                SetToNotPaid();
            }
        }

        /// <summary>
        /// Adds one payment row for the remaining due amount unless the invoice already has payment
        /// rows and is fully covered.
        /// </summary>
        private void SetPaid()
        {
            // A zero-total invoice without payment rows falls through and gets a row for its due
            // amount. That row makes it read as paid, even when the amount is 0.
            if (PriceTotalExcludingVat == 0M && ContainsPaymentRows())
            {
                // No payment needed and already paid
                return;
            }

            // With total 100 and 40 already paid, due is 60, so a row of 60 is added.
            if (TotalAmountDue <= 0M && ContainsPaymentRows())
            {
                // Already paid
                return;
            }

            // Reached when there are no payment rows yet or an amount is still due. An overpaid
            // invoice that has rows returns above instead.
            AddPaymentRowForDue();
        }
        private void SetToNotPaid()
        {
            if (PriceTotalExcludingVat == 0M && !ContainsPaymentRows())
            {
                // No payment needed and not paid
                return;
            }

            if (!ContainsPaymentRows())
            {
                // Not paid yet
                return;
            }

            // Undoes only the newest payment. With a row of 40 and then a row of 60 against 100,
            // the 60 row goes, 40 stays, and IsPaid reads false again.
            DeleteLastPaymentRowAndZeroRows();
            // Null skips the re-dating, because UpdateLastPaymentRowsDate returns at once on null.
            PaymentDate = null;
        }

        /// <summary>
        /// Assigning a date moves every payment row dated on or after it to that date. When no row
        /// qualifies, only the newest row is moved.
        /// </summary>
        public virtual DateTime? PaymentDate
        {
            get => _paymentDate;
            set
            {
                _paymentDate = value;
                if (_paymentDateSaving)
                {
                    return;
                }
                UpdateLastPaymentRowsDate(value);
            }
        }

        public virtual IList<InvoicePaymentRow> InvoicePaymentRows { get; set; } = new ObservableCollection<InvoicePaymentRow>();

        public virtual decimal TotalAmountPaid
        {
            get => InvoicePaymentRows.Sum(x => x.Amount);
        }

        /// <summary>
        /// Negative when overpaid: 130 paid against 121 gives -9.
        /// </summary>
        public virtual decimal TotalAmountDue
        {
            get => PriceTotalIncludingVat - TotalAmountPaid;
        }

        /// <summary>The amounts paid and due as the reports bind them.</summary>
        [System.ComponentModel.Browsable(false)]
        public object InvoiceViewModel => new { InvoiceAmountPaid = TotalAmountPaid, PricePaymentTotal = TotalAmountDue };


        public virtual decimal PriceTotalExcludingVat
        {
            get
            {
                if (Rows == null)
                {
                    return 0M;
                }
                return Rows.Sum(x => x.PriceTotalExcludingVat);
            }
        }

        public virtual decimal PriceTotalIncludingVat
        {
            get
            {
                return Rows.Sum(x => x.PriceTotalIncludingVat);
            }
        }

        [NotMapped]
        public virtual IList<InvoiceVatTotalRow> VatTotals
        {
            get
            {
                if (Rows == null)
                {
                    return new List<InvoiceVatTotalRow>();
                }
                // Rebuilt on every read from the current rows through VatTotalsCalculator, and
                // each result row is linked back to this invoice.
                var rows = new VatTotalsCalculator().Calculate<InvoiceVatTotalRow>(Rows.Cast<InvoiceQuotationRowBase>().ToList()).ToList();
                rows.ForEach(x => x.Invoice = this);
                return rows;
            }
            // Assigned values are discarded; the list is always the computed one.
            set { }
        }

        public string FinalReportTitle
        {
            get
            {
                // The report texts are empty when either the settings or the invoice template is
                // missing. The reminder variants below apply the same check to the reminder
                // template and pass isReminder.
                if (Settings == null || InvoiceTemplate == null) { return ""; }
                return ReplaceText(InvoiceTemplate.DocumentTitle);
            }
        }
        public string FinalReportHeader
        {
            get
            {
                if (Settings == null || InvoiceTemplate == null) { return ""; }
                return ReplaceText(InvoiceTemplate.Header);
            }
        }
        public string FinalReportFooter
        {
            get
            {
                if (Settings == null || InvoiceTemplate == null) { return ""; }
                return ReplaceText(InvoiceTemplate.Footer);
            }
        }

        public string FinalReminderReportTitle
        {
            get
            {
                if (Settings == null || ReminderTemplate == null) { return ""; }
                return ReplaceText(ReminderTemplate.DocumentTitle, true);
            }
        }
        public string FinalReminderReportHeader
        {
            get
            {
                if (Settings == null || ReminderTemplate == null) { return ""; }
                return ReplaceText(ReminderTemplate.Header, true);
            }
        }
        public string FinalReminderReportFooter
        {
            get
            {
                if (Settings == null || ReminderTemplate == null) { return ""; }
                return ReplaceText(ReminderTemplate.Footer, true);
            }
        }

        /// <summary>
        /// The mail texts do not check Settings. A missing template yields an empty source text, so
        /// the result is empty as well.
        /// </summary>
        public string FinalMailSubject => ReplaceText(MailSubject);
        public string FinalMailBody => ReplaceText(MailBody);
        public string FinalReminderMailSubject => ReplaceText(ReminderMailSubject, true);
        public string FinalReminderMailBody => ReplaceText(ReminderMailBody, true);

        public string MailSubject => InvoiceTemplate?.MailSubject ?? "";
        public string MailBody => InvoiceTemplate?.MailBody ?? "";
        public string ReminderMailSubject => ReminderTemplate?.MailSubject ?? "";
        public string ReminderMailBody => ReminderTemplate?.MailBody ?? "";

        /// <summary>
        /// Null or empty text returns an empty string without touching the services. Otherwise the
        /// converter fills a fresh TextReplacementData from this invoice, receiving isReminder as
        /// well, and the replacer fills the placeholders. Every property read repeats this work.
        /// </summary>
        private string ReplaceText(string textWithPlaceHolders, bool isReminder = false)
        {
            if (string.IsNullOrEmpty(textWithPlaceHolders)) { return ""; }

            TextReplacementData data = new TextReplacementData();
            Dependencies.Get<IInvoiceTextReplacementConverter>().Convert(this, data, isReminder);
            return Dependencies.Get<ITextReplacerService>().Replace(textWithPlaceHolders, data);
        }

        /// <summary>
        /// The base IsDraft setter calls this only when the flag actually changes. Finalising
        /// requests a number from IInvoiceNumbering, and returning to draft clears the number to an
        /// empty string. A later finalisation therefore requests a new number.
        /// </summary>
        protected override void OnDraftChanged(bool isDraft)
        {
            base.OnDraftChanged(isDraft);

            if (!isDraft)
            {
                InvoiceNumber = Dependencies.Get<IInvoiceNumbering>().GenerateNumber(this);
                return;
            }
            InvoiceNumber = "";
        }

        private void DeleteLastPaymentRowAndZeroRows()
        {
            InvoicePaymentRow row = GetMostRecentPaymentRow();
            if (row == null) { return; }

            InvoicePaymentRows.Remove(row);

            // Zero-amount rows are removed as well, so none of them remains to make a zero-total
            // invoice read as paid.
            DeletePaymentRowsWithZeroAmount();
        }

        private void DeletePaymentRowsWithZeroAmount()
        {
            InvoicePaymentRows
                .Where(x => x.Amount == 0.00M)
                .ToList()
                .ForEach(x => InvoicePaymentRows.Remove(x));
        }

        private bool ContainsPaymentRows()
        {
            return InvoicePaymentRows.Count > 0;
        }

        private void AddPaymentRowForDue()
        {
            // The new row is added only after the zero-amount rows are cleared, so it survives
            // that cleanup even when its own amount is 0.
            InvoicePaymentRow row = ObjectSpace.CreateObject<InvoicePaymentRow>();

            DeletePaymentRowsWithZeroAmount();

            row.PaymentType = Settings?.DefaultPaymentType;
            row.Date = DateTimeService.NowDt();
            row.Amount = TotalAmountDue;
            InvoicePaymentRows.Add(row);

            // The PaymentDate setter also re-dates the rows, including the one just added.
            PaymentDate = DateTimeService.NowDt();
        }

        private void UpdateLastPaymentRowsDate(DateTime? dateTime)
        {
            if (dateTime == null) { return; }

            // The list is empty only when there are no payment rows at all.
            List<InvoicePaymentRow>? rows = GetMostRecentPaymentRows(dateTime.Value);
            if (rows.Count == 0) { return; }

            rows.ForEach(x => x.Date = dateTime.Value);
        }

        /// <summary>
        /// Example with rows dated day 3 and day 10. For day 5, the day-10 row is returned. For day
        /// 12, no row qualifies, so the newest row, the day-10 row, is returned alone.
        /// </summary>
        private List<InvoicePaymentRow> GetMostRecentPaymentRows(DateTime datetime)
        {
            // Search same or later date
            List<InvoicePaymentRow> rows = InvoicePaymentRows.Where(x => x.Date >= datetime).ToList();
            if (rows.Count > 0) { return rows; }

            // Else the most recent row (if exists)
            InvoicePaymentRow row = InvoicePaymentRows.OrderByDescending(x => x.Date).FirstOrDefault();
            if (row == null) { return new List<InvoicePaymentRow>(); }

            return [row];
        }

        private InvoicePaymentRow GetMostRecentPaymentRow()
        {
            // Null when there are no payment rows. Among rows sharing the newest date, the first
            // in collection order is returned.
            return InvoicePaymentRows.OrderByDescending(x => x.Date).FirstOrDefault();
        }

        private DateTime? _paymentDate;

        public void Clone(Invoice dest)
        {
            // The base part is copied first. DeliveryDate is assigned after InvoiceDate so that
            // the source's value, null included, replaces whatever the InvoiceDate setter filled
            // in. The payment terms are assigned after the templates so the template defaults do
            // not override them.
            base.Clone(dest);
            dest.InvoiceNumber = InvoiceNumber;
            dest.InvoiceDate = InvoiceDate;
            dest.DeliveryDate = DeliveryDate;
            dest.InvoiceTemplate = InvoiceTemplate;
            dest.ReminderTemplate = ReminderTemplate;
            dest.PaymentInDays = PaymentInDays;
            dest.ReminderPaymentInDays = ReminderPaymentInDays;
            // Payment rows are not copied, so this assignment finds no rows to re-date on the
            // copy.
            dest.PaymentDate = PaymentDate;
            // Files and rows become new objects in this invoice's ObjectSpace, each linked to dest
            // by its own Clone.
            foreach (InvoiceFile file in Files)
            {
                var destFile = ObjectSpace.CreateObject<InvoiceFile>();
                file.Clone(dest, destFile);
                dest.Files.Add(destFile);
            }
            foreach (InvoiceRow row in Rows)
            {
                var destRow = ObjectSpace.CreateObject<InvoiceRow>();
                row.Clone(dest, destRow);
                dest.Rows.Add(destRow);
            }
        }
    }
}
