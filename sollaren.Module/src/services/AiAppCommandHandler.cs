/*
 * Applies one batch of AI-generated administrative commands to the database and then reports what
 * was done. Execute runs the command lists in a fixed order: relations, offerings, projects,
 * quotations, time entries, expenses and invoices. Every Add method uses the same object space and
 * commits right after creating its objects, so later commands can find records that earlier ones
 * added. Names are matched through the repositories' fuzzy searches. Relations, offerings,
 * projects and time entries are counted only when actually created. Any exception stops the
 * remaining commands and is shown instead of the summary, while everything committed before it
 * stays saved.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.EFCore;
using DevExpress.Persistent.BaseImpl.EF;
using sollaren.Module.BusinessObjects;
using sollaren.EvvaZo.shared.api;

namespace sollaren.Module.services;

public class AiAppCommandHandler : IAiAppCommandHandler
{
    /// <summary>
    /// Lookup services used to match command names to existing records. The VAT repository is
    /// queried by rate instead of by name.
    /// </summary>
    private readonly ICountryRepository _countryRepository;
    private readonly IRelationRepository _relationRepository;
    private readonly IOfferingRepository _offeringRepository;
    private readonly IVatRateRepository _vatRateRepository;
    private readonly IProjectRepository _projectRepository;

    private readonly INotificationService _notificationService;

    public AiAppCommandHandler(
        INotificationService notificationService,
        ICountryRepository countryRepository,
        IRelationRepository relationRepository,
        IOfferingRepository offeringRepository,
        IVatRateRepository vatRateRepository,
        IProjectRepository projectRepository)
    {
        _notificationService = notificationService;

        _countryRepository = countryRepository;
        _relationRepository = relationRepository;
        _offeringRepository = offeringRepository;
        _vatRateRepository = vatRateRepository;
        _projectRepository = projectRepository;
    }

    /// <summary>
    /// The credit arguments are not read in this implementation; only the command lists drive the
    /// work.
    /// </summary>
    public void Execute(XafApplication application, AiAppCommands appCommands, int availableCredits,
        int consumedCredits)
    {
        // The type argument only selects the object space provider; the one space is reused for
        // every entity type created below.
        var objectSpace = CreateObjectSpace<Expense>(application);
        var relationsAdded = 0;
        var offeringsAdded = 0;
        var projectsAdded = 0;
        var timeEntriesAdded = 0;
        try
        {
            // Relations go first so that projects, quotations, expenses and invoices later in the
            // batch can link to customers or suppliers created here.
            foreach (var commandAddRelation in appCommands.CommandsAddRelation)
            {
                if (AddRelation(objectSpace, commandAddRelation))
                {
                    relationsAdded++;
                }
            }

            // Offerings are added before quotations and invoices so their rows can be matched to
            // offerings from the same batch.
            foreach (var commandAddOffering in appCommands.CommandsAddOffering)
            {
                if (AddOffering(objectSpace, commandAddOffering))
                {
                    offeringsAdded++;
                }
            }

            // Projects must exist before time entries, because AddTimeEntry skips any entry whose
            // project cannot be found.
            foreach (var commandAddProject in appCommands.CommandsAddProject)
            {
                if (AddProject(objectSpace, commandAddProject))
                {
                    projectsAdded++;
                }
            }

            // Quotations, expenses and invoices are never skipped, so they are not counted; the
            // summary uses their command list sizes instead.
            foreach (var commandAddQuotation in appCommands.CommandsAddQuotation)
            {
                AddQuotation(objectSpace, commandAddQuotation);
            }

            foreach (var commandAddTimeEntry in appCommands.CommandsAddTimeEntry)
            {
                if (AddTimeEntry(objectSpace, commandAddTimeEntry))
                {
                    timeEntriesAdded++;
                }
            }

            foreach (var commandAddExpense in appCommands.CommandsAddExpense)
            {
                AddExpense(objectSpace, commandAddExpense);
            }

            foreach (var commandAddInvoice in appCommands.CommandsAddInvoice)
            {
                AddInvoice(objectSpace, commandAddInvoice);
            }

            // Reached only if every command succeeded, so a failure shows the exception and no
            // summary.
            ShowAddedNotification(application, appCommands, relationsAdded, offeringsAdded, projectsAdded,
                timeEntriesAdded);
        }
        catch (Exception exception)
        {
            _notificationService.ShowException(application, exception);
        }
    }

    /// <summary>
    /// Builds a single comma-separated summary. For example, 2 time entries and 1 invoice give the
    /// title followed by "2x Tijdregistratie, 1x Factuur toegevoegd". If nothing was done, the
    /// title is shown with nothing appended.
    /// </summary>
    private void ShowAddedNotification(XafApplication application, AiAppCommands appCommands, int relationsAdded,
        int offeringsAdded, int projectsAdded, int timeEntriesAdded)
    {
        var title = "We hebben de volgende administratieve taken voor je uitgevoerd: ";
        var messages = new List<string>();
        if (timeEntriesAdded > 0)
        {
            messages.Add($"{timeEntriesAdded}x Tijdregistratie");
        }

        // Expense, invoice and quotation commands always create a record, so the command count
        // equals the number added.
        if (appCommands.CommandsAddExpense.Any())
        {
            messages.Add($"{appCommands.CommandsAddExpense.Count}x Uitgave toegevoegd");
        }

        if (appCommands.CommandsAddInvoice.Any())
        {
            messages.Add($"{appCommands.CommandsAddInvoice.Count}x Factuur toegevoegd");
        }

        if (offeringsAdded > 0)
        {
            messages.Add($"{offeringsAdded}x Product/Service toegevoegd");
        }

        if (projectsAdded > 0)
        {
            messages.Add($"{projectsAdded}x Project toegevoegd");
        }

        if (appCommands.CommandsAddQuotation.Any())
        {
            messages.Add($"{appCommands.CommandsAddQuotation.Count}x Offerte toegevoegd");
        }

        if (relationsAdded > 0)
        {
            messages.Add($"{relationsAdded}x Klant/Leverancier toegevoegd");
        }

        _notificationService.ShowInfo(application, title + string.Join(", ", messages));
    }

    /// <summary>
    /// Always creates an expense. A missing invoice date becomes the current time, and a missing
    /// VAT rate is looked up as 0.
    /// </summary>
    private void AddExpense(IObjectSpace objectSpace, AiAddExpense commandAddExpense)
    {
        var expense = objectSpace.CreateObject<Expense>();
        expense.InvoiceDate = commandAddExpense.InvoiceDate?.DateTime ?? DateTimeService.NowDt();
        expense.VatRate = GetVatRate(objectSpace, commandAddExpense.VatRate);
        expense.IsPaid = commandAddExpense.IsPaid ?? false;
        expense.PaymentDate = commandAddExpense.PaymentDate?.DateTime;
        expense.IsInvestment = commandAddExpense.IsInvestment ?? false;
        expense.Description = commandAddExpense.Description;
        // Only positive amounts are copied. Null, zero or negative values leave the expense's own
        // defaults, and both amounts may be set together.
        if ((commandAddExpense.PriceExcludingVat ?? 0) > 0)
        {
            expense.AmountExclVat = commandAddExpense.PriceExcludingVat.GetValueOrDefault();
        }

        if ((commandAddExpense.PriceIncludingVat ?? 0) > 0)
        {
            expense.AmountInclVat = commandAddExpense.PriceIncludingVat.GetValueOrDefault();
        }

        // A matched relation is linked. Otherwise the supplied contact details are copied onto the
        // expense itself, so no new Relation is created.
        if (commandAddExpense.Relation != null && !string.IsNullOrEmpty(commandAddExpense.Relation.Name))
        {
            var relation = FindRelation(objectSpace, commandAddExpense.Relation.Name);
            expense.Relation = relation;
            if (relation == null)
            {
                expense.Name1 = commandAddExpense.Relation.Name;
                expense.Address1 = commandAddExpense.Relation.Address;
                expense.City = commandAddExpense.Relation.City;
                expense.Country = FindCountry(objectSpace, commandAddExpense.Relation.Country);
                expense.Email = commandAddExpense.Relation.Email;
                expense.Phone = commandAddExpense.Relation.Phone;
                expense.PostalCode = commandAddExpense.Relation.PostalCode;
            }
        }


        // Committed per expense, so one failing expense leaves the earlier ones saved.
        objectSpace.CommitChanges();
    }

    /// <summary>
    /// Returns false when the name is empty or already matches an existing relation, which keeps
    /// the relation from being counted. Because each created relation is committed at once, a
    /// repeated name later in the batch is checked against it.
    /// </summary>
    private bool AddRelation(IObjectSpace objectSpace, AiAddRelation commandAddRelation)
    {
        var name = commandAddRelation.Relation?.Name;
        if (string.IsNullOrEmpty(name))
        {
            return false;
        }

        var exists = FindRelation(objectSpace, name);
        if (exists != null)
        {
            return false;
        }

        var relation = objectSpace.CreateObject<Relation>();
        if (commandAddRelation.Relation != null)
        {
            relation.Name1 = commandAddRelation.Relation.Name;
            relation.Address1 = commandAddRelation.Relation.Address;
            relation.City = commandAddRelation.Relation.City;
            relation.Country = FindCountry(objectSpace, commandAddRelation.Relation.Country);
            relation.Email = commandAddRelation.Relation.Email;
            relation.Phone = commandAddRelation.Relation.Phone;
            relation.PostalCode = commandAddRelation.Relation.PostalCode;
        }

        objectSpace.CommitChanges();

        return true;
    }

    /// <summary>
    /// Unlike AddRelation, an empty name does not skip the command; the duplicate check runs only
    /// for a non-empty name, and an offering is still created.
    /// </summary>
    private bool AddOffering(IObjectSpace objectSpace, AiAddOffering commandAddOffering)
    {
        var name = commandAddOffering.Name;
        if (!string.IsNullOrEmpty(name))
        {
            var exists = FindOffering(objectSpace, name);
            if (exists != null)
            {
                return false;
            }
        }

        var offering = objectSpace.CreateObject<Offering>();
        offering.Name = commandAddOffering.Name;
        offering.ExtraInfo = commandAddOffering.ExtraInfo;
        // As with expenses, only positive prices are copied onto the offering.
        if ((commandAddOffering.PriceExcludingVat ?? 0) > 0)
        {
            offering.PriceExcludingVat = commandAddOffering.PriceExcludingVat.GetValueOrDefault();
        }

        if ((commandAddOffering.PriceIncludingVat ?? 0) > 0)
        {
            offering.PriceIncludingVat = commandAddOffering.PriceIncludingVat.GetValueOrDefault();
        }

        offering.VatRate = GetVatRate(objectSpace, commandAddOffering.VatRate);
        offering.Number = commandAddOffering.Number;
        offering.OfferingType = GetOfferingType(commandAddOffering.OfferingType);
        objectSpace.CommitChanges();
        return true;
    }

    /// <summary>
    /// A duplicate non-empty name returns false. The start date defaults to now, the hourly rate
    /// defaults to 0, and the end date stays null when missing.
    /// </summary>
    private bool AddProject(IObjectSpace objectSpace, AiAddProject commandAddProject)
    {
        var name = commandAddProject.Name;
        if (!string.IsNullOrEmpty(name))
        {
            var existingProject = FindProject(objectSpace, name);
            if (existingProject != null)
            {
                return false;
            }
        }

        var project = objectSpace.CreateObject<Project>();
        project.Number = commandAddProject.Number;
        project.Name = commandAddProject.Name;
        project.Description = commandAddProject.Description;
        project.Start = commandAddProject.Start?.DateTime ?? DateTimeService.NowDt();
        project.End = commandAddProject.End?.DateTime;
        project.HourlyRate = commandAddProject.HourlyRate ?? 0;
        project.VatRate = GetVatRate(objectSpace, commandAddProject.VatRate);
        // Unlike expenses and invoices, an unmatched relation leaves the project without a
        // customer; no contact details are copied.
        if (commandAddProject.Relation != null && !string.IsNullOrEmpty(commandAddProject.Relation.Name))
        {
            var relation = FindRelation(objectSpace, commandAddProject.Relation.Name);
            project.Relation = relation;
        }

        objectSpace.CommitChanges();
        return true;
    }

    /// <summary>
    /// Always creates a quotation. Draft and accepted default to false, and a missing date becomes
    /// now.
    /// </summary>
    private void AddQuotation(IObjectSpace objectSpace, AiAddQuotation commandAddQuotation)
    {
        var quotation = objectSpace.CreateObject<Quotation>();
        quotation.Subject = commandAddQuotation.Subject;
        quotation.QuotationDate = commandAddQuotation.Date?.DateTime ?? DateTimeService.NowDt();
        quotation.IsDraft = commandAddQuotation.IsDraft ?? false;
        quotation.IsAccepted = commandAddQuotation.IsAccepted ?? false;
        // The pattern holds only for a non-null relation with a non-empty name, the same test the
        // other methods write with string.IsNullOrEmpty.
        if (commandAddQuotation.Relation is { Name.Length: > 0 })
        {
            var relation = FindRelation(objectSpace, commandAddQuotation.Relation.Name);
            quotation.Relation = relation;
            if (relation == null)
            {
                quotation.Name1 = commandAddQuotation.Relation.Name;
                quotation.Address1 = commandAddQuotation.Relation.Address;
                quotation.City = commandAddQuotation.Relation.City;
                quotation.Country = FindCountry(objectSpace, commandAddQuotation.Relation.Country);
                quotation.Email = commandAddQuotation.Relation.Email;
                quotation.Phone = commandAddQuotation.Relation.Phone;
                quotation.PostalCode = commandAddQuotation.Relation.PostalCode;
            }
        }

        // Each line becomes a row. A fuzzy-matched offering is linked, but the line's own name and
        // info are copied whether or not one matched.
        foreach (var aiInvoiceQuotionRow in commandAddQuotation.Lines)
        {
            var quotationRow = objectSpace.CreateObject<QuotationRow>();
            var offering = FindOffering(objectSpace, aiInvoiceQuotionRow.Name);
            if (offering != null)
            {
                quotationRow.ProductOrService = offering;
            }

            quotationRow.Name = aiInvoiceQuotionRow.Name;
            quotationRow.ExtraInfo = aiInvoiceQuotionRow.ExtraInfo;
            // A missing quantity counts as 1, which also makes the total-price division below a
            // plain copy.
            quotationRow.Quantity = aiInvoiceQuotionRow.Quantity ?? 1;
            quotationRow.VatRate = GetVatRate(objectSpace, aiInvoiceQuotionRow.VatRate);
            // Here the unit price excluding VAT must be positive, while the other three prices
            // below are accepted whenever they are non-zero.
            if ((aiInvoiceQuotionRow.PriceExcludingVat ?? 0) > 0)
            {
                quotationRow.PriceExcludingVat = aiInvoiceQuotionRow.PriceExcludingVat.Value;
            }

            if ((aiInvoiceQuotionRow.PriceIncludingVat ?? 0) != 0)
            {
                quotationRow.PriceIncludingVat = aiInvoiceQuotionRow.PriceIncludingVat.Value;
            }

            // A total overrides any unit price set above and is turned into a unit price. For
            // example, a total of 300 with quantity 3 gives 100.
            if ((aiInvoiceQuotionRow.PriceTotalExcludingVat ?? 0) != 0)
            {
                quotationRow.PriceExcludingVat =
                    aiInvoiceQuotionRow.PriceTotalExcludingVat.Value / quotationRow.Quantity;
            }

            if ((aiInvoiceQuotionRow.PriceTotalIncludingVat ?? 0) != 0)
            {
                quotationRow.PriceIncludingVat =
                    aiInvoiceQuotionRow.PriceTotalIncludingVat.Value / quotationRow.Quantity;
            }

            quotationRow.OfferingType = GetOfferingType(aiInvoiceQuotionRow.OfferingType);

            quotation.Rows.Add(quotationRow);
        }

        // A single commit saves the quotation together with all its rows.
        objectSpace.CommitChanges();
    }

    /// <summary>
    /// Without a project name, or when no project matches, nothing is created and false keeps the
    /// entry out of the count. Missing hours and rate become 0, and billable defaults to true.
    /// </summary>
    private bool AddTimeEntry(IObjectSpace objectSpace, AiAddTimeEntry commandAddTimeEntry)
    {
        Project? project = null;
        if (commandAddTimeEntry.ProjectName != null)
        {
            project = FindProject(objectSpace, commandAddTimeEntry.ProjectName);
        }

        if (project == null)
        {
            return false;
        }

        var timeEntry = objectSpace.CreateObject<TimeEntry>();
        timeEntry.HoursWorked = commandAddTimeEntry.HoursWorked ?? 0;
        timeEntry.HourlyRate = commandAddTimeEntry.HourlyRate ?? 0;
        timeEntry.Billable = commandAddTimeEntry.IsBillable ?? true;
        timeEntry.Description = commandAddTimeEntry.Description;
        timeEntry.Project = project;
        objectSpace.CommitChanges();
        return true;
    }

    /// <summary>
    /// Mirrors AddQuotation, but it also sets payment fields, and here a non-zero, possibly
    /// negative, unit price excluding VAT is copied.
    /// </summary>
    private void AddInvoice(IObjectSpace objectSpace, AiAddInvoice commandAddInvoice)
    {
        var invoice = objectSpace.CreateObject<Invoice>();
        invoice.Subject = commandAddInvoice.Subject;
        invoice.InvoiceDate = commandAddInvoice.InvoiceDate?.DateTime ?? DateTimeService.NowDt();
        invoice.IsDraft = commandAddInvoice.IsDraft ?? false;
        if (commandAddInvoice.Relation != null && !string.IsNullOrEmpty(commandAddInvoice.Relation.Name))
        {
            var relation = FindRelation(objectSpace, commandAddInvoice.Relation.Name);
            invoice.Relation = relation;
            if (relation == null)
            {
                invoice.Name1 = commandAddInvoice.Relation.Name;
                invoice.Address1 = commandAddInvoice.Relation.Address;
                invoice.City = commandAddInvoice.Relation.City;
                invoice.Country = FindCountry(objectSpace, commandAddInvoice.Relation.Country);
                invoice.Email = commandAddInvoice.Relation.Email;
                invoice.Phone = commandAddInvoice.Relation.Phone;
                invoice.PostalCode = commandAddInvoice.Relation.PostalCode;
            }
        }

        foreach (var aiInvoiceQuotionRow in commandAddInvoice.Lines)
        {
            var invoiceRow = objectSpace.CreateObject<InvoiceRow>();
            var offering = FindOffering(objectSpace, aiInvoiceQuotionRow.Name);
            if (offering != null)
            {
                invoiceRow.ProductOrService = offering;
            }

            invoiceRow.Name = aiInvoiceQuotionRow.Name;
            invoiceRow.ExtraInfo = aiInvoiceQuotionRow.ExtraInfo;
            invoiceRow.Quantity = aiInvoiceQuotionRow.Quantity ?? 1;
            invoiceRow.VatRate = GetVatRate(objectSpace, aiInvoiceQuotionRow.VatRate);
            if ((aiInvoiceQuotionRow.PriceExcludingVat ?? 0) != 0)
            {
                invoiceRow.PriceExcludingVat = aiInvoiceQuotionRow.PriceExcludingVat.Value;
            }

            if ((aiInvoiceQuotionRow.PriceIncludingVat ?? 0) != 0)
            {
                invoiceRow.PriceIncludingVat = aiInvoiceQuotionRow.PriceIncludingVat.Value;
            }

            // Totals take precedence over unit prices. For example, a total of 50 including VAT
            // over 2 units sets 25 per unit.
            if ((aiInvoiceQuotionRow.PriceTotalExcludingVat ?? 0) != 0)
            {
                invoiceRow.PriceExcludingVat = aiInvoiceQuotionRow.PriceTotalExcludingVat.Value / invoiceRow.Quantity;
            }

            if ((aiInvoiceQuotionRow.PriceTotalIncludingVat ?? 0) != 0)
            {
                invoiceRow.PriceIncludingVat = aiInvoiceQuotionRow.PriceTotalIncludingVat.Value / invoiceRow.Quantity;
            }

            invoiceRow.OfferingType = GetOfferingType(aiInvoiceQuotionRow.OfferingType);

            invoice.Rows.Add(invoiceRow);
        }

        // A missing paid flag counts as unpaid, and the payment date stays null when absent.
        invoice.IsPaid = commandAddInvoice.IsPaid ?? false;
        invoice.PaymentDate = commandAddInvoice.PaymentDate?.DateTime;

        objectSpace.CommitChanges();
    }

    private IObjectSpace CreateObjectSpace<T>(XafApplication application)
    {
        return application.CreateObjectSpace<T>();
    }

    /// <summary>
    /// A missing rate is looked up as 0.
    /// </summary>
    private VatRate GetVatRate(IObjectSpace objectSpace, decimal? vatRate)
    {
        return _vatRateRepository.Find(objectSpace, vatRate ?? 0);
    }

    /// <summary>
    /// Each finder delegates to a repository fuzzy search and may return null when nothing matches.
    /// </summary>
    private Relation? FindRelation(IObjectSpace objectSpace, string name)
    {
        return _relationRepository.FuzzySearch(objectSpace, name);
    }

    private Country? FindCountry(IObjectSpace objectSpace, string name)
    {
        return _countryRepository.FuzzySearch(objectSpace, name);
    }

    private Project? FindProject(IObjectSpace objectSpace, string name)
    {
        return _projectRepository.FuzzySearch(objectSpace, name);
    }

    private Offering? FindOffering(IObjectSpace objectSpace, string name)
    {
        return _offeringRepository.FuzzySearch(objectSpace, name);
    }

    /// <summary>
    /// Only an exact uppercase 'S' gives Service. 'P', null, lowercase letters and any other
    /// character all give Product.
    /// </summary>
    private OfferingTypeEnum GetOfferingType(char? offeringType)
    {
        return offeringType switch
        {
            'P' => OfferingTypeEnum.Product,
            'S' => OfferingTypeEnum.Service,
            _ => OfferingTypeEnum.Product
        };
    }
}
