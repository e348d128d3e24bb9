// Stand-in for DevExpress XAF: actions (buttons) that controllers own.
using System.ComponentModel;
using DevExpress.ExpressApp.Utils;
using DevExpress.Persistent.Base;

namespace DevExpress.ExpressApp.Actions;

public enum SelectionDependencyType
{
    Independent,
    RequireSingleObject,
}

public abstract class ActionBase
{
    protected ActionBase(Controller owner, string id, string category)
    {
        Controller = owner;
        Id = id;
        Caption = id;
        owner?.Actions.Add(this);
    }

    protected ActionBase(Controller owner, string id, PredefinedCategory category) : this(owner, id, category.ToString())
    {
    }

    public Controller Controller { get; }
    public string Id { get; }
    public string Caption { get; set; }
    public string ImageName { get; set; }
    public string ToolTip { get; set; }
    /// <summary>The action shows when every key's value is true.</summary>
    public BoolList Active { get; } = new();
    public SelectionDependencyType SelectionDependencyType { get; set; }
    /// <summary>The view the action works on (its current object is the selection).</summary>
    public View SelectionContext => (Controller as ViewController)?.View ?? Controller?.Frame?.View;
    public XafApplication Application => Controller?.Application;

    /// <summary>True when it can run now: its controller is active, Active holds and the selection fits.</summary>
    public bool Available =>
        Controller is { Active: true } && Active
        && (SelectionDependencyType != SelectionDependencyType.RequireSingleObject || SelectionContext?.CurrentObject != null);

    /// <summary>Setting e.Cancel stops the action.</summary>
    public event CancelEventHandler Executing;
    public event EventHandler<ActionBaseEventArgs> ExecuteCompleted;

    /// <summary>False when the action is unavailable or an Executing handler cancels it.</summary>
    protected bool BeginExecute()
    {
        if (!Available)
            return false;
        var e = new CancelEventArgs();
        Executing?.Invoke(this, e);
        return !e.Cancel;
    }

    /// <summary>Raises ExecuteCompleted, then shows the view a handler put in ShowViewParameters.</summary>
    protected void EndExecute(ActionBaseEventArgs e, Frame frame)
    {
        ExecuteCompleted?.Invoke(this, e);
        if (e.ShowViewParameters.CreatedView != null)
            frame?.SetView(e.ShowViewParameters.CreatedView);
    }
}

public class ActionList : List<ActionBase>
{
    public ActionBase this[string id] => this.FirstOrDefault(a => a.Id == id);
}

public class ActionBaseEventArgs : EventArgs
{
    public ShowViewParameters ShowViewParameters { get; } = new();
}

public class SimpleActionExecuteEventArgs : ActionBaseEventArgs
{
    public SimpleActionExecuteEventArgs(object currentObject) => CurrentObject = currentObject;

    public object CurrentObject { get; }
}

public class SimpleAction : ActionBase
{
    public SimpleAction(Controller owner, string id, PredefinedCategory category) : base(owner, id, category)
    {
    }

    public SimpleAction(Controller owner, string id, string category) : base(owner, id, category)
    {
    }

    public event EventHandler<SimpleActionExecuteEventArgs> Execute;

    /// <summary>Runs the action as a click would; false when it was unavailable or cancelled.</summary>
    public bool DoExecute()
    {
        if (!BeginExecute())
            return false;
        var frame = Controller?.Frame;
        var e = new SimpleActionExecuteEventArgs(SelectionContext?.CurrentObject);
        Execute?.Invoke(this, e);
        EndExecute(e, frame);
        return true;
    }
}
