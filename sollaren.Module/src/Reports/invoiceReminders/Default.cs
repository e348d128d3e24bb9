/*
 * An A4 report whose layout, styles and data bindings are all built by the designer-generated
 * InitializeComponent.
 */
namespace sollaren.Module.Reports.invoiceReminders
{
    public partial class Default : DevExpress.XtraReports.UI.XtraReport
    {
        public Default()
        {
            // Creates the bands, controls and Invoice collection data source; without this call
            // the report has nothing to print.
            InitializeComponent();
        }
    }
}
