// Stand-in for DevExpress XAF: controllers, which own actions and are activated for the views they target.
using System.ComponentModel;
using DevExpress.ExpressApp.Actions;

namespace DevExpress.ExpressApp;

public class Controller : Component
{
    public XafApplication Application { get; private set; }
    public Frame Frame { get; private set; }
    public ActionList Actions { get; } = new();
    /// <summary>True between OnActivated and OnDeactivated.</summary>
    public bool Active { get; private set; }

    protected virtual void OnActivated()
    {
    }

    protected virtual void OnDeactivated()
    {
    }

    internal virtual void SetFrame(Frame frame, View view)
    {
        Frame = frame;
        Application = frame.Application;
    }

    internal virtual bool IsTargetFor(View view) => true;

    internal void Activate(View view)
    {
        // Active here is a single bool taken from IsTargetFor. In XAF it is a BoolList, where each
        // keyed reason can switch the controller off.
        Active = IsTargetFor(view);
        if (Active)
            OnActivated();
    }

    internal void Deactivate()
    {
        if (!Active)
            return;
        OnDeactivated();
        Active = false;
    }
}

/// <summary>Active for views that match TargetObjectType (subclasses too) and TargetViewType.</summary>
public class ViewController : Controller
{
    public Type TargetObjectType { get; set; }
    public ViewType TargetViewType { get; set; } = ViewType.Any;
    public View View { get; private set; }
    public IObjectSpace ObjectSpace => View?.ObjectSpace;

    protected virtual void OnViewControlsCreated()
    {
    }

    internal void ViewControlsCreated() => OnViewControlsCreated();

    internal override void SetFrame(Frame frame, View view)
    {
        base.SetFrame(frame, view);
        View = view;
    }

    internal override bool IsTargetFor(View view)
    {
        if (view == null)
            return false;
        // Only the view type and the object type are matched. XAF's ViewController also checks
        // TargetViewId and TargetViewNesting.
        if (TargetViewType == ViewType.DetailView && view is not DetailView || TargetViewType == ViewType.ListView && view is not ListView)
            return false;
        return TargetObjectType == null || view is ObjectView objectView && TargetObjectType.IsAssignableFrom(objectView.ObjectType);
    }
}

public class ViewController<TView> : ViewController where TView : View
{
    public new TView View => base.View as TView;

    internal override bool IsTargetFor(View view) => view is TView && base.IsTargetFor(view);
}

public class ObjectViewController<TView, TObject> : ViewController<TView> where TView : ObjectView
{
    public ObjectViewController() => TargetObjectType = typeof(TObject);
}
