/*
 * Looks up a VatRate by exact rate and falls back to the 0.21 rate; First throws if that rate is
 * missing too.
 */
using sollaren.Module.BusinessObjects;
using DevExpress.ExpressApp;

namespace sollaren.Module.services
{
    public class VatRateRepository : IVatRateRepository
    {

        public VatRate Find(IObjectSpace objectSpace, decimal rate)
        {
            var vatRate = objectSpace.GetObjects<VatRate>().Where(x => x.Rate == rate).FirstOrDefault();

            if (vatRate == null)
            {
                vatRate = objectSpace.GetObjects<VatRate>().First(x => x.Rate == 0.21m);
            }

            return vatRate;
        }
    }
}
