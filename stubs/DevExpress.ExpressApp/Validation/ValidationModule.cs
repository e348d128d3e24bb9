// Stand-in for DevExpress XAF: the validation module (its rules are checked by ModificationsController on save).
namespace DevExpress.ExpressApp.Validation;

public class ValidationModule : ModuleBase
{
}
