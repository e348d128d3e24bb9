/*
 * Adds three settings actions, for backing up the database, restoring a backup and importing data
 * from an older database. Backup asks for a target path through an Electron save dialog, writes
 * the backup there, and reports the result as a notification and an analytics event. Restore and
 * import each open a popup holding a fresh upload object in its own object space. Both share one
 * completion handler, which checks the file extension, runs the restore on a worker thread through
 * TaskToThreadService, and then commits and refreshes the settings view. Failures become user
 * notifications and are not propagated.
 */
using Microsoft.Extensions.Logging;
using sollaren.Module.BusinessObjects;
using sollaren.Module.services;
using sollaren.Module.services.taskToThread;
using ElectronNET.API;
using ElectronNET.API.Entities;
using System.IO;
using System;
using System.Linq;
using System.Threading.Tasks;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;

namespace sollaren.Module.Controllers.settings;

// For more typical usage scenarios, be sure to check out https://docs.devexpress.com/eXpressAppFramework/DevExpress.ExpressApp.ViewController.
public class BackupsController : ViewController
{
    private System.ComponentModel.IContainer components;

    public BackupsController()
    {
        InitializeComponent();
        TargetViewType = ViewType.DetailView;
        TargetObjectType = typeof(sollaren.Module.BusinessObjects.Settings);
        ShowBackupAction();
        ShowRestoreAction();
        ShowImportOldDbAction();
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

    private void ShowBackupAction()
    {
        var action = new SimpleAction(this, "dorvovik_MakeBackupAction", "BackupActionContainer")
        {
            Caption = "Backup maken",
            ImageName = "Action_LocalizationExport"
        };

        action.Execute += BackupAction_Execute;
    }

    private void BackupAction_Execute(object sender, SimpleActionExecuteEventArgs e)
    {
        // The returned task is not awaited, so Execute returns while the dialog is still open;
        // errors are handled inside HandleSaveBackupAsync.
        HandleSaveBackupAsync();
    }

    private async Task HandleSaveBackupAsync()
    {
        try
        {
            // Electron dialogs
            var mainWindow = Electron.WindowManager.BrowserWindows.First();
            var saveDialogOptions = new SaveDialogOptions
            {
                Title = "Database Backup",
                Filters = new FileFilter[]
                {
                    new FileFilter { Name = "Backups", Extensions = new string[] { "db" } }
                }
            };

            // The save dialog is parented to the first browser window found above. An empty result
            // means the user cancelled, so nothing is written or reported.
            var filePath = await Electron.Dialog.ShowSaveDialogAsync(mainWindow, saveDialogOptions);
            if (string.IsNullOrEmpty(filePath))
            {
                return;
            }

            // The result's FileSize is sent with the analytics event after the success
            // notification.
            var result = Dependencies.Get<IBackupService>().Backup(filePath);
            Dependencies.Get<INotificationService>().ShowNotification(new XafNotification()
            {
                Subject = "Backup gemaakt",
                Body = $"Jouw backup is opgeslagen als: {filePath}",
                Application = Application,
                informationType = InformationType.Success
            });
            // Log to analytics server
            Dependencies.Get<IAnalyticsService>().LogCustom("BackupCreated", result.FileSize);
        }
        catch (Exception ex)
        {
            // Any exception from the window lookup, the dialog, the backup or the success
            // notification lands here. The subject is left empty and the exception message goes
            // into the body.
            Dependencies.Get<INotificationService>().ShowNotification(new XafNotification()
            {
                Subject = "",
                Body = $"Maken van backup is mislukt: {ex.Message}",
                Application = Application,
                informationType = InformationType.Error
            });

            Dependencies.Get<IAnalyticsService>().LogException(ExceptionKeyEnum.BackupSave, ex);
        }
    }

    private void ShowRestoreAction()
    {
        PopupWindowShowAction action = new PopupWindowShowAction(this, "dorvovik_RestoreAction", "BackupActionContainer")
        {
            Caption = "Backup terugzetten",
            ImageName = "Action_LocalizationImport"
        };

        action.CustomizePopupWindowParams += PopupActionBackupFile_CustomizePopupWindowParams;
        action.ExecuteCompleted += PopupAction_ExecuteCompleted;
    }

    private void ShowImportOldDbAction()
    {
        PopupWindowShowAction action = new PopupWindowShowAction(this, "dorvovik_ImportOldDbAction", "BackupActionContainer")
        {
            Caption = "Gegevens uit vorige versie DorvoVik importeren",
            ImageName = "Action_LocalizationImport"
        };

        action.CustomizePopupWindowParams += PopupActionOldBackupFile_CustomizePopupWindowParams;
        action.ExecuteCompleted += PopupAction_ExecuteCompleted;
    }

    private void PopupActionBackupFile_CustomizePopupWindowParams(object? sender, CustomizePopupWindowParamsEventArgs e)
    {
        // Each opening creates a new BackupFile in its own object space, so an upload from an
        // earlier popup is not reused.
        var objSpace = ObjectSpaceHelper.CreateObjectSpace<BackupFile>();
        var backupFile = objSpace.CreateObject<BackupFile>();
        var detailView = e.Application.CreateDetailView(objSpace, backupFile);
        detailView.ViewEditMode = DevExpress.ExpressApp.Editors.ViewEditMode.Edit;
        e.View = detailView;
    }

    private void PopupActionOldBackupFile_CustomizePopupWindowParams(object? sender, CustomizePopupWindowParamsEventArgs e)
    {
        // This does the same as the restore popup but with OldBackupFile; the completion handler
        // reads it back as IBackupFile.
        var objSpace = ObjectSpaceHelper.CreateObjectSpace<OldBackupFile>();
        var backupFile = objSpace.CreateObject<OldBackupFile>();
        var detailView = e.Application.CreateDetailView(objSpace, backupFile);
        detailView.ViewEditMode = DevExpress.ExpressApp.Editors.ViewEditMode.Edit;

        e.View = detailView;
    }

    private void PopupAction_ExecuteCompleted(object? sender, ActionBaseEventArgs e)
    {
        var backupFile = ((PopupWindowShowActionExecuteEventArgs)e).PopupWindowViewCurrentObject as IBackupFile;
        // A popup object that is not an IBackupFile ends the handler without any message.
        if (backupFile == null)
        {
            return;
        }

        // The comparison is case-insensitive through ToLower. For example, "Admin.DB" gives ".db"
        // and passes, while a missing file gives "" and gets the warning.
        var extension = Path.GetExtension(backupFile?.File?.FileName ?? "").ToLower();
        if (extension != ".sfb" && extension != ".db")
        {
            Dependencies.Get<INotificationService>().ShowNotification(new XafNotification()
            {
                Application = Application,
                Body = "Je hebt per ongeluk een bestandstype gebruikt dat niet wordt ondersteund. Importeer een .sfb of .db bestand.",
                informationType = InformationType.Warning
            });

            return;
        }

        // Restore runs on another thread while this one waits for it, so the commit and refresh
        // below come after the restore has finished.
        Dependencies.Get<TaskToThreadService>().RunTaskInThread<IBackupFile>(ExecuteBackupeFileHandlingAsync, backupFile);

        // The settings view's own object space is committed and the view is reloaded after the
        // restore attempt, whether it succeeded, failed or was refused for the license.
        ObjectSpace.CommitChanges();
        View.RefreshDataSource();
        View.Refresh();
    }

    private async Task ExecuteBackupeFileHandlingAsync(IBackupFile backupFile)
    {
        try
        {
            // The backup service is given a file path, so the uploaded bytes are first written to
            // a temporary file that keeps the upload's extension.
            string filePathWithExtension = GetTempFileAndMaintainExtension(backupFile);

            File.WriteAllBytes(filePathWithExtension, backupFile.File.Content);

            var type = Dependencies.Get<IBackupService>().GetType(filePathWithExtension);
            // A backup of type ZzpFact1 is not restored while the cached license status is
            // Unregistered. The user is asked to register instead, and no restore or analytics
            // event happens.
            if (type == BackupType.ZzpFact1 && LicensingService.GetLicenseInfoCached().LicenseStatus == LicenseStatus.Unregistered)
            {
                HandleBackupRestoreNotRegistered();
                return;
            }

            Dependencies.Get<IBackupService>().Restore(filePathWithExtension);
            Dependencies.Get<IAnalyticsService>().LogCustom("RestoreBackup", type.ToString());

            ShowNotificationRestoreSuccess();
        }
        catch (Exception)
        {
            // Any failure, including the temp-file write and the type detection, shows this
            // generic message; the exception itself is not passed to ShowException.
            Dependencies.Get<INotificationService>().ShowException(Application, null, "Het importeren van de gegevens is mislukt. Probeer het later nog eens of vraag om hulp via onze website.");
        }
    }

    private string GetTempFileAndMaintainExtension(IBackupFile backupFile)
    {
        string extension = Path.GetExtension(backupFile.File.FileName);
        // GetTempFileName creates a uniquely named .tmp file, and ChangeExtension only swaps the
        // suffix of that path. For example, tmp3A.tmp with the upload backup.sfb becomes
        // tmp3A.sfb.
        return Path.ChangeExtension(Path.GetTempFileName(), extension);
    }

    private void ShowNotificationRestoreSuccess()
    {
        NotificationService.ShowNotification(new XafNotification
        {
            Subject = "Backup teruggezet",
            Body = "Backup is succesvol teruggezet",
            Application = Application,
            informationType = InformationType.Success
        });
    }

    private INotificationService NotificationService => Dependencies.Get<INotificationService>();
    private void HandleBackupRestoreNotRegistered()
    {
        // This runs on the worker thread started through TaskToThreadService, as do the success
        // and error notifications.
        LicensingService.ShowAskRegisterNotification(Application, null);
    }
    private ILogger<BackupsController> Logger => Dependencies.Get<ILogger<BackupsController>>();
    private ObjectSpaceHelper ObjectSpaceHelper => Dependencies.Get<ObjectSpaceHelper>();
    private ILicensingService LicensingService => Dependencies.Get<ILicensingService>();

    protected override void Dispose(bool disposing)
    {
        // Releases the designer container created in InitializeComponent before the base
        // controller's own cleanup.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
    }
}
