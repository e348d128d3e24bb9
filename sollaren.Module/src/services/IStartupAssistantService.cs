/*
 * Contract for a stepwise startup assistant that renders HTML, picks a view to open and moves
 * between steps.
 */
using DevExpress.ExpressApp;
using DevExpress.Persistent.BaseImpl.EF;

namespace sollaren.Module.services;

public interface IStartupAssistantService {
    string GetHtml(IObjectSpace objectSpace);
    View? GetViewToNavigateTo(XafApplication application);
    void SkipStep(XafApplication application);
    void PrevStep();
    void DetermineNextStep(IObjectSpace objectSpace);
    StartupAssistantStep GetCurrentStep();
}

/// <summary>
/// Numeric values differ from declaration order: Step10ImportOldData is 10, the lowest of all,
/// while Finished is the highest at 100.
/// </summary>
public enum StartupAssistantStep {
    Step1AddCompanyInfo = 20,
    Step2Account = 30,
    Step3Offering = 40,
    Step4CreateRelation = 45,
    Step5CreateQuotation = 50,
    Step6CreateInvoice = 60,
    Step7CreateAccount = 70,
    Step8CreateExpense = 80,
    Step9AiCommand = 90,
    Step10ImportOldData = 10,
    Finished = 100
}
