// Stand-in for DevExpress XAF: modules and the module manager.
using System.ComponentModel;
using DevExpress.ExpressApp.Updating;

namespace DevExpress.ExpressApp;

public class ModuleBase : Component
{
    public List<Type> RequiredModuleTypes { get; } = new();
    public List<Type> AdditionalExportedTypes { get; } = new();

    public virtual void Setup(XafApplication application)
    {
    }

    public virtual void Setup(ApplicationModulesManager moduleManager)
    {
    }

    public virtual IEnumerable<ModuleUpdater> GetModuleUpdaters(IObjectSpace objectSpace, Version versionFromDB) =>
        Enumerable.Empty<ModuleUpdater>();
}

public class ModuleList : List<ModuleBase>
{
    public T FindModule<T>() where T : ModuleBase => this.OfType<T>().FirstOrDefault();
}

public class ApplicationModulesManager
{
    public ApplicationModulesManager(ModuleList modules) => Modules = modules;

    public ModuleList Modules { get; }
}
