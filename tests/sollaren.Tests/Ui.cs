using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;

namespace sollaren.Tests;

/// <summary>
/// Shows a view in a frame with its controllers and runs its actions, as the shell does.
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
}
