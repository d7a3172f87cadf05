namespace UV_TransmittanceMeter.UI
{
    partial class FormMain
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
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraCharts.XYDiagram xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.LineSeriesView lineSeriesView1 = new DevExpress.XtraCharts.LineSeriesView();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.barSubItemFile = new DevExpress.XtraBars.BarSubItem();
            this.barLargeButtonItemCreateNew = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barLargeButtonItemOpenData = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barLargeButtonItemSaveData = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barLargeButtonItemSaveAs = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barButtonItemExportPdf = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItemInputMeasureInfo = new DevExpress.XtraBars.BarSubItem();
            this.barLargeButtonItem1 = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barSubItemAction = new DevExpress.XtraBars.BarSubItem();
            this.barLargeButtonItemConnect = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barLargeButtonItemCalibration = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barLargeButtonItemMeasure = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barSubItem5 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItemExportImage = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemExportTransSpectrumExcel = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem6 = new DevExpress.XtraBars.BarSubItem();
            this.barLargeButtonItemAbout = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barSubItem7 = new DevExpress.XtraBars.BarSubItem();
            this.barCheckItemChangeLanZh = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItemChangeLanEn = new DevExpress.XtraBars.BarCheckItem();
            this.barLargeButtonItemCheckNewVersion = new DevExpress.XtraBars.BarLargeButtonItem();
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.barStaticItemConnectionStatus = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItemInstrumentModel = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItemSerialNumber = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItemProjectFileName = new DevExpress.XtraBars.BarStaticItem();
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.barLargeButtonItemInputMeasureInfo = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barLargeButtonItemClear = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barLargeButtonItemGetDevcieData = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barLargeButtonItemCreateSample = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.dockManager1 = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.dockPanel1 = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.treeListMeasureInfo = new DevExpress.XtraTreeList.TreeList();
            this.dockPanel2 = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel2_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.chartControlTransSpectrum = new DevExpress.XtraCharts.ChartControl();
            this.panelContainer1 = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel4 = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel4_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.vGridControlStatistical = new DevExpress.XtraVerticalGrid.VGridControl();
            this.rowStatisticalSampleName = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowStatisticalAvgUPF = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowStatisticalAvgUVA = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowStatisticalAvgUVB = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowStatisticalAvgUVACut = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowStatisticalAvgUVBCut = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowStatisticalStandardDeviationUVA = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowStatisticalStandardDeviationUVB = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowStatisticalStandardDeviationUPF = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowStatisticalRelativeStandardDeviationUPF = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowStatisticalUPFCalcValue = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowStatisticalUVCut = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowStatisticalUPFEvaluation = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.dockPanel5 = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel5_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.vGridControlSingle = new DevExpress.XtraVerticalGrid.VGridControl();
            this.rowSingleMeasureResultSampleName = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowSingleMeasureResultName = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowSingleMeasureResultUPF = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowSingleMeasureResultAvgTransSpectrum = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowSingleMeasureResultUVA = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowSingleMeasureResultUVB = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowSingleMeasureResultUVACut = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowSingleMeasureResultUVBCut = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.panelContainer2 = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel6 = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel6_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.gridControlSample = new DevExpress.XtraGrid.GridControl();
            this.gridViewSample = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnSampleNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnSampleName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnSampleStandard = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnSampleAvgUPF = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnSampleAvgTransSpectrum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnSampleAvgUVA = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnSampleAvgUVB = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnSampleUPFEvaluation = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnSampleCreateTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dockPanel3 = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel3_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.gridControlMultiple = new DevExpress.XtraGrid.GridControl();
            this.gridViewMultiple = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnTestName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnUPF = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnAvgTransSpectrum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnUVA = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnUVB = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnUVACut = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnUVBCut = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnUVCut = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnCreateTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.barLargeButtonItem6 = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barLargeButtonItem15 = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barSubItemSelectStandard = new DevExpress.XtraBars.BarSubItem();
            this.barCheckItemGBT_18830_2009 = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItemJIS_L_1925_2019 = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItemDIN_EN_13758_1_2007 = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItemBS_EN_13758_1_2002 = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItemAS_NZS_4399_2017 = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItemAS_4399_2020 = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItemATTCC_TM_183_2020 = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItemASTM_D6603_2012 = new DevExpress.XtraBars.BarCheckItem();
            this.barStaticItem10 = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItem11 = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItem12 = new DevExpress.XtraBars.BarStaticItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.barHeaderItem1 = new DevExpress.XtraBars.BarHeaderItem();
            this.barButtonItemDelectSelect = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemRename = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItemExportPDF = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItemExportPDFAll = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemExportPDFCurrent = new DevExpress.XtraBars.BarButtonItem();
            this.rowName = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowUPF = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowAvgTransSpectrum = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowUVA = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowUVB = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowUVACut = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowUVBCut = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowUVCut = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.row = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.rowStatisticalUPFEvaluate = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.popupMenuMeasureRigthClick = new DevExpress.XtraBars.PopupMenu(this.components);
            this.popupMenuSampleRigthClick = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
            this.dockPanel1.SuspendLayout();
            this.dockPanel1_Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListMeasureInfo)).BeginInit();
            this.dockPanel2.SuspendLayout();
            this.dockPanel2_Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartControlTransSpectrum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView1)).BeginInit();
            this.panelContainer1.SuspendLayout();
            this.dockPanel4.SuspendLayout();
            this.dockPanel4_Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vGridControlStatistical)).BeginInit();
            this.dockPanel5.SuspendLayout();
            this.dockPanel5_Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vGridControlSingle)).BeginInit();
            this.panelContainer2.SuspendLayout();
            this.dockPanel6.SuspendLayout();
            this.dockPanel6_Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlSample)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSample)).BeginInit();
            this.dockPanel3.SuspendLayout();
            this.dockPanel3_Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlMultiple)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewMultiple)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuMeasureRigthClick)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSampleRigthClick)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar2,
            this.bar3,
            this.bar1});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.DockManager = this.dockManager1;
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barLargeButtonItem6,
            this.barLargeButtonItemConnect,
            this.barLargeButtonItemInputMeasureInfo,
            this.barLargeButtonItemCreateNew,
            this.barLargeButtonItemClear,
            this.barLargeButtonItemOpenData,
            this.barLargeButtonItemSaveData,
            this.barLargeButtonItemCalibration,
            this.barLargeButtonItemMeasure,
            this.barStaticItemConnectionStatus,
            this.barStaticItemInstrumentModel,
            this.barStaticItemSerialNumber,
            this.barLargeButtonItem15,
            this.barSubItemFile,
            this.barSubItemInputMeasureInfo,
            this.barSubItemSelectStandard,
            this.barCheckItemGBT_18830_2009,
            this.barCheckItemJIS_L_1925_2019,
            this.barCheckItemDIN_EN_13758_1_2007,
            this.barCheckItemAS_4399_2020,
            this.barCheckItemATTCC_TM_183_2020,
            this.barCheckItemASTM_D6603_2012,
            this.barSubItemAction,
            this.barStaticItem10,
            this.barStaticItem11,
            this.barStaticItem12,
            this.barSubItem5,
            this.barSubItem6,
            this.barSubItem7,
            this.barCheckItemChangeLanZh,
            this.barCheckItemChangeLanEn,
            this.barButtonItem1,
            this.barStaticItem1,
            this.barHeaderItem1,
            this.barButtonItemDelectSelect,
            this.barButtonItemRename,
            this.barCheckItemBS_EN_13758_1_2002,
            this.barCheckItemAS_NZS_4399_2017,
            this.barLargeButtonItem1,
            this.barButtonItemExportImage,
            this.barButtonItemExportTransSpectrumExcel,
            this.barButtonItemExportPdf,
            this.barLargeButtonItemSaveAs,
            this.barLargeButtonItemAbout,
            this.barLargeButtonItemCheckNewVersion,
            this.barStaticItemProjectFileName,
            this.barLargeButtonItemCreateSample,
            this.barSubItemExportPDF,
            this.barButtonItemExportPDFAll,
            this.barButtonItemExportPDFCurrent,
            this.barLargeButtonItemGetDevcieData});
            this.barManager1.MainMenu = this.bar2;
            this.barManager1.MaxItemId = 88;
            this.barManager1.StatusBar = this.bar3;
            // 
            // bar2
            // 
            this.bar2.BarName = "Main menu";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.FloatLocation = new System.Drawing.Point(77, 168);
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemFile),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemInputMeasureInfo),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemAction),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem5),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem6)});
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.DrawBorder = false;
            this.bar2.OptionsBar.DrawDragBorder = false;
            this.bar2.OptionsBar.MultiLine = true;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.Text = "Main menu";
            // 
            // barSubItemFile
            // 
            this.barSubItemFile.Caption = "文件";
            this.barSubItemFile.Id = 22;
            this.barSubItemFile.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barLargeButtonItemCreateNew, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barLargeButtonItemOpenData, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barLargeButtonItemSaveData, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(this.barLargeButtonItemSaveAs),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemExportPdf)});
            this.barSubItemFile.Name = "barSubItemFile";
            // 
            // barLargeButtonItemCreateNew
            // 
            this.barLargeButtonItemCreateNew.Caption = "新建";
            this.barLargeButtonItemCreateNew.Id = 12;
            this.barLargeButtonItemCreateNew.ImageOptions.Image = global::UV_TransmittanceMeter.Properties.Resources.new_32x32;
            this.barLargeButtonItemCreateNew.ImageOptions.LargeImage = global::UV_TransmittanceMeter.Properties.Resources.new_32x32;
            this.barLargeButtonItemCreateNew.Name = "barLargeButtonItemCreateNew";
            this.barLargeButtonItemCreateNew.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarLargeButtonItemCreateNew_ItemClick);
            // 
            // barLargeButtonItemOpenData
            // 
            this.barLargeButtonItemOpenData.Caption = "打开";
            this.barLargeButtonItemOpenData.Id = 14;
            this.barLargeButtonItemOpenData.ImageOptions.Image = global::UV_TransmittanceMeter.Properties.Resources.open_32x32;
            this.barLargeButtonItemOpenData.ImageOptions.LargeImage = global::UV_TransmittanceMeter.Properties.Resources.open_32x32;
            this.barLargeButtonItemOpenData.Name = "barLargeButtonItemOpenData";
            this.barLargeButtonItemOpenData.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarLargeButtonItemOpenData_ItemClick);
            // 
            // barLargeButtonItemSaveData
            // 
            this.barLargeButtonItemSaveData.Caption = "保存";
            this.barLargeButtonItemSaveData.Id = 15;
            this.barLargeButtonItemSaveData.ImageOptions.Image = global::UV_TransmittanceMeter.Properties.Resources.save_32x32;
            this.barLargeButtonItemSaveData.ImageOptions.LargeImage = global::UV_TransmittanceMeter.Properties.Resources.save_32x32;
            this.barLargeButtonItemSaveData.Name = "barLargeButtonItemSaveData";
            this.barLargeButtonItemSaveData.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarLargeButtonItemSaveData_ItemClick);
            // 
            // barLargeButtonItemSaveAs
            // 
            this.barLargeButtonItemSaveAs.Caption = "另存为";
            this.barLargeButtonItemSaveAs.Id = 78;
            this.barLargeButtonItemSaveAs.Name = "barLargeButtonItemSaveAs";
            this.barLargeButtonItemSaveAs.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarLargeButtonItemSaveAs_ItemClick);
            // 
            // barButtonItemExportPdf
            // 
            this.barButtonItemExportPdf.Caption = "创建PDF报告";
            this.barButtonItemExportPdf.Id = 75;
            this.barButtonItemExportPdf.Name = "barButtonItemExportPdf";
            this.barButtonItemExportPdf.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemExportPdf_ItemClick);
            // 
            // barSubItemInputMeasureInfo
            // 
            this.barSubItemInputMeasureInfo.Caption = "设置";
            this.barSubItemInputMeasureInfo.Id = 29;
            this.barSubItemInputMeasureInfo.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barLargeButtonItem1, DevExpress.XtraBars.BarItemPaintStyle.Caption)});
            this.barSubItemInputMeasureInfo.Name = "barSubItemInputMeasureInfo";
            // 
            // barLargeButtonItem1
            // 
            this.barLargeButtonItem1.Caption = "输入样品和测试信息";
            this.barLargeButtonItem1.Id = 69;
            this.barLargeButtonItem1.Name = "barLargeButtonItem1";
            this.barLargeButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarLargeButtonItemInputMeasureInfo_ItemClick);
            // 
            // barSubItemAction
            // 
            this.barSubItemAction.Caption = "操作";
            this.barSubItemAction.Id = 46;
            this.barSubItemAction.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barLargeButtonItemConnect, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barLargeButtonItemCalibration, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barLargeButtonItemMeasure, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu)});
            this.barSubItemAction.Name = "barSubItemAction";
            // 
            // barLargeButtonItemConnect
            // 
            this.barLargeButtonItemConnect.Caption = "连接设备";
            this.barLargeButtonItemConnect.Id = 10;
            this.barLargeButtonItemConnect.ImageOptions.Image = global::UV_TransmittanceMeter.Properties.Resources.hyperlink1_32x32;
            this.barLargeButtonItemConnect.Name = "barLargeButtonItemConnect";
            this.barLargeButtonItemConnect.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barLargeButtonItemConnect.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarLargeButtonItemConnect_ItemClick);
            // 
            // barLargeButtonItemCalibration
            // 
            this.barLargeButtonItemCalibration.Caption = "校准";
            this.barLargeButtonItemCalibration.Id = 16;
            this.barLargeButtonItemCalibration.ImageOptions.Image = global::UV_TransmittanceMeter.Properties.Resources.add_32x32;
            this.barLargeButtonItemCalibration.ImageOptions.LargeImage = global::UV_TransmittanceMeter.Properties.Resources.add_32x32;
            this.barLargeButtonItemCalibration.Name = "barLargeButtonItemCalibration";
            this.barLargeButtonItemCalibration.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarLargeButtonItemCalibration_ItemClick);
            // 
            // barLargeButtonItemMeasure
            // 
            this.barLargeButtonItemMeasure.Caption = "测试样品";
            this.barLargeButtonItemMeasure.Id = 17;
            this.barLargeButtonItemMeasure.ImageOptions.Image = global::UV_TransmittanceMeter.Properties.Resources.addfooter_32x32;
            this.barLargeButtonItemMeasure.ImageOptions.LargeImage = global::UV_TransmittanceMeter.Properties.Resources.addfooter_32x32;
            this.barLargeButtonItemMeasure.Name = "barLargeButtonItemMeasure";
            this.barLargeButtonItemMeasure.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarLargeButtonItemMeasure_ItemClick);
            // 
            // barSubItem5
            // 
            this.barSubItem5.Caption = "导出";
            this.barSubItem5.Id = 51;
            this.barSubItem5.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemExportImage),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemExportTransSpectrumExcel)});
            this.barSubItem5.Name = "barSubItem5";
            // 
            // barButtonItemExportImage
            // 
            this.barButtonItemExportImage.Caption = "导出图像";
            this.barButtonItemExportImage.Id = 72;
            this.barButtonItemExportImage.Name = "barButtonItemExportImage";
            this.barButtonItemExportImage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemExportImage_ItemClick);
            // 
            // barButtonItemExportTransSpectrumExcel
            // 
            this.barButtonItemExportTransSpectrumExcel.Caption = "导出透过率Excel";
            this.barButtonItemExportTransSpectrumExcel.Id = 73;
            this.barButtonItemExportTransSpectrumExcel.Name = "barButtonItemExportTransSpectrumExcel";
            this.barButtonItemExportTransSpectrumExcel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemExportTransSpectrumExcel_ItemClick);
            // 
            // barSubItem6
            // 
            this.barSubItem6.Caption = "帮助";
            this.barSubItem6.Id = 52;
            this.barSubItem6.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barLargeButtonItemAbout),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem7),
            new DevExpress.XtraBars.LinkPersistInfo(this.barLargeButtonItemCheckNewVersion)});
            this.barSubItem6.Name = "barSubItem6";
            // 
            // barLargeButtonItemAbout
            // 
            this.barLargeButtonItemAbout.Caption = "关于";
            this.barLargeButtonItemAbout.Id = 79;
            this.barLargeButtonItemAbout.Name = "barLargeButtonItemAbout";
            this.barLargeButtonItemAbout.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarLargeButtonItemAbout_ItemClick);
            // 
            // barSubItem7
            // 
            this.barSubItem7.Caption = "语言";
            this.barSubItem7.Id = 56;
            this.barSubItem7.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemChangeLanZh),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemChangeLanEn)});
            this.barSubItem7.Name = "barSubItem7";
            // 
            // barCheckItemChangeLanZh
            // 
            this.barCheckItemChangeLanZh.Caption = "中文";
            this.barCheckItemChangeLanZh.Id = 58;
            this.barCheckItemChangeLanZh.Name = "barCheckItemChangeLanZh";
            this.barCheckItemChangeLanZh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarCheckItemChangeLan_ItemClick);
            // 
            // barCheckItemChangeLanEn
            // 
            this.barCheckItemChangeLanEn.Caption = "English";
            this.barCheckItemChangeLanEn.Id = 59;
            this.barCheckItemChangeLanEn.Name = "barCheckItemChangeLanEn";
            this.barCheckItemChangeLanEn.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarCheckItemChangeLan_ItemClick);
            // 
            // barLargeButtonItemCheckNewVersion
            // 
            this.barLargeButtonItemCheckNewVersion.Caption = "检测新版本";
            this.barLargeButtonItemCheckNewVersion.Id = 80;
            this.barLargeButtonItemCheckNewVersion.Name = "barLargeButtonItemCheckNewVersion";
            this.barLargeButtonItemCheckNewVersion.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarLargeButtonItemCheckNewVersion_ItemClick);
            // 
            // bar3
            // 
            this.bar3.BarName = "Status bar";
            this.bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 0;
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItemConnectionStatus),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItemInstrumentModel),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItemSerialNumber),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItemProjectFileName)});
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.UseWholeRow = true;
            this.bar3.Text = "Status bar";
            // 
            // barStaticItemConnectionStatus
            // 
            this.barStaticItemConnectionStatus.Caption = "设备已连接";
            this.barStaticItemConnectionStatus.Id = 18;
            this.barStaticItemConnectionStatus.Name = "barStaticItemConnectionStatus";
            this.barStaticItemConnectionStatus.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarStaticItemConnectionStatus_ItemClick);
            // 
            // barStaticItemInstrumentModel
            // 
            this.barStaticItemInstrumentModel.Caption = "仪器型号：ZW1800-U";
            this.barStaticItemInstrumentModel.Id = 19;
            this.barStaticItemInstrumentModel.Name = "barStaticItemInstrumentModel";
            // 
            // barStaticItemSerialNumber
            // 
            this.barStaticItemSerialNumber.Caption = "SN：ZW2505130001";
            this.barStaticItemSerialNumber.Id = 20;
            this.barStaticItemSerialNumber.Name = "barStaticItemSerialNumber";
            // 
            // barStaticItemProjectFileName
            // 
            this.barStaticItemProjectFileName.Caption = "路径：未保存";
            this.barStaticItemProjectFileName.Id = 81;
            this.barStaticItemProjectFileName.Name = "barStaticItemProjectFileName";
            // 
            // bar1
            // 
            this.bar1.BarName = "Custom 4";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 1;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barLargeButtonItemConnect),
            new DevExpress.XtraBars.LinkPersistInfo(this.barLargeButtonItemInputMeasureInfo, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barLargeButtonItemCreateNew, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barLargeButtonItemOpenData),
            new DevExpress.XtraBars.LinkPersistInfo(this.barLargeButtonItemSaveData),
            new DevExpress.XtraBars.LinkPersistInfo(this.barLargeButtonItemClear),
            new DevExpress.XtraBars.LinkPersistInfo(this.barLargeButtonItemGetDevcieData),
            new DevExpress.XtraBars.LinkPersistInfo(this.barLargeButtonItemCreateSample, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barLargeButtonItemCalibration),
            new DevExpress.XtraBars.LinkPersistInfo(this.barLargeButtonItemMeasure)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DrawBorder = false;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.Text = "Custom 4";
            // 
            // barLargeButtonItemInputMeasureInfo
            // 
            this.barLargeButtonItemInputMeasureInfo.Caption = "输入信息";
            this.barLargeButtonItemInputMeasureInfo.Id = 11;
            this.barLargeButtonItemInputMeasureInfo.ImageOptions.Image = global::UV_TransmittanceMeter.Properties.Resources.renamedatasource_32x32;
            this.barLargeButtonItemInputMeasureInfo.ImageOptions.LargeImage = global::UV_TransmittanceMeter.Properties.Resources.renamedatasource_32x32;
            this.barLargeButtonItemInputMeasureInfo.Name = "barLargeButtonItemInputMeasureInfo";
            this.barLargeButtonItemInputMeasureInfo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarLargeButtonItemInputMeasureInfo_ItemClick);
            // 
            // barLargeButtonItemClear
            // 
            this.barLargeButtonItemClear.Caption = "清除数据";
            this.barLargeButtonItemClear.Id = 13;
            this.barLargeButtonItemClear.ImageOptions.Image = global::UV_TransmittanceMeter.Properties.Resources.removesheet_32x32;
            this.barLargeButtonItemClear.ImageOptions.LargeImage = global::UV_TransmittanceMeter.Properties.Resources.removesheet_32x32;
            this.barLargeButtonItemClear.Name = "barLargeButtonItemClear";
            this.barLargeButtonItemClear.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarLargeButtonItemClear_ItemClick);
            // 
            // barLargeButtonItemGetDevcieData
            // 
            this.barLargeButtonItemGetDevcieData.Caption = "获取数据";
            this.barLargeButtonItemGetDevcieData.Id = 87;
            this.barLargeButtonItemGetDevcieData.ImageOptions.Image = global::UV_TransmittanceMeter.Properties.Resources.inbox_32x321;
            this.barLargeButtonItemGetDevcieData.ImageOptions.LargeImage = global::UV_TransmittanceMeter.Properties.Resources.inbox_32x321;
            this.barLargeButtonItemGetDevcieData.Name = "barLargeButtonItemGetDevcieData";
            this.barLargeButtonItemGetDevcieData.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarLargeButtonItemGetDevcieData_ItemClick);
            // 
            // barLargeButtonItemCreateSample
            // 
            this.barLargeButtonItemCreateSample.Caption = "新建样品";
            this.barLargeButtonItemCreateSample.Id = 82;
            this.barLargeButtonItemCreateSample.ImageOptions.Image = global::UV_TransmittanceMeter.Properties.Resources.addfile_32x321;
            this.barLargeButtonItemCreateSample.ImageOptions.LargeImage = global::UV_TransmittanceMeter.Properties.Resources.addfile_32x321;
            this.barLargeButtonItemCreateSample.Name = "barLargeButtonItemCreateSample";
            this.barLargeButtonItemCreateSample.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarLargeButtonItemCreateSample_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(1129, 79);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 675);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(1129, 23);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 79);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 596);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1129, 79);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 596);
            // 
            // dockManager1
            // 
            this.dockManager1.Form = this;
            this.dockManager1.MenuManager = this.barManager1;
            this.dockManager1.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.dockPanel1,
            this.dockPanel2,
            this.panelContainer1,
            this.panelContainer2});
            this.dockManager1.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.MenuStrip",
            "System.Windows.Forms.StatusStrip",
            "System.Windows.Forms.StatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl",
            "DevExpress.XtraBars.Navigation.OfficeNavigationBar",
            "DevExpress.XtraBars.Navigation.TileNavPane",
            "DevExpress.XtraBars.TabFormControl",
            "DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormControl",
            "DevExpress.XtraBars.ToolbarForm.ToolbarFormControl"});
            // 
            // dockPanel1
            // 
            this.dockPanel1.Controls.Add(this.dockPanel1_Container);
            this.dockPanel1.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
            this.dockPanel1.ID = new System.Guid("b88e923b-9cf9-4db5-88d1-a012a15b624d");
            this.dockPanel1.Location = new System.Drawing.Point(0, 79);
            this.dockPanel1.Name = "dockPanel1";
            this.dockPanel1.OriginalSize = new System.Drawing.Size(200, 200);
            this.dockPanel1.Size = new System.Drawing.Size(200, 596);
            this.dockPanel1.Text = "测试信息";
            // 
            // dockPanel1_Container
            // 
            this.dockPanel1_Container.Controls.Add(this.treeListMeasureInfo);
            this.dockPanel1_Container.Location = new System.Drawing.Point(3, 26);
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            this.dockPanel1_Container.Size = new System.Drawing.Size(193, 567);
            this.dockPanel1_Container.TabIndex = 0;
            // 
            // treeListMeasureInfo
            // 
            this.treeListMeasureInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeListMeasureInfo.Location = new System.Drawing.Point(0, 0);
            this.treeListMeasureInfo.MenuManager = this.barManager1;
            this.treeListMeasureInfo.Name = "treeListMeasureInfo";
            this.treeListMeasureInfo.Size = new System.Drawing.Size(193, 567);
            this.treeListMeasureInfo.TabIndex = 0;
            // 
            // dockPanel2
            // 
            this.dockPanel2.Controls.Add(this.dockPanel2_Container);
            this.dockPanel2.Dock = DevExpress.XtraBars.Docking.DockingStyle.Bottom;
            this.dockPanel2.ID = new System.Guid("2559aff4-8e94-427b-90c8-961f8ddc2ad6");
            this.dockPanel2.Location = new System.Drawing.Point(200, 442);
            this.dockPanel2.Name = "dockPanel2";
            this.dockPanel2.OriginalSize = new System.Drawing.Size(200, 233);
            this.dockPanel2.Size = new System.Drawing.Size(929, 233);
            this.dockPanel2.Text = "光谱透过率";
            // 
            // dockPanel2_Container
            // 
            this.dockPanel2_Container.Controls.Add(this.chartControlTransSpectrum);
            this.dockPanel2_Container.Location = new System.Drawing.Point(3, 27);
            this.dockPanel2_Container.Name = "dockPanel2_Container";
            this.dockPanel2_Container.Size = new System.Drawing.Size(923, 203);
            this.dockPanel2_Container.TabIndex = 0;
            // 
            // chartControlTransSpectrum
            // 
            xyDiagram1.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram1.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram1.EnableAxisXScrolling = true;
            xyDiagram1.EnableAxisXZooming = true;
            xyDiagram1.EnableAxisYScrolling = true;
            xyDiagram1.EnableAxisYZooming = true;
            this.chartControlTransSpectrum.Diagram = xyDiagram1;
            this.chartControlTransSpectrum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartControlTransSpectrum.Legend.LegendID = -1;
            this.chartControlTransSpectrum.Location = new System.Drawing.Point(0, 0);
            this.chartControlTransSpectrum.Name = "chartControlTransSpectrum";
            series1.Name = "Series 1";
            series1.SeriesID = 0;
            series1.View = lineSeriesView1;
            this.chartControlTransSpectrum.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
            series1};
            this.chartControlTransSpectrum.Size = new System.Drawing.Size(923, 203);
            this.chartControlTransSpectrum.TabIndex = 0;
            // 
            // panelContainer1
            // 
            this.panelContainer1.Controls.Add(this.dockPanel4);
            this.panelContainer1.Controls.Add(this.dockPanel5);
            this.panelContainer1.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.panelContainer1.ID = new System.Guid("9af43f5b-cbe2-4ab2-a0da-9af9166f0c4a");
            this.panelContainer1.Location = new System.Drawing.Point(808, 79);
            this.panelContainer1.Name = "panelContainer1";
            this.panelContainer1.OriginalSize = new System.Drawing.Size(321, 200);
            this.panelContainer1.Size = new System.Drawing.Size(321, 363);
            this.panelContainer1.Text = "panelContainer1";
            // 
            // dockPanel4
            // 
            this.dockPanel4.Controls.Add(this.dockPanel4_Container);
            this.dockPanel4.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dockPanel4.ID = new System.Guid("93894cd6-9d88-4ca2-bb96-f6455ebd715e");
            this.dockPanel4.Location = new System.Drawing.Point(0, 0);
            this.dockPanel4.Name = "dockPanel4";
            this.dockPanel4.OriginalSize = new System.Drawing.Size(321, 182);
            this.dockPanel4.Size = new System.Drawing.Size(321, 203);
            this.dockPanel4.Text = "统计测试结果";
            // 
            // dockPanel4_Container
            // 
            this.dockPanel4_Container.Controls.Add(this.vGridControlStatistical);
            this.dockPanel4_Container.Location = new System.Drawing.Point(4, 26);
            this.dockPanel4_Container.Name = "dockPanel4_Container";
            this.dockPanel4_Container.Size = new System.Drawing.Size(314, 173);
            this.dockPanel4_Container.TabIndex = 0;
            // 
            // vGridControlStatistical
            // 
            this.vGridControlStatistical.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.vGridControlStatistical.Cursor = System.Windows.Forms.Cursors.Default;
            this.vGridControlStatistical.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vGridControlStatistical.LayoutStyle = DevExpress.XtraVerticalGrid.LayoutViewStyle.SingleRecordView;
            this.vGridControlStatistical.Location = new System.Drawing.Point(0, 0);
            this.vGridControlStatistical.MenuManager = this.barManager1;
            this.vGridControlStatistical.Name = "vGridControlStatistical";
            this.vGridControlStatistical.OptionsBehavior.Editable = false;
            this.vGridControlStatistical.OptionsFilter.AllowFilter = false;
            this.vGridControlStatistical.OptionsView.AutoScaleBands = true;
            this.vGridControlStatistical.RecordWidth = 99;
            this.vGridControlStatistical.RowHeaderWidth = 101;
            this.vGridControlStatistical.Rows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.rowStatisticalSampleName,
            this.rowStatisticalAvgUPF,
            this.rowStatisticalAvgUVA,
            this.rowStatisticalAvgUVB,
            this.rowStatisticalAvgUVACut,
            this.rowStatisticalAvgUVBCut,
            this.rowStatisticalStandardDeviationUVA,
            this.rowStatisticalStandardDeviationUVB,
            this.rowStatisticalStandardDeviationUPF,
            this.rowStatisticalRelativeStandardDeviationUPF,
            this.rowStatisticalUPFCalcValue,
            this.rowStatisticalUVCut,
            this.rowStatisticalUPFEvaluation});
            this.vGridControlStatistical.Size = new System.Drawing.Size(314, 173);
            this.vGridControlStatistical.TabIndex = 0;
            // 
            // rowStatisticalSampleName
            // 
            this.rowStatisticalSampleName.Height = 24;
            this.rowStatisticalSampleName.Name = "rowStatisticalSampleName";
            this.rowStatisticalSampleName.Properties.Caption = "样品名称";
            this.rowStatisticalSampleName.Properties.FieldName = "Name";
            // 
            // rowStatisticalAvgUPF
            // 
            this.rowStatisticalAvgUPF.Height = 24;
            this.rowStatisticalAvgUPF.Name = "rowStatisticalAvgUPF";
            this.rowStatisticalAvgUPF.Properties.Caption = "平均UPF";
            // 
            // rowStatisticalAvgUVA
            // 
            this.rowStatisticalAvgUVA.Height = 24;
            this.rowStatisticalAvgUVA.Name = "rowStatisticalAvgUVA";
            this.rowStatisticalAvgUVA.Properties.Caption = "平均UVA透过率";
            // 
            // rowStatisticalAvgUVB
            // 
            this.rowStatisticalAvgUVB.Height = 24;
            this.rowStatisticalAvgUVB.Name = "rowStatisticalAvgUVB";
            this.rowStatisticalAvgUVB.Properties.Caption = "平均UVB透过率";
            // 
            // rowStatisticalAvgUVACut
            // 
            this.rowStatisticalAvgUVACut.Height = 24;
            this.rowStatisticalAvgUVACut.Name = "rowStatisticalAvgUVACut";
            this.rowStatisticalAvgUVACut.Properties.Caption = "平均UVA阻隔率";
            // 
            // rowStatisticalAvgUVBCut
            // 
            this.rowStatisticalAvgUVBCut.Height = 24;
            this.rowStatisticalAvgUVBCut.Name = "rowStatisticalAvgUVBCut";
            this.rowStatisticalAvgUVBCut.Properties.Caption = "平均UVB阻隔率";
            // 
            // rowStatisticalStandardDeviationUVA
            // 
            this.rowStatisticalStandardDeviationUVA.Height = 24;
            this.rowStatisticalStandardDeviationUVA.Name = "rowStatisticalStandardDeviationUVA";
            this.rowStatisticalStandardDeviationUVA.Properties.Caption = "UVA透过率标准差";
            // 
            // rowStatisticalStandardDeviationUVB
            // 
            this.rowStatisticalStandardDeviationUVB.Height = 24;
            this.rowStatisticalStandardDeviationUVB.Name = "rowStatisticalStandardDeviationUVB";
            this.rowStatisticalStandardDeviationUVB.Properties.Caption = "UVB透过率标准差";
            // 
            // rowStatisticalStandardDeviationUPF
            // 
            this.rowStatisticalStandardDeviationUPF.Height = 24;
            this.rowStatisticalStandardDeviationUPF.Name = "rowStatisticalStandardDeviationUPF";
            this.rowStatisticalStandardDeviationUPF.Properties.Caption = "UPF标准差";
            // 
            // rowStatisticalRelativeStandardDeviationUPF
            // 
            this.rowStatisticalRelativeStandardDeviationUPF.Height = 24;
            this.rowStatisticalRelativeStandardDeviationUPF.Name = "rowStatisticalRelativeStandardDeviationUPF";
            this.rowStatisticalRelativeStandardDeviationUPF.Properties.Caption = "UPF相对标准偏差";
            // 
            // rowStatisticalUPFCalcValue
            // 
            this.rowStatisticalUPFCalcValue.Height = 24;
            this.rowStatisticalUPFCalcValue.Name = "rowStatisticalUPFCalcValue";
            this.rowStatisticalUPFCalcValue.Properties.Caption = "UPF计算值";
            // 
            // rowStatisticalUVCut
            // 
            this.rowStatisticalUVCut.Height = 24;
            this.rowStatisticalUVCut.Name = "rowStatisticalUVCut";
            this.rowStatisticalUVCut.Properties.Caption = "紫外遮敝率";
            this.rowStatisticalUVCut.Properties.FieldName = "AvgUVCut";
            // 
            // rowStatisticalUPFEvaluation
            // 
            this.rowStatisticalUPFEvaluation.Height = 24;
            this.rowStatisticalUPFEvaluation.Name = "rowStatisticalUPFEvaluation";
            this.rowStatisticalUPFEvaluation.Properties.Caption = "UPF评价";
            this.rowStatisticalUPFEvaluation.Properties.FieldName = "UPFEvaluation";
            // 
            // dockPanel5
            // 
            this.dockPanel5.Controls.Add(this.dockPanel5_Container);
            this.dockPanel5.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dockPanel5.ID = new System.Guid("703a92af-c8bf-47a2-af6e-c5a7085e8cc9");
            this.dockPanel5.Location = new System.Drawing.Point(0, 203);
            this.dockPanel5.Name = "dockPanel5";
            this.dockPanel5.OriginalSize = new System.Drawing.Size(321, 181);
            this.dockPanel5.Size = new System.Drawing.Size(321, 160);
            this.dockPanel5.Text = "本次测试结果";
            // 
            // dockPanel5_Container
            // 
            this.dockPanel5_Container.Controls.Add(this.vGridControlSingle);
            this.dockPanel5_Container.Location = new System.Drawing.Point(4, 26);
            this.dockPanel5_Container.Name = "dockPanel5_Container";
            this.dockPanel5_Container.Size = new System.Drawing.Size(314, 131);
            this.dockPanel5_Container.TabIndex = 0;
            // 
            // vGridControlSingle
            // 
            this.vGridControlSingle.Cursor = System.Windows.Forms.Cursors.Default;
            this.vGridControlSingle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vGridControlSingle.LayoutStyle = DevExpress.XtraVerticalGrid.LayoutViewStyle.SingleRecordView;
            this.vGridControlSingle.Location = new System.Drawing.Point(0, 0);
            this.vGridControlSingle.MenuManager = this.barManager1;
            this.vGridControlSingle.Name = "vGridControlSingle";
            this.vGridControlSingle.OptionsBehavior.Editable = false;
            this.vGridControlSingle.OptionsFilter.AllowFilter = false;
            this.vGridControlSingle.Rows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.rowSingleMeasureResultSampleName,
            this.rowSingleMeasureResultName,
            this.rowSingleMeasureResultUPF,
            this.rowSingleMeasureResultAvgTransSpectrum,
            this.rowSingleMeasureResultUVA,
            this.rowSingleMeasureResultUVB,
            this.rowSingleMeasureResultUVACut,
            this.rowSingleMeasureResultUVBCut});
            this.vGridControlSingle.Size = new System.Drawing.Size(314, 131);
            this.vGridControlSingle.TabIndex = 0;
            // 
            // rowSingleMeasureResultSampleName
            // 
            this.rowSingleMeasureResultSampleName.Height = 24;
            this.rowSingleMeasureResultSampleName.Name = "rowSingleMeasureResultSampleName";
            this.rowSingleMeasureResultSampleName.Properties.Caption = "样品名称";
            // 
            // rowSingleMeasureResultName
            // 
            this.rowSingleMeasureResultName.Height = 24;
            this.rowSingleMeasureResultName.Name = "rowSingleMeasureResultName";
            this.rowSingleMeasureResultName.Properties.Caption = "测试名称";
            // 
            // rowSingleMeasureResultUPF
            // 
            this.rowSingleMeasureResultUPF.Height = 24;
            this.rowSingleMeasureResultUPF.Name = "rowSingleMeasureResultUPF";
            this.rowSingleMeasureResultUPF.Properties.Caption = "UPF";
            // 
            // rowSingleMeasureResultAvgTransSpectrum
            // 
            this.rowSingleMeasureResultAvgTransSpectrum.Height = 24;
            this.rowSingleMeasureResultAvgTransSpectrum.Name = "rowSingleMeasureResultAvgTransSpectrum";
            this.rowSingleMeasureResultAvgTransSpectrum.Properties.Caption = "平均透过率";
            // 
            // rowSingleMeasureResultUVA
            // 
            this.rowSingleMeasureResultUVA.Height = 24;
            this.rowSingleMeasureResultUVA.Name = "rowSingleMeasureResultUVA";
            this.rowSingleMeasureResultUVA.Properties.Caption = "UVA透过率";
            // 
            // rowSingleMeasureResultUVB
            // 
            this.rowSingleMeasureResultUVB.Height = 24;
            this.rowSingleMeasureResultUVB.Name = "rowSingleMeasureResultUVB";
            this.rowSingleMeasureResultUVB.Properties.Caption = "UVB透过率";
            // 
            // rowSingleMeasureResultUVACut
            // 
            this.rowSingleMeasureResultUVACut.Height = 24;
            this.rowSingleMeasureResultUVACut.Name = "rowSingleMeasureResultUVACut";
            this.rowSingleMeasureResultUVACut.Properties.Caption = "UVA阻隔率";
            // 
            // rowSingleMeasureResultUVBCut
            // 
            this.rowSingleMeasureResultUVBCut.Height = 24;
            this.rowSingleMeasureResultUVBCut.Name = "rowSingleMeasureResultUVBCut";
            this.rowSingleMeasureResultUVBCut.Properties.Caption = "UVB阻隔率";
            // 
            // panelContainer2
            // 
            this.panelContainer2.Controls.Add(this.dockPanel6);
            this.panelContainer2.Controls.Add(this.dockPanel3);
            this.panelContainer2.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.panelContainer2.ID = new System.Guid("b76df101-ce96-47b9-8ce3-72af41984ce2");
            this.panelContainer2.Location = new System.Drawing.Point(200, 79);
            this.panelContainer2.Name = "panelContainer2";
            this.panelContainer2.OriginalSize = new System.Drawing.Size(608, 200);
            this.panelContainer2.Size = new System.Drawing.Size(608, 363);
            this.panelContainer2.Text = "panelContainer2";
            // 
            // dockPanel6
            // 
            this.dockPanel6.Controls.Add(this.dockPanel6_Container);
            this.dockPanel6.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dockPanel6.ID = new System.Guid("f107ae96-0ad1-4298-bd85-c4594c527d2c");
            this.dockPanel6.Location = new System.Drawing.Point(0, 0);
            this.dockPanel6.Name = "dockPanel6";
            this.dockPanel6.OriginalSize = new System.Drawing.Size(200, 200);
            this.dockPanel6.Size = new System.Drawing.Size(608, 182);
            this.dockPanel6.Text = "多种样品测试结果";
            // 
            // dockPanel6_Container
            // 
            this.dockPanel6_Container.Controls.Add(this.gridControlSample);
            this.dockPanel6_Container.Location = new System.Drawing.Point(3, 26);
            this.dockPanel6_Container.Name = "dockPanel6_Container";
            this.dockPanel6_Container.Size = new System.Drawing.Size(602, 152);
            this.dockPanel6_Container.TabIndex = 0;
            // 
            // gridControlSample
            // 
            this.gridControlSample.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlSample.Location = new System.Drawing.Point(0, 0);
            this.gridControlSample.MainView = this.gridViewSample;
            this.gridControlSample.MenuManager = this.barManager1;
            this.gridControlSample.Name = "gridControlSample";
            this.gridControlSample.Size = new System.Drawing.Size(602, 152);
            this.gridControlSample.TabIndex = 0;
            this.gridControlSample.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewSample});
            this.gridControlSample.MouseClick += new System.Windows.Forms.MouseEventHandler(this.GridControlSample_MouseClick);
            // 
            // gridViewSample
            // 
            this.gridViewSample.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnSampleNumber,
            this.gridColumnSampleName,
            this.gridColumnSampleStandard,
            this.gridColumnSampleAvgUPF,
            this.gridColumnSampleAvgTransSpectrum,
            this.gridColumnSampleAvgUVA,
            this.gridColumnSampleAvgUVB,
            this.gridColumnSampleUPFEvaluation,
            this.gridColumnSampleCreateTime});
            this.gridViewSample.GridControl = this.gridControlSample;
            this.gridViewSample.Name = "gridViewSample";
            this.gridViewSample.OptionsBehavior.Editable = false;
            this.gridViewSample.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewSample.OptionsCustomization.AllowFilter = false;
            this.gridViewSample.OptionsCustomization.AllowSort = false;
            this.gridViewSample.OptionsView.ShowGroupPanel = false;
            this.gridViewSample.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.GridViewSample_SelectionChanged);
            // 
            // gridColumnSampleNumber
            // 
            this.gridColumnSampleNumber.Caption = "序号";
            this.gridColumnSampleNumber.Name = "gridColumnSampleNumber";
            this.gridColumnSampleNumber.Visible = true;
            this.gridColumnSampleNumber.VisibleIndex = 0;
            // 
            // gridColumnSampleName
            // 
            this.gridColumnSampleName.Caption = "样品名称";
            this.gridColumnSampleName.Name = "gridColumnSampleName";
            this.gridColumnSampleName.Visible = true;
            this.gridColumnSampleName.VisibleIndex = 1;
            // 
            // gridColumnSampleStandard
            // 
            this.gridColumnSampleStandard.Caption = "标准";
            this.gridColumnSampleStandard.Name = "gridColumnSampleStandard";
            this.gridColumnSampleStandard.Visible = true;
            this.gridColumnSampleStandard.VisibleIndex = 2;
            // 
            // gridColumnSampleAvgUPF
            // 
            this.gridColumnSampleAvgUPF.Caption = "平均UPF";
            this.gridColumnSampleAvgUPF.Name = "gridColumnSampleAvgUPF";
            this.gridColumnSampleAvgUPF.Visible = true;
            this.gridColumnSampleAvgUPF.VisibleIndex = 3;
            // 
            // gridColumnSampleAvgTransSpectrum
            // 
            this.gridColumnSampleAvgTransSpectrum.Caption = "平均透过率";
            this.gridColumnSampleAvgTransSpectrum.Name = "gridColumnSampleAvgTransSpectrum";
            this.gridColumnSampleAvgTransSpectrum.Visible = true;
            this.gridColumnSampleAvgTransSpectrum.VisibleIndex = 4;
            // 
            // gridColumnSampleAvgUVA
            // 
            this.gridColumnSampleAvgUVA.Caption = "平均UVA透过率";
            this.gridColumnSampleAvgUVA.Name = "gridColumnSampleAvgUVA";
            this.gridColumnSampleAvgUVA.Visible = true;
            this.gridColumnSampleAvgUVA.VisibleIndex = 5;
            // 
            // gridColumnSampleAvgUVB
            // 
            this.gridColumnSampleAvgUVB.Caption = "平均UVB透过率";
            this.gridColumnSampleAvgUVB.Name = "gridColumnSampleAvgUVB";
            this.gridColumnSampleAvgUVB.Visible = true;
            this.gridColumnSampleAvgUVB.VisibleIndex = 6;
            // 
            // gridColumnSampleUPFEvaluation
            // 
            this.gridColumnSampleUPFEvaluation.Caption = "UPF评价";
            this.gridColumnSampleUPFEvaluation.Name = "gridColumnSampleUPFEvaluation";
            this.gridColumnSampleUPFEvaluation.Visible = true;
            this.gridColumnSampleUPFEvaluation.VisibleIndex = 7;
            // 
            // gridColumnSampleCreateTime
            // 
            this.gridColumnSampleCreateTime.Caption = "创建时间";
            this.gridColumnSampleCreateTime.Name = "gridColumnSampleCreateTime";
            this.gridColumnSampleCreateTime.Visible = true;
            this.gridColumnSampleCreateTime.VisibleIndex = 8;
            // 
            // dockPanel3
            // 
            this.dockPanel3.Controls.Add(this.dockPanel3_Container);
            this.dockPanel3.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dockPanel3.ID = new System.Guid("b3eb6687-c504-401a-befd-055ebef13573");
            this.dockPanel3.Location = new System.Drawing.Point(0, 182);
            this.dockPanel3.Name = "dockPanel3";
            this.dockPanel3.OriginalSize = new System.Drawing.Size(608, 200);
            this.dockPanel3.Size = new System.Drawing.Size(608, 181);
            this.dockPanel3.Text = "多次测试结果";
            // 
            // dockPanel3_Container
            // 
            this.dockPanel3_Container.Controls.Add(this.gridControlMultiple);
            this.dockPanel3_Container.Location = new System.Drawing.Point(3, 26);
            this.dockPanel3_Container.Name = "dockPanel3_Container";
            this.dockPanel3_Container.Size = new System.Drawing.Size(602, 152);
            this.dockPanel3_Container.TabIndex = 0;
            // 
            // gridControlMultiple
            // 
            this.gridControlMultiple.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlMultiple.Location = new System.Drawing.Point(0, 0);
            this.gridControlMultiple.MainView = this.gridViewMultiple;
            this.gridControlMultiple.MenuManager = this.barManager1;
            this.gridControlMultiple.Name = "gridControlMultiple";
            this.gridControlMultiple.Size = new System.Drawing.Size(602, 152);
            this.gridControlMultiple.TabIndex = 0;
            this.gridControlMultiple.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewMultiple});
            this.gridControlMultiple.MouseClick += new System.Windows.Forms.MouseEventHandler(this.GridControlMultiple_MouseClick);
            // 
            // gridViewMultiple
            // 
            this.gridViewMultiple.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnNumber,
            this.gridColumnTestName,
            this.gridColumnUPF,
            this.gridColumnAvgTransSpectrum,
            this.gridColumnUVA,
            this.gridColumnUVB,
            this.gridColumnUVACut,
            this.gridColumnUVBCut,
            this.gridColumnUVCut,
            this.gridColumnCreateTime});
            this.gridViewMultiple.GridControl = this.gridControlMultiple;
            this.gridViewMultiple.Name = "gridViewMultiple";
            this.gridViewMultiple.OptionsBehavior.Editable = false;
            this.gridViewMultiple.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewMultiple.OptionsCustomization.AllowFilter = false;
            this.gridViewMultiple.OptionsCustomization.AllowGroup = false;
            this.gridViewMultiple.OptionsCustomization.AllowSort = false;
            this.gridViewMultiple.OptionsFilter.AllowFilterEditor = false;
            this.gridViewMultiple.OptionsView.ShowGroupPanel = false;
            this.gridViewMultiple.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.GridViewMultipleMeasureResult_SelectionChanged);
            // 
            // gridColumnNumber
            // 
            this.gridColumnNumber.Caption = "序号";
            this.gridColumnNumber.FieldName = "Number";
            this.gridColumnNumber.MaxWidth = 72;
            this.gridColumnNumber.Name = "gridColumnNumber";
            this.gridColumnNumber.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumnNumber.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumnNumber.Visible = true;
            this.gridColumnNumber.VisibleIndex = 0;
            this.gridColumnNumber.Width = 46;
            // 
            // gridColumnTestName
            // 
            this.gridColumnTestName.Caption = "测试名称";
            this.gridColumnTestName.Name = "gridColumnTestName";
            this.gridColumnTestName.Visible = true;
            this.gridColumnTestName.VisibleIndex = 1;
            // 
            // gridColumnUPF
            // 
            this.gridColumnUPF.Caption = "UPF";
            this.gridColumnUPF.Name = "gridColumnUPF";
            this.gridColumnUPF.Visible = true;
            this.gridColumnUPF.VisibleIndex = 2;
            // 
            // gridColumnAvgTransSpectrum
            // 
            this.gridColumnAvgTransSpectrum.Caption = "平均透过率";
            this.gridColumnAvgTransSpectrum.Name = "gridColumnAvgTransSpectrum";
            this.gridColumnAvgTransSpectrum.Visible = true;
            this.gridColumnAvgTransSpectrum.VisibleIndex = 3;
            // 
            // gridColumnUVA
            // 
            this.gridColumnUVA.Caption = "UVA透过率";
            this.gridColumnUVA.Name = "gridColumnUVA";
            this.gridColumnUVA.Visible = true;
            this.gridColumnUVA.VisibleIndex = 4;
            // 
            // gridColumnUVB
            // 
            this.gridColumnUVB.Caption = "UVB透过率";
            this.gridColumnUVB.Name = "gridColumnUVB";
            this.gridColumnUVB.Visible = true;
            this.gridColumnUVB.VisibleIndex = 5;
            // 
            // gridColumnUVACut
            // 
            this.gridColumnUVACut.Caption = "UVA阻隔率";
            this.gridColumnUVACut.Name = "gridColumnUVACut";
            this.gridColumnUVACut.Visible = true;
            this.gridColumnUVACut.VisibleIndex = 6;
            // 
            // gridColumnUVBCut
            // 
            this.gridColumnUVBCut.Caption = "UVB阻隔率";
            this.gridColumnUVBCut.Name = "gridColumnUVBCut";
            this.gridColumnUVBCut.Visible = true;
            this.gridColumnUVBCut.VisibleIndex = 7;
            // 
            // gridColumnUVCut
            // 
            this.gridColumnUVCut.Caption = "UV遮蔽率";
            this.gridColumnUVCut.Name = "gridColumnUVCut";
            this.gridColumnUVCut.Visible = true;
            this.gridColumnUVCut.VisibleIndex = 8;
            // 
            // gridColumnCreateTime
            // 
            this.gridColumnCreateTime.Caption = "采集时间";
            this.gridColumnCreateTime.Name = "gridColumnCreateTime";
            this.gridColumnCreateTime.Visible = true;
            this.gridColumnCreateTime.VisibleIndex = 9;
            // 
            // barLargeButtonItem6
            // 
            this.barLargeButtonItem6.Caption = "连接仪器";
            this.barLargeButtonItem6.Id = 7;
            this.barLargeButtonItem6.ImageOptions.Image = global::UV_TransmittanceMeter.Properties.Resources.hyperlink1_32x32;
            this.barLargeButtonItem6.ImageOptions.LargeImage = global::UV_TransmittanceMeter.Properties.Resources.hyperlink1_32x32;
            this.barLargeButtonItem6.Name = "barLargeButtonItem6";
            // 
            // barLargeButtonItem15
            // 
            this.barLargeButtonItem15.Caption = "barLargeButtonItem15";
            this.barLargeButtonItem15.Id = 21;
            this.barLargeButtonItem15.Name = "barLargeButtonItem15";
            // 
            // barSubItemSelectStandard
            // 
            this.barSubItemSelectStandard.Caption = "选择测试标准";
            this.barSubItemSelectStandard.Id = 32;
            this.barSubItemSelectStandard.ImageOptions.Image = global::UV_TransmittanceMeter.Properties.Resources.replace_16x16;
            this.barSubItemSelectStandard.ImageOptions.LargeImage = global::UV_TransmittanceMeter.Properties.Resources.replace_16x16;
            this.barSubItemSelectStandard.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemGBT_18830_2009),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemJIS_L_1925_2019),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemDIN_EN_13758_1_2007),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemBS_EN_13758_1_2002),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemAS_NZS_4399_2017),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemAS_4399_2020),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemATTCC_TM_183_2020),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemASTM_D6603_2012)});
            this.barSubItemSelectStandard.Name = "barSubItemSelectStandard";
            // 
            // barCheckItemGBT_18830_2009
            // 
            this.barCheckItemGBT_18830_2009.Caption = "GBT 18830-2009";
            this.barCheckItemGBT_18830_2009.Id = 39;
            this.barCheckItemGBT_18830_2009.Name = "barCheckItemGBT_18830_2009";
            this.barCheckItemGBT_18830_2009.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarCheckItemChangeStandard_ItemClick);
            // 
            // barCheckItemJIS_L_1925_2019
            // 
            this.barCheckItemJIS_L_1925_2019.Caption = "JIS L 1925-2019";
            this.barCheckItemJIS_L_1925_2019.Id = 40;
            this.barCheckItemJIS_L_1925_2019.Name = "barCheckItemJIS_L_1925_2019";
            this.barCheckItemJIS_L_1925_2019.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarCheckItemChangeStandard_ItemClick);
            // 
            // barCheckItemDIN_EN_13758_1_2007
            // 
            this.barCheckItemDIN_EN_13758_1_2007.Caption = "DIN EN 13758-1-2007";
            this.barCheckItemDIN_EN_13758_1_2007.Id = 41;
            this.barCheckItemDIN_EN_13758_1_2007.Name = "barCheckItemDIN_EN_13758_1_2007";
            this.barCheckItemDIN_EN_13758_1_2007.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarCheckItemChangeStandard_ItemClick);
            // 
            // barCheckItemBS_EN_13758_1_2002
            // 
            this.barCheckItemBS_EN_13758_1_2002.Caption = "BS EN 13758-1-2002";
            this.barCheckItemBS_EN_13758_1_2002.Id = 66;
            this.barCheckItemBS_EN_13758_1_2002.Name = "barCheckItemBS_EN_13758_1_2002";
            this.barCheckItemBS_EN_13758_1_2002.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarCheckItemChangeStandard_ItemClick);
            // 
            // barCheckItemAS_NZS_4399_2017
            // 
            this.barCheckItemAS_NZS_4399_2017.Caption = "AS NZS 4399-2017";
            this.barCheckItemAS_NZS_4399_2017.Id = 67;
            this.barCheckItemAS_NZS_4399_2017.Name = "barCheckItemAS_NZS_4399_2017";
            this.barCheckItemAS_NZS_4399_2017.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarCheckItemChangeStandard_ItemClick);
            // 
            // barCheckItemAS_4399_2020
            // 
            this.barCheckItemAS_4399_2020.Caption = "AS 4399-2020";
            this.barCheckItemAS_4399_2020.Id = 42;
            this.barCheckItemAS_4399_2020.Name = "barCheckItemAS_4399_2020";
            this.barCheckItemAS_4399_2020.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarCheckItemChangeStandard_ItemClick);
            // 
            // barCheckItemATTCC_TM_183_2020
            // 
            this.barCheckItemATTCC_TM_183_2020.Caption = "ATTCC TM 183-2020";
            this.barCheckItemATTCC_TM_183_2020.Id = 43;
            this.barCheckItemATTCC_TM_183_2020.Name = "barCheckItemATTCC_TM_183_2020";
            this.barCheckItemATTCC_TM_183_2020.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarCheckItemChangeStandard_ItemClick);
            // 
            // barCheckItemASTM_D6603_2012
            // 
            this.barCheckItemASTM_D6603_2012.Caption = "ASTM D6603-2012";
            this.barCheckItemASTM_D6603_2012.Id = 44;
            this.barCheckItemASTM_D6603_2012.Name = "barCheckItemASTM_D6603_2012";
            this.barCheckItemASTM_D6603_2012.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarCheckItemChangeStandard_ItemClick);
            // 
            // barStaticItem10
            // 
            this.barStaticItem10.Caption = "连接设备";
            this.barStaticItem10.Id = 47;
            this.barStaticItem10.Name = "barStaticItem10";
            // 
            // barStaticItem11
            // 
            this.barStaticItem11.Caption = "校准";
            this.barStaticItem11.Id = 48;
            this.barStaticItem11.Name = "barStaticItem11";
            // 
            // barStaticItem12
            // 
            this.barStaticItem12.Caption = "测试样品";
            this.barStaticItem12.Id = 49;
            this.barStaticItem12.Name = "barStaticItem12";
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "删除";
            this.barButtonItem1.Id = 60;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // barStaticItem1
            // 
            this.barStaticItem1.Caption = "重命名";
            this.barStaticItem1.Id = 61;
            this.barStaticItem1.Name = "barStaticItem1";
            // 
            // barHeaderItem1
            // 
            this.barHeaderItem1.Caption = "删除";
            this.barHeaderItem1.Id = 62;
            this.barHeaderItem1.Name = "barHeaderItem1";
            // 
            // barButtonItemDelectSelect
            // 
            this.barButtonItemDelectSelect.Caption = "删除";
            this.barButtonItemDelectSelect.Id = 63;
            this.barButtonItemDelectSelect.ImageOptions.Image = global::UV_TransmittanceMeter.Properties.Resources.cancel_16x16;
            this.barButtonItemDelectSelect.ImageOptions.LargeImage = global::UV_TransmittanceMeter.Properties.Resources.cancel_16x16;
            this.barButtonItemDelectSelect.Name = "barButtonItemDelectSelect";
            this.barButtonItemDelectSelect.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemDelectSelect_ItemClick);
            // 
            // barButtonItemRename
            // 
            this.barButtonItemRename.Caption = "重命名";
            this.barButtonItemRename.Id = 64;
            this.barButtonItemRename.ImageOptions.Image = global::UV_TransmittanceMeter.Properties.Resources.edit_16x16;
            this.barButtonItemRename.ImageOptions.LargeImage = global::UV_TransmittanceMeter.Properties.Resources.edit_16x16;
            this.barButtonItemRename.Name = "barButtonItemRename";
            this.barButtonItemRename.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemRename_ItemClick);
            // 
            // barSubItemExportPDF
            // 
            this.barSubItemExportPDF.Caption = "导出PDF";
            this.barSubItemExportPDF.Id = 83;
            this.barSubItemExportPDF.ImageOptions.Image = global::UV_TransmittanceMeter.Properties.Resources.exporttopdf_16x16;
            this.barSubItemExportPDF.ImageOptions.LargeImage = global::UV_TransmittanceMeter.Properties.Resources.exporttopdf_16x16;
            this.barSubItemExportPDF.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemExportPDFAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemExportPDFCurrent)});
            this.barSubItemExportPDF.Name = "barSubItemExportPDF";
            // 
            // barButtonItemExportPDFAll
            // 
            this.barButtonItemExportPDFAll.Caption = "全部样品";
            this.barButtonItemExportPDFAll.Id = 84;
            this.barButtonItemExportPDFAll.Name = "barButtonItemExportPDFAll";
            this.barButtonItemExportPDFAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemExportPDFAll_ItemClick);
            // 
            // barButtonItemExportPDFCurrent
            // 
            this.barButtonItemExportPDFCurrent.Caption = "当前样品";
            this.barButtonItemExportPDFCurrent.Id = 85;
            this.barButtonItemExportPDFCurrent.Name = "barButtonItemExportPDFCurrent";
            this.barButtonItemExportPDFCurrent.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemExportPDFCurrent_ItemClick);
            // 
            // rowName
            // 
            this.rowName.Height = 24;
            this.rowName.Name = "rowName";
            this.rowName.Properties.AllowEdit = false;
            this.rowName.Properties.Caption = "测试名称";
            // 
            // rowUPF
            // 
            this.rowUPF.Height = 24;
            this.rowUPF.Name = "rowUPF";
            this.rowUPF.Properties.AllowEdit = false;
            this.rowUPF.Properties.Caption = "UPF";
            // 
            // rowAvgTransSpectrum
            // 
            this.rowAvgTransSpectrum.Height = 24;
            this.rowAvgTransSpectrum.Name = "rowAvgTransSpectrum";
            this.rowAvgTransSpectrum.Properties.AllowEdit = false;
            this.rowAvgTransSpectrum.Properties.Caption = "平均透过率";
            // 
            // rowUVA
            // 
            this.rowUVA.Height = 24;
            this.rowUVA.Name = "rowUVA";
            this.rowUVA.Properties.AllowEdit = false;
            this.rowUVA.Properties.Caption = "UVA透过率";
            // 
            // rowUVB
            // 
            this.rowUVB.Height = 24;
            this.rowUVB.Name = "rowUVB";
            this.rowUVB.Properties.AllowEdit = false;
            this.rowUVB.Properties.Caption = "UVB透过率";
            // 
            // rowUVACut
            // 
            this.rowUVACut.Height = 24;
            this.rowUVACut.Name = "rowUVACut";
            this.rowUVACut.Properties.AllowEdit = false;
            this.rowUVACut.Properties.Caption = "UVA阻隔率";
            // 
            // rowUVBCut
            // 
            this.rowUVBCut.Height = 24;
            this.rowUVBCut.Name = "rowUVBCut";
            this.rowUVBCut.Properties.AllowEdit = false;
            this.rowUVBCut.Properties.Caption = "UVB阻隔率";
            // 
            // rowUVCut
            // 
            this.rowUVCut.Height = 24;
            this.rowUVCut.Name = "rowUVCut";
            this.rowUVCut.OptionsRow.AllowMove = false;
            this.rowUVCut.Properties.AllowEdit = false;
            this.rowUVCut.Properties.Caption = "UV遮蔽率";
            // 
            // row
            // 
            this.row.Name = "row";
            this.row.Properties.Caption = "row";
            // 
            // treeListColumn1
            // 
            this.treeListColumn1.Name = "treeListColumn1";
            // 
            // rowStatisticalUPFEvaluate
            // 
            this.rowStatisticalUPFEvaluate.Name = "rowStatisticalUPFEvaluate";
            this.rowStatisticalUPFEvaluate.Properties.Caption = "UPF评价";
            // 
            // popupMenuMeasureRigthClick
            // 
            this.popupMenuMeasureRigthClick.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemRename),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemDelectSelect)});
            this.popupMenuMeasureRigthClick.Manager = this.barManager1;
            this.popupMenuMeasureRigthClick.Name = "popupMenuMeasureRigthClick";
            // 
            // popupMenuSampleRigthClick
            // 
            this.popupMenuSampleRigthClick.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemRename),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemDelectSelect),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemSelectStandard),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemExportPDF)});
            this.popupMenuSampleRigthClick.Manager = this.barManager1;
            this.popupMenuSampleRigthClick.Name = "popupMenuSampleRigthClick";
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1129, 698);
            this.Controls.Add(this.panelContainer2);
            this.Controls.Add(this.panelContainer1);
            this.Controls.Add(this.dockPanel2);
            this.Controls.Add(this.dockPanel1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "FormMain";
            this.Text = "紫外透过率仪";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FormMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
            this.dockPanel1.ResumeLayout(false);
            this.dockPanel1_Container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeListMeasureInfo)).EndInit();
            this.dockPanel2.ResumeLayout(false);
            this.dockPanel2_Container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControlTransSpectrum)).EndInit();
            this.panelContainer1.ResumeLayout(false);
            this.dockPanel4.ResumeLayout(false);
            this.dockPanel4_Container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.vGridControlStatistical)).EndInit();
            this.dockPanel5.ResumeLayout(false);
            this.dockPanel5_Container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.vGridControlSingle)).EndInit();
            this.panelContainer2.ResumeLayout(false);
            this.dockPanel6.ResumeLayout(false);
            this.dockPanel6_Container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlSample)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSample)).EndInit();
            this.dockPanel3.ResumeLayout(false);
            this.dockPanel3_Container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlMultiple)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewMultiple)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuMeasureRigthClick)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSampleRigthClick)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItem6;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItemConnect;
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItemInputMeasureInfo;
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItemCreateNew;
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItemClear;
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItemOpenData;
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItemSaveData;
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItemCalibration;
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItemMeasure;
        private DevExpress.XtraBars.BarStaticItem barStaticItemConnectionStatus;
        private DevExpress.XtraBars.BarStaticItem barStaticItemInstrumentModel;
        private DevExpress.XtraBars.BarStaticItem barStaticItemSerialNumber;
        private DevExpress.XtraBars.Docking.DockManager dockManager1;
        private DevExpress.XtraBars.Docking.DockPanel dockPanel3;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel3_Container;
        private DevExpress.XtraBars.Docking.DockPanel panelContainer1;
        private DevExpress.XtraBars.Docking.DockPanel dockPanel4;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel4_Container;
        private DevExpress.XtraBars.Docking.DockPanel dockPanel5;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel5_Container;
        private DevExpress.XtraBars.Docking.DockPanel dockPanel2;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel2_Container;
        private DevExpress.XtraBars.Docking.DockPanel dockPanel1;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        private DevExpress.XtraCharts.ChartControl chartControlTransSpectrum;
        private DevExpress.XtraGrid.GridControl gridControlMultiple;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewMultiple;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow row;
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItem15;
        private DevExpress.XtraBars.BarSubItem barSubItemFile;
        private DevExpress.XtraBars.BarSubItem barSubItemInputMeasureInfo;
        private DevExpress.XtraBars.BarSubItem barSubItemSelectStandard;
        private DevExpress.XtraBars.BarCheckItem barCheckItemGBT_18830_2009;
        private DevExpress.XtraBars.BarCheckItem barCheckItemJIS_L_1925_2019;
        private DevExpress.XtraBars.BarCheckItem barCheckItemDIN_EN_13758_1_2007;
        private DevExpress.XtraBars.BarCheckItem barCheckItemAS_4399_2020;
        private DevExpress.XtraBars.BarCheckItem barCheckItemATTCC_TM_183_2020;
        private DevExpress.XtraBars.BarCheckItem barCheckItemASTM_D6603_2012;
        private DevExpress.XtraBars.BarSubItem barSubItemAction;
        private DevExpress.XtraBars.BarStaticItem barStaticItem10;
        private DevExpress.XtraBars.BarStaticItem barStaticItem11;
        private DevExpress.XtraBars.BarStaticItem barStaticItem12;
        private DevExpress.XtraTreeList.TreeList treeListMeasureInfo;
        private DevExpress.XtraVerticalGrid.VGridControl vGridControlStatistical;
        private DevExpress.XtraBars.BarSubItem barSubItem5;
        private DevExpress.XtraBars.BarSubItem barSubItem6;
        private DevExpress.XtraBars.BarSubItem barSubItem7;
        private DevExpress.XtraBars.BarCheckItem barCheckItemChangeLanZh;
        private DevExpress.XtraBars.BarCheckItem barCheckItemChangeLanEn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNumber;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnTestName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnUPF;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnAvgTransSpectrum;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnUVA;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnUVB;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnUVACut;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnUVBCut;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnUVCut;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnCreateTime;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowName;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowUPF;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowAvgTransSpectrum;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowUVA;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowUVB;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowUVACut;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowUVBCut;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowUVCut;
        private DevExpress.XtraVerticalGrid.VGridControl vGridControlSingle;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowSingleMeasureResultName;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowSingleMeasureResultUPF;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowSingleMeasureResultAvgTransSpectrum;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowSingleMeasureResultUVA;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowSingleMeasureResultUVB;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowSingleMeasureResultUVACut;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowSingleMeasureResultUVBCut;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowStatisticalAvgUPF;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowStatisticalUPFEvaluate;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowStatisticalAvgUVA;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowStatisticalAvgUVB;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowStatisticalAvgUVACut;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowStatisticalAvgUVBCut;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowStatisticalStandardDeviationUVA;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowStatisticalStandardDeviationUVB;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowStatisticalStandardDeviationUPF;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowStatisticalRelativeStandardDeviationUPF;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowStatisticalUPFCalcValue;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowStatisticalUVCut;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarStaticItem barStaticItem1;
        private DevExpress.XtraBars.BarHeaderItem barHeaderItem1;
        private DevExpress.XtraBars.PopupMenu popupMenuMeasureRigthClick;
        private DevExpress.XtraBars.BarButtonItem barButtonItemDelectSelect;
        private DevExpress.XtraBars.BarButtonItem barButtonItemRename;
        private DevExpress.XtraBars.BarCheckItem barCheckItemBS_EN_13758_1_2002;
        private DevExpress.XtraBars.BarCheckItem barCheckItemAS_NZS_4399_2017;
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItemExportImage;
        private DevExpress.XtraBars.BarButtonItem barButtonItemExportTransSpectrumExcel;
        private DevExpress.XtraBars.BarButtonItem barButtonItemExportPdf;
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItemSaveAs;
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItemAbout;
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItemCheckNewVersion;
        private DevExpress.XtraBars.BarStaticItem barStaticItemProjectFileName;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowStatisticalUPFEvaluation;
        private DevExpress.XtraBars.Docking.DockPanel panelContainer2;
        private DevExpress.XtraBars.Docking.DockPanel dockPanel6;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel6_Container;
        private DevExpress.XtraGrid.GridControl gridControlSample;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewSample;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnSampleNumber;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnSampleName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnSampleStandard;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnSampleAvgUPF;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnSampleAvgTransSpectrum;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnSampleAvgUVA;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnSampleAvgUVB;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnSampleUPFEvaluation;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnSampleCreateTime;
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItemCreateSample;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowSingleMeasureResultSampleName;
        private DevExpress.XtraBars.PopupMenu popupMenuSampleRigthClick;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowStatisticalSampleName;
        private DevExpress.XtraBars.BarSubItem barSubItemExportPDF;
        private DevExpress.XtraBars.BarButtonItem barButtonItemExportPDFAll;
        private DevExpress.XtraBars.BarButtonItem barButtonItemExportPDFCurrent;
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItemGetDevcieData;
    }
}
