/*
 * Shows in-app messages through XAF's ShowViewStrategy. XafNotification carries the text, type,
 * target application and an optional OK action; ShowNotification maps it onto MessageOptions, and
 * ShowException and ShowInfo are shortcuts that fill in a subject and type.
 */
using DevExpress.ExpressApp;

namespace sollaren.Module.services
{
    public class XafNotification
    {
        public XafApplication Application { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
        public InformationType informationType { get; set; }
        public Action? OkDelegate { get; set; }
        public string? OkButtonText { get; set; }
    }



    public class NotificationService : INotificationService
    {
        public void ShowNotification(XafNotification notification)
        {
            var messageOptions = new MessageOptions();
            messageOptions.Duration = 99999;
            messageOptions.Message = notification.Body;
            messageOptions.Type = notification.informationType;
            messageOptions.Web.Position = InformationPosition.Right;
            // Subject reaches only the Windows flyout caption.
            messageOptions.Win.Caption = notification.Subject;
            messageOptions.Win.Type = WinMessageType.Flyout;
            messageOptions.Web.ShowCloseButton = true;
            // The OK delegate and button text are copied only when set, so otherwise
            // MessageOptions keeps its own defaults.
            if (notification.OkDelegate != null)
            {
                messageOptions.OkDelegate = notification.OkDelegate;
            }
            if (notification.OkButtonText != null)
            {
                messageOptions.Web.OkButtonText = notification.OkButtonText;
            }

            notification.Application.ShowViewStrategy.ShowMessage(messageOptions);
        }

        public void ShowException(XafApplication application, Exception ex, string? text = null)
        {
            ShowNotification(new XafNotification
            {
                Application = application,
                Body = text ?? "Er is iets misgegaan: " + ex.Message,
                Subject = "Er is iets misgegaan",
                informationType = InformationType.Error
            });
        }

        public void ShowInfo(XafApplication application, string text)
        {
            ShowNotification(new XafNotification
            {
                Application = application,
                Body = text,
                Subject = "Informatie",
                informationType = InformationType.Info
            });
        }
    }



}
