/*
 * Adds a "Create Invoice" popup action to the Project list view that turns the selected project's
 * billable time entries into one invoice. When the popup opens, the controller commits the list's
 * object space, remembers the selected project and shows a ProjectToInvoiceData form that lives in
 * its own non-persistent object space. On accept, the form is validated, and a failure keeps the
 * popup open and shows an error notification. Otherwise the matching time entries are queried and
 * grouped into invoice rows according to the chosen Format, and the invoice and rows are committed
 * through the view's object space. The Execute path relies on _project and the popup object space
 * that were set when the popup opened.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using sollaren.Module.BusinessObjects;
using sollaren.Module.services;
using Dependencies = sollaren.Module.services.Dependencies;

namespace sollaren.Module.Controllers.projectList;

public partial class ProjectToInvoiceController : ObjectViewController<ObjectView, Project>
{
    /// <summary>
    /// Resolved from the Dependencies container when the controller is constructed, not on each
    /// use.
    /// </summary>
    private INotificationService NotificationService = Dependencies.Get<INotificationService>();
    private ObjectSpaceHelper ObjectSpaceHelper = Dependencies.Get<ObjectSpaceHelper>();

    /// <summary>
    /// Set each time the popup opens and read by the whole invoice-building path, so Execute must
    /// follow the popup's customize step.
    /// </summary>
    private Project _project;
    /// <summary>
    /// Holds only the dialog's ProjectToInvoiceData; the invoice itself is created in the view's
    /// object space. A new space replaces it on every popup open.
    /// </summary>
    private IObjectSpace _nonPersistingObjectSpace;
        
    public ProjectToInvoiceController()
    {
        InitializeComponent();
        // Limits the controller to list views of Project, so the selected row is the project to
        // invoice.
        TargetViewType = ViewType.ListView;
        TargetObjectType = typeof(Project);
        // The action is built in the constructor so that it belongs to this controller from the
        // start.
        CreateInvoiceAction();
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
        
    private void CreateInvoiceAction()
    {
        var popupAction = new PopupWindowShowAction(this, "dorvovik_Project_CreateInvoice", DevExpress.Persistent.Base.PredefinedCategory.RecordEdit);
        popupAction.Caption = "Create Invoice";
        popupAction.ImageName = "FileArrowRight";
        popupAction.AcceptButtonCaption = "Create";
        // The action is enabled only when exactly one project is selected, which GetCurrentObject
        // depends on.
        popupAction.SelectionDependencyType = SelectionDependencyType.RequireSingleObject;
        popupAction.CustomizePopupWindowParams += PopupAction_CustomizePopupWindowParams;
        popupAction.Execute += PopupAction_Execute;
    }

    private void PopupAction_CustomizePopupWindowParams(object sender, CustomizePopupWindowParamsEventArgs e)
    {
        // Order matters: the popup object space must exist before CreateProjectToInvoiceData uses
        // it, and the project must be loaded before Execute builds rows from it.
        LoadNonPersistentObjectSpace();
        LoadProject(sender);
        // Commits pending changes in the list view before the dialog shows, so cancelling the
        // dialog does not undo them.
        SaveProjectAsFinal();

        var projectToInvoice = CreateProjectToInvoiceData();
        var dv = e.Application.CreateDetailView(_nonPersistingObjectSpace, projectToInvoice);
        dv.ViewEditMode = ViewEditMode.Edit;
        e.View = dv;
    }
    
    private void LoadNonPersistentObjectSpace()
    {
        _nonPersistingObjectSpace = Application.CreateObjectSpace(typeof(ProjectToInvoiceData));
    }
        
    private ProjectToInvoiceData CreateProjectToInvoiceData()
    {
        var projectToInvoice = _nonPersistingObjectSpace.CreateObject<ProjectToInvoiceData>();
        // Defaults: period starts now, the end is left empty so the user must pick it (validation
        // rejects null), and rows are grouped per day.
        projectToInvoice.PeriodStart = DateTimeService.NowDt();
        projectToInvoice.PeriodEnd = null;
        projectToInvoice.Format = TimeEntryToInvoiceRowConversionEnum.RowPerDay;
        
        return projectToInvoice;
    }

    private void PopupAction_Execute(object sender, PopupWindowShowActionExecuteEventArgs e)
    {
        var projectToInvoiceData = e.PopupWindowViewCurrentObject as ProjectToInvoiceData;
        var validationResult = ValidateProjectToInvoiceData(projectToInvoiceData);

        if (!validationResult.Success) {
            // Keeps the popup open so the user can correct the dates instead of losing the form.
            e.CanCloseWindow = false;
            ShowDialogError(validationResult.Message);
            return;
        }

        CreateInvoices(projectToInvoiceData);
        ShowDialogSuccess();
    }

    private void CreateInvoices(ProjectToInvoiceData projectToInvoiceData)
    {
        if (projectToInvoiceData == null)
        {
            throw new ArgumentException("projectToInvoice");
        }

        CreateInvoiceForProject(projectToInvoiceData);
        // Invoice and rows were created in the view's object space, so this single commit saves
        // them together; if it throws, neither analytics nor the success notification run.
        ViewObjectSpace.CommitChanges();
        
        var analyticsService = Dependencies.Get<IAnalyticsService>();
        analyticsService.LogCustom("CreateInvoiceFromProject", null, null);
    }

    private void CreateInvoiceForProject(ProjectToInvoiceData projectToInvoiceData)
    {
        // The chosen start and end days are included (PeriodEnd holds the start of the day after
        // the end day), and only billable entries of the selected project are taken. When nothing
        // matches, the invoice is still created without rows.
        var timeEntries = ViewObjectSpace
            .GetObjectsQuery<TimeEntry>()
            .Where(x => x.Date >= projectToInvoiceData.PeriodStart &&
                        x.Date < projectToInvoiceData.PeriodEnd &&
                        x.Project.ID == _project.ID &&
                        x.Billable)
            .ToList();
        
        // Every entry here belongs to _project, so in this flow all entries share one VAT rate,
        // and each call to CreateSingleInvoiceRowPerVatRate yields at most one row.
        var invoice = CreateInvoice(projectToInvoiceData, timeEntries);
        invoice.Relation = this._project.Relation;
        invoice.Project = this._project;
        invoice.Subject = this._project.Name;
    }

    private Invoice CreateInvoice(ProjectToInvoiceData projectToInvoiceData, IList<TimeEntry> timeEntries)
    {
        var invoice = ViewObjectSpace.CreateObject<Invoice>();
        
        CreateInvoiceRows(projectToInvoiceData, invoice, timeEntries);

        return invoice;
    }

    private List<InvoiceRow> CreateInvoiceRows(ProjectToInvoiceData projectToInvoice, Invoice invoice,  IList<TimeEntry> timeEntries)
    {
        // Picks the grouping; each strategy names its rows after they are built, overriding the
        // period name set by CreateSingleInvoiceRowPerVatRate. SingleRow and any unknown value
        // both produce one row per VAT rate over all entries.
        switch (projectToInvoice.Format)
        {
            case TimeEntryToInvoiceRowConversionEnum.RowPerTimeEntry:
                return CreateInvoiceRowPerTimeEntry(projectToInvoice, invoice, timeEntries);
            
            case TimeEntryToInvoiceRowConversionEnum.RowPerDay:
                return CreateInvoiceRowPerDay(projectToInvoice, invoice, timeEntries);

            case TimeEntryToInvoiceRowConversionEnum.RowPerMonth:
                return CreateInvoiceRowPerMonth(projectToInvoice, invoice, timeEntries);

            case TimeEntryToInvoiceRowConversionEnum.SingleRow:
            default:
                return CreateSingleInvoiceRowPerVatRate(projectToInvoice, invoice, timeEntries);
        }
    }

    private List<InvoiceRow> CreateInvoiceRowPerTimeEntry(ProjectToInvoiceData projectToInvoice, Invoice invoice, IList<TimeEntry> timeEntries)
    {
        var rows = new List<InvoiceRow>();

        // Each entry is passed on its own, so its group has one distinct rate: the row gets the
        // entry's hours as quantity and its rate as price, and is renamed to the entry's date and
        // description.
        foreach (var timeEntry in timeEntries.OrderBy(x => x.Date))
        {
            var tmpRows = CreateSingleInvoiceRowPerVatRate(projectToInvoice, invoice, new List<TimeEntry> { timeEntry });
            tmpRows.ForEach(x => x.Name = $"{timeEntry.Date} - {timeEntry.Description}");
            rows.AddRange(tmpRows);
        }

        return rows;
    }

    private List<InvoiceRow> CreateInvoiceRowPerProjectPerDay(ProjectToInvoiceData projectToInvoice, Invoice invoice,
        IList<TimeEntry> timeEntries)
    {
        var rows = new List<InvoiceRow>();

        // Days are keyed as the eight-digit number year-month-day, so numeric order equals
        // calendar order and entries on the same day share a key regardless of time of day.
        var timeEntryGrouping = timeEntries.OrderBy(x => long.Parse(x.Date.ToString("yyyyMMdd"))).GroupBy(x => long.Parse(x.Date.ToString("yyyyMMdd")));

        foreach (IList<TimeEntry> timeEntryGroup in timeEntryGrouping)
        {
            var dayName = timeEntryGroup.First().Date.ToString("dddd d MMMM yyyy");
            
            // Within a day, entries are split per project (ordered by project name) and each split
            // is named with the day and that project's name.
            var projectGrouping = timeEntryGroup
                .OrderBy(x => x.Project.Name)
                .GroupBy(x => x.Project.ID);

            foreach (IList<TimeEntry> projectGroup in projectGrouping)
            {
                var project = projectGroup.First().Project;
                var tmpRows = CreateSingleInvoiceRowPerVatRate(projectToInvoice, invoice, projectGroup);

                tmpRows.ForEach(x => x.Name = dayName + " - " + project.Name);
                
                rows.AddRange(tmpRows);
            }
        }

        return rows;
    }

    private List<InvoiceRow> CreateInvoiceRowPerProjectPerMonth(ProjectToInvoiceData projectToInvoice, Invoice invoice,
        IList<TimeEntry> timeEntries)
    {
        var rows = new List<InvoiceRow>();

        // Months are keyed as year times 100 plus month, so month 3 of a year becomes that year's
        // number followed by 03, which sorts chronologically.
        var timeEntryGrouping = timeEntries
            .OrderBy(x => x.Date.Year * 100 + x.Date.Month)
            .GroupBy(x => x.Date.Year * 100 + x.Date.Month);

        foreach (IList<TimeEntry> timeEntryGroup in timeEntryGrouping)
        {
            var monthName = timeEntryGroup.First().Date.ToString("MMMM yyyy");
            var tmpRows = CreateSingleInvoiceRowPerVatRate(projectToInvoice, invoice, timeEntryGroup);

            tmpRows.ForEach(x => x.Name = monthName ?? "");

            rows.AddRange(tmpRows);
        }

        return rows;
    }

    private List<InvoiceRow> CreateInvoiceRowPerDay(ProjectToInvoiceData projectToInvoice, Invoice invoice,
        IList<TimeEntry> timeEntries)
    {
        var rows = new List<InvoiceRow>();

        // Same day key as in the per-project variant; each day's rows are named with the full
        // weekday and date.
        var timeEntryGrouping = timeEntries
            .OrderBy(x => long.Parse(x.Date.ToString("yyyyMMdd")))
            .GroupBy(x => long.Parse(x.Date.ToString("yyyyMMdd")));

        foreach (IList<TimeEntry> timeEntryGroup in timeEntryGrouping)
        {
            var dayName = timeEntryGroup.First().Date.ToString("dddd d MMMM yyyy");
            var tmpRows = CreateSingleInvoiceRowPerVatRate(projectToInvoice, invoice, timeEntryGroup);

            tmpRows.ForEach(x => x.Name = dayName ?? "");
                
            rows.AddRange(tmpRows);
        }

        return rows;
    }
    
    private List<InvoiceRow> CreateInvoiceRowPerMonth(ProjectToInvoiceData projectToInvoice, Invoice invoice,
        IList<TimeEntry> timeEntries)
    {
        var rows = new List<InvoiceRow>();

        // Six-digit year-month key, so all entries of one calendar month form one group named with
        // month and year.
        var timeEntryGrouping = timeEntries
            .OrderBy(x => long.Parse(x.Date.ToString("yyyyMM")))
            .GroupBy(x => long.Parse(x.Date.ToString("yyyyMM")));

        foreach (IList<TimeEntry> timeEntryGroup in timeEntryGrouping)
        {
            var monthName = timeEntryGroup.First().Date.ToString("MMMM yyyy");
            var tmpRows = CreateSingleInvoiceRowPerVatRate(projectToInvoice, invoice, timeEntryGroup);

            tmpRows.ForEach(x => x.Name = monthName ?? "");
                
            rows.AddRange(tmpRows);
        }

        return rows;
    }
    
    private List<InvoiceRow> CreateInvoiceRowPerProject(ProjectToInvoiceData projectToInvoice, Invoice invoice, IList<TimeEntry> timeEntries)
    {
        var rows = new List<InvoiceRow>();
        // Groups by project ID but orders by project name, so groups appear in name order.
        var projectGrouping = timeEntries
            .OrderBy(x => x.Project.Name)
            .GroupBy(x => x.Project.ID);
        
        foreach (IList<TimeEntry> projectTimeEntries in projectGrouping)
        {
            var tmpRows = CreateSingleInvoiceRowPerVatRate(projectToInvoice, invoice, projectTimeEntries);

            tmpRows.ForEach(x => x.Name = projectTimeEntries.First().Project.Name + " - " + tmpRows.FirstOrDefault().Name);
            
            rows.AddRange(tmpRows);
        }

        return rows;
    }

    private List<InvoiceRow> CreateSingleInvoiceRowPerVatRate(ProjectToInvoiceData projectToInvoice, Invoice invoice,
        IList<TimeEntry> timeEntries)
    {
        var rows = new List<InvoiceRow>();

        // One row is created per distinct VAT rate; entries whose project has no VAT rate are
        // grouped under Guid.Empty and ordered first by the empty name.
        foreach (var timeEntryGrouping in timeEntries
                     .OrderBy(x => x.Project.VatRate?.Name ?? "")
                     .GroupBy(x => x.Project.VatRate?.ID ?? Guid.Empty))
        {
            // CreateInvoiceRow already attaches the row to the invoice, so the returned list is
            // only used for renaming.
            var invoiceRow = CreateInvoiceRow(projectToInvoice, invoice);

            // A period longer than one day names the row with its first and last day; a period of
            // one day shows only that day.
            if (projectToInvoice.PeriodEnd - projectToInvoice.PeriodStart > TimeSpan.FromDays(1))
            {
                // PeriodEnd is exclusive, so one day is subtracted for display: a start on day 1
                // and an end on day 8 gives a name running from day 1 to day 7.
                invoiceRow.Name = projectToInvoice.PeriodStart.ToString("yyyy-MM-dd") + " - " + projectToInvoice.PeriodEnd.Value.AddDays(-1).ToString("yyyy-MM-dd");
            }
            else
            {
                invoiceRow.Name = projectToInvoice.PeriodStart.ToString("yyyy-MM-dd");
            }
            
            // Decides between hours times one rate and a single lump sum.
            var singleRate = timeEntryGrouping.Select(x => x.FinalHourlyRate).Distinct().Count() == 1 ;

            invoiceRow.VatRate = timeEntryGrouping.FirstOrDefault()?.Project.VatRate;
            
            if (singleRate)
            {
                // Example: 2 h and 3 h both at rate 80 give quantity 5 at price 80.
                invoiceRow.Quantity = timeEntryGrouping.Sum(x => x.HoursWorked);
                invoiceRow.PriceExcludingVat = timeEntryGrouping.First().FinalHourlyRate;
            }
            else
            {
                // Example: 2 h at 80 and 1 h at 100 give quantity 1 at price 260, with a suffix
                // added to the name.
                invoiceRow.Quantity = 1;
                invoiceRow.PriceExcludingVat = timeEntryGrouping.Sum(x => x.FinalHourlyRate * x.HoursWorked);
                invoiceRow.Name = invoiceRow.Name + " (meerdere uurtarieven)";
            }
            
            rows.Add(invoiceRow);
        }

        return rows;
    }
    
    private InvoiceRow CreateInvoiceRow(ProjectToInvoiceData projectToInvoiceData, Invoice invoice)
    {
        var invoiceRow = ViewObjectSpace.CreateObject<InvoiceRow>();
        invoiceRow.OfferingType = OfferingTypeEnum.Service;
        // This project VAT rate is a default that CreateSingleInvoiceRowPerVatRate overwrites with
        // its group's rate.
        invoiceRow.VatRate = _project.VatRate;
        
        invoice.Rows.Add(invoiceRow);

        return invoiceRow;
    }

    private ValidationResult ValidateProjectToInvoiceData(ProjectToInvoiceData projectToInvoiceData)
    {
        // Equal start and end pass, but the query's exclusive end then matches no entries.
        if (projectToInvoiceData.PeriodEnd == null)
        {
            return ValidationResult.Fail(-2, "Vul de einddatum in.");
        }

        if (projectToInvoiceData.PeriodEnd < projectToInvoiceData.PeriodStart)
        {
            return ValidationResult.Fail(-3, "De startdatum is later dan de einddatum. Controleer de datums alsjeblieft.");
        }
        
        return ValidationResult.Ok();
    }

    private void LoadProject(object sender)
    {
        _project = GetCurrentObject<Project>(sender);
    }

    public T GetCurrentObject<T>(object sender) where T : class
    {
        // Returns null when the sender is not a popup action or the selected object is not a T.
        if (!(sender is PopupWindowShowAction popupAction)) return null;
        if (!(popupAction.SelectionContext.CurrentObject is T)) return null;

        return (T)popupAction.SelectionContext.CurrentObject;
    }
    
    private void SaveProjectAsFinal()
    {
        // Commits whatever is pending in the list view's object space; nothing about the project
        // is changed here.
        ViewObjectSpace.CommitChanges();
    }
    
    private void ShowDialogError(string text)
    {
        NotificationService.ShowNotification(new XafNotification
        {
            Subject = "Fout",
            Body = text,
            informationType = InformationType.Error,
            Application = this.Application
        });
    }

    private void ShowDialogSuccess()
    {
        NotificationService.ShowNotification(new XafNotification
        {
            Subject = "De factuur is succesvol aangemaakt",
            Body = "De factuur is succesvol aangemaakt",
            informationType = InformationType.Success,
            Application = this.Application
        });
    }
    
    /// <summary>
    /// Objects created through this space are saved by its CommitChanges in CreateInvoices.
    /// </summary>
    private IObjectSpace ViewObjectSpace => View.ObjectSpace;
}
