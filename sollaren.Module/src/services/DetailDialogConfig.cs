/*
 * Carries the application, the entity to show, the button captions and the callbacks that
 * PopupDialogService runs for OK, cancel and closing a popup.
 */
namespace sollaren.Module.services;

using System;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Editors;

public class DetailDialogConfig<T> where T : IXafEntityObject
{
    public DevExpress.ExpressApp.XafApplication Application { get; set; }
    public T Entity { get; set; }
    public Action CloseAction { get; set; }
    public Action OkAction { get; set; }
    public Action CancelAction { get; set; }
    public string OkCaption { get; set; }
    public string CancelCaption { get; set; }
}
