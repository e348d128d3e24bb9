// Stand-in for DevExpress XAF: the NotificationsModule marker (a required module of sollarenModule).
namespace DevExpress.ExpressApp.Notifications;

public class NotificationsModule : ModuleBase
{
}
