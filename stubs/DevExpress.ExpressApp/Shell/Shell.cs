// Stand-in for DevExpress XAF: the UI (Blazor/WinForms windows), as a line-based shell on a text reader and writer.
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Reflection;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.Persistent.Base;

namespace DevExpress.ExpressApp;

/// <summary>Reads one command a line until `quit` or end of input and prints what the views show.
/// Messages and popups (also those raised before Run or on other threads) are printed before each prompt.</summary>
public class Shell
{
    private static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;
    private readonly XafApplication _application;
    private readonly TextReader _input;
    private readonly TextWriter _output;
    private readonly object _lock = new();
    private readonly HashSet<PopupWindow> _announced = new();
    private readonly HashSet<MessageOptions> _okUsed = new();
    private int _printedMessages;
    private bool _waiting;

    /// <summary>Closes a window of the host (e.g. a sign-in window) on `close`; false when none is open.</summary>
    public Func<bool> CloseHostWindow { get; set; }

    public Shell(XafApplication application, TextReader input, TextWriter output)
    {
        _application = application;
        _input = input;
        _output = output;
    }

    private ShowViewStrategy Strategy => _application.ShowViewStrategy;
    private Frame CurrentFrame => (Frame)Strategy.CurrentPopup ?? _application.MainWindow;
    private View CurrentView => CurrentFrame.View;

    public void Run()
    {
        Strategy.MessageShown += OnMessageShown;
        var main = _application.MainWindow;
        if (main.View == null && _application.Model.NavigationItems.StartupNavigationItem?.View is { } startup)
            main.SetView(_application.CreateView(startup.Id), false);
        if (!AnnouncePopups())
            PrintCurrent();
        var echo = _input != Console.In || Console.IsInputRedirected;
        while (true)
        {
            lock (_lock)
            {
                FlushMessages();
                _output.Write("> ");
                _output.Flush();
                _waiting = true;
            }
            var line = _input.ReadLine();
            lock (_lock)
                _waiting = false;
            if (echo)
                _output.WriteLine(line ?? "");
            if (line == null || line.Trim() == "quit")
                break;
            var before = Snapshot();
            try
            {
                Execute(line.Trim());
            }
            catch (Exception e)
            {
                while (e is TargetInvocationException or AggregateException && e.InnerException != null)
                    e = e.InnerException;
                Write($"[Error] {e.Message}");
            }
            FlushMessages();
            if (!AnnouncePopups() && !Equals(before, Snapshot()))
                PrintCurrent();
        }
        FlushMessages();
        Strategy.MessageShown -= OnMessageShown;
    }

    private void Execute(string line)
    {
        var parts = line.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
        if (parts.Length == 0)
            return;
        var arg = parts.Length > 1 ? parts[1].Trim() : "";
        var (name, value) = arg.Split(' ', 2) is var split && split.Length > 1 ? (split[0], split[1].TrimStart()) : (arg, "");
        switch (parts[0])
        {
            case "nav" when arg == "": Nav(); break;
            case "nav": Navigate(arg); break;
            case "list": ListRows(RequireList()); break;
            case "show": Show(CurrentView); break;
            case "open" when value == "": Open(arg); break;
            case "open": ShowElement(Row(Collection(name), value), null); break;
            case "select": RequireList().CurrentObject = Row(RequireList().Objects, arg); break;
            case "new": Do("New"); break;
            case "save": Do("Save"); break;
            case "delete": Do("Delete"); break;
            case "set": Set(name, value); break;
            case "choices": Choices(name); break;
            case "add": Add(name); break;
            case "file": LoadFile(name, value); break;
            case "actions": ListActions(); break;
            case "do": Do(arg); break;
            case "ok": Ok(); break;
            case "cancel": (Strategy.CurrentPopup ?? throw new InvalidOperationException("No popup is open.")).Cancel(); break;
            case "close" when CloseHostWindow?.Invoke() == true: break;
            case "back" or "close": (CurrentView ?? throw new InvalidOperationException("No view is open.")).Close(); break;
            case "wait": Wait(arg == "" ? 10 : double.Parse(arg, Invariant)); break;
            default: throw new InvalidOperationException($"Unknown command '{parts[0]}'.");
        }
    }

    private void Nav() => Numbered(NavigationItems().Select(i => $"{i.Path} ({i.Item.View.Id})"));

    private void Numbered(IEnumerable<string> lines)
    {
        var number = 0;
        foreach (var line in lines)
            Write($"{++number,3}. {line}");
    }

    private void Navigate(string arg)
    {
        var items = NavigationItems().Select(i => i.Item.View.Id).ToList();
        var viewId = int.TryParse(arg, out _) ? (string)Row(items, arg) : arg;
        var view = _application.CreateView(viewId) ?? throw new InvalidOperationException($"Unknown view '{viewId}'.");
        _application.MainWindow.SetView(view, false);
    }

    private IEnumerable<(string Path, IModelNavigationItem Item)> NavigationItems()
    {
        IEnumerable<(string, IModelNavigationItem)> Walk(IEnumerable<IModelNavigationItem> items, string prefix) =>
            items.Where(i => i.Visible).SelectMany(i =>
            {
                var path = prefix + i.Caption;
                var children = Walk(i.Items, path + " / ");
                return i.View != null ? children.Prepend((path, i)) : children;
            });
        return Walk(_application.Model.NavigationItems.Items, "");
    }

    private ListView RequireList() => CurrentView as ListView ?? throw new InvalidOperationException("The current view is not a list view.");

    private object CurrentObject => (CurrentView as ObjectView)?.CurrentObject ?? throw new InvalidOperationException("The current view shows no object.");

    private static object Row(IList rows, string number) =>
        int.TryParse(number, out var n) && n >= 1 && n <= rows.Count ? rows[n - 1] : throw new InvalidOperationException($"No item {number}.");

    private void Open(string number)
    {
        var list = RequireList();
        var objectSpace = _application.CreateObjectSpace(list.ObjectType);
        CurrentFrame.SetView(_application.CreateDetailView(objectSpace, Row(list.Objects, number)));
    }

    private void ListRows(ListView list)
    {
        for (var i = 0; i < list.Objects.Count; i++)
            Write($"{(list.Objects[i] == list.CurrentObject ? "*" : " ")}{i + 1,2}. {Summary(list.Objects[i])}");
        if (list.Objects.Count == 0)
            Write("  (no rows)");
    }

    private void PrintCurrent()
    {
        Write(Strategy.CurrentPopup is { } popup ? Header(popup) : $"== {CurrentView?.Id ?? "(no view)"}");
        Show(CurrentView);
    }

    private void Show(View view)
    {
        if (view is ListView list)
            ListRows(list);
        else if (view is ObjectView { CurrentObject: { } obj })
            foreach (var property in Properties(ObjectView.RealType(obj)))
                ShowProperty(obj, property);
    }

    private void ShowProperty(object obj, PropertyInfo property)
    {
        object value;
        try
        {
            value = property.GetValue(obj);
        }
        catch (TargetInvocationException e)
        {
            Write($"{property.Name}: <{e.InnerException?.Message}>");
            return;
        }
        if (!IsCollection(property.PropertyType))
        {
            Write($"{property.Name}: {Text(value)}");
            return;
        }
        var rows = ((IEnumerable)value)?.Cast<object>().ToList() ?? new List<object>();
        Write($"{property.Name}: {rows.Count} item(s)");
        for (var i = 0; i < Math.Min(rows.Count, 5); i++)
            Write($"  {i + 1,2}. {Summary(rows[i])}");
    }

    /// <summary>The public readable properties a detail view shows, base class members first.</summary>
    private static List<PropertyInfo> Properties(Type type)
    {
        int Depth(Type t) => t.BaseType == null ? 0 : Depth(t.BaseType) + 1;
        return type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
            .Where(p => p.GetMethod is { IsPublic: true } && p.GetIndexParameters().Length == 0
                && typeof(IObjectSpace) != p.PropertyType && !Attribute.IsDefined(p, typeof(KeyAttribute), true)
                && Attribute.GetCustomAttribute(p, typeof(BrowsableAttribute), true) is not BrowsableAttribute { Browsable: false }
                && !Attribute.GetCustomAttributes(p, typeof(ModelDefaultAttribute), true).Cast<ModelDefaultAttribute>()
                    .Any(a => a.PropertyName == "Visibility" && a.PropertyValue == "Hidden"))
            .GroupBy(p => p.Name).Select(g => g.First())
            .OrderBy(p => Depth(p.DeclaringType)).ThenBy(p => p.MetadataToken).ToList();
    }

    private static PropertyInfo Property(object obj, string name) =>
        Properties(ObjectView.RealType(obj)).FirstOrDefault(p => p.Name.Equals(name, StringComparison.OrdinalIgnoreCase))
        ?? throw new InvalidOperationException($"Unknown property '{name}'.");

    private static bool IsCollection(Type type) => type != typeof(string) && type != typeof(byte[]) && typeof(IEnumerable).IsAssignableFrom(type);

    private static bool IsSimple(Type type)
    {
        type = Nullable.GetUnderlyingType(type) ?? type;
        return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal) || type == typeof(DateTime) || type == typeof(TimeSpan);
    }

    /// <summary>
    /// Values are formatted with the invariant culture and fixed date patterns. XAF editors use the
    /// DisplayFormat set in the application model instead.
    /// </summary>
    private static string Text(object value) => value switch
    {
        null => "",
        string text => text,
        bool flag => flag ? "true" : "false",
        DateTime date => date.ToString(date.TimeOfDay == TimeSpan.Zero ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm:ss", Invariant),
        Enum => value.ToString(),
        IFormattable formattable => formattable.ToString(null, Invariant),
        byte[] bytes => $"<{bytes.Length} bytes>",
        IFileData file => $"{file.FileName} ({file.Size} bytes)",
        _ => Summary(value),
    };

    /// <summary>The object's own ToString(), else its first three simple visible properties.</summary>
    private static string Summary(object obj)
    {
        var type = ObjectView.RealType(obj);
        if (type.GetMethod(nameof(ToString), Type.EmptyTypes)!.DeclaringType != typeof(object))
            return obj.ToString() ?? "";
        var simple = Properties(type).Where(p => IsSimple(p.PropertyType)).Take(3).Select(p => Text(p.GetValue(obj))).ToList();
        return simple.Count > 0 ? string.Join(" | ", simple) : type.Name;
    }

    private void Set(string name, string text)
    {
        var obj = CurrentObject;
        var property = Property(obj, name);
        // Any Appearance attribute with Enabled false makes the property read-only. No criteria or
        // target items are evaluated, unlike XAF conditional appearance rules.
        if (property.SetMethod is not { IsPublic: true }
            || Attribute.GetCustomAttributes(property, typeof(AppearanceAttribute), true).Cast<AppearanceAttribute>().Any(a => !a.Enabled))
            throw new InvalidOperationException($"{property.Name} is read-only.");
        property.SetValue(obj, Convert(obj, property, text));
        ShowProperty(obj, property);
    }

    private object Convert(object obj, PropertyInfo property, string text)
    {
        var type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
        if (text == "")
            return type == property.PropertyType && type.IsValueType ? throw new FormatException($"{property.Name} needs a value.") : null;
        if (type == typeof(string))
            return text;
        if (type.IsEnum)
            return Enum.Parse(type, text, true);
        if (type == typeof(DateTime))
            return DateTime.ParseExact(text, new[] { "yyyy-MM-dd", "yyyy-MM-dd HH:mm", "yyyy-MM-dd HH:mm:ss" }, Invariant, DateTimeStyles.None);
        if (type == typeof(TimeSpan))
            return TimeSpan.Parse(text, Invariant);
        if (type == typeof(bool))
            return bool.Parse(text);
        if (typeof(IConvertible).IsAssignableFrom(type))
            return System.Convert.ChangeType(text, type, Invariant);
        // A reference value is picked by its number among all objects of the property's type in
        // the view's object space. DataSourceCriteria is not applied here, while an XAF lookup
        // editor filters its list by it.
        return Row(Candidates(property), text);
    }

    /// <summary>The objects of the reference property's type in the view's object space.</summary>
    private IList Candidates(PropertyInfo property) => ObjectView.GetObjects(CurrentView.ObjectSpace, property.PropertyType);

    private void Choices(string name)
    {
        var property = Property(CurrentObject, name);
        var type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
        // For a reference property this lists every object of the type, with no DataSourceCriteria
        // filtering, so the numbers match what Convert accepts.
        Numbered(type.IsEnum ? Enum.GetNames(type) : Candidates(property).Cast<object>().Select(Summary));
    }

    private IList Collection(string name) =>
        Property(CurrentObject, name).GetValue(CurrentObject) as IList ?? throw new InvalidOperationException($"{name} is not a list.");

    /// <summary>Creates an element of the collection's type in the view's object space (with its back reference
    /// to the owner), adds it and shows it in a popup; Cancel takes it out again.</summary>
    private void Add(string name)
    {
        var owner = CurrentObject;
        var list = Collection(name);
        var elementType = list.GetType().GetInterfaces()
            .FirstOrDefault(t => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(IEnumerable<>))?.GetGenericArguments()[0]
            ?? throw new InvalidOperationException($"{name} has no element type.");
        var objectSpace = CurrentView.ObjectSpace;
        var inSpace = objectSpace.CanInstantiate(elementType);
        var element = Create(objectSpace, elementType);
        var back = elementType.GetProperties().FirstOrDefault(p => p.CanWrite && p.PropertyType.IsClass && p.PropertyType != typeof(object)
            && p.PropertyType.IsAssignableFrom(ObjectView.RealType(owner)));
        if (back != null && back.GetValue(element) == null)
            back.SetValue(element, owner);
        if (!list.Contains(element))
            list.Add(element);
        ShowElement(element, () =>
        {
            list.Remove(element);
            if (inSpace)
                objectSpace.Delete(element);
        });
    }

    private void ShowElement(object element, Action cancel)
    {
        var view = _application.CreateDetailView(CurrentView.ObjectSpace, element);
        Strategy.ShowViewInPopupWindow(view, null, cancel);
    }

    private static object Create(IObjectSpace objectSpace, Type type) =>
        objectSpace.CanInstantiate(type) ? objectSpace.CreateObject(type) : Activator.CreateInstance(type);

    /// <summary>Loads the file into an IFileData or byte[] property, or into the byte[] property of a referenced object.</summary>
    private void LoadFile(string name, string path)
    {
        var obj = CurrentObject;
        var property = Property(obj, name);
        if (property.PropertyType == typeof(byte[]))
        {
            property.SetValue(obj, File.ReadAllBytes(path));
        }
        else
        {
            var target = property.GetValue(obj);
            if (target == null)
                property.SetValue(obj, target = Create(CurrentView.ObjectSpace, property.PropertyType));
            if (target is IFileData fileData)
            {
                using var stream = File.OpenRead(path);
                fileData.LoadFromStream(Path.GetFileName(path), stream);
            }
            else
            {
                var content = ObjectView.RealType(target).GetProperties().FirstOrDefault(p => p.PropertyType == typeof(byte[]) && p.CanWrite)
                    ?? throw new InvalidOperationException($"{name} takes no file.");
                content.SetValue(target, File.ReadAllBytes(path));
            }
        }
        ShowProperty(obj, property);
    }

    private List<ActionBase> AvailableActions() => CurrentFrame.Actions.Where(a => a.Available).ToList();

    private void ListActions() => Numbered(AvailableActions().Select(a => $"{a.Id} ({a.Caption})"));

    private void Do(string idOrNumber)
    {
        var action = int.TryParse(idOrNumber, out _)
            ? (ActionBase)Row(AvailableActions(), idOrNumber)
            : CurrentFrame.Actions.FirstOrDefault(a => a.Id == idOrNumber) ?? throw new InvalidOperationException($"Unknown action '{idOrNumber}'.");
        if (!action.Available)
            throw new InvalidOperationException($"Action '{action.Id}' is not available.");
        switch (action)
        {
            case SimpleAction simple: simple.DoExecute(); break;
            case PopupWindowShowAction popup: popup.ShowPopup(); break;
        }
    }

    /// <summary>OK on the current popup; with none, runs the OK button of the last message that has one.</summary>
    private void Ok()
    {
        if (Strategy.CurrentPopup is { } popup)
        {
            popup.Accept();
            return;
        }
        var message = Strategy.Messages.LastOrDefault(m => m.OkDelegate != null && !_okUsed.Contains(m))
            ?? throw new InvalidOperationException("No popup or message to confirm.");
        _okUsed.Add(message);
        message.OkDelegate();
    }

    /// <summary>Waits until a message or popup arrives, at most the given seconds.</summary>
    private void Wait(double seconds)
    {
        var until = DateTime.UtcNow.AddSeconds(seconds);
        while (DateTime.UtcNow < until && Strategy.Messages.Length == _printedMessages && Strategy.Popups.All(_announced.Contains))
            Thread.Sleep(50);
    }

    /// <summary>Prints each new popup with its view; true when there was one.</summary>
    private bool AnnouncePopups()
    {
        var any = false;
        foreach (var popup in Strategy.Popups.Where(p => _announced.Add(p)))
        {
            Write(Header(popup));
            Show(popup.View);
            any = true;
        }
        return any;
    }

    private static string Header(PopupWindow popup) =>
        $"== Popup: {popup.View?.Id} [ok: {popup.OkCaption} / cancel: {popup.CancelCaption}]";

    private object Snapshot() =>
        (CurrentFrame, CurrentView, (CurrentView as ObjectView)?.CurrentObject, _application.MainWindow.View, Strategy.Popups.Count);

    private void OnMessageShown(object sender, MessageOptions e)
    {
        lock (_lock)
        {
            if (!_waiting)
                return;
            _output.WriteLine();
            FlushMessages();
            _output.Write("> ");
            _output.Flush();
        }
    }

    /// <summary>Prints the messages not printed yet, with the caption of their OK button when they have one.</summary>
    private void FlushMessages()
    {
        lock (_lock)
        {
            var messages = Strategy.Messages;
            for (; _printedMessages < messages.Length; _printedMessages++)
            {
                var message = messages[_printedMessages];
                var ok = message.OkDelegate == null ? "" : $" [ok: {message.Web.OkButtonText ?? "OK"}]";
                _output.WriteLine($"[{message.Type}] {message.Message}{ok}");
            }
            _output.Flush();
        }
    }

    private void Write(string line)
    {
        lock (_lock)
            _output.WriteLine(line);
    }
}
