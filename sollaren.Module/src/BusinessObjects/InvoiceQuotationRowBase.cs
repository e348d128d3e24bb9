/*
 * Base for document rows, holding a quantity, matching prices excluding and including VAT, and a
 * VAT rate whose name and value are copied onto the row. Changing either price or the rate value
 * recomputes the other price through UpdateFields. Picking an Offering or a VatRate copies their
 * fields in. The totals are quantity times price, and the VAT total is their difference. The
 * chosen VAT rate is also stored as the default that new rows start with.
 */
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Validation;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl.EF;
using Microsoft.EntityFrameworkCore;
using sollaren.Module.services;
using System.ComponentModel.DataAnnotations;
using DevExpress.ExpressApp.ConditionalAppearance;

namespace sollaren.Module.BusinessObjects
{
    public class InvoiceQuotationRowBase : BaseObject
    {
        /// <summary>
        /// Set while UpdateFields writes a price, so the price setter it triggers returns at once
        /// instead of recomputing back.
        /// </summary>
        private bool isUpdating = false;

        public InvoiceQuotationRowBase() : base()
        {
        }

        public override void OnCreated()
        {
            base.OnCreated();
            // Assigning the stored default goes through the VatRate setter, which fills the rate
            // name and value and stores the same default again.
            VatRate = Dependencies.Get<IValueDefaultsService>().GetDefault(ObjectSpace);
        }
        public virtual string Name { get; set; } = string.Empty;

        private Offering _productOrService;
        public virtual Offering ProductOrService
        {
            get => _productOrService;
            set
            {
                _productOrService = value;
                CopyOfferingFields(value);
            }
        }
        public virtual string Number { get; set; } = string.Empty;

        public virtual int Order { get; set; } = 0;

        public virtual decimal Quantity { get; set; } = 1;

        public virtual OfferingTypeEnum OfferingType { get; set; }

        private decimal _priceExcludingVat;
        public virtual decimal PriceExcludingVat
        {
            get => _priceExcludingVat;
            set
            {
                _priceExcludingVat = value;
                UpdateFields(OfferingField.ExVat);
            }
        }

        private decimal _priceIncludingVat;
        public virtual decimal PriceIncludingVat
        {
            get => _priceIncludingVat;
            set
            {
                _priceIncludingVat = value;
                UpdateFields(OfferingField.InVat);
            }
        }

        private VatRate _vatRate;
        public virtual VatRate VatRate
        {
            get => _vatRate;
            set
            {
                _vatRate = value;
                // Copying the rate sets VatRateValue, which recomputes PriceIncludingVat from
                // PriceExcludingVat. A null rate leaves the name, value and prices unchanged.
                CopyVatRateFields(value);
                if (Dependencies.Get<IValueDefaultsService>() == null) { return; }
                Dependencies.Get<IValueDefaultsService>().SetDefault(ObjectSpace, VatRate);
            }
        }

        private decimal _vatRateValue;
        public virtual decimal VatRateValue
        {
            get => _vatRateValue;
            set
            {
                _vatRateValue = value;
                // A new rate keeps the price excluding VAT and recomputes the price including it.
                UpdateFields(OfferingField.ExVat);
            }
        }

        [StringLength(4096)]
        public virtual string ExtraInfo { get; set; } = string.Empty;

        public virtual string VatRateName { get; set; }

        public virtual decimal PriceTotalExcludingVat
        {
            get
            {
                return Quantity * PriceExcludingVat;
            }
        }

        public virtual decimal PriceTotalIncludingVat
        {
            get
            {
                return Quantity * PriceIncludingVat;
            }
        }

        public virtual decimal VatTotal
        {
            get
            {
                return PriceTotalIncludingVat - PriceTotalExcludingVat;
            }
        }

        private static decimal CalcIncludingVat(decimal priceExcludingVat, decimal? vatRate)
        {
            // Rates are fractions: 100 at 0.21 gives 121.
            if (vatRate == null) { return priceExcludingVat; }

            return priceExcludingVat * (1 + vatRate ?? 0);
        }

        private static decimal CalcExcludingVat(decimal priceInvludingVat, decimal? vatRate)
        {
            // The inverse: 121 at 0.21 gives 100. A rate of -1 makes the divisor 0, and the
            // division throws.
            if (vatRate == null) { return priceInvludingVat; }

            return priceInvludingVat / (1 + vatRate ?? 0);
        }

        private void UpdateFields(OfferingField fieldChangedByUser)
        {
            // Example: setting PriceExcludingVat to 100 at rate 0.21 sets PriceIncludingVat to
            // 121. That setter calls here again with InVat, but isUpdating makes it return, so the
            // prices do not feed back into each other.
            if (isUpdating) { return; }

            isUpdating = true;

            if (fieldChangedByUser == OfferingField.VatRate || fieldChangedByUser == OfferingField.ExVat)
            {
                PriceIncludingVat = CalcIncludingVat(PriceExcludingVat, VatRateValue);
            }

            if (fieldChangedByUser == OfferingField.InVat)
            {
                PriceExcludingVat = CalcExcludingVat(PriceIncludingVat, VatRateValue);
            }

            isUpdating = false;
        }

        private void CopyOfferingFields(Offering offering)
        {
            if (offering == null)
            {
                return;
            }
            Name = offering.Name;
            // The price is set before the rate, so PriceIncludingVat ends up computed with the
            // offering's rate. An offering without a rate leaves the row's current rate in place.
            PriceExcludingVat = offering.PriceExcludingVat;
            VatRate = offering.VatRate;
            ExtraInfo = offering.ExtraInfo;
            OfferingType = offering.OfferingType;
        }

        private void CopyVatRateFields(VatRate vatRate)
        {
            if (vatRate == null) { return; }
            VatRateName = vatRate.Name;
            VatRateValue = vatRate.Rate;
        }

        public void Clone(InvoiceQuotationRowBase dest)
        {
            // PriceIncludingVat is assigned last, so the copy's PriceExcludingVat is recomputed
            // from it and the copied rate value. Assigning VatRate also stores it as the default
            // for new rows.
            if (dest == null) { return; }

            dest.Order = Order;
            dest.Name = Name;
            dest.OfferingType = OfferingType;
            dest.Number = Number;
            dest.VatRate = VatRate;
            dest.VatRateName = VatRateName;
            dest.VatRateValue = VatRateValue;
            dest.Quantity = Quantity;
            dest.PriceExcludingVat = PriceExcludingVat;
            dest.PriceIncludingVat = PriceIncludingVat;
            dest.ExtraInfo = ExtraInfo;
        }
    }
}
