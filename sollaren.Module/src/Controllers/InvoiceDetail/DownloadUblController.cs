/*
 * Adds an action to invoice detail views that builds a UBL document for the current invoice and
 * saves it. CreateUbl reads the first Settings record and passes it, with the invoice, to the
 * IUblCreator service, which returns the document as a string. Under the Electron host, a native
 * save dialog asks for a path and the text is written to that file. Otherwise the text is streamed
 * to the browser through a JavaScript function and downloaded under a name built from the invoice
 * number. An exception from any of these steps ends in the catch of the Execute handler and is
 * shown through the notification service.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.Utils.Internal;
using ElectronNET.API;
using ElectronNET.API.Entities;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.JSInterop;
using Newtonsoft.Json;
using sollaren.Module.BusinessObjects;
using sollaren.Module.services;

namespace sollaren.Module.Controllers.invoiceDetail;

// For more typical usage scenarios, be sure to check out https://docs.devexpress.com/eXpressAppFramework/clsDevExpressExpressAppViewControllertopic.
public class DownloadUblController : ViewController
{
    /// <summary>
    /// Created by InitializeComponent and released in Dispose.
    /// </summary>
    private IContainer components;

    public DownloadUblController()
    {
        InitializeComponent();
        // Together with TargetObjectType, this limits activation to detail views of Invoice, so
        // the action and the Invoice cast in its handler only meet invoice objects.
        TargetViewType = ViewType.DetailView;
        TargetObjectType = typeof(Invoice);
        // Building the action in the constructor registers it with this controller before the
        // framework collects the controller's actions.
        DownloadUblAction();
    }

    protected override void OnActivated()
    {
        base.OnActivated();
    }

    protected override void OnViewControlsCreated()
    {
        base.OnViewControlsCreated();
    }

    protected override void OnDeactivated()
    {
        base.OnDeactivated();
    }

    private void DownloadUblAction()
    {
        // The id identifies the action in the application model, and the category picks the
        // toolbar group it appears in.
        var downloadAction = new SimpleAction(this, "zzpfact_DownloadUblAction",
            PredefinedCategory.ObjectsCreation);
        downloadAction.Caption = "UBL-bestand";
        downloadAction.ImageName = "FileCode";
        downloadAction.Execute += DownloadUblAction_Execute;
    }

    /// <summary>
    /// async void because it is an event handler; an exception thrown after an await is not
    /// returned to the action, so a failure is shown here as an error.
    /// </summary>
    private async void DownloadUblAction_Execute(object sender, SimpleActionExecuteEventArgs e)
    {
        try
        {
            var currentInvoice = (Invoice)e.CurrentObject;
            // The UBL text is built before an output path is chosen, so a creation failure reaches
            // the catch before any dialog or download starts.
            var data = CreateUbl(currentInvoice);

            if (HybridSupport.IsElectronActive)
            {
                await SaveWithFileDialogAsync(data);
            }
            else
            {
                await SaveAsDownloadAsync(currentInvoice, data);
            }
        }
        catch (Exception ex)
        {
            // Resolves the notification service and reports the exception in the UI instead of
            // letting it escape the async void handler.
            Dependencies.Get<INotificationService>().ShowException(Application, ex);
        }
    }

    private async Task SaveAsDownloadAsync(Invoice invoice, string data)
    {
        var jsRuntime = Application.ServiceProvider.GetRequiredService<IJSRuntime>();
        // Example: InvoiceNumber 17 gives "Factuur-17.ubl", and a null number gives "Factuur.ubl".
        var fileName = $"{(invoice.InvoiceNumber == null ? "Factuur" : $"Factuur-{invoice.InvoiceNumber}")}.ubl";

        // The text is encoded as UTF-8 bytes and wrapped in a memory stream, so the JavaScript
        // side can read it as a stream.
        var stream = new MemoryStream(Encoding.UTF8.GetBytes(data));
        // The using disposes the stream reference once the JavaScript call has completed.
        using var streamRef = new DotNetStreamReference(stream);
        // The page must define a global JavaScript function named "downloadFileFromStream" that
        // takes the file name and the stream reference.
        await jsRuntime.InvokeVoidAsync("downloadFileFromStream", fileName, streamRef);
    }

    private async Task SaveWithFileDialogAsync(string data)
    {
        // Repeats the caller's host check, so the Electron API below is never touched outside
        // Electron.
        if (!HybridSupport.IsElectronActive)
        {
            return;
        }

        // The first open browser window becomes the dialog's owner. First throws if there is no
        // window, and that exception reaches the handler's catch.
        var mainWindow = Electron.WindowManager.BrowserWindows.First();
        // The interpolated string turns the dialog result into the path text that is tested below.
        var filePath = @$"{await Electron.Dialog.ShowSaveDialogAsync(mainWindow, new SaveDialogOptions
        {
            Title = "UBL Opslaan",
            Filters = new FileFilter[]
            {
                new()
                {
                    Name = "Universal Business Language (UBL)",
                    Extensions = new[]
                    {
                        "ubl"
                    }
                },
            },
        })}";

        // Can be empty string if the user clicked the cancel button in the dialog.
        if (string.IsNullOrEmpty(filePath))
        {
            return;
        }

        // The file is written only once a non-empty path was chosen.
        await WriteStringToFileAsync(filePath, data);
    }

    private string CreateUbl(Invoice invoice)
    {
        // For now, we assume that there is only one settings record.
        var settings = ObjectSpace.GetObjectsQuery<Settings>().First();

        var ublCreator = Dependencies
            .Get<IUblCreator>();

        return ublCreator.Create(invoice, settings);
    }

    private async Task WriteStringToFileAsync(string path, string content)
    {
        // The false argument truncates an existing file instead of appending, so a second save to
        // the same path replaces the earlier UBL.
        using (var writer = new StreamWriter(path, false, Encoding.UTF8))
        {
            await writer.WriteAsync(content);
        }
    }

    protected override void Dispose(bool disposing)
    {
        // Managed components are released only when disposing is true, not on a finalizer pass.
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
