using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
namespace UV_TransmittanceMeter.UI
{
    partial class FormCalibrationSetting
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            labelControlCalibrationInterval = new LabelControl();
            simpleButtonApply = new SimpleButton();
            timeSpanEdit = new TimeSpanEdit();
            ((System.ComponentModel.ISupportInitialize)timeSpanEdit.Properties).BeginInit();
            SuspendLayout();
            // 
            // labelControlOperatorPerson
            // 
            labelControlCalibrationInterval.Appearance.Font = new Font("Tahoma", 12F);
            labelControlCalibrationInterval.Appearance.Options.UseFont = true;
            labelControlCalibrationInterval.Location = new Point(41, 22);
            labelControlCalibrationInterval.Name = "labelControlOperatorPerson";
            labelControlCalibrationInterval.Size = new Size(96, 19);
            labelControlCalibrationInterval.TabIndex = 3;
            labelControlCalibrationInterval.Text = "校准时间间隔";
            // 
            // simpleButtonApply
            // 
            simpleButtonApply.Location = new Point(124, 106);
            simpleButtonApply.Name = "simpleButtonApply";
            simpleButtonApply.Size = new Size(85, 23);
            simpleButtonApply.TabIndex = 5;
            simpleButtonApply.Text = "应用";
            simpleButtonApply.Click += SimpleButtonApply_Click;
            // 
            // timeSpanEdit
            // 
            timeSpanEdit.EditValue = System.TimeSpan.Parse("10:00:00");
            timeSpanEdit.Location = new Point(41, 58);
            timeSpanEdit.Name = "timeSpanEdit";
            timeSpanEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            timeSpanEdit.Properties.MaskSettings.Set("mask", "dd DD hh HH ");
            timeSpanEdit.Properties.MinValue = System.TimeSpan.Parse("01:00:00");
            timeSpanEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            timeSpanEdit.Properties.UseMaskAsDisplayFormat = true;
            timeSpanEdit.Size = new Size(252, 20);
            timeSpanEdit.TabIndex = 6;
            // 
            // FormCalibrationSetting
            // 
            AutoScaleDimensions = new SizeF(7F, 14F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(347, 155);
            Controls.Add(timeSpanEdit);
            Controls.Add(simpleButtonApply);
            Controls.Add(labelControlCalibrationInterval);
            Name = "FormCalibrationSetting";
            Text = "校准设置";
            ((System.ComponentModel.ISupportInitialize)timeSpanEdit.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
        private LabelControl labelControlCalibrationInterval;
        private SimpleButton simpleButtonApply;
        private TimeSpanEdit timeSpanEdit;
    }
}
