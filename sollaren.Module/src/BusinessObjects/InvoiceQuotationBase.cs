/*
 * Shared base for customer documents such as Invoice, holding the customer address, an account, a
 * project, a subject and the draft state. Assigning Relation or Account copies their fields into
 * the document, which then keeps its own editable snapshot. A new document gets the default
 * country, its creation time and a default account. Saving records the chosen account in user
 * configuration, where GetDefaultAccount finds it for the next new document. Settings is not
 * stored and is read from the object space when a document is loaded.
 */
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl.EF;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using sollaren.Module.services;

namespace sollaren.Module.BusinessObjects
{
    public class InvoiceQuotationBase : BaseObject
    {
        public InvoiceQuotationBase() : base()
        {
        }

        /// <summary>
        /// Hook for subclasses, called by the IsDraft setter only when the value changes. Invoice
        /// uses it to assign or clear its number.
        /// </summary>
        protected virtual void OnDraftChanged(bool isDraft)
        {
        }
        public override void OnCreated()
        {
            base.OnCreated();
            Country = AppStaticConfiguration.GetDefaultCountry(ObjectSpace);
            Created = DateTimeService.NowDt();
            Account = GetDefaultAccount();
        }
        public override void OnLoaded()
        {
            base.OnLoaded();
            // Settings is not mapped, so it is fetched again each time a document is loaded.
            Settings = GetSettings();
        }

        public override void OnSaving()
        {
            base.OnSaving();
            // Every save overwrites the remembered default; a document without an account stores
            // Guid.Empty.
            SetDefaultAccount(Account);
        }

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
        /// <summary>
        /// Documents start as drafts. The initializer bypasses the setter, so no draft change is
        /// reported on creation.
        /// </summary>
        private bool _isDraft = true;
        public virtual bool IsDraft
        {
            get => _isDraft;
            set
            {
                bool oldValue = _isDraft;
                _isDraft = value;
                // Assigning the current value again does not call OnDraftChanged.
                if (oldValue != value)
                {
                    OnDraftChanged(value);
                }
            }
        }

        public virtual DateTime Created { get; set; }

        public virtual Project Project { get; set; }
        public virtual string Subject { get; set; }

        [NotMapped]
        public virtual Settings Settings { get; set; }

        private Relation _relation;
        public virtual Relation Relation
        {
            get => _relation;
            set
            {
                // A non-null Relation overwrites all the copied address fields and Country,
                // discarding edits made on the document. Null keeps them.
                _relation = value;
                CopyRelationFields(value);
            }
        }

        public virtual Country Country { get; set; }

        public virtual string PostalCodeCity
        {
            get
            {
                // Joins only the non-empty parts with a space: "1000" and "Town" give "1000 Town",
                // only a city gives "Town", and neither gives an empty string.
                List<string> tmp = new List<string>();
                if (!string.IsNullOrEmpty(PostalCode)) { tmp.Add(PostalCode); }
                if (!string.IsNullOrEmpty(City)) { tmp.Add(City); }
                return string.Join(' ', tmp.ToArray());
            }
        }

        public virtual string AccountNumber { get; set; } = string.Empty;
        public virtual string AccountName { get; set; } = string.Empty;
        private Account _account;
        public virtual Account Account
        {
            get => _account;
            set
            {
                // Same pattern as Relation: a non-null Account refreshes AccountName and
                // AccountNumber.
                _account = value;
                CopyAccountFields(value);
            }
        }
        public string ToEmail => Email;
        public string ToName => ContactName;
        /// <summary>The reports' watermark: shown for an unregistered licence, as in the e-mails.</summary>
        [System.ComponentModel.Browsable(false)]
        public string WatermarkText => Dependencies.Get<ILicensingService>().GetLicenseInfoCached().LicenseStatus == LicenseStatus.Unregistered
            ? AppStaticConfiguration.WatermarkTextReport : "";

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
            Country = relation.Country;
            City = relation.City;
            Region = relation.Region;
            Email = relation.Email;
            Phone = relation.Phone;
            VatNumber = relation.VatNumber;
            ChamberOfCommerceNumber = relation.ChamberOfCommerceNumber;
            ExtraInvoiceInfo = relation.ExtraInvoiceInfo;
        }

        protected virtual void CopyAccountFields(Account account)
        {
            if (account == null)
            {
                return;
            }
            AccountName = account.Name;
            AccountNumber = account.AccountNumber;
        }


        protected Settings GetSettings()
        {
            // Null when no Settings object exists. When there are several, the first one the query
            // returns is used.
            return ObjectSpace.GetObjectsQuery<Settings>().FirstOrDefault();
        }

        public void Clone(InvoiceQuotationBase dest)
        {
            if (dest == null) { return; }

            // Sets the copy back to draft, which calls OnDraftChanged(true) only if the copy was
            // not already a draft.
            dest.IsDraft = true;
            dest.Project = Project;
            // A null Subject gives " Kopie".
            dest.Subject = Subject + " Kopie";
            // Relation and Account are assigned before the explicit field copies. The copy
            // therefore gets the source's own, possibly edited, values rather than the current
            // values of the relation or account.
            dest.Relation = Relation;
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
            dest.AccountName = AccountName;
            dest.AccountNumber = AccountNumber;
        }
        private Account GetDefaultAccount()
        {
            // No accounts give null, and a single account is picked outright. With several
            // accounts, the id remembered by SetDefaultAccount is looked up; without a remembered
            // id there is no default.
            if (ObjectSpace.GetObjectsQuery<Account>().Any() == false) { return null; }

            if (ObjectSpace.GetObjectsQuery<Account>().Count() == 1) { return ObjectSpace.GetObjectsQuery<Account>().FirstOrDefault(); }

            var defaultAccountId = Dependencies.Get<IUserConfigService>().LoadGuid(UserConfigKey.FloatingDefaultAccount, null);
            if (defaultAccountId != null)
            {
                return ObjectSpace.GetObjectByKey<Account>(defaultAccountId.Value);
            }

            return null;
        }
        private void SetDefaultAccount(Account account)
        {
            Dependencies.Get<IUserConfigService>().Save(UserConfigKey.FloatingDefaultAccount, account != null ? account.ID : Guid.Empty);
        }

    }
}
