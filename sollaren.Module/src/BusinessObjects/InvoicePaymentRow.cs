/*
 * One dated payment of an invoice, with an amount and a payment type. Saving it sets the invoice's
 * PaymentDate to the latest date among all of that invoice's payment rows.
 */
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl.EF;
using System;
using System.Linq;
using sollaren.Module.services;

namespace sollaren.Module.BusinessObjects
{
    public class InvoicePaymentRow : BaseObject
    {
        public virtual DateTime Date { get; set; }
        public virtual decimal Amount { get; set; }
        public virtual PaymentType PaymentType { get; set; }
        public virtual Invoice Invoice { get; set; }

        public override void OnSaving()
        {
            base.OnSaving();
            if (Invoice != null)
            {
                Invoice.PaymentDate = Invoice.InvoicePaymentRows.Max(x => x.Date);
            }
        }
    }
}
