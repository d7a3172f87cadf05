/*
 * Loads the given PDF into a docked viewer when the form is built, and disposes that viewer once
 * the form closes.
 */
using System.Windows.Forms;

namespace UV_TransmittanceMeter.UI {
	public partial class FormReportPreview : BaseForm {
		public FormReportPreview(string fileName) {
			InitializeComponent();
			pdfViewer1.LoadDocument(fileName);
		}

		private void FormReportPreview_FormClosed(object sender, FormClosedEventArgs e) {
			pdfViewer1.Dispose();
		}
	}
}
