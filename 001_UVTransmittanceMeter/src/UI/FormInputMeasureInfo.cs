/*
 * Lets the user edit the operator, customer, remark and creation time of a measurement record, and
 * hands the result back through a callback. The constructor copies the passed record, and InitView
 * loads that copy into the editors. The Apply button writes the editors back into the copy,
 * invokes the callback and closes the form. Clear only resets the editors, so nothing reaches the
 * callback until Apply is pressed.
 */
using DevExpress.XtraEditors;
using Globalization;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using UV_TransmittanceMeter.Data.Entity;

namespace UV_TransmittanceMeter.UI {
    public class FormInputMeasureInfo : BaseForm {
        private readonly MeasureInfo _measureInfo;
        private readonly Action<MeasureInfo> _onChange;

        private System.ComponentModel.IContainer components;
        private LabelControl labelControlOperatorPerson;
        private TextEdit textEditOperatorPerson;
        private TextEdit textEditCustomerInfo;
        private LabelControl labelControlCustomerInfo;
        private LabelControl labelControlRemark;
        private MemoEdit memoEditRemark;
        private SimpleButton simpleButtonApply;
        private SimpleButton simpleButtonClear;
        private LabelControl labelControlCreateTime;
        private DateTimeOffsetEdit dateTimeOffsetEditCreateTime;

        public FormInputMeasureInfo(MeasureInfo measureInfo, Action<MeasureInfo> onChange) {
            InitializeComponent();

            // Working on a copy leaves the caller's record untouched. DeviceCode has no editor
            // here but is copied so it still reaches the callback.
            _measureInfo = new MeasureInfo() {
                SampleRemark = measureInfo.SampleRemark,
                OperatorPerson = measureInfo.OperatorPerson,
                CreateTime = measureInfo.CreateTime,
                CustomerInfo = measureInfo.CustomerInfo,
                DeviceCode = measureInfo.DeviceCode
            };

            _onChange = onChange;
        }

        protected override void InitView() {
            base.InitView();
            Text = "输入测试信息".ToMultiLanguage();
            labelControlOperatorPerson.Text = "操作人员".ToMultiLanguage();
            labelControlCustomerInfo.Text = "客户信息".ToMultiLanguage();
            labelControlRemark.Text = "备注".ToMultiLanguage();
            labelControlCreateTime.Text = "创建时间".ToMultiLanguage();
            simpleButtonApply.Text = "应用".ToMultiLanguage();
            simpleButtonClear.Text = "清除".ToMultiLanguage();

            textEditOperatorPerson.Text = _measureInfo.OperatorPerson;
            textEditCustomerInfo.Text = _measureInfo.CustomerInfo;
            memoEditRemark.Text = _measureInfo.SampleRemark;
            dateTimeOffsetEditCreateTime.DateTimeOffset = _measureInfo.CreateTime;
        }

        protected override void InitData() {
            base.InitData();
        }

        /// <summary>
        /// Wired to the Apply button. The callback receives this form's own copy, not the record
        /// given to the constructor.
        /// </summary>
        private void SimpleButtonSave_Click(object sender, EventArgs e) {
            _measureInfo.OperatorPerson = textEditOperatorPerson.Text;
            _measureInfo.CustomerInfo = textEditCustomerInfo.Text;
            _measureInfo.SampleRemark = memoEditRemark.Text;
            _measureInfo.CreateTime = dateTimeOffsetEditCreateTime.DateTimeOffset;
            // A null callback is skipped, so the form still closes without reporting the edits.
            _onChange?.Invoke(_measureInfo);
            Close();
        }

        private void SimpleButtonClear_Click(object sender, EventArgs e) {
            textEditOperatorPerson.Text = "";
            textEditCustomerInfo.Text = "";
            memoEditRemark.Text = "";
            // The time resets to the current moment rather than to empty, and none of these values
            // reach the copy until Apply.
            dateTimeOffsetEditCreateTime.DateTimeOffset = DateTimeOffset.Now;
            dateTimeOffsetEditCreateTime.Update();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The create-time editor hides its text box and shows values with the
        /// yyyy-MM-dd HH:mm:ss mask.
        /// </summary>
        private void InitializeComponent() {
            labelControlOperatorPerson = new LabelControl();
            labelControlCustomerInfo = new LabelControl();
            labelControlRemark = new LabelControl();
            simpleButtonApply = new SimpleButton();
            simpleButtonClear = new SimpleButton();
            labelControlCreateTime = new LabelControl();
            memoEditRemark = new MemoEdit();
            textEditCustomerInfo = new TextEdit();
            textEditOperatorPerson = new TextEdit();
            dateTimeOffsetEditCreateTime = new DateTimeOffsetEdit();
            ((System.ComponentModel.ISupportInitialize)memoEditRemark.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEditCustomerInfo.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEditOperatorPerson.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateTimeOffsetEditCreateTime.Properties).BeginInit();
            SuspendLayout();
            // 
            // labelControlOperatorPerson
            // 
            labelControlOperatorPerson.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            labelControlOperatorPerson.Appearance.Options.UseFont = true;
            labelControlOperatorPerson.Location = new System.Drawing.Point(55, 30);
            labelControlOperatorPerson.Name = "labelControlOperatorPerson";
            labelControlOperatorPerson.Size = new System.Drawing.Size(64, 19);
            labelControlOperatorPerson.TabIndex = 2;
            labelControlOperatorPerson.Text = "操作人员";
            // 
            // labelControlCustomerInfo
            // 
            labelControlCustomerInfo.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            labelControlCustomerInfo.Appearance.Options.UseFont = true;
            labelControlCustomerInfo.Location = new System.Drawing.Point(55, 99);
            labelControlCustomerInfo.Name = "labelControlCustomerInfo";
            labelControlCustomerInfo.Size = new System.Drawing.Size(64, 19);
            labelControlCustomerInfo.TabIndex = 4;
            labelControlCustomerInfo.Text = "客户信息";
            // 
            // labelControlRemark
            // 
            labelControlRemark.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            labelControlRemark.Appearance.Options.UseFont = true;
            labelControlRemark.Location = new System.Drawing.Point(55, 162);
            labelControlRemark.Name = "labelControlRemark";
            labelControlRemark.Size = new System.Drawing.Size(32, 19);
            labelControlRemark.TabIndex = 6;
            labelControlRemark.Text = "备注";
            // 
            // simpleButtonApply
            // 
            simpleButtonApply.Location = new System.Drawing.Point(260, 388);
            simpleButtonApply.Name = "simpleButtonApply";
            simpleButtonApply.Size = new System.Drawing.Size(75, 23);
            simpleButtonApply.TabIndex = 8;
            simpleButtonApply.Text = "应用";
            simpleButtonApply.Click += new EventHandler(SimpleButtonSave_Click);
            // 
            // simpleButtonClear
            // 
            simpleButtonClear.Location = new System.Drawing.Point(106, 388);
            simpleButtonClear.Name = "simpleButtonClear";
            simpleButtonClear.Size = new System.Drawing.Size(75, 23);
            simpleButtonClear.TabIndex = 9;
            simpleButtonClear.Text = "清除";
            simpleButtonClear.Click += new EventHandler(SimpleButtonClear_Click);
            // 
            // labelControlCreateTime
            // 
            labelControlCreateTime.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            labelControlCreateTime.Appearance.Options.UseFont = true;
            labelControlCreateTime.Location = new System.Drawing.Point(55, 305);
            labelControlCreateTime.Name = "labelControl1";
            labelControlCreateTime.Size = new System.Drawing.Size(64, 19);
            labelControlCreateTime.TabIndex = 10;
            labelControlCreateTime.Text = "创建时间";
            // 
            // memoEditRemark
            // 
            memoEditRemark.Location = new System.Drawing.Point(55, 187);
            memoEditRemark.Name = "memoEditRemark";
            memoEditRemark.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            memoEditRemark.Properties.Appearance.Options.UseFont = true;
            memoEditRemark.Size = new System.Drawing.Size(356, 102);
            memoEditRemark.TabIndex = 7;
            // 
            // textEditCustomerInfo
            // 
            textEditCustomerInfo.Location = new System.Drawing.Point(55, 124);
            textEditCustomerInfo.Name = "textEditCustomerInfo";
            textEditCustomerInfo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            textEditCustomerInfo.Properties.Appearance.Options.UseFont = true;
            textEditCustomerInfo.Size = new System.Drawing.Size(356, 26);
            textEditCustomerInfo.TabIndex = 5;
            // 
            // textEditOperatorPerson
            // 
            textEditOperatorPerson.Location = new System.Drawing.Point(55, 55);
            textEditOperatorPerson.Name = "textEditOperatorPerson";
            textEditOperatorPerson.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            textEditOperatorPerson.Properties.Appearance.Options.UseFont = true;
            textEditOperatorPerson.Size = new System.Drawing.Size(356, 26);
            textEditOperatorPerson.TabIndex = 3;
            // 
            // dateTimeOffsetEditCreateTime
            // 
            dateTimeOffsetEditCreateTime.EditValue = null;
            dateTimeOffsetEditCreateTime.Location = new System.Drawing.Point(55, 330);
            dateTimeOffsetEditCreateTime.Name = "dateTimeOffsetEditCreateTime";
            dateTimeOffsetEditCreateTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            dateTimeOffsetEditCreateTime.Properties.MaskSettings.Set("mask", "yyyy-MM-dd HH:mm:ss");
            dateTimeOffsetEditCreateTime.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            dateTimeOffsetEditCreateTime.Size = new System.Drawing.Size(356, 20);
            dateTimeOffsetEditCreateTime.TabIndex = 15;
            // 
            // FormInputMeasureInfo
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(468, 440);
            Controls.Add(dateTimeOffsetEditCreateTime);
            Controls.Add(labelControlCreateTime);
            Controls.Add(simpleButtonClear);
            Controls.Add(simpleButtonApply);
            Controls.Add(memoEditRemark);
            Controls.Add(labelControlRemark);
            Controls.Add(textEditCustomerInfo);
            Controls.Add(labelControlCustomerInfo);
            Controls.Add(textEditOperatorPerson);
            Controls.Add(labelControlOperatorPerson);
            Name = "FormInputMeasureInfo";
            Text = "输入测试信息";
            ((System.ComponentModel.ISupportInitialize)memoEditRemark.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEditCustomerInfo.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEditOperatorPerson.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateTimeOffsetEditCreateTime.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
