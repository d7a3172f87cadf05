using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;

namespace UV_TransmittanceMeter.UI
{
    partial class FormCreateVerificationScheme
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraCharts.XYDiagram xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.LineSeriesView lineSeriesView1 = new DevExpress.XtraCharts.LineSeriesView();
            DevExpress.XtraCharts.XYDiagram xyDiagram2 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series2 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.LineSeriesView lineSeriesView2 = new DevExpress.XtraCharts.LineSeriesView();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageWavelength = new DevExpress.XtraTab.XtraTabPage();
            this.simpleButtonAddWavelengthPeak = new DevExpress.XtraEditors.SimpleButton();
            this.gridControlWavelength = new DevExpress.XtraGrid.GridControl();
            this.gridViewWavelength = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnWavelengthVerificationNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnWavelengthVerificationWavePark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnWavelengthVerificationJudgmentCriteria = new DevExpress.XtraGrid.Columns.GridColumn();
            this.xtraTabPageTransmittance = new DevExpress.XtraTab.XtraTabPage();
            this.gridControlTransmittance = new DevExpress.XtraGrid.GridControl();
            this.gridViewTransmittance = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnTransmittanceVerificationNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnTransmittanceVerificationName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnTransmittanceVerificationAvgTrans = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnTransmittanceVerificationUPF = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnTransmittanceVerificationJudgmentCriteria = new DevExpress.XtraGrid.Columns.GridColumn();
            this.chartControlTransmittance = new DevExpress.XtraCharts.ChartControl();
            this.simpleButtonAddTransmittanceVerificationSample = new DevExpress.XtraEditors.SimpleButton();
            this.xtraTabPageUPF = new DevExpress.XtraTab.XtraTabPage();
            this.gridControlUPF = new DevExpress.XtraGrid.GridControl();
            this.gridViewUPF = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnUPFVerificationNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnUPFVerificationName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnUPFVerificationAvgTrans = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnUPFVerificationUPF = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnUPFVerificationJudgmentCriteria = new DevExpress.XtraGrid.Columns.GridColumn();
            this.chartControlUPF = new DevExpress.XtraCharts.ChartControl();
            this.simpleButtonAddUPFVerificationSample = new DevExpress.XtraEditors.SimpleButton();
            this.xtraTabPageBaseline = new DevExpress.XtraTab.XtraTabPage();
            this.labelControlBaselineJudgmentCriteria = new DevExpress.XtraEditors.LabelControl();
            this.spinEditBaselineRMS = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditBaselineAvgTrans = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlBaselineRMS = new DevExpress.XtraEditors.LabelControl();
            this.labelControlBaselineAvg = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonCreate = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlName = new DevExpress.XtraEditors.LabelControl();
            this.textEditName = new DevExpress.XtraEditors.TextEdit();
            this.textEditRemark = new DevExpress.XtraEditors.TextEdit();
            this.labelControlRemark = new DevExpress.XtraEditors.LabelControl();
            this.labelControlStandard = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditStandard = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPageWavelength.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlWavelength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewWavelength)).BeginInit();
            this.xtraTabPageTransmittance.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlTransmittance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewTransmittance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControlTransmittance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView1)).BeginInit();
            this.xtraTabPageUPF.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlUPF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewUPF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControlUPF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView2)).BeginInit();
            this.xtraTabPageBaseline.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditBaselineRMS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditBaselineAvgTrans.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditRemark.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditStandard.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.xtraTabControl1.Location = new System.Drawing.Point(12, 77);
            this.xtraTabControl1.MultiLine = DevExpress.Utils.DefaultBoolean.True;
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPageWavelength;
            this.xtraTabControl1.Size = new System.Drawing.Size(504, 375);
            this.xtraTabControl1.TabIndex = 0;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageWavelength,
            this.xtraTabPageTransmittance,
            this.xtraTabPageUPF,
            this.xtraTabPageBaseline});
            // 
            // xtraTabPageWavelength
            // 
            this.xtraTabPageWavelength.Controls.Add(this.simpleButtonAddWavelengthPeak);
            this.xtraTabPageWavelength.Controls.Add(this.gridControlWavelength);
            this.xtraTabPageWavelength.Name = "xtraTabPageWavelength";
            this.xtraTabPageWavelength.Size = new System.Drawing.Size(465, 349);
            this.xtraTabPageWavelength.Text = "波长验证";
            // 
            // simpleButtonAddWavelengthPeak
            // 
            this.simpleButtonAddWavelengthPeak.Location = new System.Drawing.Point(13, 13);
            this.simpleButtonAddWavelengthPeak.Name = "simpleButtonAddWavelengthPeak";
            this.simpleButtonAddWavelengthPeak.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonAddWavelengthPeak.TabIndex = 5;
            this.simpleButtonAddWavelengthPeak.Text = "添加";
            this.simpleButtonAddWavelengthPeak.Click += new System.EventHandler(this.SimpleButtonAddWavelengthPeak_Click);
            // 
            // gridControlWavelength
            // 
            this.gridControlWavelength.Location = new System.Drawing.Point(14, 42);
            this.gridControlWavelength.MainView = this.gridViewWavelength;
            this.gridControlWavelength.Name = "gridControlWavelength";
            this.gridControlWavelength.Size = new System.Drawing.Size(437, 293);
            this.gridControlWavelength.TabIndex = 4;
            this.gridControlWavelength.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewWavelength});
            // 
            // gridViewWavelength
            // 
            this.gridViewWavelength.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnWavelengthVerificationNumber,
            this.gridColumnWavelengthVerificationWavePark,
            this.gridColumnWavelengthVerificationJudgmentCriteria});
            this.gridViewWavelength.GridControl = this.gridControlWavelength;
            this.gridViewWavelength.Name = "gridViewWavelength";
            this.gridViewWavelength.OptionsBehavior.Editable = false;
            this.gridViewWavelength.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewWavelength.OptionsCustomization.AllowFilter = false;
            this.gridViewWavelength.OptionsCustomization.AllowGroup = false;
            this.gridViewWavelength.OptionsCustomization.AllowSort = false;
            this.gridViewWavelength.OptionsFilter.AllowFilterEditor = false;
            this.gridViewWavelength.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumnWavelengthVerificationNumber
            // 
            this.gridColumnWavelengthVerificationNumber.Caption = "序号";
            this.gridColumnWavelengthVerificationNumber.FieldName = "Number";
            this.gridColumnWavelengthVerificationNumber.MaxWidth = 72;
            this.gridColumnWavelengthVerificationNumber.Name = "gridColumnWavelengthVerificationNumber";
            this.gridColumnWavelengthVerificationNumber.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumnWavelengthVerificationNumber.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumnWavelengthVerificationNumber.Visible = true;
            this.gridColumnWavelengthVerificationNumber.VisibleIndex = 0;
            this.gridColumnWavelengthVerificationNumber.Width = 46;
            // 
            // gridColumnWavelengthVerificationWavePark
            // 
            this.gridColumnWavelengthVerificationWavePark.Caption = "标准吸收峰波长(nm)";
            this.gridColumnWavelengthVerificationWavePark.FieldName = "WavePark";
            this.gridColumnWavelengthVerificationWavePark.Name = "gridColumnWavelengthVerificationWavePark";
            this.gridColumnWavelengthVerificationWavePark.Visible = true;
            this.gridColumnWavelengthVerificationWavePark.VisibleIndex = 1;
            // 
            // gridColumnWavelengthVerificationJudgmentCriteria
            // 
            this.gridColumnWavelengthVerificationJudgmentCriteria.Caption = "判定标准(±)";
            this.gridColumnWavelengthVerificationJudgmentCriteria.FieldName = "JudgmentCriteria";
            this.gridColumnWavelengthVerificationJudgmentCriteria.Name = "gridColumnWavelengthVerificationJudgmentCriteria";
            this.gridColumnWavelengthVerificationJudgmentCriteria.Visible = true;
            this.gridColumnWavelengthVerificationJudgmentCriteria.VisibleIndex = 2;
            // 
            // xtraTabPageTransmittance
            // 
            this.xtraTabPageTransmittance.Controls.Add(this.gridControlTransmittance);
            this.xtraTabPageTransmittance.Controls.Add(this.chartControlTransmittance);
            this.xtraTabPageTransmittance.Controls.Add(this.simpleButtonAddTransmittanceVerificationSample);
            this.xtraTabPageTransmittance.Name = "xtraTabPageTransmittance";
            this.xtraTabPageTransmittance.Size = new System.Drawing.Size(465, 349);
            this.xtraTabPageTransmittance.Text = "透过率验证";
            // 
            // gridControlTransmittance
            // 
            this.gridControlTransmittance.Location = new System.Drawing.Point(13, 188);
            this.gridControlTransmittance.MainView = this.gridViewTransmittance;
            this.gridControlTransmittance.Name = "gridControlTransmittance";
            this.gridControlTransmittance.Size = new System.Drawing.Size(437, 148);
            this.gridControlTransmittance.TabIndex = 5;
            this.gridControlTransmittance.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewTransmittance});
            // 
            // gridViewTransmittance
            // 
            this.gridViewTransmittance.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnTransmittanceVerificationNumber,
            this.gridColumnTransmittanceVerificationName,
            this.gridColumnTransmittanceVerificationAvgTrans,
            this.gridColumnTransmittanceVerificationUPF,
            this.gridColumnTransmittanceVerificationJudgmentCriteria});
            this.gridViewTransmittance.GridControl = this.gridControlTransmittance;
            this.gridViewTransmittance.Name = "gridViewTransmittance";
            this.gridViewTransmittance.OptionsBehavior.Editable = false;
            this.gridViewTransmittance.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewTransmittance.OptionsCustomization.AllowFilter = false;
            this.gridViewTransmittance.OptionsCustomization.AllowGroup = false;
            this.gridViewTransmittance.OptionsCustomization.AllowSort = false;
            this.gridViewTransmittance.OptionsFilter.AllowFilterEditor = false;
            this.gridViewTransmittance.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumnTransmittanceVerificationNumber
            // 
            this.gridColumnTransmittanceVerificationNumber.Caption = "序号";
            this.gridColumnTransmittanceVerificationNumber.FieldName = "Number";
            this.gridColumnTransmittanceVerificationNumber.MaxWidth = 72;
            this.gridColumnTransmittanceVerificationNumber.Name = "gridColumnTransmittanceVerificationNumber";
            this.gridColumnTransmittanceVerificationNumber.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumnTransmittanceVerificationNumber.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumnTransmittanceVerificationNumber.Visible = true;
            this.gridColumnTransmittanceVerificationNumber.VisibleIndex = 0;
            this.gridColumnTransmittanceVerificationNumber.Width = 46;
            // 
            // gridColumnTransmittanceVerificationName
            // 
            this.gridColumnTransmittanceVerificationName.Caption = "名称";
            this.gridColumnTransmittanceVerificationName.FieldName = "Name";
            this.gridColumnTransmittanceVerificationName.Name = "gridColumnTransmittanceVerificationName";
            this.gridColumnTransmittanceVerificationName.Visible = true;
            this.gridColumnTransmittanceVerificationName.VisibleIndex = 1;
            // 
            // gridColumnTransmittanceVerificationAvgTrans
            // 
            this.gridColumnTransmittanceVerificationAvgTrans.Caption = "平均透过率";
            this.gridColumnTransmittanceVerificationAvgTrans.FieldName = "AvgTrans";
            this.gridColumnTransmittanceVerificationAvgTrans.Name = "gridColumnTransmittanceVerificationAvgTrans";
            this.gridColumnTransmittanceVerificationAvgTrans.Visible = true;
            this.gridColumnTransmittanceVerificationAvgTrans.VisibleIndex = 2;
            // 
            // gridColumnTransmittanceVerificationUPF
            // 
            this.gridColumnTransmittanceVerificationUPF.Caption = "UPF";
            this.gridColumnTransmittanceVerificationUPF.FieldName = "UPF";
            this.gridColumnTransmittanceVerificationUPF.Name = "gridColumnTransmittanceVerificationUPF";
            this.gridColumnTransmittanceVerificationUPF.Visible = true;
            this.gridColumnTransmittanceVerificationUPF.VisibleIndex = 3;
            // 
            // gridColumnTransmittanceVerificationJudgmentCriteria
            // 
            this.gridColumnTransmittanceVerificationJudgmentCriteria.Caption = "判断标准(±)";
            this.gridColumnTransmittanceVerificationJudgmentCriteria.FieldName = "JudgmentCriteria";
            this.gridColumnTransmittanceVerificationJudgmentCriteria.Name = "gridColumnTransmittanceVerificationJudgmentCriteria";
            this.gridColumnTransmittanceVerificationJudgmentCriteria.Visible = true;
            this.gridColumnTransmittanceVerificationJudgmentCriteria.VisibleIndex = 4;
            // 
            // chartControlTransmittance
            // 
            xyDiagram1.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram1.AxisY.VisibleInPanesSerializable = "-1";
            this.chartControlTransmittance.Diagram = xyDiagram1;
            this.chartControlTransmittance.Legend.LegendID = -1;
            this.chartControlTransmittance.Location = new System.Drawing.Point(13, 41);
            this.chartControlTransmittance.Name = "chartControlTransmittance";
            series1.Name = "Series 1";
            series1.SeriesID = 0;
            series1.ShowInLegend = false;
            series1.View = lineSeriesView1;
            this.chartControlTransmittance.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series1};
            this.chartControlTransmittance.Size = new System.Drawing.Size(437, 140);
            this.chartControlTransmittance.TabIndex = 1;
            // 
            // simpleButtonAddTransmittanceVerificationSample
            // 
            this.simpleButtonAddTransmittanceVerificationSample.Location = new System.Drawing.Point(13, 13);
            this.simpleButtonAddTransmittanceVerificationSample.Name = "simpleButtonAddTransmittanceVerificationSample";
            this.simpleButtonAddTransmittanceVerificationSample.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonAddTransmittanceVerificationSample.TabIndex = 0;
            this.simpleButtonAddTransmittanceVerificationSample.Text = "添加";
            this.simpleButtonAddTransmittanceVerificationSample.Click += new System.EventHandler(this.SimpleButtonAddTransmittanceVerificationSample_Click);
            // 
            // xtraTabPageUPF
            // 
            this.xtraTabPageUPF.Controls.Add(this.gridControlUPF);
            this.xtraTabPageUPF.Controls.Add(this.chartControlUPF);
            this.xtraTabPageUPF.Controls.Add(this.simpleButtonAddUPFVerificationSample);
            this.xtraTabPageUPF.Name = "xtraTabPageUPF";
            this.xtraTabPageUPF.Size = new System.Drawing.Size(465, 349);
            this.xtraTabPageUPF.Text = "UPF验证";
            // 
            // gridControlUPF
            // 
            this.gridControlUPF.Location = new System.Drawing.Point(13, 188);
            this.gridControlUPF.MainView = this.gridViewUPF;
            this.gridControlUPF.Name = "gridControlUPF";
            this.gridControlUPF.Size = new System.Drawing.Size(437, 148);
            this.gridControlUPF.TabIndex = 8;
            this.gridControlUPF.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewUPF});
            // 
            // gridViewUPF
            // 
            this.gridViewUPF.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnUPFVerificationNumber,
            this.gridColumnUPFVerificationName,
            this.gridColumnUPFVerificationAvgTrans,
            this.gridColumnUPFVerificationUPF,
            this.gridColumnUPFVerificationJudgmentCriteria});
            this.gridViewUPF.GridControl = this.gridControlUPF;
            this.gridViewUPF.Name = "gridViewUPF";
            this.gridViewUPF.OptionsBehavior.Editable = false;
            this.gridViewUPF.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewUPF.OptionsCustomization.AllowFilter = false;
            this.gridViewUPF.OptionsCustomization.AllowGroup = false;
            this.gridViewUPF.OptionsCustomization.AllowSort = false;
            this.gridViewUPF.OptionsFilter.AllowFilterEditor = false;
            this.gridViewUPF.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumnUPFVerificationNumber
            // 
            this.gridColumnUPFVerificationNumber.Caption = "序号";
            this.gridColumnUPFVerificationNumber.FieldName = "Number";
            this.gridColumnUPFVerificationNumber.MaxWidth = 72;
            this.gridColumnUPFVerificationNumber.Name = "gridColumnUPFVerificationNumber";
            this.gridColumnUPFVerificationNumber.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumnUPFVerificationNumber.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumnUPFVerificationNumber.Visible = true;
            this.gridColumnUPFVerificationNumber.VisibleIndex = 0;
            this.gridColumnUPFVerificationNumber.Width = 46;
            // 
            // gridColumnUPFVerificationName
            // 
            this.gridColumnUPFVerificationName.Caption = "名称";
            this.gridColumnUPFVerificationName.FieldName = "Name";
            this.gridColumnUPFVerificationName.Name = "gridColumnUPFVerificationName";
            this.gridColumnUPFVerificationName.Visible = true;
            this.gridColumnUPFVerificationName.VisibleIndex = 1;
            // 
            // gridColumnUPFVerificationAvgTrans
            // 
            this.gridColumnUPFVerificationAvgTrans.Caption = "平均透过率";
            this.gridColumnUPFVerificationAvgTrans.FieldName = "AvgTrans";
            this.gridColumnUPFVerificationAvgTrans.Name = "gridColumnUPFVerificationAvgTrans";
            this.gridColumnUPFVerificationAvgTrans.Visible = true;
            this.gridColumnUPFVerificationAvgTrans.VisibleIndex = 2;
            // 
            // gridColumnUPFVerificationUPF
            // 
            this.gridColumnUPFVerificationUPF.Caption = "UPF";
            this.gridColumnUPFVerificationUPF.FieldName = "UPF";
            this.gridColumnUPFVerificationUPF.Name = "gridColumnUPFVerificationUPF";
            this.gridColumnUPFVerificationUPF.Visible = true;
            this.gridColumnUPFVerificationUPF.VisibleIndex = 3;
            // 
            // gridColumnUPFVerificationJudgmentCriteria
            // 
            this.gridColumnUPFVerificationJudgmentCriteria.Caption = "判定标准(＞)";
            this.gridColumnUPFVerificationJudgmentCriteria.FieldName = "JudgmentCriteria";
            this.gridColumnUPFVerificationJudgmentCriteria.Name = "gridColumnUPFVerificationJudgmentCriteria";
            this.gridColumnUPFVerificationJudgmentCriteria.Visible = true;
            this.gridColumnUPFVerificationJudgmentCriteria.VisibleIndex = 4;
            // 
            // chartControlUPF
            // 
            xyDiagram2.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram2.AxisY.VisibleInPanesSerializable = "-1";
            this.chartControlUPF.Diagram = xyDiagram2;
            this.chartControlUPF.Legend.LegendID = -1;
            this.chartControlUPF.Location = new System.Drawing.Point(13, 42);
            this.chartControlUPF.Name = "chartControlUPF";
            series2.Name = "Series 1";
            series2.SeriesID = 0;
            series2.ShowInLegend = false;
            series2.View = lineSeriesView2;
            this.chartControlUPF.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series2};
            this.chartControlUPF.Size = new System.Drawing.Size(437, 140);
            this.chartControlUPF.TabIndex = 7;
            // 
            // simpleButtonAddUPFVerificationSample
            // 
            this.simpleButtonAddUPFVerificationSample.Location = new System.Drawing.Point(13, 13);
            this.simpleButtonAddUPFVerificationSample.Name = "simpleButtonAddUPFVerificationSample";
            this.simpleButtonAddUPFVerificationSample.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonAddUPFVerificationSample.TabIndex = 6;
            this.simpleButtonAddUPFVerificationSample.Text = "添加";
            this.simpleButtonAddUPFVerificationSample.Click += new System.EventHandler(this.SimpleButtonAddUPFVerificationSample_Click);
            // 
            // xtraTabPageBaseline
            // 
            this.xtraTabPageBaseline.Controls.Add(this.labelControlBaselineJudgmentCriteria);
            this.xtraTabPageBaseline.Controls.Add(this.spinEditBaselineRMS);
            this.xtraTabPageBaseline.Controls.Add(this.spinEditBaselineAvgTrans);
            this.xtraTabPageBaseline.Controls.Add(this.labelControlBaselineRMS);
            this.xtraTabPageBaseline.Controls.Add(this.labelControlBaselineAvg);
            this.xtraTabPageBaseline.Name = "xtraTabPageBaseline";
            this.xtraTabPageBaseline.Size = new System.Drawing.Size(502, 349);
            this.xtraTabPageBaseline.Text = "基线验证";
            // 
            // labelControlBaselineJudgmentCriteria
            // 
            this.labelControlBaselineJudgmentCriteria.Location = new System.Drawing.Point(171, 18);
            this.labelControlBaselineJudgmentCriteria.Name = "labelControlBaselineJudgmentCriteria";
            this.labelControlBaselineJudgmentCriteria.Size = new System.Drawing.Size(70, 14);
            this.labelControlBaselineJudgmentCriteria.TabIndex = 4;
            this.labelControlBaselineJudgmentCriteria.Text = "判定标准(%)";
            // 
            // spinEditBaselineRMS
            // 
            this.spinEditBaselineRMS.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditBaselineRMS.Location = new System.Drawing.Point(171, 81);
            this.spinEditBaselineRMS.Name = "spinEditBaselineRMS";
            this.spinEditBaselineRMS.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditBaselineRMS.Size = new System.Drawing.Size(52, 20);
            this.spinEditBaselineRMS.TabIndex = 3;
            this.spinEditBaselineRMS.EditValueChanged += new System.EventHandler(this.SpinEditBaselineRMS_EditValueChanged);
            // 
            // spinEditBaselineAvgTrans
            // 
            this.spinEditBaselineAvgTrans.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditBaselineAvgTrans.Location = new System.Drawing.Point(171, 48);
            this.spinEditBaselineAvgTrans.Name = "spinEditBaselineAvgTrans";
            this.spinEditBaselineAvgTrans.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditBaselineAvgTrans.Size = new System.Drawing.Size(52, 20);
            this.spinEditBaselineAvgTrans.TabIndex = 2;
            this.spinEditBaselineAvgTrans.EditValueChanged += new System.EventHandler(this.SpinEditBaselineAvgTrans_EditValueChanged);
            // 
            // labelControlBaselineRMS
            // 
            this.labelControlBaselineRMS.Location = new System.Drawing.Point(22, 84);
            this.labelControlBaselineRMS.Name = "labelControlBaselineRMS";
            this.labelControlBaselineRMS.Size = new System.Drawing.Size(69, 14);
            this.labelControlBaselineRMS.TabIndex = 1;
            this.labelControlBaselineRMS.Text = "基线RMS(＜)";
            // 
            // labelControlBaselineAvg
            // 
            this.labelControlBaselineAvg.Location = new System.Drawing.Point(22, 51);
            this.labelControlBaselineAvg.Name = "labelControlBaselineAvg";
            this.labelControlBaselineAvg.Size = new System.Drawing.Size(78, 14);
            this.labelControlBaselineAvg.TabIndex = 0;
            this.labelControlBaselineAvg.Text = "基线平均值(±)";
            // 
            // simpleButtonCreate
            // 
            this.simpleButtonCreate.Location = new System.Drawing.Point(185, 468);
            this.simpleButtonCreate.Name = "simpleButtonCreate";
            this.simpleButtonCreate.Size = new System.Drawing.Size(115, 31);
            this.simpleButtonCreate.TabIndex = 1;
            this.simpleButtonCreate.Text = "创建";
            this.simpleButtonCreate.Click += new System.EventHandler(this.SimpleButtonCreate_Click);
            // 
            // labelControlName
            // 
            this.labelControlName.Location = new System.Drawing.Point(44, 11);
            this.labelControlName.Name = "labelControlName";
            this.labelControlName.Size = new System.Drawing.Size(24, 14);
            this.labelControlName.TabIndex = 2;
            this.labelControlName.Text = "名称";
            // 
            // textEditName
            // 
            this.textEditName.Location = new System.Drawing.Point(43, 31);
            this.textEditName.Name = "textEditName";
            this.textEditName.Size = new System.Drawing.Size(115, 20);
            this.textEditName.TabIndex = 3;
            this.textEditName.EditValueChanged += new System.EventHandler(this.TextEditName_EditValueChanged);
            // 
            // textEditRemark
            // 
            this.textEditRemark.Location = new System.Drawing.Point(176, 31);
            this.textEditRemark.Name = "textEditRemark";
            this.textEditRemark.Size = new System.Drawing.Size(124, 20);
            this.textEditRemark.TabIndex = 5;
            this.textEditRemark.EditValueChanged += new System.EventHandler(this.TextEditRemark_EditValueChanged);
            // 
            // labelControlRemark
            // 
            this.labelControlRemark.Location = new System.Drawing.Point(176, 10);
            this.labelControlRemark.Name = "labelControlRemark";
            this.labelControlRemark.Size = new System.Drawing.Size(24, 14);
            this.labelControlRemark.TabIndex = 4;
            this.labelControlRemark.Text = "备注";
            // 
            // labelControlStandard
            // 
            this.labelControlStandard.Location = new System.Drawing.Point(324, 10);
            this.labelControlStandard.Name = "labelControlStandard";
            this.labelControlStandard.Size = new System.Drawing.Size(24, 14);
            this.labelControlStandard.TabIndex = 6;
            this.labelControlStandard.Text = "标准";
            // 
            // comboBoxEditStandard
            // 
            this.comboBoxEditStandard.Location = new System.Drawing.Point(324, 31);
            this.comboBoxEditStandard.Name = "comboBoxEditStandard";
            this.comboBoxEditStandard.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditStandard.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditStandard.Size = new System.Drawing.Size(140, 20);
            this.comboBoxEditStandard.TabIndex = 7;
            this.comboBoxEditStandard.SelectedValueChanged += new System.EventHandler(this.ComboBoxEditStandard_SelectedValueChanged);
            // 
            // FormCreateVerificationScheme
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(528, 511);
            this.Controls.Add(this.comboBoxEditStandard);
            this.Controls.Add(this.labelControlStandard);
            this.Controls.Add(this.textEditRemark);
            this.Controls.Add(this.labelControlRemark);
            this.Controls.Add(this.textEditName);
            this.Controls.Add(this.labelControlName);
            this.Controls.Add(this.simpleButtonCreate);
            this.Controls.Add(this.xtraTabControl1);
            this.Name = "FormCreateVerificationScheme";
            this.Text = "创建验证方案";
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPageWavelength.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlWavelength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewWavelength)).EndInit();
            this.xtraTabPageTransmittance.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlTransmittance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewTransmittance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControlTransmittance)).EndInit();
            this.xtraTabPageUPF.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlUPF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewUPF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControlUPF)).EndInit();
            this.xtraTabPageBaseline.ResumeLayout(false);
            this.xtraTabPageBaseline.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditBaselineRMS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditBaselineAvgTrans.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditRemark.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditStandard.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private XtraTabControl xtraTabControl1;
        private XtraTabPage xtraTabPageWavelength;
        private XtraTabPage xtraTabPageTransmittance;
        private XtraTabPage xtraTabPageUPF;
        private XtraTabPage xtraTabPageBaseline;
        private GridControl gridControlWavelength;
        private GridView gridViewWavelength;
        private GridColumn gridColumnWavelengthVerificationNumber;
        private GridColumn gridColumnWavelengthVerificationWavePark;
        private SimpleButton simpleButtonAddWavelengthPeak;
        private GridControl gridControlTransmittance;
        private GridView gridViewTransmittance;
        private GridColumn gridColumnTransmittanceVerificationNumber;
        private GridColumn gridColumnTransmittanceVerificationName;
        private SimpleButton simpleButtonAddTransmittanceVerificationSample;
        private GridControl gridControlUPF;
        private GridView gridViewUPF;
        private GridColumn gridColumnUPFVerificationNumber;
        private GridColumn gridColumnUPFVerificationName;
        private ChartControl chartControlUPF;
        private SimpleButton simpleButtonAddUPFVerificationSample;
        private SimpleButton simpleButtonCreate;
        private GridColumn gridColumnTransmittanceVerificationAvgTrans;
        private GridColumn gridColumnTransmittanceVerificationUPF;
        private GridColumn gridColumnUPFVerificationAvgTrans;
        private GridColumn gridColumnUPFVerificationUPF;
        private GridColumn gridColumnTransmittanceVerificationJudgmentCriteria;
        private GridColumn gridColumnUPFVerificationJudgmentCriteria;
        private GridColumn gridColumnWavelengthVerificationJudgmentCriteria;
        private SpinEdit spinEditBaselineAvgTrans;
        private LabelControl labelControlBaselineRMS;
        private LabelControl labelControlBaselineAvg;
        private LabelControl labelControlBaselineJudgmentCriteria;
        private SpinEdit spinEditBaselineRMS;
        private LabelControl labelControlName;
        private TextEdit textEditName;
        private TextEdit textEditRemark;
        private LabelControl labelControlRemark;
        private ChartControl chartControlTransmittance;
        private LabelControl labelControlStandard;
        private ComboBoxEdit comboBoxEditStandard;
    }
}
