/*
 * Persistent entity holding a country's name and code, plus a reference to the one Continent it
 * belongs to.
 */
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl.EF;

namespace sollaren.Module.BusinessObjects
{
    public class Country : BaseObject
    {
        public virtual string Name { get; set; }
        public virtual string Code { get; set; }
        public virtual Continent Continent { get; set; }
    }

}
