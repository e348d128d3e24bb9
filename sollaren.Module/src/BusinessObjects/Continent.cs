/*
 * Persistent entity holding a continent's name and code, both nullable strings.
 */
using DevExpress.Persistent.BaseImpl.EF;

namespace sollaren.Module.BusinessObjects
{
    public class Continent : BaseObject
    {
        public virtual string Name { get; set; }
        public virtual string Code { get; set; }
    }
}
