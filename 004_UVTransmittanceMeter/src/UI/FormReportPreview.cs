/*
 * Shows a PDF file in a maximized form: the constructor loads the given path into the docked
 * viewer, and closing the form disposes that viewer.
 */
using DevExpress.XtraPdfViewer;
using System.Windows.Forms;

namespace UV_TransmittanceMeter.UI
{
    public partial class FormReportPreview : BaseForm
    {
        public FormReportPreview(string fileName)
        {
            InitializeComponent();
            
            pdfViewer1.LoadDocument(fileName);
        }


        private void FormReportPreview_FormClosed(object sender, FormClosedEventArgs e)
        {
            pdfViewer1.Dispose();
        }
    }
}
