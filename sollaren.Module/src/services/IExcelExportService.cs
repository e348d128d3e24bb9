/*
 * Checks for, then writes, a full Excel export for a country and date range to a file.
 */
using sollaren.Module.BusinessObjects;

namespace sollaren.Module.services;

public interface IExcelExportService {
    bool CanCreateFullExport(DateTime from, DateTime to);
    void CreateFullExport(string filename, Country country, DateTime from, DateTime to);
}
