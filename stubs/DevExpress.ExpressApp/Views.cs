// Stand-in for DevExpress XAF: views (detail and list) over the objects of an object space.
using System.Collections;
using DevExpress.ExpressApp.Editors;

namespace DevExpress.ExpressApp;

public enum ViewType
{
    Any,
    DetailView,
    ListView,
}

public abstract class View
{
    protected View(IObjectSpace objectSpace) => ObjectSpace = objectSpace;

    public string Id { get; protected set; }
    public IObjectSpace ObjectSpace { get; }
    public virtual object CurrentObject { get; set; }
    public bool IsClosed { get; private set; }

    /// <summary>Raised once, after OK, Cancel or any other close.</summary>
    public event EventHandler Closed;

    /// <summary>Reloads what the view shows from its object space.</summary>
    public virtual void RefreshDataSource()
    {
    }

    public void Refresh() => RefreshDataSource();

    /// <summary>Closes the view; the frame that shows it goes back to its previous view.</summary>
    public void Close()
    {
        if (IsClosed)
            return;
        IsClosed = true;
        Closed?.Invoke(this, EventArgs.Empty);
    }
}

public abstract class ObjectView : View
{
    protected ObjectView(IObjectSpace objectSpace, Type objectType) : base(objectSpace) =>
        ObjectType = objectType;

    public Type ObjectType { get; }

    /// <summary>The class behind an object (not the EF Core proxy class).</summary>
    internal static Type RealType(object obj)
    {
        var type = obj.GetType();
        while (type.Assembly.IsDynamic && type.BaseType != null)
            type = type.BaseType;
        return type;
    }

    /// <summary>IObjectSpace.GetObjects&lt;T&gt;() for a type known at run time.</summary>
    public static IList GetObjects(IObjectSpace objectSpace, Type type) =>
        (IList)typeof(IObjectSpace).GetMethod(nameof(IObjectSpace.GetObjects))!
            .MakeGenericMethod(type).Invoke(objectSpace, null);
}

public class DetailView : ObjectView
{
    public DetailView(IObjectSpace objectSpace, object obj) : base(objectSpace, RealType(obj))
    {
        Id = ObjectType.Name + "_DetailView";
        CurrentObject = obj;
    }

    public ViewEditMode ViewEditMode { get; set; }
}

public class ListView : ObjectView
{
    public ListView(IObjectSpace objectSpace, Type objectType) : base(objectSpace, objectType)
    {
        Id = objectType.Name + "_ListView";
        RefreshDataSource();
    }

    /// <summary>The listed objects; CurrentObject is the selected one (or null).</summary>
    public IList Objects { get; private set; }

    public override void RefreshDataSource()
    {
        Objects = GetObjects(ObjectSpace, ObjectType);
        if (CurrentObject != null && !Objects.Contains(CurrentObject))
            CurrentObject = null;
    }
}

/// <summary>Set CreatedView in an action's handler to have the frame show that view.</summary>
public class ShowViewParameters
{
    public View CreatedView { get; set; }
}
