/*
 * Ways to group time entries into invoice rows: per entry, day, month, or one row.
 */
namespace sollaren.Module.BusinessObjects {
    public enum TimeEntryToInvoiceRowConversionEnum {

        RowPerTimeEntry,

        RowPerDay,

        RowPerMonth,

        SingleRow
    }
}
