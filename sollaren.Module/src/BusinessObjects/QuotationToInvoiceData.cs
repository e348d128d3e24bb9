/*
 * Holds the figures for splitting one quotation total into up to five invoices, each with a
 * fraction of the total, an amount and a date. Setting a fraction recomputes that invoice's amount
 * from TotalAmount, and setting an amount recomputes its fraction. Both go through reflection by
 * property name, after which the summed fraction and summed amount are refreshed. The shared
 * _isUpdating flag stops the paired setters from calling each other back. Setting TotalAmount also
 * gives the whole amount to the first invoice.
 */
using System;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using sollaren.Module.services;

namespace sollaren.Module.BusinessObjects
{
    [DomainComponent]
    public class QuotationToInvoiceData : NonPersistentBaseObject
    {
        /// <summary>
        /// Starts with the first invoice at fraction 1, meaning the whole amount, and all five
        /// dates at the current moment. TotalAmount is still 0 here, so InvoiceTotal1 stays 0 until
        /// TotalAmount is set.
        /// </summary>
        public QuotationToInvoiceData()
        {
            this.InvoicePercentage1 = 1;
            this.InvoiceDateTime1 = DateTimeService.NowDt();
            this.InvoiceDateTime2 = DateTimeService.NowDt();
            this.InvoiceDateTime3 = DateTimeService.NowDt();
            this.InvoiceDateTime4 = DateTimeService.NowDt();
            this.InvoiceDateTime5 = DateTimeService.NowDt();
        }
        /// <summary>
        /// Re-entry guard shared by UpdateInvoiceTotal and UpdateInvoicePercentage. While it is
        /// set, the setter called through reflection does not recalculate the opposite field.
        /// </summary>
        private bool _isUpdating = false;
        private decimal _totalAmount = 0;
        private string _subject;
        private decimal _totalAmountCalculated = 0;
        private decimal _totalPercentageCalculated = 0;
        private decimal _invoicePercentage1 = 0;
        private decimal _invoicePercentage2 = 0;
        private decimal _invoicePercentage3 = 0;
        private decimal _invoicePercentage4 = 0;
        private decimal _invoicePercentage5 = 0;
        private decimal _invoiceTotal1 = 0;
        private decimal _invoiceTotal2 = 0;
        private decimal _invoiceTotal3 = 0;
        private decimal _invoiceTotal4 = 0;
        private decimal _invoiceTotal5 = 0;
        private DateTime _invoiceDateTime1;
        private DateTime _invoiceDateTime2;
        private DateTime _invoiceDateTime3;
        private DateTime _invoiceDateTime4;
        private DateTime _invoiceDateTime5;

        /// <summary>
        /// With no criteria, the rule always applies, so TotalAmount, Subject and the two
        /// calculated sums are read-only in the view and set from code.
        /// </summary>
        [Appearance("TotalAmountDisabled", Enabled = false)]
        public decimal TotalAmount
        {
            get
            {
                return this._totalAmount;
            }
            set
            {
                SetPropertyValue<decimal>(ref _totalAmount, value, nameof(TotalAmount));
                // The first invoice takes the whole new amount, and its setter recomputes
                // InvoicePercentage1 as 1 for a non-zero total. Invoices 2 to 5 keep their
                // amounts, and their fractions are not recalculated here.
                this.InvoiceTotal1 = value;
            }
        }
        [Appearance("SubjectDisabled", Enabled = false)]
        public string Subject
        {
            get { return this._subject; }
            set
            {
                SetPropertyValue<string>(ref _subject, value, nameof(Subject));
            }
        }
        [Appearance("TotalAmountCalculatedDisabled", Enabled = false)]
        public decimal TotalAmountCalculated
        {
            get
            {
                return this._totalAmountCalculated;
            }
            set
            {
                SetPropertyValue<decimal>(ref _totalAmountCalculated, value, nameof(TotalAmountCalculated));
            }
        }
        [Appearance("TotalPercentageCalculatedDisabled", Enabled = false)]
        public decimal TotalPercentageCalculated
        {
            get { return this._totalPercentageCalculated; }
            set
            {
                SetPropertyValue<decimal>(ref _totalPercentageCalculated, value, nameof(TotalPercentageCalculated));
            }
        }
        public decimal InvoicePercentage1
        {
            get { return this._invoicePercentage1; }
            set
            {
                SetPropertyValue<decimal>(ref _invoicePercentage1, value, nameof(InvoicePercentage1));
                // Each percentage setter stores its value first, then recalculates its matching
                // total. The total is named with nameof, so the pairing follows renames.
                UpdateInvoiceTotal(value, nameof(InvoiceTotal1));
            }
        }
        public decimal InvoicePercentage2
        {
            get { return this._invoicePercentage2; }
            set
            {
                SetPropertyValue<decimal>(ref _invoicePercentage2, value, nameof(InvoicePercentage2));
                UpdateInvoiceTotal(value, nameof(InvoiceTotal2));
            }
        }
        public decimal InvoicePercentage3
        {
            get { return this._invoicePercentage3; }
            set
            {
                SetPropertyValue<decimal>(ref _invoicePercentage3, value, nameof(InvoicePercentage3));
                UpdateInvoiceTotal(value, nameof(InvoiceTotal3));
            }
        }
        public decimal InvoicePercentage4
        {
            get { return this._invoicePercentage4; }
            set
            {
                SetPropertyValue<decimal>(ref _invoicePercentage4, value, nameof(InvoicePercentage4));
                UpdateInvoiceTotal(value, nameof(InvoiceTotal4));
            }
        }
        public decimal InvoicePercentage5
        {
            get { return this._invoicePercentage5; }
            set
            {
                SetPropertyValue<decimal>(ref _invoicePercentage5, value, nameof(InvoicePercentage5));
                UpdateInvoiceTotal(value, nameof(InvoiceTotal5));
            }
        }
        public decimal InvoiceTotal1
        {
            get { return this._invoiceTotal1; }
            set
            {
                SetPropertyValue<decimal>(ref _invoiceTotal1, value, nameof(InvoiceTotal1));
                // Each total setter mirrors the percentage setters: it stores the amount, then
                // recalculates the matching percentage.
                UpdateInvoicePercentage(value, nameof(InvoicePercentage1));
            }
        }
        public decimal InvoiceTotal2
        {
            get { return this._invoiceTotal2; }
            set
            {
                SetPropertyValue<decimal>(ref _invoiceTotal2, value, nameof(InvoiceTotal2));
                UpdateInvoicePercentage(value, nameof(InvoicePercentage2));
            }
        }
        public decimal InvoiceTotal3
        {
            get { return this._invoiceTotal3; }
            set
            {
                SetPropertyValue<decimal>(ref _invoiceTotal3, value, nameof(InvoiceTotal3));
                UpdateInvoicePercentage(value, nameof(InvoicePercentage3));
            }
        }
        public decimal InvoiceTotal4
        {
            get { return this._invoiceTotal4; }
            set
            {
                SetPropertyValue<decimal>(ref _invoiceTotal4, value, nameof(InvoiceTotal4));
                UpdateInvoicePercentage(value, nameof(InvoicePercentage4));
            }
        }
        public decimal InvoiceTotal5
        {
            get { return this._invoiceTotal5; }
            set
            {
                SetPropertyValue<decimal>(ref _invoiceTotal5, value, nameof(InvoiceTotal5));
                UpdateInvoicePercentage(value, nameof(InvoicePercentage5));
            }
        }
        public DateTime InvoiceDateTime1
        {
            get { return this._invoiceDateTime1; }
            set
            {
                SetPropertyValue<DateTime>(ref _invoiceDateTime1, value, nameof(InvoiceDateTime1));
            }
        }
        public DateTime InvoiceDateTime2
        {
            get { return this._invoiceDateTime2; }
            set
            {
                SetPropertyValue<DateTime>(ref _invoiceDateTime2, value, nameof(InvoiceDateTime2));
            }
        }
        public DateTime InvoiceDateTime3
        {
            get { return this._invoiceDateTime3; }
            set
            {
                SetPropertyValue<DateTime>(ref _invoiceDateTime3, value, nameof(InvoiceDateTime3));
            }
        }
        public DateTime InvoiceDateTime4
        {
            get { return this._invoiceDateTime4; }
            set
            {
                SetPropertyValue<DateTime>(ref _invoiceDateTime4, value, nameof(InvoiceDateTime4));
            }
        }
        public DateTime InvoiceDateTime5
        {
            get { return this._invoiceDateTime5; }
            set
            {
                SetPropertyValue<DateTime>(ref _invoiceDateTime5, value, nameof(InvoiceDateTime5));
            }
        }
        /// <summary>
        /// Sets the named total to TotalAmount times the percentage through reflection; for
        /// example, TotalAmount 1000 and percentage 0.25 give 250. The guard is raised before that
        /// set, so the total's own setter skips its percentage recalculation.
        /// </summary>
        private void UpdateInvoiceTotal(decimal percentage, string propertyNameInvoiceTotal)
        {
            if (this._isUpdating)
            {
                return;
            }
            this._isUpdating = true;
            var propertyInfo = typeof(QuotationToInvoiceData).GetProperty(propertyNameInvoiceTotal);
            propertyInfo.SetValue(this, this.CalculateInvoiceTotal(percentage));
            // The sums are recalculated after the reflective set, so they include the new value.
            this.TotalPercentageCalculated = CalculateTotalPercentage();
            this.TotalAmountCalculated = CalculateTotalAmount();
            this._isUpdating = false;
        }
        /// <summary>
        /// The reverse of UpdateInvoiceTotal: it sets the named percentage to the total divided by
        /// TotalAmount, so 300 of 1000 gives 0.3, then refreshes both sums.
        /// </summary>
        private void UpdateInvoicePercentage(decimal total, string propertyNamePercentage)
        {
            if (this._isUpdating)
            {
                return;
            }
            this._isUpdating = true;
            var propertyInfo = typeof(QuotationToInvoiceData).GetProperty(propertyNamePercentage);
            propertyInfo.SetValue(this, this.CalculatePercentage(total));
            this.TotalPercentageCalculated = CalculateTotalPercentage();
            this.TotalAmountCalculated = CalculateTotalAmount();
            this._isUpdating = false;
        }
        /// <summary>
        /// Sum of all five invoice amounts, shown as TotalAmountCalculated; parts of 250 and 750
        /// give 1000.
        /// </summary>
        private decimal CalculateTotalAmount()
        {
            return this.InvoiceTotal1 + this.InvoiceTotal2 + this.InvoiceTotal3 + InvoiceTotal4 + InvoiceTotal5;
        }
        /// <summary>
        /// Sum of all five fractions; fractions of 0.25 and 0.75 give 1.
        /// </summary>
        private decimal CalculateTotalPercentage()
        {
            return this.InvoicePercentage1 + this.InvoicePercentage2 + this.InvoicePercentage3 + this.InvoicePercentage4 + this.InvoicePercentage5;
        }
        private decimal CalculateInvoiceTotal(decimal percentage)
        {
            // Percentages are fractions, so 1 yields the whole TotalAmount and 0.5 yields half.
            return this.TotalAmount * percentage;
        }
        private decimal CalculatePercentage(decimal total)
        {
            // A zero TotalAmount returns 0 instead of dividing, so amounts entered before
            // TotalAmount is set leave every percentage at 0.
            if (this.TotalAmount == 0)
            {
                return 0;
            }
            return total / this.TotalAmount;
        }
    }
}
