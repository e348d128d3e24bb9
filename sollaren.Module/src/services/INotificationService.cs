/*
 * Contract for showing XAF notifications, exceptions and info text; the exception text argument is
 * optional.
 */
using DevExpress.ExpressApp;

namespace sollaren.Module.services;

public interface INotificationService {
    void ShowNotification(XafNotification notification);
    void ShowException(XafApplication application, Exception ex, string text = null);
    void ShowInfo(XafApplication application, string text);
}
