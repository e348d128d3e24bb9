/*
 * Report printing Quotation records, with its layout and data binding built by
 * InitializeComponent.
 */
namespace sollaren.Module.Reports.quotations {
    public partial class DefaultEn : DevExpress.XtraReports.UI.XtraReport
    {
        public DefaultEn()
        {
            InitializeComponent();
        }
    }
}
