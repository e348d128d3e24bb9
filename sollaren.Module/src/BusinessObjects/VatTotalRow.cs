/*
 * Abstract base for a per-rate VAT summary line, holding the rate, its name and percentage, the
 * VAT amount and the amount excluding VAT. Subclasses add the link to their document.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using DevExpress.Persistent.BaseImpl.EF;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;

namespace sollaren.Module.BusinessObjects;

public abstract class VatTotalRow : BaseObject
{
    public virtual VatRate VatRate { get; set; }

    public virtual string VatName { get; set; }

    public virtual decimal Percentage { get; set; }

    public virtual decimal VatTotal { get; set; }

    public virtual decimal AmountExVat { get; set; }
}
