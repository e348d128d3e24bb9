/*
 * Attachment of an offering, holding a name and a file. Clone gives the target the same name and
 * the same FileData instance rather than a copy of its content, and points the target at the
 * destination offering.
 */
using System.ComponentModel.DataAnnotations;
using DevExpress.Persistent.BaseImpl.EF;
using sollaren.Module.services;

namespace sollaren.Module.BusinessObjects;

public class OfferingFile : BaseObject
{
    public override void OnCreated()
    {
        base.OnCreated();
        Created = DateTimeService.NowDt();
        Dependencies.Get<IAnalyticsService>().LogCreateObject<OfferingFile>();
    }

    public virtual DateTime Created { get; set; }

    public virtual string Name { get; set; }

    public virtual FileData File { get; set; }
    public virtual Offering Offering { get; set; }

    public void Clone(Offering destParent, OfferingFile dest)
    {
        if (dest == null) return;
        dest.Name = Name;
        dest.File = File;
        dest.Offering = destParent;
    }
}
