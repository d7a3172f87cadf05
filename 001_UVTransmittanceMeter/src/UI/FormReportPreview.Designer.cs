using DevExpress.XtraPdfViewer;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace UV_TransmittanceMeter.UI {
	partial class FormReportPreview {
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private IContainer components=null;

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose(bool disposing) {
			if(disposing&&(components!=null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows 窗体设计器生成的代码

		/// <summary>
		/// 设计器支持所需的方法 - 不要修改
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent() {
		this.pdfViewer1 = new DevExpress.XtraPdfViewer.PdfViewer();
		this.SuspendLayout();
		// 
		// pdfViewer1
		// 
		this.pdfViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
		this.pdfViewer1.Location = new System.Drawing.Point(0, 0);
		this.pdfViewer1.Name = "pdfViewer1";
		this.pdfViewer1.Size = new System.Drawing.Size(800, 450);
		this.pdfViewer1.TabIndex = 0;
		// 
		// FormReportPreview
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(800, 450);
		this.Controls.Add(this.pdfViewer1);
		this.Name = "FormReportPreview";
		this.Text = "FormReportPreview";
		this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
		this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormReportPreview_FormClosed);
		this.ResumeLayout(false);

		}

		#endregion

		private PdfViewer pdfViewer1;
	}
}
