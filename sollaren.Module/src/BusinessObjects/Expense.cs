/*
 * Stores one purchase cost as a database entity, along with copies of its VAT rate, supplier
 * relation and ledger account. Each copy is taken when that reference is assigned. Setting either
 * amount recalculates the other from VatRateValue, and the isUpdating flag stops the two setters
 * from re-entering each other. Setting IsPaid stamps or clears the payment date. Clone copies the
 * values and attached files into another expense, and builds each file copy with
 * ExpenseFile.Clone.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.BaseImpl.EF;
using System.ComponentModel;
using sollaren.Module.services;

namespace sollaren.Module.BusinessObjects
{
    /// <summary>
    /// Kosten
    /// </summary>
    [NavigationItem("Default")]
    public class Expense : BaseObject
    {
        /// <summary>
        /// Re-entry guard for UpdateFields. While it is true, the nested setter call made by
        /// UpdateFields returns at once instead of recalculating back.
        /// </summary>
        private bool isUpdating = false;
        private bool _isPaid = false;
        private decimal _amountExclVat;
        private decimal _amountInclVat;
        private VatRate _vatRate;
        private decimal _vatRateValue;
        private Relation _relation;
        private Account _account;

        #region Standard overrides
        /// <summary>
        /// Runs once for a new object. It sets the default country and the creation time, then
        /// assigns the default VAT rate through the VatRate setter. That setter copies the rate's
        /// name and value and passes the rate back to SetDefault.
        /// </summary>
        public override void OnCreated()
        {
            base.OnCreated();

            Country = AppStaticConfiguration.GetDefaultCountry(ObjectSpace);
            Created = DateTimeService.NowDt();
            //default VatRate
            this.VatRate = Dependencies.Get<sollaren.Module.services.IValueDefaultsService>().GetDefault(ObjectSpace);

            // Analytics
            Dependencies.Get<IAnalyticsService>().LogCreateObject<Expense>();
        }

        public virtual DateTime Created { get; set; }
        #endregion

        /// <summary>
        /// Is het bedrag betaald? Zo niet, dan is er niets te met betalingsdatum en betalingsbedrag
        /// </summary>
        public virtual bool IsPaid
        {
            get { return _isPaid; }
            set
            {
                // Assigning the same value returns here, so a repeated true does not overwrite an
                // existing PaymentDate.
                if (_isPaid == value)
                {
                    return;
                }
                else
                {
                    _isPaid = value;
                    if (!_isPaid)
                    {
                        PaymentDate = null;
                    }
                    else
                    {
                        // Turning paid on stamps the current moment, replacing any PaymentDate
                        // that was set while unpaid.
                        PaymentDate = DateTimeService.NowDt();
                    }
                }
            }
        }

        /// <summary>
        /// 4.1.26.22.b  	Is dit bedrag een MVA? Dan wordt deze over een aantal jaren afgeschreven
        /// </summary>
        public virtual bool IsInvestment { get; set; }

        /// <summary>
        /// 4.1.26.22.c		InvestmentDepreciation
        /// </summary>
        public virtual int InvestmentDepreciationYears { get; set; }

        /// <summary>
        /// 4.1.26.22.d	 Restwaarde
        /// </summary>
        public virtual decimal InvestmentResidualValue { get; set; }

        /// <summary>
        /// Date of payment
        /// </summary>
        public virtual DateTime? PaymentDate { get; set; }
        /// <summary>
        /// Percentage that is not meant for the company
        /// </summary>
        public virtual decimal PercentagePrivate { get; set; }

        #region factuur

        /// <summary>
        /// datum factuur
        /// </summary>
        public virtual DateTime InvoiceDate { get; set; } = DateTimeService.NowDt();

        [MaxLength(255)]
        public virtual string Description { get; set; }

        [MaxLength(100)]
        public virtual String InvoiceNumber { get; set; }

        /// <summary>
        /// 	d. bedrag excl btw
        /// </summary>
        public virtual decimal AmountExclVat
        {
            get => _amountExclVat;
            set
            {
                // The field is stored first so that UpdateFields reads the new value. For example,
                // with VatRateValue 0.21, setting 100 makes AmountInclVat 121.
                _amountExclVat = value;
                UpdateFields(OfferingField.ExVat);
            }
        }

        /// <summary>
        /// e. bedrag incl btw
        ///  temp_expenses bedrag
        /// </summary>
        public virtual decimal AmountInclVat
        {
            get 
            {
                return _amountInclVat;
            }
            set
            {
                // This is the reverse direction. With VatRateValue 0.21, setting 121 makes
                // AmountExclVat 121 / 1.21 = 100; the decimal result is not rounded here.
                _amountInclVat = value;
                UpdateFields(OfferingField.InVat);
            }
        }

        /// <summary>
        /// AmountInclVat - AmountExclVat
        /// </summary>
        public virtual decimal AmountVat
        {
            // Has no setter. With amounts 121 and 100 it returns 21.
            get => AmountInclVat - AmountExclVat;
        }

        #endregion

        #region Files

        /// <summary>
        /// Starts as an empty collection, so Clone and other callers can add files to a new expense
        /// without a null check.
        /// </summary>
        public virtual IList<ExpenseFile> Files { get; set; } = new ObservableCollection<ExpenseFile>();

        #endregion

        #region VatRate

        public virtual VatRate VatRate
        {
            get { return _vatRate; }
            set
            {
                // Assigning null keeps the last VatRateName and VatRateValue, because
                // CopyVatRateFields returns early. The new value, null included, is still passed
                // to SetDefault.
                _vatRate = value;
                CopyVatRateFields(value);
                Dependencies.Get<sollaren.Module.services.IValueDefaultsService>().SetDefault(ObjectSpace, value);
            }
        }

        /// <summary>
        /// coppied as soon as value is changed
        /// Because when the VatRate will be changed later on.
        /// The Expense already contains the vat rate details.
        /// So this value is required
        /// </summary>
        public virtual decimal VatRateValue
        {
            get { return _vatRateValue; }
            set
            {
                _vatRateValue = value;
                // A rate change keeps the amount excluding VAT and recomputes the amount including
                // VAT from it.
                UpdateFields(OfferingField.ExVat);
            }
        }
        private void CopyVatRateFields(VatRate vatRate)
        {
            if (vatRate == null)
            {
                return;
            }

            VatRateName = vatRate.Name;
            VatRateValue = vatRate.Rate;
        }

        public virtual string VatRateName { get; set; }

        #endregion

        #region Relation Fields

        public virtual Relation Relation
        {
            get { return _relation; }
            set
            {
                // Relation fields are copied only here. Later edits to the Relation record do not
                // reach this expense until Relation is assigned again, and assigning null leaves
                // the old copies in place.
                _relation = value;
                CopyRelationFields(value);
            }
        }

        public virtual Country Country { get; set; }

        public virtual string Name1 { get; set; } = string.Empty;

        public virtual string Name2 { get; set; } = string.Empty;

        public virtual string CustomerNumber { get; set; } = string.Empty;

        public virtual string ContactName { get; set; } = string.Empty;

        public virtual string Salutation { get; set; } = string.Empty;

        public virtual string Address1 { get; set; } = string.Empty;

        public virtual string Address2 { get; set; } = string.Empty;

        public virtual string PostalCode { get; set; } = string.Empty;

        public virtual string City { get; set; } = string.Empty;

        public virtual string Region { get; set; } = string.Empty;

        public virtual string Email { get; set; } = string.Empty;

        public virtual string Phone { get; set; } = string.Empty;

        public virtual string VatNumber { get; set; } = string.Empty;

        public virtual string ChamberOfCommerceNumber { get; set; } = string.Empty;

        public virtual string ExtraInvoiceInfo { get; set; } = string.Empty;

        public virtual string RelationAccountName { get; set; } = string.Empty;

        public virtual string RelationAccountNumber { get; set; } = string.Empty;

        /// <param name="relation"></param>
        protected virtual void CopyRelationFields(Relation relation)
        {
            if (relation == null)
            {
                return;
            }

            Name1 = relation.Name1;
            Name2 = relation.Name2;
            CustomerNumber = relation.CustomerNumber;
            ContactName = relation.ContactName;
            Salutation = relation.Salutation;
            Address1 = relation.Address1;
            Address2 = relation.Address2;
            PostalCode = relation.PostalCode;
            // This overwrites the country that OnCreated set with the relation's country.
            Country = relation.Country;
            City = relation.City;
            Region = relation.Region;
            Email = relation.Email;
            Phone = relation.Phone;
            VatNumber = relation.VatNumber;
            ChamberOfCommerceNumber = relation.ChamberOfCommerceNumber;
            ExtraInvoiceInfo = relation.ExtraInvoiceInfo;

            RelationAccountName = relation.AccountName;
            RelationAccountNumber = relation.AccountNumber;
        }
        #endregion

        #region Account
        public virtual Account Account
        {
            get { return _account; }
            set
            {
                // As with Relation, AccountName and AccountNumber are copied once on assignment
                // and left unchanged when null is assigned.
                _account = value;
                CopyAccountFields(value);
            }
        }

        public virtual string AccountNumber { get; set; } = string.Empty;

        public virtual string AccountName { get; set; } = string.Empty;
        protected virtual void CopyAccountFields(Account account)
        {
            if (account == null)
            {
                return;
            }

            AccountName = account.Name;
            AccountNumber = account.AccountNumber;
        }
        #endregion
        #region Functions
        /// <summary>
        /// Each call updates in one direction only. VatRate or ExVat recomputes the amount
        /// including VAT, InVat recomputes the amount excluding VAT, and any other value changes
        /// nothing.
        /// </summary>
        private void UpdateFields(OfferingField fieldChangedByUser)
        {
            if (isUpdating)
            {
                return;
            }
            isUpdating = true;

            if (fieldChangedByUser == OfferingField.VatRate || fieldChangedByUser == OfferingField.ExVat)
            {
                // This assignment re-enters the AmountInclVat setter, whose UpdateFields call
                // returns at the guard, so the loop stops after one step.
                AmountInclVat = CalcIncludingVat(AmountExclVat, VatRateValue);                
            }

            if (fieldChangedByUser == OfferingField.InVat)
            {
                AmountExclVat = CalcExcludingVat(AmountInclVat, VatRateValue);
            }
            isUpdating = false;
        }

        #region BTW Calculations



        /// <summary>
        /// Multiplies by 1 plus the rate, treating the rate as a fraction: 100 at 0.09 gives 109. A
        /// null rate returns the price unchanged.
        /// </summary>
        private decimal CalcIncludingVat(decimal priceExcludingVat, decimal? vatRate)
        {
            int defaultValue = 1;

            if (vatRate == null)
                return priceExcludingVat;
            else

                return (priceExcludingVat * (defaultValue + vatRate.Value));

        }

        /// <summary>
        /// The inverse of CalcIncludingVat: 109 at 0.09 gives 100.
        /// </summary>
        private decimal CalcExcludingVat(decimal priceInvludingVat, decimal? vatRate)
        {
            int defaultValue = 1;

            if (vatRate == null)
                return priceInvludingVat;
            else
                return (priceInvludingVat / (defaultValue + vatRate.Value));
        }
        #endregion

        /// <summary>
        /// Cloneing relevant fields and the files into another expense. The copy is not paid.
        /// </summary>
        /// <param name="dest"></param>
        public void Clone(Expense dest)
        {
            // A null destination makes the call do nothing.
            if (dest == null)
            {
                return;
            }

            // Additional

            dest.InvoiceDate = InvoiceDate;
            // Assigning VatRate copies the rate's current name and value into dest and passes it
            // to SetDefault. The two explicit copies below then restore this expense's own stored
            // values, which may differ from the VatRate record.
            dest.VatRate = VatRate;
            dest.VatRateName = VatRateName;
            dest.VatRateValue = VatRateValue;
            // Setting false still clears PaymentDate only if dest was paid, so PaymentDate is
            // cleared explicitly further down.
            dest.IsPaid = false; // Reset to false
            dest.IsInvestment = IsInvestment;
            dest.InvestmentDepreciationYears = InvestmentDepreciationYears;
            dest.InvestmentResidualValue = InvestmentResidualValue;
            dest.PaymentDate = null;
            dest.PercentagePrivate = PercentagePrivate;
            dest.Description = Description + " Kopie";
            // The amount excluding VAT is set first and recomputes dest's amount including VAT.
            // Setting the amount including VAT next recomputes the amount excluding VAT from it at
            // dest's VatRateValue.
            dest.AmountExclVat = AmountExclVat;
            dest.AmountInclVat = AmountInclVat;

            // relation
            dest.Relation = Relation;
            // Assigning Relation above already copied the relation's current data. These lines
            // overwrite it with this expense's stored values, so the copy matches the original
            // even if the relation has changed since.
            dest.Name1 = Name1;
            dest.Name2 = Name2;
            dest.CustomerNumber = CustomerNumber;
            dest.ContactName = ContactName;
            dest.Salutation = Salutation;
            dest.Address1 = Address1;
            dest.Address2 = Address2;
            dest.PostalCode = PostalCode;
            dest.Country = Country;
            dest.City = City;
            dest.Region = Region;
            dest.Email = Email;
            dest.Phone = Phone;
            dest.VatNumber = VatNumber;
            dest.ChamberOfCommerceNumber = ChamberOfCommerceNumber;
            dest.ExtraInvoiceInfo = ExtraInvoiceInfo;
            dest.Account = Account;
            // Likewise, these replace the values that the Account setter just copied with this
            // expense's stored account name and number.
            dest.AccountName = AccountName;
            dest.AccountNumber = AccountNumber;

            // Child files
            foreach (var item in Files)
            {
                // Each file copy is created in this expense's object space and shares the
                // original's FileData object.
                var newItem = this.ObjectSpace.CreateObject<ExpenseFile>();
                item.Clone(dest, newItem);
                dest.Files.Add(newItem);
            }
        }
        #endregion
    }
}
