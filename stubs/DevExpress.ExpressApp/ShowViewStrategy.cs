// Stand-in for DevExpress XAF: how the application shows popups and messages (kept observable for a UI).
namespace DevExpress.ExpressApp;

public class ShowViewStrategy
{
    private readonly XafApplication _application;
    private readonly List<PopupWindow> _popups = new();
    private readonly List<MessageOptions> _messages = new();

    internal ShowViewStrategy(XafApplication application) => _application = application;

    /// <summary>Raised (on the caller's thread, which may be a pool thread) for each message shown.</summary>
    public event EventHandler<MessageOptions> MessageShown;

    /// <summary>Every message shown so far, oldest first.</summary>
    public MessageOptions[] Messages
    {
        get { lock (_messages) return _messages.ToArray(); }
    }

    /// <summary>The open popups, innermost last.</summary>
    public IReadOnlyList<PopupWindow> Popups => _popups.ToList();
    public PopupWindow CurrentPopup => _popups.LastOrDefault();

    public void ShowMessage(MessageOptions options)
    {
        lock (_messages)
            _messages.Add(options);
        MessageShown?.Invoke(this, options);
    }

    /// <summary>Shows the view in a popup; OK runs okDelegate, Cancel runs cancelDelegate, then the view closes.</summary>
    public void ShowViewInPopupWindow(View view, Action okDelegate, Action cancelDelegate,
        string okButtonCaption = null, string cancelButtonCaption = null) =>
        ShowPopup(view, () => { okDelegate?.Invoke(); return true; }, null, cancelDelegate, okButtonCaption, cancelButtonCaption);

    internal PopupWindow ShowPopup(View view, Func<bool> accept, Action accepted, Action cancel, string okCaption, string cancelCaption)
    {
        var popup = new PopupWindow(_application, accept, accepted, cancel, okCaption, cancelCaption);
        _popups.Add(popup);
        popup.SetView(view);
        return popup;
    }

    internal void Remove(PopupWindow popup) => _popups.Remove(popup);
}

public class MessageOptions
{
    /// <summary>In milliseconds.</summary>
    public int Duration { get; set; }
    public string Message { get; set; }
    public InformationType Type { get; set; }
    /// <summary>Run when the user presses the message's OK button (there is no button without it).</summary>
    public Action OkDelegate { get; set; }
    public WebMessageOptions Web { get; } = new();
    public WinMessageOptions Win { get; } = new();
}

public class WebMessageOptions
{
    public InformationPosition Position { get; set; }
    public bool ShowCloseButton { get; set; }
    public string OkButtonText { get; set; }
}

public class WinMessageOptions
{
    public string Caption { get; set; }
    public WinMessageType Type { get; set; }
}

public enum InformationType
{
    Info,
    Success,
    Warning,
    Error,
}

public enum InformationPosition
{
    Right,
}

public enum WinMessageType
{
    Flyout,
}
