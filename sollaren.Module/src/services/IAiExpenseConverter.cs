/*
 * Counts the result items of an AiExpenseFileResult and builds Expense objects from it in a given
 * object space.
 */
using DevExpress.ExpressApp;
using sollaren.Module.BusinessObjects;
using sollaren.EvvaZo.shared.api;

namespace sollaren.Module.services;
public interface IAiExpenseConverter {
    int CountResultItems(AiExpenseFileResult source);
    List<Expense> Convert(IObjectSpace objectSpace, AiExpenseFileResult source);
}
