// Stand-in for DevExpress XAF: the application (modules, object spaces, views, model, database update).
using System.Reflection;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.SystemModule;

namespace DevExpress.ExpressApp;

public abstract class XafApplication : INonSecuredObjectSpaceFactory
{
    private IModelApplicationNavigationItems _model;
    private List<Type> _controllerTypes;
    private Frame _mainWindow;

    protected XafApplication()
    {
        ShowViewStrategy = new ShowViewStrategy(this);
    }

    public IServiceProvider ServiceProvider { get; set; }
    public ModuleList Modules { get; } = new();
    /// <summary>The first provider whose Handles(type) is true creates the object space; the non-persistent one is there from the start.</summary>
    public List<IObjectSpaceProvider> ObjectSpaceProviders { get; } = new() { new NonPersistentObjectSpaceProvider() };
    public ShowViewStrategy ShowViewStrategy { get; }
    /// <summary>The navigation model: [NavigationItem] classes of the modules plus the items in Model.xafml.</summary>
    public IModelApplicationNavigationItems Model => _model ??= NavigationModel.Build(this);
    /// <summary>The frame that shows the root views (navigation targets).</summary>
    public Frame MainWindow => _mainWindow ??= new Frame(this);

    /// <summary>Adds the required modules (recursively), then runs Setup(manager) and Setup(application) on each.</summary>
    public void Setup()
    {
        for (var i = 0; i < Modules.Count; i++)
            foreach (var type in Modules[i].RequiredModuleTypes)
                if (!type.IsAbstract && Modules.All(m => m.GetType() != type))
                    Modules.Add((ModuleBase)Activator.CreateInstance(type));
        var manager = new ApplicationModulesManager(Modules);
        foreach (var module in Modules.ToList())
            module.Setup(manager);
        foreach (var module in Modules.ToList())
            module.Setup(this);
    }

    public IObjectSpace CreateObjectSpace(Type objectType)
    {
        var provider = ObjectSpaceProviders.FirstOrDefault(p => p.Handles(objectType))
            ?? throw new InvalidOperationException($"No object space provider handles {objectType.FullName}.");
        return provider.CreateObjectSpace();
    }

    public IObjectSpace CreateObjectSpace<T>() => CreateObjectSpace(typeof(T));

    IObjectSpace INonSecuredObjectSpaceFactory.CreateNonSecuredObjectSpace(Type objectType) => CreateObjectSpace(objectType);

    /// <summary>Shows the object (taken into the given object space) in a new detail view.</summary>
    public DetailView CreateDetailView(IObjectSpace objectSpace, object obj)
    {
        ArgumentNullException.ThrowIfNull(obj);
        return new DetailView(objectSpace, objectSpace.GetObject(obj));
    }

    /// <summary>A list view over all objects of the type, in a new object space; isRoot is not used.</summary>
    public ListView CreateListView(Type objectType, bool isRoot) =>
        new(CreateObjectSpace(objectType), objectType);

    /// <summary>Creates the view a navigation item names: `{Class}_ListView`, or `{Class}_DetailView`
    /// (a new object for non-persistent classes, else the first stored object or a new one).</summary>
    public View CreateView(string viewId)
    {
        var cut = viewId.LastIndexOf('_');
        var type = cut > 0 ? FindType(viewId[..cut]) : null;
        if (type == null)
            return null;
        if (viewId.EndsWith("_ListView"))
            return CreateListView(type, true);
        var os = CreateObjectSpace(type);
        var obj = type.IsDefined(typeof(DomainComponentAttribute), true)
            ? null
            : ObjectView.GetObjects(os, type).Cast<object>().FirstOrDefault();
        return CreateDetailView(os, obj ?? os.CreateObject(type));
    }

    /// <summary>For each module, runs its updaters (before then after the schema update) on one object
    /// space of the first persistent provider, committing after each updater.</summary>
    public void UpdateDatabase()
    {
        var provider = ObjectSpaceProviders.First(p => p is not NonPersistentObjectSpaceProvider);
        using var objectSpace = provider.CreateObjectSpace();
        var versionFromDb = new Version(0, 0, 0, 0);
        foreach (var module in Modules.ToList())
            foreach (var updater in module.GetModuleUpdaters(objectSpace, versionFromDb))
            {
                updater.UpdateDatabaseBeforeUpdateSchema();
                updater.UpdateDatabaseAfterUpdateSchema();
                objectSpace.CommitChanges();
            }
    }

    internal IEnumerable<Assembly> ModuleAssemblies =>
        Modules.Select(m => m.GetType().Assembly).Append(typeof(XafApplication).Assembly).Distinct();

    /// <summary>The public classes of the modules' assemblies plus their additional exported types.</summary>
    internal IEnumerable<Type> ExportedTypes =>
        ModuleAssemblies.SelectMany(a => a.GetExportedTypes())
            .Concat(Modules.SelectMany(m => m.AdditionalExportedTypes)).Distinct();

    internal Type FindType(string className) => ExportedTypes.FirstOrDefault(t => t.IsClass && t.Name == className);

    /// <summary>A fresh instance of every concrete controller class in the modules' assemblies.</summary>
    internal List<Controller> CreateControllers()
    {
        _controllerTypes ??= ModuleAssemblies.SelectMany(a => a.GetExportedTypes())
            .Where(t => typeof(Controller).IsAssignableFrom(t) && !t.IsAbstract && !t.ContainsGenericParameters
                && t.GetConstructor(Type.EmptyTypes) != null && t != typeof(Controller) && t != typeof(ViewController))
            .ToList();
        return _controllerTypes.Select(t => (Controller)Activator.CreateInstance(t)).ToList();
    }
}
