// Stand-in for DevExpress XAF: frames (main window and popups) that show a view with its controllers.
using DevExpress.ExpressApp.Actions;

namespace DevExpress.ExpressApp;

/// <summary>Shows one view at a time. Each view gets fresh controllers; those that target it are activated.
/// Closing the view goes back to the view shown before it.</summary>
public class Frame
{
    private readonly Stack<View> _previousViews = new();
    private List<Controller> _controllers = new();

    public Frame(XafApplication application) => Application = application;

    public XafApplication Application { get; }
    public View View { get; private set; }

    /// <summary>The actions of the active controllers.</summary>
    public IEnumerable<ActionBase> Actions => _controllers.Where(c => c.Active).SelectMany(c => c.Actions);

    public T GetController<T>() where T : Controller => _controllers.OfType<T>().FirstOrDefault();

    /// <summary>Shows the view; with keepPrevious the current view comes back when the new one closes.</summary>
    public void SetView(View view, bool keepPrevious = true)
    {
        if (view == View)
            return;
        var previous = View;
        RemoveView();
        if (previous != null && keepPrevious)
            _previousViews.Push(previous);
        if (!keepPrevious)
            _previousViews.Clear();
        ShowView(view);
    }

    /// <summary>Called when the shown view has closed.</summary>
    protected virtual void OnViewClosed()
    {
        while (_previousViews.TryPop(out var previous))
            if (!previous.IsClosed)
            {
                if (previous is ListView && !previous.ObjectSpace.IsModified)
                    previous.ObjectSpace.Refresh();
                previous.RefreshDataSource();
                ShowView(previous);
                return;
            }
    }

    private void ShowView(View view)
    {
        View = view;
        if (view == null)
            return;
        view.Closed += View_Closed;
        _controllers = Application.CreateControllers();
        foreach (var controller in _controllers)
            controller.SetFrame(this, view);
        foreach (var controller in _controllers)
            controller.Activate(view);
        foreach (var controller in _controllers.OfType<ViewController>().Where(c => c.Active))
            controller.ViewControlsCreated();
    }

    private void RemoveView()
    {
        if (View != null)
            View.Closed -= View_Closed;
        foreach (var controller in _controllers)
            controller.Deactivate();
        foreach (var controller in _controllers)
            controller.Dispose();
        _controllers = new List<Controller>();
        View = null;
    }

    private void View_Closed(object sender, EventArgs e)
    {
        RemoveView();
        OnViewClosed();
    }
}

/// <summary>A modal window with OK and Cancel; ShowViewStrategy lists the open ones.</summary>
public class PopupWindow : Frame
{
    private readonly Func<bool> _accept;
    private readonly Action _accepted;
    private readonly Action _cancel;

    internal PopupWindow(XafApplication application, Func<bool> accept, Action accepted, Action cancel,
        string okCaption, string cancelCaption) : base(application)
    {
        _accept = accept;
        _accepted = accepted;
        _cancel = cancel;
        OkCaption = okCaption ?? "OK";
        CancelCaption = cancelCaption ?? "Annuleren";
    }

    public string OkCaption { get; }
    public string CancelCaption { get; }

    /// <summary>Runs the OK handling; the window closes unless that handling keeps it open (then false).</summary>
    public bool Accept()
    {
        if (_accept != null && !_accept())
            return false;
        View?.Close();
        _accepted?.Invoke();
        return true;
    }

    public void Cancel()
    {
        _cancel?.Invoke();
        View?.Close();
    }

    protected override void OnViewClosed() => Application.ShowViewStrategy.Remove(this);
}
