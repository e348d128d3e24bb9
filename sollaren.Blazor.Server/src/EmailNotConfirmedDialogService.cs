using DevExpress.ExpressApp;
using sollaren.Module.BusinessObjects;

namespace sollaren.Blazor.Server;

/// <summary>
/// Shows the EmailNotConfirmed screen; its controller offers to resend the mail or to log out.
/// </summary>
public class EmailNotConfirmedDialogService
{
    public Task ShowDialogWhenNotConfirmedAsync(XafApplication application)
    {
        var taskCompletionSource = new TaskCompletionSource();
        var objectSpace = application.CreateObjectSpace<EmailNotConfirmed>();
        var detailView = application.CreateDetailView(objectSpace, objectSpace.CreateObject<EmailNotConfirmed>());
        detailView.Closed += (sender, args) => taskCompletionSource.TrySetResult();
        application.ShowViewStrategy.ShowViewInPopupWindow(detailView, null, null, "OK", "Sluiten");
        return taskCompletionSource.Task;
    }
}
