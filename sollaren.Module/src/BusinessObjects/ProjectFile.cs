/*
 * File attached to a project, with a name and file content. It implements ISendableFile and logs
 * its creation, but keeps no creation time.
 */
using DevExpress.Persistent.BaseImpl.EF;
using sollaren.Module.services;

namespace sollaren.Module.BusinessObjects;

public class ProjectFile : BaseObject, ISendableFile
{
    public override void OnCreated()
    {
        base.OnCreated();
        Dependencies.Get<IAnalyticsService>().LogCreateObject<ProjectFile>();
    }

    public virtual string Name { get; set; }

    public virtual FileData File { get; set; }
    public virtual Project Project { get; set; }
}
