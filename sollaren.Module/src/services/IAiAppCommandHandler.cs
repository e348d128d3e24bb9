/*
 * Executes AI app commands on the XafApplication, given available and consumed credit counts.
 */
using DevExpress.ExpressApp;
using sollaren.EvvaZo.shared.api;

namespace sollaren.Module.services;
public interface IAiAppCommandHandler {
    void Execute(XafApplication application, AiAppCommands appCommands, int availableCredits, int consumedCredits);
}
