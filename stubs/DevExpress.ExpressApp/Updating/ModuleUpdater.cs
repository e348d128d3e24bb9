// Stand-in for DevExpress XAF: a module's database updater, run by XafApplication.UpdateDatabase.
namespace DevExpress.ExpressApp.Updating;

public class ModuleUpdater
{
    public ModuleUpdater(IObjectSpace objectSpace, Version currentDBVersion) => ObjectSpace = objectSpace;

    public IObjectSpace ObjectSpace { get; }

    public virtual void UpdateDatabaseBeforeUpdateSchema()
    {
    }

    public virtual void UpdateDatabaseAfterUpdateSchema()
    {
    }
}
