// Stand-in for DevExpress XAF: the EF Core base class of business objects (Guid key, object space link, lifecycle hooks).
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using DevExpress.ExpressApp;

namespace DevExpress.Persistent.BaseImpl.EF;

public class BaseObject : IObjectSpaceLink, IXafEntityObject
{
    /// <summary>Assigned at construction, so it is known before the first save.</summary>
    [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
    public virtual Guid ID { get; set; } = Guid.NewGuid();

    [NotMapped]
    public IObjectSpace ObjectSpace { get; set; }

    public virtual void OnCreated() { }
    public virtual void OnSaving() { }
    public virtual void OnLoaded() { }
}
