namespace UV_TransmittanceMeter.UI
{
    partial class FormVerificationSchemeManager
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
            DevExpress.XtraCharts.XYDiagram xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.LineSeriesView lineSeriesView1 = new DevExpress.XtraCharts.LineSeriesView();
            DevExpress.XtraCharts.XYDiagram xyDiagram2 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series2 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.LineSeriesView lineSeriesView2 = new DevExpress.XtraCharts.LineSeriesView();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.groupControlSchemeList = new DevExpress.XtraEditors.GroupControl();
            this.gridControlSchemeList = new DevExpress.XtraGrid.GridControl();
            this.gridViewSchemeList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnSchemeListNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnSchemeListName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnSchemeListStandard = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnSchemeListRemark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.groupControlSchemeDetail = new DevExpress.XtraEditors.GroupControl();
            this.xtraTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageWavelength = new DevExpress.XtraTab.XtraTabPage();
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
            this.xtraTabPageUPF = new DevExpress.XtraTab.XtraTabPage();
            this.gridControlUPF = new DevExpress.XtraGrid.GridControl();
            this.gridViewUPF = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnUPFVerificationNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnUPFVerificationName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnUPFVerificationAvgTrans = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnUPFVerificationUPF = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnUPFVerificationJudgmentCriteria = new DevExpress.XtraGrid.Columns.GridColumn();
            this.chartControlUPF = new DevExpress.XtraCharts.ChartControl();
            this.xtraTabPageBaseline = new DevExpress.XtraTab.XtraTabPage();
            this.labelControlBaselineJudgmentCriteria = new DevExpress.XtraEditors.LabelControl();
            this.spinEditBaselineRMS = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditBaselineAvgTrans = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlBaselineRMS = new DevExpress.XtraEditors.LabelControl();
            this.labelControlBaselineAvg = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonDelete = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCreate = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonStartVerification = new DevExpress.XtraEditors.SimpleButton();
            this.stackPanel1 = new DevExpress.Utils.Layout.StackPanel();
            this.simpleButtonImportSchems = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonExportSchemes = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel1)).BeginInit();
            this.splitContainerControl1.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel2)).BeginInit();
            this.splitContainerControl1.Panel2.SuspendLayout();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlSchemeList)).BeginInit();
            this.groupControlSchemeList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlSchemeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSchemeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlSchemeDetail)).BeginInit();
            this.groupControlSchemeDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).BeginInit();
            this.xtraTabControl.SuspendLayout();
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
            ((System.ComponentModel.ISupportInitialize)(this.stackPanel1)).BeginInit();
            this.stackPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 41);
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.groupControlSchemeList);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            this.splitContainerControl1.Panel2.Controls.Add(this.groupControlSchemeDetail);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.ShowSplitGlyph = DevExpress.Utils.DefaultBoolean.False;
            this.splitContainerControl1.Size = new System.Drawing.Size(985, 501);
            this.splitContainerControl1.SplitterPosition = 339;
            this.splitContainerControl1.TabIndex = 0;
            // 
            // groupControlSchemeList
            // 
            this.groupControlSchemeList.Controls.Add(this.gridControlSchemeList);
            this.groupControlSchemeList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControlSchemeList.Location = new System.Drawing.Point(0, 0);
            this.groupControlSchemeList.Name = "groupControlSchemeList";
            this.groupControlSchemeList.Size = new System.Drawing.Size(339, 501);
            this.groupControlSchemeList.TabIndex = 0;
            this.groupControlSchemeList.Text = "方案列表";
            // 
            // gridControlSchemeList
            // 
            this.gridControlSchemeList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControlSchemeList.Location = new System.Drawing.Point(2, 23);
            this.gridControlSchemeList.MainView = this.gridViewSchemeList;
            this.gridControlSchemeList.Name = "gridControlSchemeList";
            this.gridControlSchemeList.Size = new System.Drawing.Size(335, 475);
            this.gridControlSchemeList.TabIndex = 4;
            this.gridControlSchemeList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewSchemeList});
            // 
            // gridViewSchemeList
            // 
            this.gridViewSchemeList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnSchemeListNumber,
            this.gridColumnSchemeListName,
            this.gridColumnSchemeListStandard,
            this.gridColumnSchemeListRemark});
            this.gridViewSchemeList.GridControl = this.gridControlSchemeList;
            this.gridViewSchemeList.Name = "gridViewSchemeList";
            this.gridViewSchemeList.OptionsBehavior.Editable = false;
            this.gridViewSchemeList.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewSchemeList.OptionsCustomization.AllowFilter = false;
            this.gridViewSchemeList.OptionsCustomization.AllowGroup = false;
            this.gridViewSchemeList.OptionsCustomization.AllowSort = false;
            this.gridViewSchemeList.OptionsFilter.AllowFilterEditor = false;
            this.gridViewSchemeList.OptionsView.ShowGroupPanel = false;
            this.gridViewSchemeList.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.GridViewSchemeList_FocusedRowChanged);
            // 
            // gridColumnSchemeListNumber
            // 
            this.gridColumnSchemeListNumber.Caption = "序号";
            this.gridColumnSchemeListNumber.FieldName = "Number";
            this.gridColumnSchemeListNumber.MaxWidth = 72;
            this.gridColumnSchemeListNumber.Name = "gridColumnSchemeListNumber";
            this.gridColumnSchemeListNumber.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumnSchemeListNumber.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumnSchemeListNumber.Visible = true;
            this.gridColumnSchemeListNumber.VisibleIndex = 0;
            this.gridColumnSchemeListNumber.Width = 46;
            // 
            // gridColumnSchemeListName
            // 
            this.gridColumnSchemeListName.Caption = "名称";
            this.gridColumnSchemeListName.FieldName = "Name";
            this.gridColumnSchemeListName.Name = "gridColumnSchemeListName";
            this.gridColumnSchemeListName.Visible = true;
            this.gridColumnSchemeListName.VisibleIndex = 1;
            // 
            // gridColumnSchemeListStandard
            // 
            this.gridColumnSchemeListStandard.Caption = "标准";
            this.gridColumnSchemeListStandard.FieldName = "Standard";
            this.gridColumnSchemeListStandard.Name = "gridColumnSchemeListStandard";
            // 
            // gridColumnSchemeListRemark
            // 
            this.gridColumnSchemeListRemark.Caption = "备注";
            this.gridColumnSchemeListRemark.FieldName = "Remark";
            this.gridColumnSchemeListRemark.Name = "gridColumnSchemeListRemark";
            this.gridColumnSchemeListRemark.Visible = true;
            this.gridColumnSchemeListRemark.VisibleIndex = 2;
            // 
            // groupControlSchemeDetail
            // 
            this.groupControlSchemeDetail.Controls.Add(this.xtraTabControl);
            this.groupControlSchemeDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControlSchemeDetail.Location = new System.Drawing.Point(0, 0);
            this.groupControlSchemeDetail.Name = "groupControlSchemeDetail";
            this.groupControlSchemeDetail.Size = new System.Drawing.Size(636, 501);
            this.groupControlSchemeDetail.TabIndex = 0;
            this.groupControlSchemeDetail.Text = "方案详情";
            // 
            // xtraTabControl
            // 
            this.xtraTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.xtraTabControl.Location = new System.Drawing.Point(5, 26);
            this.xtraTabControl.MultiLine = DevExpress.Utils.DefaultBoolean.True;
            this.xtraTabControl.Name = "xtraTabControl";
            this.xtraTabControl.SelectedTabPage = this.xtraTabPageWavelength;
            this.xtraTabControl.ShowTabHeader = DevExpress.Utils.DefaultBoolean.True;
            this.xtraTabControl.Size = new System.Drawing.Size(628, 473);
            this.xtraTabControl.TabIndex = 5;
            this.xtraTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageWavelength,
            this.xtraTabPageTransmittance,
            this.xtraTabPageUPF,
            this.xtraTabPageBaseline});
            // 
            // xtraTabPageWavelength
            // 
            this.xtraTabPageWavelength.Controls.Add(this.gridControlWavelength);
            this.xtraTabPageWavelength.Name = "xtraTabPageWavelength";
            this.xtraTabPageWavelength.Size = new System.Drawing.Size(626, 447);
            this.xtraTabPageWavelength.Text = "波长验证";
            // 
            // gridControlWavelength
            // 
            this.gridControlWavelength.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlWavelength.Location = new System.Drawing.Point(0, 0);
            this.gridControlWavelength.MainView = this.gridViewWavelength;
            this.gridControlWavelength.Name = "gridControlWavelength";
            this.gridControlWavelength.Size = new System.Drawing.Size(626, 447);
            this.gridControlWavelength.TabIndex = 5;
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
            this.xtraTabPageTransmittance.Name = "xtraTabPageTransmittance";
            this.xtraTabPageTransmittance.Size = new System.Drawing.Size(626, 447);
            this.xtraTabPageTransmittance.Text = "透过率验证";
            // 
            // gridControlTransmittance
            // 
            this.gridControlTransmittance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlTransmittance.Location = new System.Drawing.Point(0, 194);
            this.gridControlTransmittance.MainView = this.gridViewTransmittance;
            this.gridControlTransmittance.Name = "gridControlTransmittance";
            this.gridControlTransmittance.Size = new System.Drawing.Size(626, 253);
            this.gridControlTransmittance.TabIndex = 7;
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
            this.chartControlTransmittance.Dock = System.Windows.Forms.DockStyle.Top;
            this.chartControlTransmittance.Legend.LegendID = -1;
            this.chartControlTransmittance.Location = new System.Drawing.Point(0, 0);
            this.chartControlTransmittance.Name = "chartControlTransmittance";
            series1.Name = "Series 1";
            series1.SeriesID = 0;
            series1.ShowInLegend = false;
            series1.View = lineSeriesView1;
            this.chartControlTransmittance.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
            series1};
            this.chartControlTransmittance.Size = new System.Drawing.Size(626, 194);
            this.chartControlTransmittance.TabIndex = 6;
            // 
            // xtraTabPageUPF
            // 
            this.xtraTabPageUPF.Controls.Add(this.gridControlUPF);
            this.xtraTabPageUPF.Controls.Add(this.chartControlUPF);
            this.xtraTabPageUPF.Name = "xtraTabPageUPF";
            this.xtraTabPageUPF.Size = new System.Drawing.Size(626, 447);
            this.xtraTabPageUPF.Text = "UPF验证";
            // 
            // gridControlUPF
            // 
            this.gridControlUPF.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlUPF.Location = new System.Drawing.Point(0, 187);
            this.gridControlUPF.MainView = this.gridViewUPF;
            this.gridControlUPF.Name = "gridControlUPF";
            this.gridControlUPF.Size = new System.Drawing.Size(626, 260);
            this.gridControlUPF.TabIndex = 10;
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
            this.chartControlUPF.Dock = System.Windows.Forms.DockStyle.Top;
            this.chartControlUPF.Legend.LegendID = -1;
            this.chartControlUPF.Location = new System.Drawing.Point(0, 0);
            this.chartControlUPF.Name = "chartControlUPF";
            series2.Name = "Series 1";
            series2.SeriesID = 0;
            series2.ShowInLegend = false;
            series2.View = lineSeriesView2;
            this.chartControlUPF.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
            series2};
            this.chartControlUPF.Size = new System.Drawing.Size(626, 187);
            this.chartControlUPF.TabIndex = 9;
            // 
            // xtraTabPageBaseline
            // 
            this.xtraTabPageBaseline.Controls.Add(this.labelControlBaselineJudgmentCriteria);
            this.xtraTabPageBaseline.Controls.Add(this.spinEditBaselineRMS);
            this.xtraTabPageBaseline.Controls.Add(this.spinEditBaselineAvgTrans);
            this.xtraTabPageBaseline.Controls.Add(this.labelControlBaselineRMS);
            this.xtraTabPageBaseline.Controls.Add(this.labelControlBaselineAvg);
            this.xtraTabPageBaseline.Name = "xtraTabPageBaseline";
            this.xtraTabPageBaseline.Size = new System.Drawing.Size(626, 447);
            this.xtraTabPageBaseline.Text = "基线验证";
            // 
            // labelControlBaselineJudgmentCriteria
            // 
            this.labelControlBaselineJudgmentCriteria.Location = new System.Drawing.Point(195, 41);
            this.labelControlBaselineJudgmentCriteria.Name = "labelControlBaselineJudgmentCriteria";
            this.labelControlBaselineJudgmentCriteria.Size = new System.Drawing.Size(70, 14);
            this.labelControlBaselineJudgmentCriteria.TabIndex = 9;
            this.labelControlBaselineJudgmentCriteria.Text = "判定标准(%)";
            // 
            // spinEditBaselineRMS
            // 
            this.spinEditBaselineRMS.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditBaselineRMS.Location = new System.Drawing.Point(195, 104);
            this.spinEditBaselineRMS.Name = "spinEditBaselineRMS";
            this.spinEditBaselineRMS.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditBaselineRMS.Size = new System.Drawing.Size(52, 20);
            this.spinEditBaselineRMS.TabIndex = 8;
            // 
            // spinEditBaselineAvgTrans
            // 
            this.spinEditBaselineAvgTrans.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditBaselineAvgTrans.Location = new System.Drawing.Point(195, 71);
            this.spinEditBaselineAvgTrans.Name = "spinEditBaselineAvgTrans";
            this.spinEditBaselineAvgTrans.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditBaselineAvgTrans.Size = new System.Drawing.Size(52, 20);
            this.spinEditBaselineAvgTrans.TabIndex = 7;
            // 
            // labelControlBaselineRMS
            // 
            this.labelControlBaselineRMS.Location = new System.Drawing.Point(46, 107);
            this.labelControlBaselineRMS.Name = "labelControlBaselineRMS";
            this.labelControlBaselineRMS.Size = new System.Drawing.Size(69, 14);
            this.labelControlBaselineRMS.TabIndex = 6;
            this.labelControlBaselineRMS.Text = "基线RMS(＜)";
            // 
            // labelControlBaselineAvg
            // 
            this.labelControlBaselineAvg.Location = new System.Drawing.Point(46, 74);
            this.labelControlBaselineAvg.Name = "labelControlBaselineAvg";
            this.labelControlBaselineAvg.Size = new System.Drawing.Size(78, 14);
            this.labelControlBaselineAvg.TabIndex = 5;
            this.labelControlBaselineAvg.Text = "基线平均值(±)";
            // 
            // simpleButtonDelete
            // 
            this.simpleButtonDelete.Location = new System.Drawing.Point(741, 6);
            this.simpleButtonDelete.Name = "simpleButtonDelete";
            this.simpleButtonDelete.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonDelete.TabIndex = 9;
            this.simpleButtonDelete.Text = "删除";
            this.simpleButtonDelete.Click += new System.EventHandler(this.SimpleButtonDelete_Click);
            // 
            // simpleButtonCreate
            // 
            this.simpleButtonCreate.Location = new System.Drawing.Point(662, 6);
            this.simpleButtonCreate.Name = "simpleButtonCreate";
            this.simpleButtonCreate.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCreate.TabIndex = 8;
            this.simpleButtonCreate.Text = "创建";
            this.simpleButtonCreate.Click += new System.EventHandler(this.SimpleButtonCreate_Click);
            // 
            // simpleButtonStartVerification
            // 
            this.simpleButtonStartVerification.AutoSize = true;
            this.simpleButtonStartVerification.Location = new System.Drawing.Point(579, 6);
            this.simpleButtonStartVerification.Name = "simpleButtonStartVerification";
            this.simpleButtonStartVerification.Padding = new System.Windows.Forms.Padding(12, 0, 12, 0);
            this.simpleButtonStartVerification.Size = new System.Drawing.Size(79, 22);
            this.simpleButtonStartVerification.TabIndex = 10;
            this.simpleButtonStartVerification.Text = "开始验证";
            this.simpleButtonStartVerification.Click += new System.EventHandler(this.SimpleButtonStartVerification_Click);
            // 
            // stackPanel1
            // 
            this.stackPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.stackPanel1.Controls.Add(this.simpleButtonImportSchems);
            this.stackPanel1.Controls.Add(this.simpleButtonExportSchemes);
            this.stackPanel1.Controls.Add(this.simpleButtonDelete);
            this.stackPanel1.Controls.Add(this.simpleButtonCreate);
            this.stackPanel1.Controls.Add(this.simpleButtonStartVerification);
            this.stackPanel1.LayoutDirection = DevExpress.Utils.Layout.StackPanelLayoutDirection.RightToLeft;
            this.stackPanel1.Location = new System.Drawing.Point(2, 0);
            this.stackPanel1.Name = "stackPanel1";
            this.stackPanel1.Size = new System.Drawing.Size(979, 35);
            this.stackPanel1.TabIndex = 11;
            this.stackPanel1.UseSkinIndents = true;
            // 
            // simpleButtonImportSchems
            // 
            this.simpleButtonImportSchems.AutoSize = true;
            this.simpleButtonImportSchems.Location = new System.Drawing.Point(895, 6);
            this.simpleButtonImportSchems.Name = "simpleButtonImportSchems";
            this.simpleButtonImportSchems.Padding = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.simpleButtonImportSchems.Size = new System.Drawing.Size(71, 22);
            this.simpleButtonImportSchems.TabIndex = 12;
            this.simpleButtonImportSchems.Text = "导入方案";
            this.simpleButtonImportSchems.Click += new System.EventHandler(this.SimpleButtonImportSchems_Click);
            // 
            // simpleButtonExportSchemes
            // 
            this.simpleButtonExportSchemes.AutoSize = true;
            this.simpleButtonExportSchemes.Location = new System.Drawing.Point(820, 6);
            this.simpleButtonExportSchemes.Name = "simpleButtonExportSchemes";
            this.simpleButtonExportSchemes.Padding = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.simpleButtonExportSchemes.Size = new System.Drawing.Size(71, 22);
            this.simpleButtonExportSchemes.TabIndex = 11;
            this.simpleButtonExportSchemes.Text = "导出方案";
            this.simpleButtonExportSchemes.Click += new System.EventHandler(this.SimpleButtonExportSchemes_Click);
            // 
            // FormVerificationSchemeManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(985, 542);
            this.Controls.Add(this.stackPanel1);
            this.Controls.Add(this.splitContainerControl1);
            this.Name = "FormVerificationSchemeManager";
            this.Text = "验证方案管理";
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel1)).EndInit();
            this.splitContainerControl1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel2)).EndInit();
            this.splitContainerControl1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControlSchemeList)).EndInit();
            this.groupControlSchemeList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlSchemeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSchemeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlSchemeDetail)).EndInit();
            this.groupControlSchemeDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).EndInit();
            this.xtraTabControl.ResumeLayout(false);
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
            ((System.ComponentModel.ISupportInitialize)(this.stackPanel1)).EndInit();
            this.stackPanel1.ResumeLayout(false);
            this.stackPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraEditors.GroupControl groupControlSchemeList;
        private DevExpress.XtraGrid.GridControl gridControlSchemeList;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewSchemeList;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnSchemeListNumber;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnSchemeListName;
        private DevExpress.XtraEditors.GroupControl groupControlSchemeDetail;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageWavelength;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageTransmittance;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageUPF;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageBaseline;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDelete;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCreate;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnSchemeListStandard;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnSchemeListRemark;
        private DevExpress.XtraGrid.GridControl gridControlWavelength;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewWavelength;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnWavelengthVerificationNumber;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnWavelengthVerificationWavePark;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnWavelengthVerificationJudgmentCriteria;
        private DevExpress.XtraGrid.GridControl gridControlTransmittance;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewTransmittance;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnTransmittanceVerificationNumber;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnTransmittanceVerificationName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnTransmittanceVerificationAvgTrans;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnTransmittanceVerificationUPF;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnTransmittanceVerificationJudgmentCriteria;
        private DevExpress.XtraCharts.ChartControl chartControlTransmittance;
        private DevExpress.XtraGrid.GridControl gridControlUPF;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewUPF;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnUPFVerificationNumber;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnUPFVerificationName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnUPFVerificationAvgTrans;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnUPFVerificationUPF;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnUPFVerificationJudgmentCriteria;
        private DevExpress.XtraCharts.ChartControl chartControlUPF;
        private DevExpress.XtraEditors.LabelControl labelControlBaselineJudgmentCriteria;
        private DevExpress.XtraEditors.SpinEdit spinEditBaselineRMS;
        private DevExpress.XtraEditors.SpinEdit spinEditBaselineAvgTrans;
        private DevExpress.XtraEditors.LabelControl labelControlBaselineRMS;
        private DevExpress.XtraEditors.LabelControl labelControlBaselineAvg;
        private DevExpress.XtraEditors.SimpleButton simpleButtonStartVerification;
        private DevExpress.Utils.Layout.StackPanel stackPanel1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonImportSchems;
        private DevExpress.XtraEditors.SimpleButton simpleButtonExportSchemes;
    }
}
