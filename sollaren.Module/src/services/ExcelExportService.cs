/*
 * Builds an Excel workbook with DevExpress Spreadsheet from invoices, expenses and VAT rates
 * loaded through non-secured XAF object spaces, for one date range. CreateFullExport deletes any
 * old file, then fills three worksheets in order (invoices, expenses, VAT summary) inside one
 * BeginUpdate/EndUpdate batch, and then recalculates and saves. The invoice and expense sheets
 * read date-sorted records. They open year, quarter and month headers when the period changes, and
 * they look ahead to the next record to decide when to write month, quarter and year totals.
 * Within each sheet, every header, data row and totals row walks the same loaded VAT-rate list, so
 * the per-rate column pairs line up. CanCreateFullExport lets a caller check first whether any
 * non-draft invoice falls in the range.
 */
using DevExpress.Spreadsheet;
using System;
using System.Collections.Generic;
using System.Linq;
using sollaren.Module.BusinessObjects;
using DevExpress.ExpressApp;

namespace sollaren.Module.services;

/// <summary>
/// The only state is the object space factory, and each query method opens and disposes its own
/// object space from it.
/// </summary>
public class ExcelExportService : IExcelExportService
{
        private readonly INonSecuredObjectSpaceFactory _objectSpaceFactory;

    public ExcelExportService(INonSecuredObjectSpaceFactory objectSpaceFactory)
    {
        _objectSpaceFactory = objectSpaceFactory;
    }

    /// <summary>
    /// Returns true when at least one non-draft invoice falls in the range. Expenses are not
    /// checked, so a range holding only expenses returns false.
    /// </summary>
    public bool CanCreateFullExport(DateTime from, DateTime to)
    {
        // The end date is moved to midnight of the following day and compared with <=, so any time
        // on the chosen last day counts, and so does a record dated exactly at midnight of the day
        // after.
        to = to.AddDays(1).Date;
        using var os = _objectSpaceFactory.CreateNonSecuredObjectSpace<Invoice>();

        // Any() only asks whether a match exists, and no invoice list is built.
        return os.GetObjectsQuery<Invoice>().Where(x => !x.IsDraft && x.InvoiceDate >= from && x.InvoiceDate <= to).Any();
    }

    private void WriteHeaderYear(Worksheet worksheet, int row, int year)
    {
        string text = year.ToString();
        WriteHeader(worksheet, row, 0, text);
    }

    /// <summary>
    /// Writes an italic "Kwartaal n" label in column A, with n written exactly as passed.
    /// </summary>
    private void WriteHeaderQuarter(Worksheet worksheet, int row, int quarter)
    {
        string text = $"Kwartaal {quarter}";
        WriteHeader(worksheet, row, 0, text);
    }

    private void WriteHeaderMonth(Worksheet worksheet, int row, int month)
    {
        // The year 2000 only anchors a valid date. "MMMM" yields the full month name in the
        // current culture, so the label follows that culture.
        string text = new DateTime(2000, month, 1).ToString("MMMM");
        WriteHeader(worksheet, row, 0, text);
    }

    /// <summary>
    /// Sets the text and makes the cell italic, replacing any earlier font style of that cell.
    /// </summary>
    private void WriteHeader(Worksheet worksheet, int row, int col, string text)
    {
        worksheet.Cells[row, col].Value = text;
        worksheet.Cells[row, col].Font.FontStyle = SpreadsheetFontStyle.Italic;
    }

    /// <summary>
    /// If CreateVatSheet throws for a null or non-Dutch country, the exception leaves this method
    /// before SaveDocument. No file is then written, and a file deleted at the start stays deleted.
    /// </summary>
    public void CreateFullExport(string filename, Country country, DateTime from, DateTime to)
    {
        DeleteFileIfExists(filename);
        // Any time on the chosen last day counts.
        to = to.Date.AddDays(1).AddTicks(-1);

        // FileInfo resolves a relative name against the current directory, and the later delete
        // and save both use that full path.
        var fileInfo = new System.IO.FileInfo(filename);
        using (var workbook = new Workbook())
        {
            // Sizes and widths in this workbook are measured in points.
            workbook.Unit = DevExpress.Office.DocumentUnit.Point;
            // EndUpdate sits in finally, so the workbook leaves update mode even when a sheet
            // builder throws.
            workbook.BeginUpdate();
            try
            {
                // A new workbook holds one worksheet at index 0, and each Add appends one, so
                // indexes 1 and 2 are the sheets just added.
                var invoicesTab = workbook.Worksheets[0];
                CreateInvoiceSheet(invoicesTab, from, to);

                workbook.Worksheets.Add();
                var expensesTab = workbook.Worksheets[1];
                CreateExpensesSheet(expensesTab, from, to);

                workbook.Worksheets.Add();
                var vatTab = workbook.Worksheets[2];

                // VAT
                CreateVatSheet(vatTab, country,  from, to);
            }
            finally
            {
                workbook.EndUpdate();
            }
            // Making the first sheet active means the saved file opens on the invoice sheet.
            workbook.Worksheets.ActiveWorksheet = workbook.Worksheets[0];
            workbook.Calculate();
            DeleteFileIfExists(fileInfo.FullName);
            workbook.SaveDocument(fileInfo.FullName);
        }
    }

    /// <summary>
    /// Layout: the title sits in rows 0 and 1 and row 2 stays blank. Then, per invoice, any new
    /// year, quarter and month headers come first, then the data row, then any totals the
    /// look-ahead calls for.
    /// </summary>
    private void CreateInvoiceSheet(Worksheet worksheet, DateTime from, DateTime to)
    {
        int rowIndex = 0;
        rowIndex = SetWorksheetTitle(worksheet, rowIndex, "Facturen", "Facturen", from.ToString("yyyy-MM-dd") + " - " + to.ToString("yyyy-MM-dd"));
        rowIndex++;


        using var os = _objectSpaceFactory.CreateNonSecuredObjectSpace<Invoice>();

        // The grouping below depends on this date order. Each change of year, quarter or month
        // between neighbours in the list opens a new group, so unsorted input would repeat
        // headers.
        var invoices = os.GetObjectsQuery<Invoice>().Where(x => !x.IsDraft && x.InvoiceDate >= from && x.InvoiceDate <= to).OrderBy(x => x.InvoiceDate).ToList();
        var vatRates = os.GetObjectsQuery<VatRate>().ToList();

        // -1 never equals a real year, quarter index or month, so the first invoice always opens
        // all three headers.
        int currentYearIndex = -1;
        int currentMonthIndex = -1;
        int currentQuarterIndex = -1;
        DateTime yearPeriodStart = DateTime.MinValue;
        DateTime quarterPeriodStart = DateTime.MinValue;
        DateTime monthPeriodStart = DateTime.MinValue;

        // Seven fixed columns plus two per VAT rate. With 3 rates that gives 13 columns, indexes 0
        // to 12.
        int colCount = 7 + vatRates.Count * 2;

        for (int y = 0; y < invoices.Count(); y++)
        {
            Invoice invoice = invoices[y];

            bool firstInvoiceOfNewYear = invoice.InvoiceDate.Year != currentYearIndex;
            // The quarter index is 0-based: integer division of (Month - 1) by 3 maps months 1-3
            // to 0, 4-6 to 1, 7-9 to 2 and 10-12 to 3. For example, May gives 4 / 3 = 1.
            bool firstInvoiceOfNewQuarter = firstInvoiceOfNewYear || (invoice.InvoiceDate.Month - 1) / 3 != currentQuarterIndex;
            bool firstInvoiceOfNewMonth = firstInvoiceOfNewQuarter || invoice.InvoiceDate.Month != currentMonthIndex;

            if (firstInvoiceOfNewYear)
            {
                WriteHeaderYear(worksheet, rowIndex, invoice.InvoiceDate.Year);
                rowIndex++;
                currentYearIndex = invoice.InvoiceDate.Year;
                // The first record of a year always opens a new quarter and month, since those
                // flags above include the year change, even when the month number equals the last
                // one seen. The -1 values set here are replaced in the quarter and month blocks
                // below.
                currentMonthIndex = -1;
                currentQuarterIndex = -1;
                yearPeriodStart = new DateTime(invoice.InvoiceDate.Year, 1, 1);
            }

            if (firstInvoiceOfNewQuarter)
            {
                currentQuarterIndex = (invoice.InvoiceDate.Month - 1) / 3;
                // The month flag above includes the quarter change, so every quarter header is
                // followed by a month header and each quarter starts with its own column header
                // row.
                currentMonthIndex = -1;
                // Quarter index 1 gives month 1 * 3 + 1 = 4, the first month of that quarter.
                quarterPeriodStart = new DateTime(invoice.InvoiceDate.Year, currentQuarterIndex * 3 + 1, 1);
                // One is added so the label shows quarters 1 to 4 instead of the 0-based index.
                SetGrayHeader(worksheet, rowIndex, 0, colCount, true, $"Kwartaal {currentQuarterIndex + 1}");
                rowIndex++;
            }

            if (firstInvoiceOfNewMonth)
            {
                WriteHeaderMonth(worksheet, rowIndex, invoice.InvoiceDate.Month);
                rowIndex++;
                // The column header row is repeated under every month header, so each month block
                // reads on its own.
                WriteInvoiceDataHeader(vatRates, worksheet, rowIndex);
                rowIndex++;
                currentMonthIndex = invoice.InvoiceDate.Month;
                monthPeriodStart = new DateTime(invoice.InvoiceDate.Year, invoice.InvoiceDate.Month, 1);
            }

            WriteInvoiceDataRow(worksheet, rowIndex, vatRates, invoice);
            rowIndex++;

            // isLastInvoice comes first in each || chain, so invoices[y + 1] is never read past
            // the end of the list.
            bool isLastInvoice = y == invoices.Count() - 1;
            // Example: a February invoice followed by a May invoice of the same year. The year is
            // unchanged, but May's quarter index 1 differs from 0, so the quarter and month flags
            // turn true and month and quarter totals are written, but no year totals.
            bool changeInYear = isLastInvoice || invoices[y + 1].InvoiceDate.Year != currentYearIndex;
            bool changeInQuarter = changeInYear || (invoices[y + 1].InvoiceDate.Month - 1) / 3 != currentQuarterIndex;
            bool changeInMonth = changeInQuarter || invoices[y + 1].InvoiceDate.Month != currentMonthIndex;
            // On the last record all three flags are true, so the sheet always ends with month,
            // quarter and year totals.
            bool nextMonthTotals = isLastInvoice || changeInMonth;
            bool nextQuarterTotals = isLastInvoice || changeInQuarter;
            bool nextYearTotals = isLastInvoice || changeInYear;

            if (nextMonthTotals)
            {
                string text = $"Totaal {new DateTime(2000, currentMonthIndex, 1).ToString("MMMM")}";
                // Totals re-filter the whole list by period start instead of adding up rows. They
                // therefore cover only records between from and to, and a range that starts
                // mid-month yields a partial month total. Adding 2 to rowIndex leaves one empty
                // row after each totals row.
                WriteTotals(worksheet, vatRates, rowIndex, text, invoices.Where(x => x.InvoiceDate >= monthPeriodStart && x.InvoiceDate < monthPeriodStart.AddMonths(1)));
                rowIndex += 2;
            }

            if (nextQuarterTotals)
            {
                // The current invoice's quarter equals currentQuarterIndex, so this label matches
                // the quarter header above it.
                string text = $"Totaal Kwartaal {(invoice.InvoiceDate.Month - 1) / 3 + 1}";
                WriteTotals(worksheet, vatRates, rowIndex, text, invoices.Where(x => x.InvoiceDate >= quarterPeriodStart && x.InvoiceDate < quarterPeriodStart.AddMonths(3)));
                rowIndex += 2;
            }

            if (nextYearTotals)
            {
                string text = $"Totaal {invoice.InvoiceDate.Year}";
                WriteTotals(worksheet, vatRates, rowIndex, text, invoices.Where(x => x.InvoiceDate >= yearPeriodStart && x.InvoiceDate < yearPeriodStart.AddYears(1)));
                rowIndex += 2;
            }
        }

        // AutoFit runs after every row is written, so the widths take in headers, data and totals.
        worksheet.Columns.AutoFit(0, colCount);
    }


    /// <summary>
    /// Uses the same period grouping, look-ahead and totals logic as CreateInvoiceSheet, applied to
    /// expenses. Because the list holds Expense items, the WriteTotals calls resolve to the Expense
    /// overload.
    /// </summary>
    private void CreateExpensesSheet(Worksheet worksheet, DateTime from, DateTime to)
    {
        int rowIndex = 0;
        rowIndex = SetWorksheetTitle(worksheet, rowIndex, "Uitgaven", "Uitgaven", from.ToString("yyyy-MM-dd") + " - " + to.ToString("yyyy-MM-dd"));
        rowIndex++;


        using var os = _objectSpaceFactory.CreateNonSecuredObjectSpace<Expense>();

        // Unlike invoices, expenses have no draft filter, so every expense dated in the range is
        // listed.
        var expenses = os.GetObjectsQuery<Expense>().Where(x => x.InvoiceDate >= from && x.InvoiceDate <= to).OrderBy(x => x.InvoiceDate).ToList();
        var vatRates = os.GetObjectsQuery<VatRate>().ToList();

        int currentYearIndex = -1;
        int currentMonthIndex = -1;
        int currentQuarterIndex = -1;

        int colCount = 7 + vatRates.Count * 2;

        DateTime yearPeriodStart = DateTime.MinValue;
        DateTime quarterPeriodStart = DateTime.MinValue;
        DateTime monthPeriodStart = DateTime.MinValue;

        for (int e = 0; e < expenses.Count(); e++)
        {
            var expense = expenses[e];
            bool firstExpenseOfNewYear = expense.InvoiceDate.Year != currentYearIndex;
            bool firstExpenseOfNewQuarter = firstExpenseOfNewYear || (expense.InvoiceDate.Month - 1) / 3 != currentQuarterIndex;
            bool firstExpenseOfNewMonth = firstExpenseOfNewQuarter || expense.InvoiceDate.Month != currentMonthIndex;

            if (firstExpenseOfNewYear)
            {
                WriteHeaderYear(worksheet, rowIndex, expense.InvoiceDate.Year);
                rowIndex++;
                currentYearIndex = expense.InvoiceDate.Year;
                currentMonthIndex = -1;
                currentQuarterIndex = -1;
                yearPeriodStart = new DateTime(expense.InvoiceDate.Year, 1, 1);
            }

            if (firstExpenseOfNewQuarter)
            {
                currentQuarterIndex = (expense.InvoiceDate.Month - 1) / 3;
                currentMonthIndex = -1;
                quarterPeriodStart = new DateTime(expense.InvoiceDate.Year, currentQuarterIndex * 3 + 1, 1);
                SetGrayHeader(worksheet, rowIndex, 0, colCount, true, $"Kwartaal {currentQuarterIndex + 1}");
                rowIndex++;
            }

            if (firstExpenseOfNewMonth)
            {
                WriteHeaderMonth(worksheet, rowIndex, expense.InvoiceDate.Month);
                rowIndex++;
                WriteExpenseDataHeader(vatRates, worksheet, rowIndex);
                rowIndex++;
                currentMonthIndex = expense.InvoiceDate.Month;
                monthPeriodStart = new DateTime(expense.InvoiceDate.Year, expense.InvoiceDate.Month, 1);
            }

            WriteExpenseDataRow(worksheet, rowIndex, vatRates, expense);
            rowIndex++;

            // As on the invoice sheet, isLastExpense short-circuits each chain before expenses[e +
            // 1] is read.
            bool isLastExpense = e == expenses.Count() - 1;
            bool changeInYear = isLastExpense || expenses[e + 1].InvoiceDate.Year != currentYearIndex;
            bool changeInQuarter = changeInYear || (expenses[e + 1].InvoiceDate.Month - 1) / 3 != currentQuarterIndex;
            bool changeInMonth = changeInQuarter || expenses[e + 1].InvoiceDate.Month != currentMonthIndex;
            bool nextMonthTotals = isLastExpense || changeInMonth;
            bool nextQuarterTotals = isLastExpense || changeInQuarter;
            bool nextYearTotals = isLastExpense || changeInYear;

            if (nextMonthTotals)
            {
                string text = $"Totaal {new DateTime(2000, currentMonthIndex, 1).ToString("MMMM")}";
                WriteTotals(worksheet, vatRates, rowIndex, text, expenses.Where(x => x.InvoiceDate >= monthPeriodStart && x.InvoiceDate < monthPeriodStart.AddMonths(1)));
                rowIndex += 2;
            }

            if (nextQuarterTotals)
            {
                string text = $"Totaal Kwartaal {(expense.InvoiceDate.Month - 1) / 3 + 1}";
                WriteTotals(worksheet, vatRates, rowIndex, text, expenses.Where(x => x.InvoiceDate >= quarterPeriodStart && x.InvoiceDate < quarterPeriodStart.AddMonths(3)));
                rowIndex += 2;
            }

            if (nextYearTotals)
            {
                string text = $"Totaal {expense.InvoiceDate.Year}";
                WriteTotals(worksheet, vatRates, rowIndex, text, expenses.Where(x => x.InvoiceDate >= yearPeriodStart && x.InvoiceDate < yearPeriodStart.AddYears(1)));
                rowIndex += 2;
            }
        }

        worksheet.Columns.AutoFit(0, colCount);
    }

    /// <summary>
    /// Lays out three columns: a label, the amount the VAT is charged on, and the VAT. Invoices and
    /// expenses are split by the Country on each record. All amounts here are written unrounded.
    /// </summary>
    private void CreateVatSheet(Worksheet worksheet, Country country, DateTime from, DateTime to)
    {
        // A null country throws as well, so a caller must pass a Country whose Code is "NL".
        if (country == null || country.Code != "NL")
        {
            throw new NotImplementedException("Only Dutch VAT is supported currently");
        }

        using var os = _objectSpaceFactory.CreateNonSecuredObjectSpace<Expense>();

        // These are the same filters as the invoice and expense sheets, so the VAT figures cover
        // the same records as sheets 1 and 2.
        var invoices = os.GetObjectsQuery<Invoice>().Where(x => !x.IsDraft && x.InvoiceDate >= from && x.InvoiceDate <= to).OrderBy(x => x.InvoiceDate).ToList();
        var expenses = os.GetObjectsQuery<Expense>().Where(x => x.InvoiceDate >= from && x.InvoiceDate <= to).OrderBy(x => x.InvoiceDate).ToList();
        var vatRates = os.GetObjectsQuery<VatRate>().ToList();

        int rowIndex = 0;

        // B3
        rowIndex = SetWorksheetTitle(worksheet, rowIndex, "Omzetbelasting", "Omzetbelasting", from.ToString("yyyy-MM-dd") + " - " + to.ToString("yyyy-MM-dd"));
        rowIndex++;

        // Headers
        SetText(worksheet, rowIndex, 1, "Bedrag waarover omzetbelasting wordt berekend");
        SetText(worksheet, rowIndex, 2, "Omzetbelasting");

        rowIndex++;

        // ==================== B3 - Step 1: Sales and other income ==================== 

        SetGrayHeader(worksheet, rowIndex, 0, 2, true, "Prestaties binnenland");
        rowIndex++;

        // Collects only the domestic VAT from the loop below and feeds the "Nederlandse
        // omzetbelasting" row near the end.
        decimal totalVat = 0;
        // One row per VAT rate. Every VatTotals entry for that rate on a domestic invoice is
        // summed, for both the base and the VAT. Example: two rates with domestic VAT of 210.00
        // and 18.00 leave totalVat at 228.00.
        foreach (var vatRate in vatRates)
        {
            // An invoice without a Country counts as domestic. The foreign rows below all require
            // a Country, so such invoices are never counted twice.
            var amountExVat = invoices.Where(x => x.Country == null || x.Country.Code == "NL").Sum(x => x.VatTotals.Where(y => y.VatRate.ID == vatRate.ID).Sum(y => y.AmountExVat));
            var vatTotal = invoices.Where(x => x.Country == null || x.Country.Code == "NL").Sum(x => x.VatTotals.Where(y => y.VatRate.ID == vatRate.ID).Sum(b => b.VatTotal));
            totalVat += vatTotal;

            SetText(worksheet, rowIndex, 0, $"Leveringen/diensten belast met {vatRate.Name} tarief");
            SetText(worksheet, rowIndex, 1, amountExVat);
            SetText(worksheet, rowIndex, 2, vatTotal);
            rowIndex++;
        }
        SetText(worksheet, rowIndex, 0, "Privegebruik");
        // Each expense's PercentagePrivate is multiplied by its AmountVat and the products are
        // summed. The result goes into the VAT column only, and it is not added to totalVat.
        var amountPrivate = expenses.Sum(x => x.PercentagePrivate * x.AmountVat);
        SetText(worksheet, rowIndex, 2, amountPrivate);
        rowIndex++;

        // ==================== B3 - Step 2: Declaration per EU rules of location ==================== 

        // Outside EU
        SetGrayHeader(worksheet, rowIndex++, 0, 2, true, "Prestaties naar of in het buitenland");
        SetText(worksheet, rowIndex, 0, "Levering naar landen buiten EU (uitvoer)");
        // Any invoice whose country's continent code is not "EU" lands here, whatever its VAT.
        // Only the base amount is written, and the VAT cell stays empty.
        var totalOutsideEU = invoices.Where(x => x.Country != null && x.Country.Continent.Code != "EU")
            .Sum(x => x.PriceTotalExcludingVat);
        SetText(worksheet, rowIndex, 1, totalOutsideEU);
        rowIndex++;
        SetText(worksheet, rowIndex, 0, "Levering naar of diensten in landen binnen de EU");
        // NL is excluded by code because it is itself an EU country and its invoices are already
        // counted as domestic above.
        var totalInsideEU = invoices.Where(x => x.Country != null && x.Country.Continent.Code == "EU" && x.Country.Code != "NL")
            .Sum(x => x.PriceTotalExcludingVat);
        SetText(worksheet, rowIndex, 1, totalInsideEU);
        rowIndex++;

        // From outside
        SetGrayHeader(worksheet, rowIndex++, 0, 2, true, "Prestaties vanuit het buitenland aan u verricht");
        SetText(worksheet, rowIndex, 0, "Leveringen/diensten uit landen buiten de EU");
        // Foreign expenses get their base, plus VAT taken as incl minus excl. Expenses without a
        // Country appear in neither foreign row.
        var expOutside1 = expenses.Where(x => x.Country != null && x.Country.Continent.Code != "EU").Sum(x => x.AmountExclVat);
        var expOutside2 = expenses.Where(x => x.Country != null && x.Country.Continent.Code != "EU").Sum(x => x.AmountInclVat - x.AmountExclVat);
        SetText(worksheet, rowIndex, 1, expOutside1);
        SetText(worksheet, rowIndex, 2, expOutside2);
        rowIndex++;
        SetText(worksheet, rowIndex, 0, "Leveringen/diensten uit landen binnen de EU");
        var expInside1 = expenses.Where(x => x.Country != null && x.Country.Code != "NL" && x.Country.Continent.Code == "EU").Sum(x => x.AmountExclVat);
        var expInside2 = expenses.Where(x => x.Country != null && x.Country.Code != "NL" && x.Country.Continent.Code == "EU").Sum(x => x.AmountInclVat - x.AmountExclVat);
        SetText(worksheet, rowIndex, 1, expInside1);
        SetText(worksheet, rowIndex, 2, expInside2);
        rowIndex++;

        // Total and notes
        SetGrayHeader(worksheet, rowIndex++, 0, 2, true, "Totalen en opmerkingen");

        // This is only the per-rate domestic sum. Private use and the foreign rows are not added
        // to it.
        SetText(worksheet, rowIndex, 0, "Nederlandse omzetbelasting");
        SetText(worksheet, rowIndex, 2, totalVat);
        rowIndex++;
        SetText(worksheet, rowIndex, 0, "Voorbelasting");
        // Input VAT is incl minus excl, summed over every expense in the range, foreign ones
        // included.
        var totalExpenseVat = expenses.Sum(x => x.AmountInclVat - x.AmountExclVat);
        SetText(worksheet, rowIndex, 2, totalExpenseVat);
        rowIndex++;

        worksheet.Columns.AutoFit(0, 3);
    }

    /// <summary>
    /// The column order must match WriteInvoiceDataRow and WriteTotals, because all three walk the
    /// same vatRates list. A change to one has to be made in the others.
    /// </summary>
    private void WriteInvoiceDataHeader(List<VatRate> vatRates, Worksheet worksheet, int rowIndex)
    {
        int colIndex = 0;
        SetBoldText(worksheet, rowIndex, colIndex++, "Datum");
        SetBoldText(worksheet, rowIndex, colIndex++, "Klant");
        SetBoldText(worksheet, rowIndex, colIndex++, "Land");
        SetBoldText(worksheet, rowIndex, colIndex++, "Onderwerp");
        SetBoldText(worksheet, rowIndex, colIndex++, "Prijs excl. BTW");
        SetBoldText(worksheet, rowIndex, colIndex++, "Prijs incl. BTW");
        SetBoldText(worksheet, rowIndex, colIndex++, "BTW Totaal");
        foreach (var vatRate in vatRates)
        {
            SetBoldText(worksheet, rowIndex, colIndex++, "BTW - " + vatRate.Name);
            SetBoldText(worksheet, rowIndex, colIndex++, "Prijs excl. BTW - " + vatRate.Name);
        }
    }

    private void WriteInvoiceDataRow(Worksheet worksheet, int rowIndex, List<VatRate> vatRates, Invoice invoice)
    {
        int i = 0;
        SetText(worksheet, rowIndex, i++, invoice.InvoiceDate.ToString("yyyy-MM-dd"));
        SetText(worksheet, rowIndex, i++, invoice.Name1);
        // Invoices without a country get an empty cell, as the VAT sheet also allows invoices
        // without a country.
        SetText(worksheet, rowIndex, i++, invoice.Country?.Name ?? string.Empty);
        SetText(worksheet, rowIndex, i++, invoice.Subject);
        // Each currency format is set on column i just before the i++ write that fills that same
        // cell.
        SetCurrencyFormat(worksheet, rowIndex, i);
        SetText(worksheet, rowIndex, i++, Round(invoice.PriceTotalExcludingVat));
        SetCurrencyFormat(worksheet, rowIndex, i);
        SetText(worksheet, rowIndex, i++, Round(invoice.PriceTotalIncludingVat));
        SetCurrencyFormat(worksheet, rowIndex, i);
        // The VAT column is excl subtracted from incl first and rounded afterwards, so it can
        // differ by a cent from subtracting the two rounded cells.
        SetText(worksheet, rowIndex, i++, Round(invoice.PriceTotalIncludingVat - invoice.PriceTotalExcludingVat));

        foreach (var vatRate in vatRates)
        {
            // Only the first VatTotals entry for the rate is shown. A rate with no entry shows
            // 0.00 in both cells.
            var vat = invoice.VatTotals.FirstOrDefault(x => x.VatRate.ID == vatRate.ID);
            decimal vatAmount = 0.0m;
            decimal amountExclVat = 0.0m;
            if (vat != null)
            {
                vatAmount = vat.VatTotal;
                amountExclVat = vat.AmountExVat;
            }
            SetCurrencyFormat(worksheet, rowIndex, i);
            SetText(worksheet, rowIndex, i++, Round(vatAmount));
            SetCurrencyFormat(worksheet, rowIndex, i);
            SetText(worksheet, rowIndex, i++, Round(amountExclVat));
        }
    }

    /// <summary>
    /// The label goes in column 0, empty strings clear columns 1-3, and the amounts in 4-6 sit
    /// under the matching data columns. The VAT total is rounded incl minus rounded excl. For
    /// example, 121.005 rounds to 121.00 and 100.004 to 100.00, which gives 21.00. The amount cells
    /// get bold only, with no currency format.
    /// </summary>
    private void WriteTotals(Worksheet worksheet, List<VatRate> vatRates, int rowIndex, string text, IEnumerable<Invoice> invoices)
    {
        decimal totalExclVat = Round(invoices.Sum(x => x.PriceTotalExcludingVat));
        decimal totalInclVat = Round(invoices.Sum(x => x.PriceTotalIncludingVat));
        int j = 0;
        SetBoldText(worksheet, rowIndex, j++, text);
        SetBoldText(worksheet, rowIndex, j++, "");
        SetBoldText(worksheet, rowIndex, j++, "");
        SetBoldText(worksheet, rowIndex, j++, "");
        SetBoldText(worksheet, rowIndex, j++, totalExclVat);
        SetBoldText(worksheet, rowIndex, j++, totalInclVat);
        SetBoldText(worksheet, rowIndex, j++, totalInclVat - totalExclVat);

        foreach (var vatRate in vatRates)
        {
            // Invoices without an entry for the rate produce null, which Sum skips, so they count
            // as zero.
            decimal vatAmount = invoices.Sum(x => x.VatTotals.FirstOrDefault(y => y.VatRate.ID == vatRate.ID)?.VatTotal) ?? 0.0m;
            decimal amountExclVat = invoices.Sum(x => x.VatTotals.FirstOrDefault(y => y.VatRate.ID == vatRate.ID)?.AmountExVat) ?? 0.0m;
            SetBoldText(worksheet, rowIndex, j++, Round(vatAmount));
            SetBoldText(worksheet, rowIndex, j++, Round(amountExclVat));
        }
    }

    /// <summary>
    /// Same layout as the invoice header, except that column 3 reads "Omschrijving".
    /// </summary>
    private void WriteExpenseDataHeader(List<VatRate> vatRates, Worksheet worksheet, int rowIndex)
    {
        int i = 0;
        SetBoldText(worksheet, rowIndex, i++, "Datum");
        SetBoldText(worksheet, rowIndex, i++, "Klant");
        SetBoldText(worksheet, rowIndex, i++, "Land");
        SetBoldText(worksheet, rowIndex, i++, "Omschrijving");
        SetBoldText(worksheet, rowIndex, i++, "Prijs excl. BTW");
        SetBoldText(worksheet, rowIndex, i++, "Prijs incl. BTW");
        SetBoldText(worksheet, rowIndex, i++, "BTW Totaal");
        foreach (var vatRate in vatRates)
        {
            SetBoldText(worksheet, rowIndex, i++, "BTW - " + vatRate.Name);
            SetBoldText(worksheet, rowIndex, i++, "Prijs excl. BTW - " + vatRate.Name);
        }
    }

    /// <summary>
    /// Values are written straight to the cells instead of through SetText, so the font style of
    /// these cells is left as it was.
    /// </summary>
    private void WriteExpenseDataRow(Worksheet worksheet, int rowIndex, List<VatRate> vatRates, Expense expense)
    {
        int i = 0;
        worksheet.Cells[rowIndex, i++].Value = expense.InvoiceDate.ToString("yyyy-MM-dd");
        worksheet.Cells[rowIndex, i++].Value = expense.Name1;
        worksheet.Cells[rowIndex, i++].Value = expense.Country?.Name ?? string.Empty;
        SetCurrencyFormat(worksheet, rowIndex, i);
        worksheet.Cells[rowIndex, i++].Value = expense.Description;
        SetCurrencyFormat(worksheet, rowIndex, i);
        worksheet.Cells[rowIndex, i++].Value = Round(expense.AmountExclVat);
        SetCurrencyFormat(worksheet, rowIndex, i);
        worksheet.Cells[rowIndex, i++].Value = Round(expense.AmountInclVat);
        SetCurrencyFormat(worksheet, rowIndex, i);
        worksheet.Cells[rowIndex, i++].Value = Round(expense.AmountInclVat - expense.AmountExclVat);

        foreach (var vatRate in vatRates)
        {
            // An expense carries a single VatRate, so only that rate's column pair gets amounts
            // and every other pair shows 0.00.
            var isMatchingVatRate = expense.VatRate.ID == vatRate.ID;
            decimal vatAmount = 0.0m;
            decimal amountExclVat = 0.0m;
            if (isMatchingVatRate)
            {
                vatAmount = Round(expense.AmountInclVat - expense.AmountExclVat);
                amountExclVat = expense.AmountExclVat;
            }
            SetCurrencyFormat(worksheet, rowIndex, i);
            worksheet.Cells[rowIndex, i++].Value = Round(vatAmount);
            SetCurrencyFormat(worksheet, rowIndex, i);
            worksheet.Cells[rowIndex, i++].Value = Round(amountExclVat);
        }
    }

    /// <summary>
    /// The expense counterpart of the invoice totals row. The per-rate sums group each expense by
    /// its single VatRate, not by a VatTotals list.
    /// </summary>
    private void WriteTotals(Worksheet worksheet, List<VatRate> vatRates, int rowIndex, string text, IEnumerable<Expense> expenses)
    {
        decimal totalExclVat = Round(expenses.Sum(x => x.AmountExclVat));
        decimal totalInclVat = Round(expenses.Sum(x => x.AmountInclVat));
        int j = 0;
        SetBoldText(worksheet, rowIndex, j++, text);
        SetBoldText(worksheet, rowIndex, j++, "");
        SetBoldText(worksheet, rowIndex, j++, "");
        SetBoldText(worksheet, rowIndex, j++, "");
        SetBoldText(worksheet, rowIndex, j++, totalExclVat);
        SetBoldText(worksheet, rowIndex, j++, totalInclVat);
        SetBoldText(worksheet, rowIndex, j++, totalInclVat - totalExclVat);

        foreach (var vatRate in vatRates)
        {
            decimal vatAmount = expenses.Where(x => x.VatRate.ID == vatRate.ID).Sum(x => x.AmountInclVat - x.AmountExclVat);
            decimal amountExclVat = expenses.Where(x => x.VatRate.ID == vatRate.ID).Sum(x => x.AmountExclVat);
            SetBoldText(worksheet, rowIndex, j++, Round(vatAmount));
            SetBoldText(worksheet, rowIndex, j++, Round(amountExclVat));
        }
    }

    /// <summary>
    /// The string overloads store text. The decimal overloads below store numeric cell values that
    /// the spreadsheet can sum and format.
    /// </summary>
    private void SetBoldText(Worksheet worksheet, int row, int col, string text)
    {
        var cell = worksheet.Cells[row, col];
        cell.Value = text;
        cell.Font.FontStyle = SpreadsheetFontStyle.Bold;
    }

    /// <summary>
    /// Regular is set explicitly, so rewriting a cell clears any bold or italic it had.
    /// </summary>
    private void SetText(Worksheet worksheet, int row, int col, string text)
    {
        var cell = worksheet.Cells[row, col];
        cell.Value = text;
        cell.Font.FontStyle = SpreadsheetFontStyle.Regular;
    }

    private void SetBoldText(Worksheet worksheet, int row, int col, decimal text)
    {
        var cell = worksheet.Cells[row, col];
        cell.Value = text;
        cell.Font.FontStyle = SpreadsheetFontStyle.Bold;
    }

    private void SetText(Worksheet worksheet, int row, int col, decimal text)
    {
        var cell = worksheet.Cells[row, col];
        cell.Value = text;
        cell.Font.FontStyle = SpreadsheetFontStyle.Regular;
    }

    /// <summary>
    /// The existence check comes first, so a missing file is not an error.
    /// </summary>
    private void DeleteFileIfExists(string filename)
    {
        if (System.IO.File.Exists(filename))
        {
            System.IO.File.Delete(filename);
        }
    }

    /// <summary>
    /// Null becomes 0. Math.Round on decimal with two digits rounds halves to even, so 2.345 gives
    /// 2.34 and 2.355 gives 2.36.
    /// </summary>
    private decimal Round(decimal? value)
    {
        if (value == null)
        {
            return decimal.Zero;
        }
        return Math.Round(value.Value, 2);
    }

    private void SetCurrencyFormat(Worksheet worksheet, int row, int col)
    {
        // Shows the euro sign, thousands grouping and always two decimals, and keeps at least one
        // digit before the decimal point.
        worksheet.Cells[row, col].Style.NumberFormat = "€ ###,###,##0.00";
    }

    private void SetGrayHeader(Worksheet worksheet, int row, int colIndexStart, int colIndexEnd, bool merge, string text)
    {
        // FromLTRB takes left column, top row, right column and bottom row. Equal rows give a
        // one-row band from colIndexStart to colIndexEnd inclusive, so the VAT sheet's end index 2
        // spans columns A to C.
        var range = worksheet.Range.FromLTRB(colIndexStart, row, colIndexEnd, row);
        if (merge)
        {
            range.Merge();
        }
        // Fill and font changes are batched between BeginUpdateFormatting and EndUpdateFormatting
        // and applied to the whole range at once.
        var formatting = range.BeginUpdateFormatting();
        formatting.Fill.BackgroundColor = System.Drawing.Color.LightGray;
        formatting.Fill.PatternType = PatternType.Solid;
        formatting.Font.Bold = true;
        range.EndUpdateFormatting(formatting);
        // The text goes into the leftmost cell, which is the cell a merged range displays.
        worksheet.Cells[row, colIndexStart].Value = text;
    }

    /// <summary>
    /// The title goes in row 0 and the subtitle in row 1, at column rowIndex. All callers pass 0,
    /// so these are cells A1 and A2.
    /// </summary>
    private int SetWorksheetTitle(Worksheet worksheet, int rowIndex, string worksheetName, string title, string subtitle)
    {
        worksheet.Cells[0, rowIndex].Value = title;
        worksheet.Cells[0, rowIndex].Font.Size = 16;
        worksheet.Cells[0, rowIndex].Font.Bold = true;
        worksheet.Cells[1, rowIndex].Value = subtitle;
        worksheet.Cells[1, rowIndex].Font.Size = 10;
        worksheet.Cells[1, rowIndex].Font.Bold = true;
        worksheet.Name = worksheetName;
        // Returns rowIndex + 2, which is 2 for every caller. Callers then add 1, which leaves row
        // 2 blank.
        return rowIndex += 2;
    }

}
