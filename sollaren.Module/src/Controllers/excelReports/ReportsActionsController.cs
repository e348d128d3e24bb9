/*
 * Adds a "Financieel Overzicht" popup action to the ExcelReportsDetail detail view that lets the
 * user pick a start and end date and then writes a full Excel export for that period. Opening the
 * popup builds a FinancialOverviewFilter in a fresh object space, prefilled from the stored
 * defaults. Accepting it starts an async task that asks for a file name, runs the export for the
 * country matching the configured country of origin, and opens the file. The chosen dates are then
 * stored as the new defaults. Cancelling the save dialog ends the task before anything is exported
 * or stored.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.Persistent.Base;
using System.Linq;
using sollaren.Module.BusinessObjects;
using sollaren.Module.services;
using System.Diagnostics;
using ElectronNET.API;
using ElectronNET.API.Entities;
using System.Threading.Tasks;
using System;
using System.ComponentModel;

namespace sollaren.Module.Controllers.excelReports;

public class ReportsActionsController : ViewController
{
    /// <summary>
    /// Replaced each time the popup opens; the filter object shown in the popup belongs to this
    /// object space.
    /// </summary>
    IObjectSpace _nonPersistingObjectSpace;
    private IContainer components;

    public ReportsActionsController()
    {
        InitializeComponent();
        TargetViewType = ViewType.DetailView;
        TargetObjectType = typeof(ExcelReportsDetail);
        ShowFinancialOverviewAction();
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

    #region ShowFinancialOverviewAction
    private void ShowFinancialOverviewAction()
    {
        // The third argument is an action container ID, which places this action in the container
        // of that name rather than in a predefined category.
        PopupWindowShowAction action = new PopupWindowShowAction(this, "dorvovik_ShowFinancialOverviewAction", "ExcelReportsDetailActionContainer");
        action.Caption = "Financieel Overzicht";
        action.ImageName = "SingleSheet";
        action.AcceptButtonCaption = "Rapport maken";

        action.CustomizePopupWindowParams += PopupAction_CustomizePopupWindowParams;
        action.Execute += PopupAction_Execute;
    }
    private void PopupAction_CustomizePopupWindowParams(object sender, CustomizePopupWindowParamsEventArgs e)
    {
        LoadNonPersistentObjectSpace();
        var filterData = CreateFinancialOverviewData();

        // Edit mode lets the date fields be changed before the accept button is pressed.
        var dv = e.Application.CreateDetailView(_nonPersistingObjectSpace, filterData);
        dv.ViewEditMode = ViewEditMode.Edit;
        e.View = dv;
    }

    private void PopupAction_Execute(object sender, PopupWindowShowActionExecuteEventArgs e)
    {
        // HIER GEBUIKEN WE ALLEEN DE FILTERS VOOR ZODAT WE KUNNEN VERWIJZEN FINANCIAL OVERVIEW VAN VORIG JAAR
        // NAAR DE HUIDIGE FILTER
        var financialOverviewData = e.PopupWindowViewCurrentObject as FinancialOverviewFilter;
        // The handler returns without waiting; the save dialog, export and saving of defaults run
        // on in the task.
        CreateReportAsync(financialOverviewData);
    }

    private async Task CreateReportAsync(FinancialOverviewFilter filter)
    {
        var objectSpace = Application.CreateObjectSpace(typeof(Country));
        var settings = objectSpace.GetObjects<Settings>().FirstOrDefault();
        // Takes the first Country whose Code equals the configured country of origin; if none
        // matches, null is passed on to the export.
        var country = objectSpace.GetObjects<Country>().FirstOrDefault(x => x.Code == AppStaticConfiguration.CountryOfOrigin);

        string filename = await ShowSaveDialogAsync();
        if (string.IsNullOrEmpty(filename))
        {
            return;
        }

        Dependencies.Get<IExcelExportService>().CreateFullExport(filename, country, filter.Start, filter.End);
        OpenExcel(filename);
        // Defaults are stored only after the export and the open have returned, so an exception in
        // either leaves the previous dates in place.
        SaveAsDefault(filter);

        Dependencies.Get<IAnalyticsService>().LogCustom("CreateFinancialOverviewExcel");
    }

    private async Task<string> ShowSaveDialogAsync()
    {
        if (HybridSupport.IsElectronActive == false)
        {
            // Without an active Electron host, no dialog is shown and the export goes to the
            // relative path temp.xlsx, resolved against the current working directory.
            return "temp.xlsx";
        }
        // The dialog is attached to the first Electron browser window; First throws if there is
        // none.
        var browserWindow = Electron.WindowManager.BrowserWindows.First();
        SaveDialogOptions saveDialogOptions = new SaveDialogOptions
        {
            Title = "Financieel Overzicht",
            Filters = new FileFilter[]
            {
                new FileFilter
                {
                    Name = "Spreadsheet-bestand",
                    Extensions = new string[]{"xlsx"}
                }
            }
        };
        return await Electron.Dialog.ShowSaveDialogAsync(browserWindow, saveDialogOptions);
    }

    private void OpenExcel(string filename)
    {
        // UseShellExecute lets the operating system open the file with the program associated with
        // its extension.
        Process.Start(new ProcessStartInfo()
        {
            FileName = filename,
            UseShellExecute = true
        });
    }

    private void LoadNonPersistentObjectSpace()
    {
        _nonPersistingObjectSpace = Application.CreateObjectSpace(typeof(ProjectToInvoiceData));
    }

    private FinancialOverviewFilter CreateFinancialOverviewData()
    {
        // nonpersisting object die dan gevuld is met de stored values, maar niet opgeslagen worden
        var filter = _nonPersistingObjectSpace.CreateObject<FinancialOverviewFilter>();

        var defaultFilter = Dependencies.Get<IValueDefaultsService>().GetFinancialOverviewFilter();
        filter.Start = defaultFilter.Start;
        filter.End = defaultFilter.End;
        return filter;
    }

    private void SaveAsDefault(FinancialOverviewFilter financialOverviewData)
    {
        // Reads the stored defaults object, overwrites only Start and End, and writes it back,
        // keeping whatever else that object carries.
        var filter = Dependencies.Get<IValueDefaultsService>().GetFinancialOverviewFilter();
        filter.Start = financialOverviewData.Start;
        filter.End = financialOverviewData.End;
        Dependencies.Get<IValueDefaultsService>().SetFinancialOverviewFilter(filter);
    }

    #endregion 

    protected override void Dispose(bool disposing)
    {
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
