// Stand-in for DevExpress XtraTab (a TabControl of pages) and XtraPdfViewer (only what FormReportPreview calls).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    /// <summary>
    /// ShowTabHeader is only stored and BeginInit and EndInit do nothing here, so tab headers
    /// always show, unlike DevExpress, where setting ShowTabHeader to False hides them.
    /// </summary>
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        private DefaultBoolean _multiLine;

        public XtraTabControl() { TabPages = new XtraTabPageCollection(this); }
        public void BeginInit() { }
        public void EndInit() { }
        public DefaultBoolean MultiLine { get => _multiLine; set { _multiLine = value; Multiline = value == DefaultBoolean.True; } }
        public XtraTabPage SelectedTabPage { get => SelectedTab as XtraTabPage; set => SelectedTab = value; }
        public DefaultBoolean ShowTabHeader { get; set; }
        public new XtraTabPageCollection TabPages { get; }
    }

    public class XtraTabPageCollection
    {
        private readonly TabControl _owner;
        internal XtraTabPageCollection(TabControl owner) { _owner = owner; }
        public void AddRange(XtraTabPage[] pages) => _owner.TabPages.AddRange(pages);
    }

    public class XtraTabPage : TabPage { }
}

namespace DevExpress.XtraPdfViewer
{
    /// <summary>Names the loaded PDF file (it does not render PDF pages).</summary>
    public class PdfViewer : Control
    {
        private string _path;
        public void LoadDocument(string path) { _path = path; Invalidate(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, _path ?? "", Font, ClientRectangle, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
