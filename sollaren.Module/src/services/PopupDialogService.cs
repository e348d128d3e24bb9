/*
 * Shows an entity as an editable detail view in a popup window and routes the popup's OK, cancel
 * and close events to the callbacks in a DetailDialogConfig. ClickDelegates remembers which button
 * ran, so the close callback fires only when the window is dismissed without either button.
 */
namespace sollaren.Module.services;

using System;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;

public class PopupDialogService<T> where T : IXafEntityObject
{
    public void ShowEditDetailDialog(DetailDialogConfig<T> config)
    {
        if (config.Entity == null)
        {
            throw new ArgumentNullException("Entity");
        }

        if (config.Application == null)
        {
            throw new ArgumentNullException("Application");
        }

        // A new object space is created and the entity is fetched into it with GetObject, so the
        // view edits the instance of that space.
        IObjectSpace popupOs = config.Application.CreateObjectSpace<T>();
        var detailView = config.Application.CreateDetailView(popupOs, popupOs.GetObject(config.Entity));
        detailView.ViewEditMode = DevExpress.ExpressApp.Editors.ViewEditMode.Edit;

        var clickDelegates = new ClickDelegates(config.OkAction, config.CancelAction, config.CloseAction);

        // The close handler checks the flags set by the OK and cancel handlers, so CloseAction is
        // skipped once either button has run.
        detailView.Closed += (sender, args) => clickDelegates.CloseActionHandler();
        config.Application.ShowViewStrategy.ShowViewInPopupWindow(detailView, clickDelegates.OkActionHandler, clickDelegates.CancelActionHandler, config.OkCaption, config.CancelCaption);

    }

    class ClickDelegates
    {
        private Action _okAction { get; set; }
        private Action _cancelAction { get; set; }
        private Action _closeAction { get; set; }

        private bool _cancelExecuted = false;
        private bool _okExecuted = false;

        public ClickDelegates(Action okAction, Action cancelAction, Action closeAction)
        {
            _okAction = okAction;
            _cancelAction = cancelAction;
            _closeAction = closeAction;
        }

        public void OkActionHandler()
        {
            _okExecuted = true;
            // Each handler tolerates a null callback through the null-conditional Invoke.
            _okAction?.Invoke();
        }

        public void CancelActionHandler()
        {
            _cancelExecuted = true;
            _cancelAction?.Invoke();
        }

        public void CloseActionHandler()
        {
            if (!this._okExecuted && !this._cancelExecuted)
            {
                _closeAction?.Invoke();
            }
        }
    }
}
