/*
 * Customer or other business contact with names, address, contact and banking details, and a list
 * of notes. On creation it takes the default country from the static configuration, stamps the
 * creation time and logs the creation. Its string properties start empty rather than null, so code
 * reading a new relation can format them without null checks.
 */
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl.EF;
using sollaren.Module.services;

namespace sollaren.Module.BusinessObjects;

[NavigationItem("Default")]
public class Relation : BaseObject
{
    public override void OnCreated()
    {
        base.OnCreated();
        Country = AppStaticConfiguration.GetDefaultCountry(ObjectSpace);
        Created = DateTimeService.NowDt();
        Dependencies.Get<IAnalyticsService>().LogCreateObject<Relation>();
    }

    public virtual DateTime Created { get; set; }

    public virtual string Name1 { get; set; } = string.Empty;
    public virtual string Name2 { get; set; } = string.Empty;
    public virtual string CustomerNumber { get; set; } = string.Empty;
    public virtual string ContactName { get; set; } = string.Empty;
    public virtual string Salutation { get; set; } = string.Empty;

    public virtual string Address1 { get; set; } = string.Empty;

    public virtual string Address2 { get; set; } = string.Empty;
    public virtual string PostalCode { get; set; } = string.Empty;
    public virtual string City { get; set; } = string.Empty;
    /// <summary>
    /// The only non-string address field; it starts from the configured default country.
    /// </summary>
    public virtual Country Country { get; set; }
    public virtual string Region { get; set; } = string.Empty;
    public virtual string Email { get; set; } = string.Empty;
    public virtual string Phone { get; set; }   = string.Empty;
    public virtual string VatNumber { get; set; } = string.Empty;
    public virtual string ChamberOfCommerceNumber { get; set; } = string.Empty;
    public virtual string ExtraInvoiceInfo { get; set; } = string.Empty;
    public virtual string Website { get; set; } = string.Empty;
    public virtual string AccountNumber { get; set; } = string.Empty;
    public virtual string AccountName { get; set; } = string.Empty;

    /// <summary>
    /// Each RelationNote in this collection also holds a link back to its Relation.
    /// </summary>
    public virtual IList<RelationNote> Notes { get; set; } = new ObservableCollection<RelationNote>();
}
