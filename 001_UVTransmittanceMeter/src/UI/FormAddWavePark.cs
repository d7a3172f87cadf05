/*
 * Dialog that collects an absorption peak wavelength and its ± tolerance, both in nm. The caller
 * supplies a callback in the constructor. The sure button parses both boxes with the invariant
 * culture, so "254,5" is rejected while "254.5" is accepted. Only when both values are valid does
 * it pass them to the callback, set DialogResult to OK and close, so a caller that sees OK knows
 * the callback has already run.
 */
using System;
using System.Globalization;
using DevExpress.XtraEditors;
using Globalization;
using Popups;

namespace UV_TransmittanceMeter.UI
{
    /// <summary>
    /// 添加波长验证的吸收峰：峰值波长和判定标准（±，均为 nm）；确定后交给回调并以 OK 关闭。
    /// </summary>
    public class FormAddWavePark : BaseForm
    {
        /// <summary>
        /// Receives (peak wavelength, tolerance). If it is null the values are dropped, but the
        /// form still closes with OK.
        /// </summary>
        private readonly Action<double, double> _action;

        public FormAddWavePark(Action<double, double> action)
        {
            _action = action;
            InitializeComponent();
        }

        protected override void InitView()
        {
            base.InitView();
            Text = MultiLanguage.ToMultiLanguage("添加吸收峰");
            labelControlWavePark.Text = MultiLanguage.ToMultiLanguage("峰值波长(nm)");
            labelControlJudgmentCriteria.Text = MultiLanguage.ToMultiLanguage("判定标准(±nm)");
            simpleButtonSure.Text = MultiLanguage.ToMultiLanguage("确定");
        }

        private void SimpleButtonSure_Click(object sender, EventArgs e)
        {
            // Both values must be numbers above zero; otherwise the form stays open.
            if (!double.TryParse(textEditWavePark.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out double wavePark) || wavePark <= 0
                || !double.TryParse(textEditJudgmentCriteria.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out double judgmentCriteria) || judgmentCriteria <= 0)
            {
                FormShowHelper.ShowMessage(MultiLanguage.ToMultiLanguage("请输入正确的数值"), MultiLanguage.ToMultiLanguage("提示"), null, 0, this);
                return;
            }
            _action?.Invoke(wavePark, judgmentCriteria);
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.labelControlWavePark = new DevExpress.XtraEditors.LabelControl();
            this.textEditWavePark = new DevExpress.XtraEditors.TextEdit();
            this.labelControlJudgmentCriteria = new DevExpress.XtraEditors.LabelControl();
            this.textEditJudgmentCriteria = new DevExpress.XtraEditors.TextEdit();
            this.simpleButtonSure = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.textEditWavePark.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditJudgmentCriteria.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlWavePark
            // 
            this.labelControlWavePark.Location = new System.Drawing.Point(29, 23);
            this.labelControlWavePark.Name = "labelControlWavePark";
            this.labelControlWavePark.Size = new System.Drawing.Size(120, 14);
            this.labelControlWavePark.TabIndex = 0;
            this.labelControlWavePark.Text = "峰值波长(nm)";
            // 
            // textEditWavePark
            // 
            this.textEditWavePark.Location = new System.Drawing.Point(29, 43);
            this.textEditWavePark.Name = "textEditWavePark";
            this.textEditWavePark.Size = new System.Drawing.Size(200, 20);
            this.textEditWavePark.TabIndex = 1;
            // 
            // labelControlJudgmentCriteria
            // 
            this.labelControlJudgmentCriteria.Location = new System.Drawing.Point(29, 82);
            this.labelControlJudgmentCriteria.Name = "labelControlJudgmentCriteria";
            this.labelControlJudgmentCriteria.Size = new System.Drawing.Size(120, 14);
            this.labelControlJudgmentCriteria.TabIndex = 2;
            this.labelControlJudgmentCriteria.Text = "判定标准(±nm)";
            // 
            // textEditJudgmentCriteria
            // 
            this.textEditJudgmentCriteria.Location = new System.Drawing.Point(29, 102);
            this.textEditJudgmentCriteria.Name = "textEditJudgmentCriteria";
            this.textEditJudgmentCriteria.Size = new System.Drawing.Size(200, 20);
            this.textEditJudgmentCriteria.TabIndex = 3;
            // 
            // simpleButtonSure
            // 
            this.simpleButtonSure.Location = new System.Drawing.Point(91, 145);
            this.simpleButtonSure.Name = "simpleButtonSure";
            this.simpleButtonSure.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonSure.TabIndex = 4;
            this.simpleButtonSure.Text = "确定";
            this.simpleButtonSure.Click += new System.EventHandler(this.SimpleButtonSure_Click);
            // 
            // FormAddWavePark
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(258, 190);
            this.Controls.Add(this.simpleButtonSure);
            this.Controls.Add(this.textEditJudgmentCriteria);
            this.Controls.Add(this.labelControlJudgmentCriteria);
            this.Controls.Add(this.textEditWavePark);
            this.Controls.Add(this.labelControlWavePark);
            this.Name = "FormAddWavePark";
            this.Text = "添加吸收峰";
            ((System.ComponentModel.ISupportInitialize)(this.textEditWavePark.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditJudgmentCriteria.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private LabelControl labelControlWavePark;
        private TextEdit textEditWavePark;
        private LabelControl labelControlJudgmentCriteria;
        private TextEdit textEditJudgmentCriteria;
        private SimpleButton simpleButtonSure;
    }
}
