/*
 * Holds a sellable offering whose two prices are kept in step through its VAT rate. Setting the
 * excluding price or the rate recomputes the including price, and setting the including price
 * recomputes the excluding price. A reentrancy flag stops the two price setters from calling each
 * other endlessly. On creation the rate comes from a defaults service, and every later rate
 * assignment writes the chosen rate back as the new default. Clone copies the fields and attached
 * files into another offering.
 */
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl.EF;
using sollaren.Module.services;

namespace sollaren.Module.BusinessObjects;

[NavigationItem("Default")]
public class Offering : BaseObject
{
    /// <summary>
    /// Set only while UpdateFields runs, so the nested setter call that UpdateFields triggers sees
    /// true and returns, and one edit causes exactly one recalculation.
    /// </summary>
    private bool _isUpdating;
    private decimal _priceExcludingVat;
    private decimal _priceIncludingVat;
    private VatRate _vatRate;
    
    public Offering()
    {
    }

    public override void OnCreated()
    {
        base.OnCreated();
        Created = DateTimeService.NowDt();
        // Assigning through the property also recalculates the including price and stores the same
        // rate back as the default.
        VatRate = Dependencies.Get<IValueDefaultsService>().GetDefault(ObjectSpace);
        Dependencies.Get<IAnalyticsService>().LogCreateObject<Offering>();
    }

    public virtual string Name { get; set; } = string.Empty;
    public virtual string Number { get; set; } = string.Empty;
    [StringLength(4096)]
    public virtual string ExtraInfo { get; set; } = string.Empty;
    public virtual DateTime Created { get; set; }
    public virtual OfferingTypeEnum OfferingType { get; set; }

    public virtual decimal PriceExcludingVat
    {
        get => _priceExcludingVat;
        set
        {
            _priceExcludingVat = value;
            UpdateFields(OfferingField.ExVat);
        }
    }

    public virtual decimal PriceIncludingVat
    {
        get => _priceIncludingVat;
        set
        {
            _priceIncludingVat = value;
            UpdateFields(OfferingField.InVat);
        }
    }

    public virtual VatRate VatRate
    {
        get => _vatRate;
        set
        {
            _vatRate = value;
            UpdateFields(OfferingField.ExVat);
            // Every rate change is saved as the default for the next new offering, including the
            // one made in OnCreated and the one made in Clone.
            Dependencies.Get<IValueDefaultsService>().SetDefault(ObjectSpace, value);
        }
    }

    public virtual IList<OfferingFile> OfferingFiles { get; set; } = new ObservableCollection<OfferingFile>();

    /// <summary>
    /// Example: 100 excluding VAT with a rate of 0.21 gives 100 * 1.21 = 121. Without a rate the
    /// price is returned unchanged.
    /// </summary>
    private decimal CalcIncludingVat(decimal priceExcludingVat, VatRate vatRate)
    {
        const int normalTax = 1;
        if (vatRate == null) return priceExcludingVat;
        return priceExcludingVat * (normalTax + vatRate?.Rate).GetValueOrDefault();
    }

    /// <summary>
    /// Inverse of CalcIncludingVat: 121 with a rate of 0.21 gives 121 / 1.21 = 100.
    /// </summary>
    private decimal CalcExcludingVat(decimal priceIncludingVat, VatRate vatRate)
    {
        const int normalTax = 1;
        if (vatRate == null) return priceIncludingVat;
        return priceIncludingVat / (normalTax + vatRate?.Rate).GetValueOrDefault();
    }

    private void UpdateFields(OfferingField fieldChangedByUser)
    {
        if (_isUpdating) return;
        _isUpdating = true;
        // The rate setter passes ExVat, so a new rate keeps the excluding price fixed and moves
        // the including price.
        if (fieldChangedByUser == OfferingField.VatRate || fieldChangedByUser == OfferingField.ExVat) PriceIncludingVat = CalcIncludingVat(PriceExcludingVat, VatRate);
        if (fieldChangedByUser == OfferingField.InVat) PriceExcludingVat = CalcExcludingVat(PriceIncludingVat, VatRate);
        _isUpdating = false;
    }

    public void Clone(Offering dest)
    {
        if (dest == null) return;
        dest.Name = Name + " Kopie";
        dest.OfferingType = OfferingType;
        dest.Number = Number;
        // The rate is copied before the prices so that the recalculations triggered by the price
        // setters use the copied rate.
        dest.VatRate = VatRate;
        dest.PriceExcludingVat = PriceExcludingVat;
        // This last assignment recomputes the excluding price from the including one, so the
        // copied including price is the one that is kept.
        dest.PriceIncludingVat = PriceIncludingVat;
        dest.ExtraInfo = ExtraInfo;
        foreach (var offeringFile in OfferingFiles)
        {
            var clone = ObjectSpace.CreateObject<OfferingFile>();
            offeringFile.Clone(dest, clone);
            dest.OfferingFiles.Add(clone);
        }
    }
}
