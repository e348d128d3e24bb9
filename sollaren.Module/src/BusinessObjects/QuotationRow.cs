/*
 * Line of a quotation that inherits its fields and price logic from the shared invoice and
 * quotation row base and adds the link to its quotation. Clone copies the base fields through the
 * inherited one-argument Clone and attaches the copy to the destination quotation.
 */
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

public class QuotationRow : InvoiceQuotationRowBase
{
    public override void OnCreated()
    {
        base.OnCreated();
        Dependencies.Get<IAnalyticsService>().LogCreateObject<QuotationRow>();
    }

    public virtual Quotation Quotation { get; set; }

    public void Clone(Quotation destQuotation, QuotationRow dest)
    {
        // A null target leaves everything untouched.
        if (dest == null) return;
        Clone(dest);

        dest.Quotation = destQuotation;
        Clone(dest);
    }
}
