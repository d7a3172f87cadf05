using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace UV_TransmittanceMeter.UI {
	partial class FormUpdate {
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
		this.labelControlVersion = new DevExpress.XtraEditors.LabelControl();
		this.memoEditUpdateContent = new DevExpress.XtraEditors.MemoEdit();
		this.simpleButtonUpdate = new DevExpress.XtraEditors.SimpleButton();
		this.simpleButtonNotUpdated = new DevExpress.XtraEditors.SimpleButton();
		this.simpleButtonIgnoreVersion = new DevExpress.XtraEditors.HyperlinkLabelControl();
		((System.ComponentModel.ISupportInitialize)(this.memoEditUpdateContent.Properties)).BeginInit();
		this.SuspendLayout();
		// 
		// labelControlVersion
		// 
		this.labelControlVersion.Appearance.Font = new System.Drawing.Font("Tahoma", 30F);
		this.labelControlVersion.Appearance.Options.UseFont = true;
		this.labelControlVersion.Location = new System.Drawing.Point(45, 41);
		this.labelControlVersion.Margin = new System.Windows.Forms.Padding(4);
		this.labelControlVersion.Name = "labelControlVersion";
		this.labelControlVersion.Size = new System.Drawing.Size(333, 48);
		this.labelControlVersion.TabIndex = 5;
		this.labelControlVersion.Text = "V2.0.0.0 (build:21)";
		// 
		// memoEditUpdateContent
		// 
		this.memoEditUpdateContent.Location = new System.Drawing.Point(45, 108);
		this.memoEditUpdateContent.Margin = new System.Windows.Forms.Padding(4);
		this.memoEditUpdateContent.Name = "memoEditUpdateContent";
		this.memoEditUpdateContent.Properties.ReadOnly = true;
		this.memoEditUpdateContent.Size = new System.Drawing.Size(702, 438);
		this.memoEditUpdateContent.TabIndex = 6;
		// 
		// simpleButtonUpdate
		// 
		this.simpleButtonUpdate.Appearance.BackColor = System.Drawing.Color.Green;
		this.simpleButtonUpdate.Appearance.Options.UseBackColor = true;
		this.simpleButtonUpdate.Location = new System.Drawing.Point(45, 577);
		this.simpleButtonUpdate.Margin = new System.Windows.Forms.Padding(4);
		this.simpleButtonUpdate.MinimumSize = new System.Drawing.Size(0, 35);
		this.simpleButtonUpdate.Name = "simpleButtonUpdate";
		this.simpleButtonUpdate.Size = new System.Drawing.Size(338, 35);
		this.simpleButtonUpdate.TabIndex = 7;
		this.simpleButtonUpdate.Text = "更新";
		this.simpleButtonUpdate.Click += new System.EventHandler(this.SimpleButtonUpdate_Click);
		// 
		// simpleButtonNotUpdated
		// 
		this.simpleButtonNotUpdated.Location = new System.Drawing.Point(409, 577);
		this.simpleButtonNotUpdated.Margin = new System.Windows.Forms.Padding(4);
		this.simpleButtonNotUpdated.MinimumSize = new System.Drawing.Size(0, 35);
		this.simpleButtonNotUpdated.Name = "simpleButtonNotUpdated";
		this.simpleButtonNotUpdated.Size = new System.Drawing.Size(338, 35);
		this.simpleButtonNotUpdated.TabIndex = 8;
		this.simpleButtonNotUpdated.Text = "暂不更新";
		this.simpleButtonNotUpdated.Click += new System.EventHandler(this.SimpleButtonNotUpdated_Click);
		// 
		// simpleButtonIgnoreVersion
		// 
		this.simpleButtonIgnoreVersion.Location = new System.Drawing.Point(45, 630);
		this.simpleButtonIgnoreVersion.Margin = new System.Windows.Forms.Padding(4);
		this.simpleButtonIgnoreVersion.Name = "simpleButtonIgnoreVersion";
		this.simpleButtonIgnoreVersion.Size = new System.Drawing.Size(60, 14);
		this.simpleButtonIgnoreVersion.TabIndex = 9;
		this.simpleButtonIgnoreVersion.Text = "忽略该版本";
		this.simpleButtonIgnoreVersion.Click += new System.EventHandler(this.SimpleButtonIgnoreVersion_Click);
		// 
		// FormUpdate
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(803, 676);
		this.Controls.Add(this.simpleButtonIgnoreVersion);
		this.Controls.Add(this.simpleButtonNotUpdated);
		this.Controls.Add(this.simpleButtonUpdate);
		this.Controls.Add(this.memoEditUpdateContent);
		this.Controls.Add(this.labelControlVersion);
		this.Margin = new System.Windows.Forms.Padding(4);
		this.Name = "FormUpdate";
		this.Text = "软件更新";
		((System.ComponentModel.ISupportInitialize)(this.memoEditUpdateContent.Properties)).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();

		}

		#endregion

		private LabelControl labelControlVersion;
		private MemoEdit memoEditUpdateContent;
		private SimpleButton simpleButtonUpdate;
		private SimpleButton simpleButtonNotUpdated;
		private HyperlinkLabelControl simpleButtonIgnoreVersion;
	}
}
