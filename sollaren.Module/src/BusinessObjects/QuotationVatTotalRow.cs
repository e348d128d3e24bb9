/*
 * VAT total for one rate of a quotation. Quotation.VatTotals creates these rows and sets the back
 * link.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using DevExpress.Persistent.BaseImpl.EF;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;

namespace sollaren.Module.BusinessObjects;

public class QuotationVatTotalRow : VatTotalRow
{

    public virtual Quotation Quotation { get; set; }
}
