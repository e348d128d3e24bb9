/*
 * Implements the same command-handler interface but writes nothing to the database. It only shows
 * a success notification that lists each non-empty command list with its count, followed by the
 * available and consumed credits.
 */
using System.Text;
using DevExpress.ExpressApp;
using sollaren.EvvaZo.shared.api;

namespace sollaren.Module.services;

public class AiAppCommandHandlerDummy : IAiAppCommandHandler
{
    private readonly INotificationService _notificationService;

    public AiAppCommandHandlerDummy(INotificationService notificationService)
    {
        _notificationService = notificationService;
    }

    public void Execute(XafApplication application, AiAppCommands appCommands, int availableCredits,
        int consumedCredits)
    {
        var sb = new StringBuilder();
        sb.AppendLine("Available Commands:");
        // Empty command lists add no line. The two credit lines are always appended, and their
        // embedded newline adds an extra blank line after each.
        if (appCommands.CommandsAddTimeEntry.Any()) sb.AppendLine($"Time Entries: {appCommands.CommandsAddTimeEntry.Count}, ");
        if (appCommands.CommandsAddExpense.Any()) sb.AppendLine($"Expenses: {appCommands.CommandsAddExpense.Count}, ");
        if (appCommands.CommandsAddInvoice.Any()) sb.AppendLine($"Invoices: {appCommands.CommandsAddInvoice.Count}, ");
        if (appCommands.CommandsAddOffering.Any()) sb.AppendLine($"Offerings: {appCommands.CommandsAddOffering.Count}, ");
        if (appCommands.CommandsAddProject.Any()) sb.AppendLine($"Projects: {appCommands.CommandsAddProject.Count}, ");
        if (appCommands.CommandsAddQuotation.Any()) sb.AppendLine($"Quotations: {appCommands.CommandsAddQuotation.Count}, ");
        if (appCommands.CommandsAddRelation.Any()) sb.AppendLine($"Relations: {appCommands.CommandsAddRelation.Count}, ");
        sb.AppendLine($"Available Credits: {availableCredits}, \n");
        sb.AppendLine($"Consumed Credits: {consumedCredits}\n");
        _notificationService.ShowNotification(new XafNotification()
        {
            Application = application, Subject = "AI Commands", Body = sb.ToString(), informationType = InformationType.Success
        });
    }
}
