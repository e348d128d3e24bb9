// Stand-in for DevExpress XAF: the action that shows a view in a popup and runs on its OK.
using DevExpress.Persistent.Base;

namespace DevExpress.ExpressApp.Actions;

public class CustomizePopupWindowParamsEventArgs : EventArgs
{
    public CustomizePopupWindowParamsEventArgs(XafApplication application) => Application = application;

    public XafApplication Application { get; }
    /// <summary>The handler sets the view the popup shows.</summary>
    public View View { get; set; }
}

public class PopupWindowShowActionExecuteEventArgs : SimpleActionExecuteEventArgs
{
    public PopupWindowShowActionExecuteEventArgs(object currentObject, View popupView) : base(currentObject) =>
        PopupWindowViewCurrentObject = popupView?.CurrentObject;

    public object PopupWindowViewCurrentObject { get; }
    /// <summary>Set to false in Execute to keep the popup open.</summary>
    public bool CanCloseWindow { get; set; } = true;
}

/// <summary>ShowPopup raises CustomizePopupWindowParams and opens its view; the popup's Accept raises Execute and,
/// when the window may close, closes it and raises ExecuteCompleted; its Cancel just closes it.</summary>
public class PopupWindowShowAction : ActionBase
{
    public PopupWindowShowAction(Controller owner, string id, PredefinedCategory category) : base(owner, id, category)
    {
    }

    public PopupWindowShowAction(Controller owner, string id, string category) : base(owner, id, category)
    {
    }

    public string AcceptButtonCaption { get; set; }
    public event EventHandler<CustomizePopupWindowParamsEventArgs> CustomizePopupWindowParams;
    public event EventHandler<PopupWindowShowActionExecuteEventArgs> Execute;

    /// <summary>Opens the popup as a click would; null when unavailable, cancelled or no view was given.</summary>
    public PopupWindow ShowPopup()
    {
        if (!BeginExecute())
            return null;
        var frame = Controller?.Frame;
        var currentObject = SelectionContext?.CurrentObject;
        var customize = new CustomizePopupWindowParamsEventArgs(Application);
        CustomizePopupWindowParams?.Invoke(this, customize);
        if (customize.View == null)
            return null;
        PopupWindowShowActionExecuteEventArgs e = null;
        bool OnAccept()
        {
            e = new PopupWindowShowActionExecuteEventArgs(currentObject, customize.View);
            Execute?.Invoke(this, e);
            return e.CanCloseWindow;
        }
        return Application.ShowViewStrategy.ShowPopup(customize.View, OnAccept, () => EndExecute(e, frame),
            null, AcceptButtonCaption, null);
    }
}
