using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using ElectronNET.API;
using sollaren.Module.BusinessObjects;

namespace sollaren.Tests;

/// <summary>
/// What a user does in a frame or on the main window, as the shell does.
/// </summary>
internal static class Ui
{
    public static Frame Show(XafApplication application, View view)
    {
        var frame = new Frame(application);
        frame.SetView(view);
        return frame;
    }

    public static T Action<T>(Frame frame, string id) where T : ActionBase => (T)frame.Actions.Single(a => a.Id == id);

    /// <summary>Runs the work while a save dialog gets the answer (Console.In); restores the console afterwards.</summary>
    public static void AnsweringSaveDialog(string answer, System.Action work)
    {
        var input = Console.In;
        Console.SetIn(new StringReader(answer + "\n"));
        try
        {
            work();
        }
        finally
        {
            Console.SetIn(input);
        }
    }

    internal static async Task<T> WaitFor<T>(Func<T?> probe) where T : class
    {
        for (var i = 0; i < 200; i++)
        {
            if (probe() is { } result)
                return result;
            await Task.Delay(50);
        }
        throw new TimeoutException();
    }

    internal static View Open(XafApplication application, string viewId)
    {
        application.MainWindow.SetView(application.CreateView(viewId), false);
        return application.MainWindow.View;
    }

    internal static void Do(XafApplication application, string actionId) =>
        ((SimpleAction)application.MainWindow.Actions.Single(a => a.Id == actionId)).DoExecute();

    /// <summary>Closes the newest host window, as the user would, and returns the next message.</summary>
    internal static async Task<string> CloseSignInWindow(XafApplication application, int messagesBefore)
    {
        (await WaitFor(() => Electron.WindowManager.BrowserWindows.LastOrDefault())).Close();
        return (await WaitFor(() => application.ShowViewStrategy.Messages.Skip(messagesBefore).FirstOrDefault())).Message;
    }

    /// <summary>A VAT rate chosen anywhere becomes the default; this puts the seeded default back.</summary>
    internal static void ResetDefaultVatRate(XafApplication application)
    {
        using var objectSpace = application.CreateObjectSpace(typeof(Settings));
        objectSpace.GetObjects<Settings>().Single().DefaultVatRate = objectSpace.GetObjects<VatRate>().Single(v => v.Name == "BTW 21%");
        objectSpace.CommitChanges();
    }
}
