// Stand-in for DevExpress XAF: the navigation part of the application model.
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Utils;
using DevExpress.Persistent.Base;
using System.Reflection;
using System.Xml.Linq;

namespace DevExpress.ExpressApp.SystemModule;

public interface IModelApplicationNavigationItems
{
    IModelRootNavigationItems NavigationItems { get; }
}

public interface IModelRootNavigationItems
{
    /// <summary>The top-level items (the groups).</summary>
    IList<IModelNavigationItem> Items { get; }
    /// <summary>All items, groups and their children.</summary>
    IEnumerable<IModelNavigationItem> AllItems { get; }
    IModelNavigationItem StartupNavigationItem { get; set; }
}

public interface IModelNavigationItem
{
    string Id { get; }
    string Caption { get; }
    /// <summary>Null for a group.</summary>
    IModelView View { get; }
    bool Visible { get; set; }
    IList<IModelNavigationItem> Items { get; }
}

/// <summary>Groups from [NavigationItem("Group")] classes (item `{Class}_ListView`, or `{Class}_DetailView`
/// for [DomainComponent] classes), merged with the NavigationItems of Model.xafml (matched by Id).</summary>
internal class NavigationModel : IModelApplicationNavigationItems, IModelRootNavigationItems
{
    public IModelRootNavigationItems NavigationItems => this;
    public IList<IModelNavigationItem> Items { get; } = new List<IModelNavigationItem>();
    public IEnumerable<IModelNavigationItem> AllItems => Flatten(Items);
    public IModelNavigationItem StartupNavigationItem { get; set; }

    public static NavigationModel Build(XafApplication application)
    {
        var model = new NavigationModel();
        foreach (var type in application.ExportedTypes)
        {
            if (type.GetCustomAttribute<NavigationItemAttribute>(false) is not { } attribute)
                continue;
            var group = Find(model.Items, attribute.GroupName);
            var kind = type.IsDefined(typeof(DomainComponentAttribute), true) ? "_DetailView" : "_ListView";
            // The item caption here is the bare class name. XAF takes it from the class's model
            // caption, which splits the name into words and can be localized.
            Find(group.Items, type.Name + kind, type.Name).View = new ModelView(type.Name + kind);
        }
        // Only the NavigationItems node of the single Model.xafml beside the program is merged
        // here. XAF itself layers the model differences of every module, of the application and of
        // the user.
        var navigation = ModelFile.Document?.Root?.Element("NavigationItems");
        if (navigation?.Element("Items") is { } items)
            Merge(model.Items, items);
        var startup = (string)navigation?.Attribute("StartupNavigationItem");
        model.StartupNavigationItem = model.AllItems.FirstOrDefault(i => i.Id == startup);
        return model;
    }

    private static void Merge(IList<IModelNavigationItem> target, XElement items)
    {
        foreach (var element in items.Elements("Item"))
        {
            var item = Find(target, (string)element.Attribute("Id"));
            if ((string)element.Attribute("ViewId") is { } viewId)
                item.View = new ModelView(viewId);
            item.Caption = (string)element.Attribute("Caption") ?? item.Caption;
            item.Visible = (bool?)element.Attribute("Visible") ?? item.Visible;
            if (element.Element("Items") is { } children)
                Merge(item.Items, children);
        }
    }

    private static ModelNavigationItem Find(IList<IModelNavigationItem> items, string id, string caption = null)
    {
        if (items.FirstOrDefault(i => i.Id == id) is ModelNavigationItem found)
            return found;
        var item = new ModelNavigationItem { Id = id, Caption = caption ?? id };
        items.Add(item);
        return item;
    }

    private static IEnumerable<IModelNavigationItem> Flatten(IEnumerable<IModelNavigationItem> items) =>
        items.SelectMany(i => Flatten(i.Items).Prepend(i));

    private class ModelNavigationItem : IModelNavigationItem
    {
        public string Id { get; init; }
        public string Caption { get; set; }
        public IModelView View { get; set; }
        public bool Visible { get; set; } = true;
        public IList<IModelNavigationItem> Items { get; } = new List<IModelNavigationItem>();
    }

    private record ModelView(string Id) : IModelView;
}
