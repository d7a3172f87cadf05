/*
 * About dialog: InitView replaces the designer's Chinese captions with translated ones and shows
 * the build number from AppConfig. The sure button only closes the form.
 */
using System;
using DevExpress.XtraEditors;
using Globalization;
using UV_TransmittanceMeter.App;

namespace UV_TransmittanceMeter.UI
{
    /// <summary>
    /// 关于：显示产品名称和构建版本号。
    /// </summary>
    public class FormAbout : BaseForm
    {
        public FormAbout()
        {
            InitializeComponent();
        }

        protected override void InitView()
        {
            base.InitView();
            Text = MultiLanguage.ToMultiLanguage("关于");
            labelControlProductName.Text = MultiLanguage.ToMultiLanguage("紫外透过率仪");
            // The "build: " prefix is not translated; only the version value comes from
            // configuration.
            labelControlBuild.Text = "build: " + AppConfig.BuildVersionNumber;
            simpleButtonSure.Text = MultiLanguage.ToMultiLanguage("确定");
        }

        private void SimpleButtonSure_Click(object sender, EventArgs e)
        {
            Close();
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.labelControlProductName = new DevExpress.XtraEditors.LabelControl();
            this.labelControlBuild = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonSure = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // labelControlProductName
            // 
            this.labelControlProductName.Location = new System.Drawing.Point(29, 23);
            this.labelControlProductName.Name = "labelControlProductName";
            this.labelControlProductName.Size = new System.Drawing.Size(200, 14);
            this.labelControlProductName.TabIndex = 0;
            this.labelControlProductName.Text = "紫外透过率仪";
            // 
            // labelControlBuild
            // 
            this.labelControlBuild.Location = new System.Drawing.Point(29, 53);
            this.labelControlBuild.Name = "labelControlBuild";
            this.labelControlBuild.Size = new System.Drawing.Size(200, 14);
            this.labelControlBuild.TabIndex = 1;
            this.labelControlBuild.Text = "build";
            // 
            // simpleButtonSure
            // 
            this.simpleButtonSure.Location = new System.Drawing.Point(90, 90);
            this.simpleButtonSure.Name = "simpleButtonSure";
            this.simpleButtonSure.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonSure.TabIndex = 2;
            this.simpleButtonSure.Text = "确定";
            this.simpleButtonSure.Click += new System.EventHandler(this.SimpleButtonSure_Click);
            // 
            // FormAbout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(255, 135);
            this.Controls.Add(this.simpleButtonSure);
            this.Controls.Add(this.labelControlBuild);
            this.Controls.Add(this.labelControlProductName);
            this.Name = "FormAbout";
            this.Text = "关于";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private LabelControl labelControlProductName;
        private LabelControl labelControlBuild;
        private SimpleButton simpleButtonSure;
    }
}
