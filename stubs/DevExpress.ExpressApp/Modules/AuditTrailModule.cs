// Stand-in for DevExpress XAF: the AuditTrailModule marker (a required module of sollarenModule).
namespace DevExpress.ExpressApp.AuditTrail.EFCore;

public class AuditTrailModule : ModuleBase
{
}
