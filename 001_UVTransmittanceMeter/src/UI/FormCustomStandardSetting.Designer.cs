namespace UV_TransmittanceMeter.UI
{
    partial class FormCustomStandardSetting
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelControlSumSpectrum = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditSumSpectrum = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditErythemaCoefficient = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlErythemaCoefficient = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditUpfEvaluation = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlUpfEvaluation = new DevExpress.XtraEditors.LabelControl();
            this.spinEditUvaMin = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditUvaMax = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlUvaRange = new DevExpress.XtraEditors.LabelControl();
            this.labelControlUvbRangl = new DevExpress.XtraEditors.LabelControl();
            this.spinEditUvbMax = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditUvbMin = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlUpfRangl = new DevExpress.XtraEditors.LabelControl();
            this.spinEditUpfMax = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditUpfMin = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlMin = new DevExpress.XtraEditors.LabelControl();
            this.labelControlMax = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonSave = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSumSpectrum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditErythemaCoefficient.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditUpfEvaluation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditUvaMin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditUvaMax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditUvbMax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditUvbMin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditUpfMax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditUpfMin.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlSumSpectrum
            // 
            this.labelControlSumSpectrum.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.labelControlSumSpectrum.Appearance.Options.UseFont = true;
            this.labelControlSumSpectrum.Location = new System.Drawing.Point(35, 30);
            this.labelControlSumSpectrum.Name = "labelControlSumSpectrum";
            this.labelControlSumSpectrum.Size = new System.Drawing.Size(96, 19);
            this.labelControlSumSpectrum.TabIndex = 0;
            this.labelControlSumSpectrum.Text = "选择太阳光谱";
            // 
            // comboBoxEditSumSpectrum
            // 
            this.comboBoxEditSumSpectrum.Location = new System.Drawing.Point(35, 55);
            this.comboBoxEditSumSpectrum.Name = "comboBoxEditSumSpectrum";
            this.comboBoxEditSumSpectrum.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditSumSpectrum.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEditSumSpectrum.Size = new System.Drawing.Size(254, 20);
            this.comboBoxEditSumSpectrum.TabIndex = 1;
            this.comboBoxEditSumSpectrum.SelectedValueChanged += new System.EventHandler(this.ComboBoxEditSumSpectrum_SelectedValueChanged);
            // 
            // comboBoxEditErythemaCoefficient
            // 
            this.comboBoxEditErythemaCoefficient.Location = new System.Drawing.Point(35, 119);
            this.comboBoxEditErythemaCoefficient.Name = "comboBoxEditErythemaCoefficient";
            this.comboBoxEditErythemaCoefficient.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditErythemaCoefficient.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEditErythemaCoefficient.Size = new System.Drawing.Size(254, 20);
            this.comboBoxEditErythemaCoefficient.TabIndex = 3;
            this.comboBoxEditErythemaCoefficient.SelectedValueChanged += new System.EventHandler(this.ComboBoxEditErythemaCoefficient_SelectedValueChanged);
            // 
            // labelControlErythemaCoefficient
            // 
            this.labelControlErythemaCoefficient.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.labelControlErythemaCoefficient.Appearance.Options.UseFont = true;
            this.labelControlErythemaCoefficient.Location = new System.Drawing.Point(35, 94);
            this.labelControlErythemaCoefficient.Name = "labelControlErythemaCoefficient";
            this.labelControlErythemaCoefficient.Size = new System.Drawing.Size(96, 19);
            this.labelControlErythemaCoefficient.TabIndex = 2;
            this.labelControlErythemaCoefficient.Text = "选择红斑系数";
            // 
            // comboBoxEditUpfEvaluation
            // 
            this.comboBoxEditUpfEvaluation.Location = new System.Drawing.Point(35, 181);
            this.comboBoxEditUpfEvaluation.Name = "comboBoxEditUpfEvaluation";
            this.comboBoxEditUpfEvaluation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditUpfEvaluation.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEditUpfEvaluation.Size = new System.Drawing.Size(254, 20);
            this.comboBoxEditUpfEvaluation.TabIndex = 5;
            this.comboBoxEditUpfEvaluation.SelectedValueChanged += new System.EventHandler(this.ComboBoxEditUpfEvaluation_SelectedValueChanged);
            // 
            // labelControlUpfEvaluation
            // 
            this.labelControlUpfEvaluation.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.labelControlUpfEvaluation.Appearance.Options.UseFont = true;
            this.labelControlUpfEvaluation.Location = new System.Drawing.Point(35, 156);
            this.labelControlUpfEvaluation.Name = "labelControlUpfEvaluation";
            this.labelControlUpfEvaluation.Size = new System.Drawing.Size(124, 19);
            this.labelControlUpfEvaluation.TabIndex = 4;
            this.labelControlUpfEvaluation.Text = "选择UPF评价标准";
            // 
            // spinEditUvaMin
            // 
            this.spinEditUvaMin.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditUvaMin.Location = new System.Drawing.Point(173, 235);
            this.spinEditUvaMin.Name = "spinEditUvaMin";
            this.spinEditUvaMin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditUvaMin.Properties.ValueChanged += new System.EventHandler(this.SpinEditUvaMin_ValueChanged);
            this.spinEditUvaMin.Size = new System.Drawing.Size(55, 20);
            this.spinEditUvaMin.TabIndex = 6;
            // 
            // spinEditUvaMax
            // 
            this.spinEditUvaMax.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditUvaMax.Location = new System.Drawing.Point(234, 235);
            this.spinEditUvaMax.Name = "spinEditUvaMax";
            this.spinEditUvaMax.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditUvaMax.Properties.ValueChanged += new System.EventHandler(this.SpinEditUvaMax_ValueChanged);
            this.spinEditUvaMax.Size = new System.Drawing.Size(55, 20);
            this.spinEditUvaMax.TabIndex = 7;
            // 
            // labelControlUvaRange
            // 
            this.labelControlUvaRange.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.labelControlUvaRange.Appearance.Options.UseFont = true;
            this.labelControlUvaRange.Location = new System.Drawing.Point(33, 234);
            this.labelControlUvaRange.Name = "labelControlUvaRange";
            this.labelControlUvaRange.Size = new System.Drawing.Size(131, 19);
            this.labelControlUvaRange.TabIndex = 8;
            this.labelControlUvaRange.Text = "UVA波长范围(nm)";
            // 
            // labelControlUvbRangl
            // 
            this.labelControlUvbRangl.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.labelControlUvbRangl.Appearance.Options.UseFont = true;
            this.labelControlUvbRangl.Location = new System.Drawing.Point(33, 260);
            this.labelControlUvbRangl.Name = "labelControlUvbRangle";
            this.labelControlUvbRangl.Size = new System.Drawing.Size(129, 19);
            this.labelControlUvbRangl.TabIndex = 11;
            this.labelControlUvbRangl.Text = "UVB波长范围(nm)";
            // 
            // spinEditUvbMax
            // 
            this.spinEditUvbMax.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditUvbMax.Location = new System.Drawing.Point(234, 261);
            this.spinEditUvbMax.Name = "spinEditUvbMax";
            this.spinEditUvbMax.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditUvbMax.Properties.ValueChanged += new System.EventHandler(this.SpinEditUvbMax_ValueChanged);
            this.spinEditUvbMax.Size = new System.Drawing.Size(55, 20);
            this.spinEditUvbMax.TabIndex = 10;
            // 
            // spinEditUvbMin
            // 
            this.spinEditUvbMin.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditUvbMin.Location = new System.Drawing.Point(173, 261);
            this.spinEditUvbMin.Name = "spinEditUvbMin";
            this.spinEditUvbMin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditUvbMin.Properties.ValueChanged += new System.EventHandler(this.SpinEditUvbMin_ValueChanged);
            this.spinEditUvbMin.Size = new System.Drawing.Size(55, 20);
            this.spinEditUvbMin.TabIndex = 9;
            // 
            // labelControlUpfRangl
            // 
            this.labelControlUpfRangl.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.labelControlUpfRangl.Appearance.Options.UseFont = true;
            this.labelControlUpfRangl.Location = new System.Drawing.Point(33, 286);
            this.labelControlUpfRangl.Name = "labelControlUpfRangle";
            this.labelControlUpfRangl.Size = new System.Drawing.Size(127, 19);
            this.labelControlUpfRangl.TabIndex = 14;
            this.labelControlUpfRangl.Text = "UPF波长范围(nm)";
            // 
            // spinEditUpfMax
            // 
            this.spinEditUpfMax.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditUpfMax.Location = new System.Drawing.Point(234, 287);
            this.spinEditUpfMax.Name = "spinEditUpfMax";
            this.spinEditUpfMax.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditUpfMax.Size = new System.Drawing.Size(55, 20);
            this.spinEditUpfMax.TabIndex = 13;
            this.spinEditUpfMax.ValueChanged += new System.EventHandler(this.SpinEditUpfMax_ValueChanged);
            // 
            // spinEditUpfMin
            // 
            this.spinEditUpfMin.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditUpfMin.Location = new System.Drawing.Point(173, 287);
            this.spinEditUpfMin.Name = "spinEditUpfMin";
            this.spinEditUpfMin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditUpfMin.Size = new System.Drawing.Size(55, 20);
            this.spinEditUpfMin.TabIndex = 12;
            this.spinEditUpfMin.ValueChanged += new System.EventHandler(this.SpinEditUpfMin_ValueChanged);
            // 
            // labelControlMin
            // 
            this.labelControlMin.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.labelControlMin.Appearance.Options.UseFont = true;
            this.labelControlMin.Location = new System.Drawing.Point(183, 210);
            this.labelControlMin.Name = "labelControlMin";
            this.labelControlMin.Size = new System.Drawing.Size(32, 19);
            this.labelControlMin.TabIndex = 15;
            this.labelControlMin.Text = "最小";
            // 
            // labelControlMax
            // 
            this.labelControlMax.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.labelControlMax.Appearance.Options.UseFont = true;
            this.labelControlMax.Location = new System.Drawing.Point(245, 210);
            this.labelControlMax.Name = "labelControlMax";
            this.labelControlMax.Size = new System.Drawing.Size(32, 19);
            this.labelControlMax.TabIndex = 16;
            this.labelControlMax.Text = "最大";
            // 
            // simpleButtonSave
            // 
            this.simpleButtonSave.Location = new System.Drawing.Point(56, 341);
            this.simpleButtonSave.Name = "simpleButtonSave";
            this.simpleButtonSave.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonSave.TabIndex = 17;
            this.simpleButtonSave.Text = "保存";
            this.simpleButtonSave.Click += new System.EventHandler(this.SimpleButtonSave_Click);
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.Location = new System.Drawing.Point(173, 341);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.TabIndex = 18;
            this.simpleButtonCancel.Text = "取消";
            this.simpleButtonCancel.Click += new System.EventHandler(this.SimpleButtonCancel_Click);
            // 
            // FormCustomStandardSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(340, 391);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonSave);
            this.Controls.Add(this.labelControlMax);
            this.Controls.Add(this.labelControlMin);
            this.Controls.Add(this.labelControlUpfRangl);
            this.Controls.Add(this.spinEditUpfMax);
            this.Controls.Add(this.spinEditUpfMin);
            this.Controls.Add(this.labelControlUvbRangl);
            this.Controls.Add(this.spinEditUvbMax);
            this.Controls.Add(this.spinEditUvbMin);
            this.Controls.Add(this.labelControlUvaRange);
            this.Controls.Add(this.spinEditUvaMax);
            this.Controls.Add(this.spinEditUvaMin);
            this.Controls.Add(this.comboBoxEditUpfEvaluation);
            this.Controls.Add(this.labelControlUpfEvaluation);
            this.Controls.Add(this.comboBoxEditErythemaCoefficient);
            this.Controls.Add(this.labelControlErythemaCoefficient);
            this.Controls.Add(this.comboBoxEditSumSpectrum);
            this.Controls.Add(this.labelControlSumSpectrum);
            this.Name = "FormCustomStandardSetting";
            this.Text = "自定义标准设置";
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSumSpectrum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditErythemaCoefficient.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditUpfEvaluation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditUvaMin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditUvaMax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditUvbMax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditUvbMin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditUpfMax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditUpfMin.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl labelControlSumSpectrum;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditSumSpectrum;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditErythemaCoefficient;
        private DevExpress.XtraEditors.LabelControl labelControlErythemaCoefficient;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditUpfEvaluation;
        private DevExpress.XtraEditors.LabelControl labelControlUpfEvaluation;
        private DevExpress.XtraEditors.SpinEdit spinEditUvaMin;
        private DevExpress.XtraEditors.SpinEdit spinEditUvaMax;
        private DevExpress.XtraEditors.LabelControl labelControlUvaRange;
        private DevExpress.XtraEditors.LabelControl labelControlUvbRangl;
        private DevExpress.XtraEditors.SpinEdit spinEditUvbMax;
        private DevExpress.XtraEditors.SpinEdit spinEditUvbMin;
        private DevExpress.XtraEditors.LabelControl labelControlUpfRangl;
        private DevExpress.XtraEditors.SpinEdit spinEditUpfMax;
        private DevExpress.XtraEditors.SpinEdit spinEditUpfMin;
        private DevExpress.XtraEditors.LabelControl labelControlMin;
        private DevExpress.XtraEditors.LabelControl labelControlMax;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSave;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
    }
}
