/*
 * Builds an A4 invoice report bound to Invoice objects via InitializeComponent.
 */
using DevExpress.XtraReports.UI;

namespace sollaren.Module.Reports.invoices {
    public partial class DefaultEn : DevExpress.XtraReports.UI.XtraReport {
        public DefaultEn() {
            InitializeComponent();
        }
    }
}
