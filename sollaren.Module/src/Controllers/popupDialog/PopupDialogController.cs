/*
 * Binds a controller to detail views of PopupDialog. Apart from passing activation on to the base
 * class, it only owns a component container, created in InitializeComponent and disposed with the
 * controller.
 */
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;

using sollaren.Module.BusinessObjects;
using sollaren.Module.services;

namespace sollaren.Module.Controllers.popupDialog;

// For more typical usage scenarios, be sure to check out https://docs.devexpress.com/eXpressAppFramework/clsDevExpressExpressAppViewControllertopic.
public class PopupDialogController : ViewController<DetailView>
{
    private IContainer components;

    public PopupDialogController()
    {
        InitializeComponent();
        // Together with the generic DetailView parameter, this activates the controller only for
        // PopupDialog detail views.
        TargetObjectType = typeof(PopupDialog);
    }

    protected override void OnActivated()
    {
        base.OnActivated();
    }

    protected override void Dispose(bool disposing)
    {
        // The container is disposed only on an explicit dispose, not during finalization.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        components = new Container();
    }
}
