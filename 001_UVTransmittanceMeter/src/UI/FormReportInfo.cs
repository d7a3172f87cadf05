/*
 * Dialog for editing the report header kept in the application config. InitView localizes the
 * labels and fills the text boxes from AppConfig.Instance.ReportInfo.Value. On confirm, a new
 * ReportInfo built from the boxes is written back to that same value, and the form closes with
 * DialogResult.OK. The report title is not editable: each confirm sets it to the localized title
 * text.
 */
using System;
using DevExpress.XtraEditors;
using Globalization;
using UV_TransmittanceMeter.App;
using UV_TransmittanceMeter.Data.Entity;

namespace UV_TransmittanceMeter.UI
{
    public class FormReportInfo : BaseForm
    {
        /// <summary>
        /// This is the shared config instance, so a confirmed edit is seen by every other reader of
        /// ReportInfo.
        /// </summary>
        private readonly AppConfig _appConfig = AppConfig.Instance;

        public FormReportInfo()
        {
            InitializeComponent();
        }

        protected override void InitData()
        {
            base.InitData();
        }

        protected override void InitView()
        {
            base.InitView();
            Text = MultiLanguage.ToMultiLanguage("报告信息");
            labelControlCompanyName.Text = MultiLanguage.ToMultiLanguage("公司名称");
            labelControlInstrumentName.Text = MultiLanguage.ToMultiLanguage("仪器名称");
            labelControlInstrumentModel.Text = MultiLanguage.ToMultiLanguage("仪器型号");
            labelControlOperation.Text = MultiLanguage.ToMultiLanguage("操作");
            labelControlReview.Text = MultiLanguage.ToMultiLanguage("审核");
            simpleButtonSure.Text = MultiLanguage.ToMultiLanguage("确定");

            // The boxes are filled after the base InitView and the label localization, so saved
            // values overwrite any designer text.
            var reportInfo = _appConfig.ReportInfo.Value;

            textEditCompanyName.Text = reportInfo.CorporateName;
            textEditInstrumentName.Text = reportInfo.DeviceName;
            textEditInstrumentModel.Text = reportInfo.DeviceModel;
            textEditOperation.Text = reportInfo.Operate;
            textEditReview.Text = reportInfo.Audit;
        }



        private void SimpleButtonSure_Click(object sender, EventArgs e)
        {
            // The whole value is replaced, not mutated. Any ReportInfo property not set here is
            // left at the new object's default.
            var verificationReport = new ReportInfo
            {
                CorporateName = textEditCompanyName.Text,
                ReportTitle = MultiLanguage.ToMultiLanguage("验证报告"),
                DeviceName = textEditInstrumentName.Text,
                DeviceModel = textEditInstrumentModel.Text,
                Operate = textEditOperation.Text,
                Audit = textEditReview.Text,
            };
            _appConfig.ReportInfo.Value = verificationReport;
            // Setting OK lets a caller of ShowDialog tell a confirm apart from closing the window
            // by other means.
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.labelControlCompanyName = new DevExpress.XtraEditors.LabelControl();
            this.textEditCompanyName = new DevExpress.XtraEditors.TextEdit();
            this.textEditInstrumentName = new DevExpress.XtraEditors.TextEdit();
            this.labelControlInstrumentName = new DevExpress.XtraEditors.LabelControl();
            this.textEditInstrumentModel = new DevExpress.XtraEditors.TextEdit();
            this.labelControlInstrumentModel = new DevExpress.XtraEditors.LabelControl();
            this.textEditOperation = new DevExpress.XtraEditors.TextEdit();
            this.labelControlOperation = new DevExpress.XtraEditors.LabelControl();
            this.textEditReview = new DevExpress.XtraEditors.TextEdit();
            this.labelControlReview = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonSure = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCompanyName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditInstrumentName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditInstrumentModel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditOperation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditReview.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlCompanyName
            // 
            this.labelControlCompanyName.Location = new System.Drawing.Point(29, 23);
            this.labelControlCompanyName.Name = "labelControlCompanyName";
            this.labelControlCompanyName.Size = new System.Drawing.Size(48, 14);
            this.labelControlCompanyName.TabIndex = 0;
            this.labelControlCompanyName.Text = "公司名称";
            // 
            // textEditCompanyName
            // 
            this.textEditCompanyName.Location = new System.Drawing.Point(29, 43);
            this.textEditCompanyName.Name = "textEditCompanyName";
            this.textEditCompanyName.Size = new System.Drawing.Size(244, 20);
            this.textEditCompanyName.TabIndex = 1;
            // 
            // textEditInstrumentName
            // 
            this.textEditInstrumentName.Location = new System.Drawing.Point(29, 102);
            this.textEditInstrumentName.Name = "textEditInstrumentName";
            this.textEditInstrumentName.Size = new System.Drawing.Size(244, 20);
            this.textEditInstrumentName.TabIndex = 3;
            // 
            // labelControlInstrumentName
            // 
            this.labelControlInstrumentName.Location = new System.Drawing.Point(29, 82);
            this.labelControlInstrumentName.Name = "labelControlInstrumentName";
            this.labelControlInstrumentName.Size = new System.Drawing.Size(48, 14);
            this.labelControlInstrumentName.TabIndex = 2;
            this.labelControlInstrumentName.Text = "仪器名称";
            // 
            // textEditInstrumentModel
            // 
            this.textEditInstrumentModel.Location = new System.Drawing.Point(29, 159);
            this.textEditInstrumentModel.Name = "textEditInstrumentModel";
            this.textEditInstrumentModel.Size = new System.Drawing.Size(244, 20);
            this.textEditInstrumentModel.TabIndex = 5;
            // 
            // labelControlInstrumentModel
            // 
            this.labelControlInstrumentModel.Location = new System.Drawing.Point(29, 139);
            this.labelControlInstrumentModel.Name = "labelControlInstrumentModel";
            this.labelControlInstrumentModel.Size = new System.Drawing.Size(48, 14);
            this.labelControlInstrumentModel.TabIndex = 4;
            this.labelControlInstrumentModel.Text = "仪器型号";
            // 
            // textEditOperation
            // 
            this.textEditOperation.Location = new System.Drawing.Point(29, 223);
            this.textEditOperation.Name = "textEditOperation";
            this.textEditOperation.Size = new System.Drawing.Size(244, 20);
            this.textEditOperation.TabIndex = 9;
            // 
            // labelControlOperation
            // 
            this.labelControlOperation.Location = new System.Drawing.Point(29, 203);
            this.labelControlOperation.Name = "labelControlOperation";
            this.labelControlOperation.Size = new System.Drawing.Size(24, 14);
            this.labelControlOperation.TabIndex = 8;
            this.labelControlOperation.Text = "操作";
            // 
            // textEditReview
            // 
            this.textEditReview.Location = new System.Drawing.Point(29, 280);
            this.textEditReview.Name = "textEditReview";
            this.textEditReview.Size = new System.Drawing.Size(244, 20);
            this.textEditReview.TabIndex = 11;
            // 
            // labelControlReview
            // 
            this.labelControlReview.Location = new System.Drawing.Point(29, 260);
            this.labelControlReview.Name = "labelControlReview";
            this.labelControlReview.Size = new System.Drawing.Size(24, 14);
            this.labelControlReview.TabIndex = 10;
            this.labelControlReview.Text = "审核";
            // 
            // simpleButtonSure
            // 
            this.simpleButtonSure.Location = new System.Drawing.Point(117, 330);
            this.simpleButtonSure.Name = "simpleButtonSure";
            this.simpleButtonSure.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonSure.TabIndex = 12;
            this.simpleButtonSure.Text = "确认";
            this.simpleButtonSure.Click += new System.EventHandler(this.SimpleButtonSure_Click);
            // 
            // FormReportInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(311, 389);
            this.Controls.Add(this.simpleButtonSure);
            this.Controls.Add(this.textEditReview);
            this.Controls.Add(this.labelControlReview);
            this.Controls.Add(this.textEditOperation);
            this.Controls.Add(this.labelControlOperation);
            this.Controls.Add(this.textEditInstrumentModel);
            this.Controls.Add(this.labelControlInstrumentModel);
            this.Controls.Add(this.textEditInstrumentName);
            this.Controls.Add(this.labelControlInstrumentName);
            this.Controls.Add(this.textEditCompanyName);
            this.Controls.Add(this.labelControlCompanyName);
            this.Name = "FormReportInfo";
            this.Text = "报告信息";
            ((System.ComponentModel.ISupportInitialize)(this.textEditCompanyName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditInstrumentName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditInstrumentModel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditOperation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditReview.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private LabelControl labelControlCompanyName;
        private TextEdit textEditCompanyName;
        private TextEdit textEditInstrumentName;
        private LabelControl labelControlInstrumentName;
        private TextEdit textEditInstrumentModel;
        private LabelControl labelControlInstrumentModel;
        private TextEdit textEditOperation;
        private LabelControl labelControlOperation;
        private TextEdit textEditReview;
        private LabelControl labelControlReview;
        private SimpleButton simpleButtonSure;
    }
}
