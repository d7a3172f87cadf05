namespace UV_TransmittanceMeter.UI
{
    partial class FormMain
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            DevExpress.XtraCharts.XYDiagram xyDiagram = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.LineSeriesView lineSeriesView1 = new DevExpress.XtraCharts.LineSeriesView();
            barManager1 = new DevExpress.XtraBars.BarManager(components);
            bar2 = new DevExpress.XtraBars.Bar();
            barSubItemFile = new DevExpress.XtraBars.BarSubItem();
            barLargeButtonItemCreateNew = new DevExpress.XtraBars.BarLargeButtonItem();
            barLargeButtonItemOpenData = new DevExpress.XtraBars.BarLargeButtonItem();
            barLargeButtonItemSaveData = new DevExpress.XtraBars.BarLargeButtonItem();
            barLargeButtonItemSaveAs = new DevExpress.XtraBars.BarLargeButtonItem();
            barSubItemExportPDF = new DevExpress.XtraBars.BarSubItem();
            barButtonItemExportPDFAll = new DevExpress.XtraBars.BarButtonItem();
            barButtonItemExportPDFCurrent = new DevExpress.XtraBars.BarButtonItem();
            barButtonItemExportUPFReport = new DevExpress.XtraBars.BarButtonItem();
            barSubItemSetting = new DevExpress.XtraBars.BarSubItem();
            barLargeButtonItemInputMeasureInfo2 = new DevExpress.XtraBars.BarLargeButtonItem();
            barLargeButtonItemCalibrationSetting = new DevExpress.XtraBars.BarLargeButtonItem();
            barButtonItemCustomStandardSetting = new DevExpress.XtraBars.BarButtonItem();
            barButtonItemInstrumentVerification = new DevExpress.XtraBars.BarButtonItem();
            barSubItemDefaultStandard = new DevExpress.XtraBars.BarSubItem();
            barCheckItemDefGBT_18830_2009 = new DevExpress.XtraBars.BarCheckItem();
            barCheckItemDefJIS_L_1925_2019 = new DevExpress.XtraBars.BarCheckItem();
            barCheckItemDefBS_EN_13758_1_2001 = new DevExpress.XtraBars.BarCheckItem();
            barCheckItemDefBS_EN_13758_1_2002 = new DevExpress.XtraBars.BarCheckItem();
            barCheckItemDefBS_EN_13758_1_2006 = new DevExpress.XtraBars.BarCheckItem();
            barCheckItemDefBS_EN_13758_1_2007 = new DevExpress.XtraBars.BarCheckItem();
            barCheckItemDefAS_NZS_4399_2017 = new DevExpress.XtraBars.BarCheckItem();
            barCheckItemDefAS_4399_2020 = new DevExpress.XtraBars.BarCheckItem();
            barCheckItemDefAATCC_TM_183_2020 = new DevExpress.XtraBars.BarCheckItem();
            barCheckItemDefASTM_D6603_2012 = new DevExpress.XtraBars.BarCheckItem();
            barCheckItemDefCustomStandard = new DevExpress.XtraBars.BarCheckItem();
            barSubItemAction = new DevExpress.XtraBars.BarSubItem();
            barLargeButtonItemConnect = new DevExpress.XtraBars.BarLargeButtonItem();
            barLargeButtonItemCalibration = new DevExpress.XtraBars.BarLargeButtonItem();
            barLargeButtonItemMeasure = new DevExpress.XtraBars.BarLargeButtonItem();
            barSubItemExport = new DevExpress.XtraBars.BarSubItem();
            barButtonItemExportImage = new DevExpress.XtraBars.BarButtonItem();
            barButtonItemExportTransSpectrumExcel = new DevExpress.XtraBars.BarButtonItem();
            barSubItemWindow = new DevExpress.XtraBars.BarSubItem();
            barCheckItemWindowMeasureInfo = new DevExpress.XtraBars.BarCheckItem();
            barCheckItemWindowMultipleSample = new DevExpress.XtraBars.BarCheckItem();
            barCheckItemWindowMultipleMeasure = new DevExpress.XtraBars.BarCheckItem();
            barCheckItemWindowStatisticalMeasureResults = new DevExpress.XtraBars.BarCheckItem();
            barCheckItemWindowCurrentMeasureResult = new DevExpress.XtraBars.BarCheckItem();
            barCheckItemWindowSpectrumTrans = new DevExpress.XtraBars.BarCheckItem();
            barSubItemHelp = new DevExpress.XtraBars.BarSubItem();
            barLargeButtonItemAbout = new DevExpress.XtraBars.BarLargeButtonItem();
            barSubItemLanguage = new DevExpress.XtraBars.BarSubItem();
            barCheckItemChangeLanZh = new DevExpress.XtraBars.BarCheckItem();
            barCheckItemChangeLanEn = new DevExpress.XtraBars.BarCheckItem();
            barLargeButtonItemCheckNewVersion = new DevExpress.XtraBars.BarLargeButtonItem();
            bar3 = new DevExpress.XtraBars.Bar();
            barStaticItemConnectionStatus = new DevExpress.XtraBars.BarStaticItem();
            barStaticItemInstrumentModel = new DevExpress.XtraBars.BarStaticItem();
            barStaticItemSerialNumber = new DevExpress.XtraBars.BarStaticItem();
            barStaticItemProjectFileName = new DevExpress.XtraBars.BarStaticItem();
            bar1 = new DevExpress.XtraBars.Bar();
            barLargeButtonItemInputMeasureInfo = new DevExpress.XtraBars.BarLargeButtonItem();
            barLargeButtonItemClear = new DevExpress.XtraBars.BarLargeButtonItem();
            barLargeButtonItemGetDevcieData = new DevExpress.XtraBars.BarLargeButtonItem();
            barLargeButtonItemCreateSample = new DevExpress.XtraBars.BarLargeButtonItem();
            barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            dockManager1 = new DevExpress.XtraBars.Docking.DockManager(components);
            dockPanelMeasureInfo = new DevExpress.XtraBars.Docking.DockPanel();
            dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            treeListMeasureInfo = new DevExpress.XtraTreeList.TreeList();
            dockPanelSpectrumTrans = new DevExpress.XtraBars.Docking.DockPanel();
            dockPanel2_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            chartControlTransSpectrum = new DevExpress.XtraCharts.ChartControl();
            panelContainer1 = new DevExpress.XtraBars.Docking.DockPanel();
            dockPanelStatisticalMeasureResults = new DevExpress.XtraBars.Docking.DockPanel();
            dockPanel4_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            vGridControlStatistical = new DevExpress.XtraVerticalGrid.VGridControl();
            rowStatisticalSampleName = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            rowStatisticalAvgUPF = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            rowStatisticalAvgUVA = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            rowStatisticalAvgUVB = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            rowStatisticalAvgUVACut = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            rowStatisticalAvgUVBCut = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            rowStatisticalStandardDeviationUVA = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            rowStatisticalRelativeStandardDeviationUVA = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            rowStatisticalStandardDeviationUVB = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            rowStatisticalRelativeStandardDeviationUVB = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            rowStatisticalStandardDeviationUPF = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            rowStatisticalRelativeStandardDeviationUPF = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            rowStatisticalUPFCalcValue = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            rowStatisticalUVCut = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            rowStatisticalUPFEvaluation = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            dockPanelCurrentMeasureResult = new DevExpress.XtraBars.Docking.DockPanel();
            dockPanel5_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            vGridControlSingle = new DevExpress.XtraVerticalGrid.VGridControl();
            rowSingleMeasureResultSampleName = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            rowSingleMeasureResultName = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            rowSingleMeasureResultUPF = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            rowSingleMeasureResultAvgTransSpectrum = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            rowSingleMeasureResultUVA = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            rowSingleMeasureResultUVB = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            rowSingleMeasureResultUVAUVB = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            rowSingleMeasureResultUVACut = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            rowSingleMeasureResultUVBCut = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            rowSingleMeasureResultCriticalWavelength = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            panelContainer2 = new DevExpress.XtraBars.Docking.DockPanel();
            dockPanelMultipleSample = new DevExpress.XtraBars.Docking.DockPanel();
            dockPanel6_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            gridControlSample = new DevExpress.XtraGrid.GridControl();
            gridViewSample = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumnSampleNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumnSampleName = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumnSampleStandard = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumnSampleAvgUPF = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumnSampleAvgTransSpectrum = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumnSampleAvgUVA = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumnSampleAvgUVB = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumnSampleUPFEvaluation = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumnSampleCreateTime = new DevExpress.XtraGrid.Columns.GridColumn();
            dockPanelMultipleMeasure = new DevExpress.XtraBars.Docking.DockPanel();
            dockPanel3_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            gridControlMultiple = new DevExpress.XtraGrid.GridControl();
            gridViewMultiple = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumnNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumnTestName = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumnUPF = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumnAvgTransSpectrum = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumnUVA = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumnUVB = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumnUVAUVB = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumnUVACut = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumnUVBCut = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumnUVCut = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumnCriticalWavelength = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumnCreateTime = new DevExpress.XtraGrid.Columns.GridColumn();
            barLargeButtonItem6 = new DevExpress.XtraBars.BarLargeButtonItem();
            barLargeButtonItem15 = new DevExpress.XtraBars.BarLargeButtonItem();
            barSubItemSelectStandard = new DevExpress.XtraBars.BarSubItem();
            barCheckItemGBT_18830_2009 = new DevExpress.XtraBars.BarCheckItem();
            barCheckItemJIS_L_1925_2019 = new DevExpress.XtraBars.BarCheckItem();
            barCheckItemBS_EN_13758_1_2001 = new DevExpress.XtraBars.BarCheckItem();
            barCheckItemBS_EN_13758_1_2002 = new DevExpress.XtraBars.BarCheckItem();
            barCheckItemBS_EN_13758_1_2006 = new DevExpress.XtraBars.BarCheckItem();
            barCheckItemBS_EN_13758_1_2007 = new DevExpress.XtraBars.BarCheckItem();
            barCheckItemAS_NZS_4399_2017 = new DevExpress.XtraBars.BarCheckItem();
            barCheckItemAS_4399_2020 = new DevExpress.XtraBars.BarCheckItem();
            barCheckItemAATCC_TM_183_2020 = new DevExpress.XtraBars.BarCheckItem();
            barCheckItemASTM_D6603_2012 = new DevExpress.XtraBars.BarCheckItem();
            barCheckItemCustomStandard = new DevExpress.XtraBars.BarCheckItem();
            barStaticItem10 = new DevExpress.XtraBars.BarStaticItem();
            barStaticItem11 = new DevExpress.XtraBars.BarStaticItem();
            barStaticItem12 = new DevExpress.XtraBars.BarStaticItem();
            barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            barHeaderItem1 = new DevExpress.XtraBars.BarHeaderItem();
            barButtonItemDelectSelect = new DevExpress.XtraBars.BarButtonItem();
            barButtonItemRename = new DevExpress.XtraBars.BarButtonItem();
            barCheckItem1 = new DevExpress.XtraBars.BarCheckItem();
            rowName = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            rowUPF = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            rowAvgTransSpectrum = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            rowUVA = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            rowUVB = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            rowUVACut = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            rowUVBCut = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            rowUVCut = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            row = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            rowStatisticalUPFEvaluate = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            popupMenuMeasureRigthClick = new DevExpress.XtraBars.PopupMenu(components);
            popupMenuSampleRigthClick = new DevExpress.XtraBars.PopupMenu(components);
            timerCheckCalibrationTime = new System.Windows.Forms.Timer(components);
            ((System.ComponentModel.ISupportInitialize)barManager1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dockManager1).BeginInit();
            dockPanelMeasureInfo.SuspendLayout();
            dockPanel1_Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)treeListMeasureInfo).BeginInit();
            dockPanelSpectrumTrans.SuspendLayout();
            dockPanel2_Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)chartControlTransSpectrum).BeginInit();
            ((System.ComponentModel.ISupportInitialize)xyDiagram).BeginInit();
            ((System.ComponentModel.ISupportInitialize)series1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lineSeriesView1).BeginInit();
            panelContainer1.SuspendLayout();
            dockPanelStatisticalMeasureResults.SuspendLayout();
            dockPanel4_Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)vGridControlStatistical).BeginInit();
            dockPanelCurrentMeasureResult.SuspendLayout();
            dockPanel5_Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)vGridControlSingle).BeginInit();
            panelContainer2.SuspendLayout();
            dockPanelMultipleSample.SuspendLayout();
            dockPanel6_Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControlSample).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridViewSample).BeginInit();
            dockPanelMultipleMeasure.SuspendLayout();
            dockPanel3_Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControlMultiple).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridViewMultiple).BeginInit();
            ((System.ComponentModel.ISupportInitialize)popupMenuMeasureRigthClick).BeginInit();
            ((System.ComponentModel.ISupportInitialize)popupMenuSampleRigthClick).BeginInit();
            SuspendLayout();
            // 
            // barManager1
            // 
            barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] { bar2, bar3, bar1 });
            barManager1.DockControls.Add(barDockControlTop);
            barManager1.DockControls.Add(barDockControlBottom);
            barManager1.DockControls.Add(barDockControlLeft);
            barManager1.DockControls.Add(barDockControlRight);
            barManager1.DockManager = dockManager1;
            barManager1.Form = this;
            barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] { barLargeButtonItem6, barLargeButtonItemConnect, barLargeButtonItemInputMeasureInfo, barLargeButtonItemCreateNew, barLargeButtonItemClear, barLargeButtonItemOpenData, barLargeButtonItemSaveData, barLargeButtonItemCalibration, barLargeButtonItemMeasure, barStaticItemConnectionStatus, barStaticItemInstrumentModel, barStaticItemSerialNumber, barLargeButtonItem15, barSubItemFile, barSubItemSetting, barSubItemSelectStandard, barCheckItemGBT_18830_2009, barCheckItemJIS_L_1925_2019, barCheckItemAS_4399_2020, barCheckItemAATCC_TM_183_2020, barCheckItemASTM_D6603_2012, barSubItemAction, barStaticItem10, barStaticItem11, barStaticItem12, barSubItemExport, barSubItemHelp, barSubItemLanguage, barCheckItemChangeLanZh, barCheckItemChangeLanEn, barButtonItem1, barStaticItem1, barHeaderItem1, barButtonItemDelectSelect, barButtonItemRename, barCheckItemBS_EN_13758_1_2002, barLargeButtonItemInputMeasureInfo2, barButtonItemExportImage, barButtonItemExportTransSpectrumExcel, barLargeButtonItemSaveAs, barLargeButtonItemAbout, barLargeButtonItemCheckNewVersion, barStaticItemProjectFileName, barLargeButtonItemCreateSample, barSubItemExportPDF, barButtonItemExportPDFAll, barButtonItemExportPDFCurrent, barLargeButtonItemGetDevcieData, barSubItemWindow, barCheckItemWindowMeasureInfo, barCheckItemWindowMultipleSample, barCheckItemWindowMultipleMeasure, barCheckItemWindowStatisticalMeasureResults, barCheckItemWindowCurrentMeasureResult, barCheckItemWindowSpectrumTrans, barLargeButtonItemCalibrationSetting, barCheckItemAS_NZS_4399_2017, barCheckItemBS_EN_13758_1_2001, barButtonItemCustomStandardSetting, barCheckItemCustomStandard, barButtonItemInstrumentVerification, barButtonItemExportUPFReport, barCheckItemBS_EN_13758_1_2006, barCheckItemBS_EN_13758_1_2007, barSubItemDefaultStandard, barCheckItem1, barCheckItemDefAATCC_TM_183_2020, barCheckItemDefAS_4399_2020, barCheckItemDefAS_NZS_4399_2017, barCheckItemDefASTM_D6603_2012, barCheckItemDefBS_EN_13758_1_2001, barCheckItemDefBS_EN_13758_1_2002, barCheckItemDefBS_EN_13758_1_2006, barCheckItemDefBS_EN_13758_1_2007, barCheckItemDefGBT_18830_2009, barCheckItemDefJIS_L_1925_2019, barCheckItemDefCustomStandard });
            barManager1.MainMenu = bar2;
            barManager1.MaxItemId = 117;
            barManager1.StatusBar = bar3;
            // 
            // bar2
            // 
            bar2.BarName = "Main menu";
            bar2.DockCol = 0;
            bar2.DockRow = 0;
            bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            bar2.FloatLocation = new System.Drawing.Point(77, 168);
            bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(barSubItemFile), new DevExpress.XtraBars.LinkPersistInfo(barSubItemSetting), new DevExpress.XtraBars.LinkPersistInfo(barSubItemAction), new DevExpress.XtraBars.LinkPersistInfo(barSubItemExport), new DevExpress.XtraBars.LinkPersistInfo(barSubItemWindow), new DevExpress.XtraBars.LinkPersistInfo(barSubItemHelp) });
            bar2.OptionsBar.AllowQuickCustomization = false;
            bar2.OptionsBar.DrawBorder = false;
            bar2.OptionsBar.DrawDragBorder = false;
            bar2.OptionsBar.MultiLine = true;
            bar2.OptionsBar.UseWholeRow = true;
            bar2.Text = "Main menu";
            // 
            // barSubItemFile
            // 
            barSubItemFile.Caption = "文件";
            barSubItemFile.Id = 22;
            barSubItemFile.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, barLargeButtonItemCreateNew, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu), new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, barLargeButtonItemOpenData, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu), new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, barLargeButtonItemSaveData, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu), new DevExpress.XtraBars.LinkPersistInfo(barLargeButtonItemSaveAs), new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, barSubItemExportPDF, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu) });
            barSubItemFile.Name = "barSubItemFile";
            // 
            // barLargeButtonItemCreateNew
            // 
            barLargeButtonItemCreateNew.Caption = "新建";
            barLargeButtonItemCreateNew.Id = 12;
            barLargeButtonItemCreateNew.ImageOptions.Image = Properties.Resources.new_32x32;
            barLargeButtonItemCreateNew.ImageOptions.LargeImage = Properties.Resources.new_32x32;
            barLargeButtonItemCreateNew.Name = "barLargeButtonItemCreateNew";
            barLargeButtonItemCreateNew.ItemClick += BarLargeButtonItemCreateNew_ItemClick;
            // 
            // barLargeButtonItemOpenData
            // 
            barLargeButtonItemOpenData.Caption = "打开";
            barLargeButtonItemOpenData.Id = 14;
            barLargeButtonItemOpenData.ImageOptions.Image = Properties.Resources.open_32x32;
            barLargeButtonItemOpenData.ImageOptions.LargeImage = Properties.Resources.open_32x32;
            barLargeButtonItemOpenData.Name = "barLargeButtonItemOpenData";
            barLargeButtonItemOpenData.ItemClick += BarLargeButtonItemOpenData_ItemClick;
            // 
            // barLargeButtonItemSaveData
            // 
            barLargeButtonItemSaveData.Caption = "保存";
            barLargeButtonItemSaveData.Id = 15;
            barLargeButtonItemSaveData.ImageOptions.Image = Properties.Resources.save_32x32;
            barLargeButtonItemSaveData.ImageOptions.LargeImage = Properties.Resources.save_32x32;
            barLargeButtonItemSaveData.Name = "barLargeButtonItemSaveData";
            barLargeButtonItemSaveData.ItemClick += BarLargeButtonItemSaveData_ItemClick;
            // 
            // barLargeButtonItemSaveAs
            // 
            barLargeButtonItemSaveAs.Caption = "另存为";
            barLargeButtonItemSaveAs.Id = 78;
            barLargeButtonItemSaveAs.Name = "barLargeButtonItemSaveAs";
            barLargeButtonItemSaveAs.ItemClick += BarLargeButtonItemSaveAs_ItemClick;
            // 
            // barSubItemExportPDF
            // 
            barSubItemExportPDF.Caption = "导出PDF";
            barSubItemExportPDF.Id = 83;
            barSubItemExportPDF.ImageOptions.Image = Properties.Resources.exporttopdf_16x16;
            barSubItemExportPDF.ImageOptions.LargeImage = Properties.Resources.exporttopdf_16x16;
            barSubItemExportPDF.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(barButtonItemExportPDFAll), new DevExpress.XtraBars.LinkPersistInfo(barButtonItemExportPDFCurrent), new DevExpress.XtraBars.LinkPersistInfo(barButtonItemExportUPFReport) });
            barSubItemExportPDF.Name = "barSubItemExportPDF";
            // 
            // barButtonItemExportPDFAll
            // 
            barButtonItemExportPDFAll.Caption = "全部样品";
            barButtonItemExportPDFAll.Id = 84;
            barButtonItemExportPDFAll.Name = "barButtonItemExportPDFAll";
            barButtonItemExportPDFAll.ItemClick += BarButtonItemExportPDFAll_ItemClick;
            // 
            // barButtonItemExportPDFCurrent
            // 
            barButtonItemExportPDFCurrent.Caption = "当前样品";
            barButtonItemExportPDFCurrent.Id = 85;
            barButtonItemExportPDFCurrent.Name = "barButtonItemExportPDFCurrent";
            barButtonItemExportPDFCurrent.ItemClick += BarButtonItemExportPDFCurrent_ItemClick;
            // 
            // barButtonItemExportUPFReport
            // 
            barButtonItemExportUPFReport.Caption = "UPF报告";
            barButtonItemExportUPFReport.Id = 101;
            barButtonItemExportUPFReport.Name = "barButtonItemExportUPFReport";
            barButtonItemExportUPFReport.ItemClick += BarButtonItemExportUPFReport_ItemClick;
            // 
            // barSubItemSetting
            // 
            barSubItemSetting.Caption = "设置";
            barSubItemSetting.Id = 29;
            barSubItemSetting.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, barLargeButtonItemInputMeasureInfo2, DevExpress.XtraBars.BarItemPaintStyle.Caption), new DevExpress.XtraBars.LinkPersistInfo(barLargeButtonItemCalibrationSetting), new DevExpress.XtraBars.LinkPersistInfo(barButtonItemCustomStandardSetting), new DevExpress.XtraBars.LinkPersistInfo(barButtonItemInstrumentVerification), new DevExpress.XtraBars.LinkPersistInfo(barSubItemDefaultStandard) });
            barSubItemSetting.Name = "barSubItemSetting";
            // 
            // barLargeButtonItemInputMeasureInfo2
            // 
            barLargeButtonItemInputMeasureInfo2.Caption = "输入样品和测试信息";
            barLargeButtonItemInputMeasureInfo2.Id = 69;
            barLargeButtonItemInputMeasureInfo2.Name = "barLargeButtonItemInputMeasureInfo2";
            barLargeButtonItemInputMeasureInfo2.ItemClick += BarLargeButtonItemInputMeasureInfo_ItemClick;
            // 
            // barLargeButtonItemCalibrationSetting
            // 
            barLargeButtonItemCalibrationSetting.Caption = "校准设置";
            barLargeButtonItemCalibrationSetting.Id = 95;
            barLargeButtonItemCalibrationSetting.Name = "barLargeButtonItemCalibrationSetting";
            barLargeButtonItemCalibrationSetting.ItemClick += BarLargeButtonItemCalibrationSetting_ItemClick;
            // 
            // barButtonItemCustomStandardSetting
            // 
            barButtonItemCustomStandardSetting.Caption = "自定义标准设置";
            barButtonItemCustomStandardSetting.Id = 98;
            barButtonItemCustomStandardSetting.Name = "barButtonItemCustomStandardSetting";
            barButtonItemCustomStandardSetting.ItemClick += BarButtonItemCustomStandardSetting_ItemClick;
            // 
            // barButtonItemInstrumentVerification
            // 
            barButtonItemInstrumentVerification.Caption = "仪器验证";
            barButtonItemInstrumentVerification.Id = 100;
            barButtonItemInstrumentVerification.Name = "barButtonItemInstrumentVerification";
            barButtonItemInstrumentVerification.ItemClick += BarButtonItemInstrumentVerification_ItemClick;
            // 
            // barSubItemDefaultStandard
            // 
            barSubItemDefaultStandard.Caption = "默认标准";
            barSubItemDefaultStandard.Id = 104;
            barSubItemDefaultStandard.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(barCheckItemDefGBT_18830_2009), new DevExpress.XtraBars.LinkPersistInfo(barCheckItemDefJIS_L_1925_2019), new DevExpress.XtraBars.LinkPersistInfo(barCheckItemDefBS_EN_13758_1_2001), new DevExpress.XtraBars.LinkPersistInfo(barCheckItemDefBS_EN_13758_1_2002), new DevExpress.XtraBars.LinkPersistInfo(barCheckItemDefBS_EN_13758_1_2006), new DevExpress.XtraBars.LinkPersistInfo(barCheckItemDefBS_EN_13758_1_2007), new DevExpress.XtraBars.LinkPersistInfo(barCheckItemDefAS_NZS_4399_2017), new DevExpress.XtraBars.LinkPersistInfo(barCheckItemDefAS_4399_2020), new DevExpress.XtraBars.LinkPersistInfo(barCheckItemDefAATCC_TM_183_2020), new DevExpress.XtraBars.LinkPersistInfo(barCheckItemDefASTM_D6603_2012), new DevExpress.XtraBars.LinkPersistInfo(barCheckItemDefCustomStandard) });
            barSubItemDefaultStandard.Name = "barSubItemDefaultStandard";
            // 
            // barCheckItemDefGBT_18830_2009
            // 
            barCheckItemDefGBT_18830_2009.Caption = "GBT 18830-2009";
            barCheckItemDefGBT_18830_2009.Id = 114;
            barCheckItemDefGBT_18830_2009.Name = "barCheckItemDefGBT_18830_2009";
            barCheckItemDefGBT_18830_2009.ItemClick += BarCheckItemChangeDefaultStandard_ItemClick;
            // 
            // barCheckItemDefJIS_L_1925_2019
            // 
            barCheckItemDefJIS_L_1925_2019.Caption = "JIS L 1925-2019";
            barCheckItemDefJIS_L_1925_2019.Id = 115;
            barCheckItemDefJIS_L_1925_2019.Name = "barCheckItemDefJIS_L_1925_2019";
            barCheckItemDefJIS_L_1925_2019.ItemClick += BarCheckItemChangeDefaultStandard_ItemClick;
            // 
            // barCheckItemDefBS_EN_13758_1_2001
            // 
            barCheckItemDefBS_EN_13758_1_2001.Caption = "BS EN 13758-1-2001";
            barCheckItemDefBS_EN_13758_1_2001.Id = 110;
            barCheckItemDefBS_EN_13758_1_2001.Name = "barCheckItemDefBS_EN_13758_1_2001";
            barCheckItemDefBS_EN_13758_1_2001.ItemClick += BarCheckItemChangeDefaultStandard_ItemClick;
            // 
            // barCheckItemDefBS_EN_13758_1_2002
            // 
            barCheckItemDefBS_EN_13758_1_2002.Caption = "BS EN 13758-1-2002";
            barCheckItemDefBS_EN_13758_1_2002.Id = 111;
            barCheckItemDefBS_EN_13758_1_2002.Name = "barCheckItemDefBS_EN_13758_1_2002";
            barCheckItemDefBS_EN_13758_1_2002.ItemClick += BarCheckItemChangeDefaultStandard_ItemClick;
            // 
            // barCheckItemDefBS_EN_13758_1_2006
            // 
            barCheckItemDefBS_EN_13758_1_2006.Caption = "BS EN 13758-1-2006";
            barCheckItemDefBS_EN_13758_1_2006.Id = 112;
            barCheckItemDefBS_EN_13758_1_2006.Name = "barCheckItemDefBS_EN_13758_1_2006";
            barCheckItemDefBS_EN_13758_1_2006.ItemClick += BarCheckItemChangeDefaultStandard_ItemClick;
            // 
            // barCheckItemDefBS_EN_13758_1_2007
            // 
            barCheckItemDefBS_EN_13758_1_2007.Caption = "BS EN 13758-1-2007";
            barCheckItemDefBS_EN_13758_1_2007.Id = 113;
            barCheckItemDefBS_EN_13758_1_2007.Name = "barCheckItemDefBS_EN_13758_1_2007";
            barCheckItemDefBS_EN_13758_1_2007.ItemClick += BarCheckItemChangeDefaultStandard_ItemClick;
            // 
            // barCheckItemDefAS_NZS_4399_2017
            // 
            barCheckItemDefAS_NZS_4399_2017.Caption = "AS/NZS 4399-2017";
            barCheckItemDefAS_NZS_4399_2017.Id = 108;
            barCheckItemDefAS_NZS_4399_2017.Name = "barCheckItemDefAS_NZS_4399_2017";
            barCheckItemDefAS_NZS_4399_2017.ItemClick += BarCheckItemChangeDefaultStandard_ItemClick;
            // 
            // barCheckItemDefAS_4399_2020
            // 
            barCheckItemDefAS_4399_2020.Caption = "AS 4399-2020";
            barCheckItemDefAS_4399_2020.Id = 107;
            barCheckItemDefAS_4399_2020.Name = "barCheckItemDefAS_4399_2020";
            barCheckItemDefAS_4399_2020.ItemClick += BarCheckItemChangeDefaultStandard_ItemClick;
            // 
            // barCheckItemDefAATCC_TM_183_2020
            // 
            barCheckItemDefAATCC_TM_183_2020.Caption = "AATCC TM 183-2020";
            barCheckItemDefAATCC_TM_183_2020.Id = 106;
            barCheckItemDefAATCC_TM_183_2020.Name = "barCheckItemDefAATCC_TM_183_2020";
            barCheckItemDefAATCC_TM_183_2020.ItemClick += BarCheckItemChangeDefaultStandard_ItemClick;
            // 
            // barCheckItemDefASTM_D6603_2012
            // 
            barCheckItemDefASTM_D6603_2012.Caption = "ASTM D6603-2012";
            barCheckItemDefASTM_D6603_2012.Id = 109;
            barCheckItemDefASTM_D6603_2012.Name = "barCheckItemDefASTM_D6603_2012";
            barCheckItemDefASTM_D6603_2012.ItemClick += BarCheckItemChangeDefaultStandard_ItemClick;
            // 
            // barCheckItemDefCustomStandard
            // 
            barCheckItemDefCustomStandard.Caption = "自定义标准";
            barCheckItemDefCustomStandard.Id = 116;
            barCheckItemDefCustomStandard.Name = "barCheckItemDefCustomStandard";
            barCheckItemDefCustomStandard.ItemClick += BarCheckItemChangeDefaultStandard_ItemClick;
            // 
            // barSubItemAction
            // 
            barSubItemAction.Caption = "操作";
            barSubItemAction.Id = 46;
            barSubItemAction.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, barLargeButtonItemConnect, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu), new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, barLargeButtonItemCalibration, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu), new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, barLargeButtonItemMeasure, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu) });
            barSubItemAction.Name = "barSubItemAction";
            // 
            // barLargeButtonItemConnect
            // 
            barLargeButtonItemConnect.Caption = "连接设备";
            barLargeButtonItemConnect.Id = 10;
            barLargeButtonItemConnect.ImageOptions.Image = Properties.Resources.hyperlink1_32x32;
            barLargeButtonItemConnect.Name = "barLargeButtonItemConnect";
            barLargeButtonItemConnect.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            barLargeButtonItemConnect.ItemClick += BarLargeButtonItemConnect_ItemClick;
            // 
            // barLargeButtonItemCalibration
            // 
            barLargeButtonItemCalibration.Caption = "校准";
            barLargeButtonItemCalibration.Id = 16;
            barLargeButtonItemCalibration.ImageOptions.Image = Properties.Resources.add_32x32;
            barLargeButtonItemCalibration.ImageOptions.LargeImage = Properties.Resources.add_32x32;
            barLargeButtonItemCalibration.Name = "barLargeButtonItemCalibration";
            barLargeButtonItemCalibration.ItemClick += BarLargeButtonItemCalibration_ItemClick;
            // 
            // barLargeButtonItemMeasure
            // 
            barLargeButtonItemMeasure.Caption = "测试样品";
            barLargeButtonItemMeasure.Id = 17;
            barLargeButtonItemMeasure.ImageOptions.Image = Properties.Resources.addfooter_32x32;
            barLargeButtonItemMeasure.ImageOptions.LargeImage = Properties.Resources.addfooter_32x32;
            barLargeButtonItemMeasure.Name = "barLargeButtonItemMeasure";
            barLargeButtonItemMeasure.ItemClick += BarLargeButtonItemMeasure_ItemClick;
            // 
            // barSubItemExport
            // 
            barSubItemExport.Caption = "导出";
            barSubItemExport.Id = 51;
            barSubItemExport.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(barButtonItemExportImage), new DevExpress.XtraBars.LinkPersistInfo(barButtonItemExportTransSpectrumExcel) });
            barSubItemExport.Name = "barSubItemExport";
            // 
            // barButtonItemExportImage
            // 
            barButtonItemExportImage.Caption = "导出图像";
            barButtonItemExportImage.Id = 72;
            barButtonItemExportImage.Name = "barButtonItemExportImage";
            barButtonItemExportImage.ItemClick += BarButtonItemExportImage_ItemClick;
            // 
            // barButtonItemExportTransSpectrumExcel
            // 
            barButtonItemExportTransSpectrumExcel.Caption = "导出透过率Excel";
            barButtonItemExportTransSpectrumExcel.Id = 73;
            barButtonItemExportTransSpectrumExcel.Name = "barButtonItemExportTransSpectrumExcel";
            barButtonItemExportTransSpectrumExcel.ItemClick += BarButtonItemExportTransSpectrumExcel_ItemClick;
            // 
            // barSubItemWindow
            // 
            barSubItemWindow.Caption = "窗口";
            barSubItemWindow.Id = 88;
            barSubItemWindow.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(barCheckItemWindowMeasureInfo), new DevExpress.XtraBars.LinkPersistInfo(barCheckItemWindowMultipleSample), new DevExpress.XtraBars.LinkPersistInfo(barCheckItemWindowMultipleMeasure), new DevExpress.XtraBars.LinkPersistInfo(barCheckItemWindowStatisticalMeasureResults), new DevExpress.XtraBars.LinkPersistInfo(barCheckItemWindowCurrentMeasureResult), new DevExpress.XtraBars.LinkPersistInfo(barCheckItemWindowSpectrumTrans) });
            barSubItemWindow.Name = "barSubItemWindow";
            // 
            // barCheckItemWindowMeasureInfo
            // 
            barCheckItemWindowMeasureInfo.Caption = "测试信息";
            barCheckItemWindowMeasureInfo.Id = 89;
            barCheckItemWindowMeasureInfo.Name = "barCheckItemWindowMeasureInfo";
            barCheckItemWindowMeasureInfo.CheckedChanged += BarCheckItemWindow_CheckedChanged;
            // 
            // barCheckItemWindowMultipleSample
            // 
            barCheckItemWindowMultipleSample.Caption = "多种样品测试结果";
            barCheckItemWindowMultipleSample.Id = 90;
            barCheckItemWindowMultipleSample.Name = "barCheckItemWindowMultipleSample";
            barCheckItemWindowMultipleSample.CheckedChanged += BarCheckItemWindow_CheckedChanged;
            // 
            // barCheckItemWindowMultipleMeasure
            // 
            barCheckItemWindowMultipleMeasure.Caption = "多次测试结果";
            barCheckItemWindowMultipleMeasure.Id = 91;
            barCheckItemWindowMultipleMeasure.Name = "barCheckItemWindowMultipleMeasure";
            barCheckItemWindowMultipleMeasure.CheckedChanged += BarCheckItemWindow_CheckedChanged;
            // 
            // barCheckItemWindowStatisticalMeasureResults
            // 
            barCheckItemWindowStatisticalMeasureResults.Caption = "统计测试结果";
            barCheckItemWindowStatisticalMeasureResults.Id = 92;
            barCheckItemWindowStatisticalMeasureResults.Name = "barCheckItemWindowStatisticalMeasureResults";
            barCheckItemWindowStatisticalMeasureResults.CheckedChanged += BarCheckItemWindow_CheckedChanged;
            // 
            // barCheckItemWindowCurrentMeasureResult
            // 
            barCheckItemWindowCurrentMeasureResult.Caption = "本次测试结果";
            barCheckItemWindowCurrentMeasureResult.Id = 93;
            barCheckItemWindowCurrentMeasureResult.Name = "barCheckItemWindowCurrentMeasureResult";
            barCheckItemWindowCurrentMeasureResult.CheckedChanged += BarCheckItemWindow_CheckedChanged;
            // 
            // barCheckItemWindowSpectrumTrans
            // 
            barCheckItemWindowSpectrumTrans.Caption = "光谱透过率";
            barCheckItemWindowSpectrumTrans.Id = 94;
            barCheckItemWindowSpectrumTrans.Name = "barCheckItemWindowSpectrumTrans";
            barCheckItemWindowSpectrumTrans.CheckedChanged += BarCheckItemWindow_CheckedChanged;
            // 
            // barSubItemHelp
            // 
            barSubItemHelp.Caption = "帮助";
            barSubItemHelp.Id = 52;
            barSubItemHelp.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(barLargeButtonItemAbout), new DevExpress.XtraBars.LinkPersistInfo(barSubItemLanguage), new DevExpress.XtraBars.LinkPersistInfo(barLargeButtonItemCheckNewVersion) });
            barSubItemHelp.Name = "barSubItemHelp";
            // 
            // barLargeButtonItemAbout
            // 
            barLargeButtonItemAbout.Caption = "关于";
            barLargeButtonItemAbout.Id = 79;
            barLargeButtonItemAbout.Name = "barLargeButtonItemAbout";
            barLargeButtonItemAbout.ItemClick += BarLargeButtonItemAbout_ItemClick;
            // 
            // barSubItemLanguage
            // 
            barSubItemLanguage.Caption = "语言";
            barSubItemLanguage.Id = 56;
            barSubItemLanguage.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(barCheckItemChangeLanZh), new DevExpress.XtraBars.LinkPersistInfo(barCheckItemChangeLanEn) });
            barSubItemLanguage.Name = "barSubItemLanguage";
            // 
            // barCheckItemChangeLanZh
            // 
            barCheckItemChangeLanZh.Caption = "中文";
            barCheckItemChangeLanZh.Id = 58;
            barCheckItemChangeLanZh.Name = "barCheckItemChangeLanZh";
            barCheckItemChangeLanZh.ItemClick += BarCheckItemChangeLan_ItemClick;
            // 
            // barCheckItemChangeLanEn
            // 
            barCheckItemChangeLanEn.Caption = "English";
            barCheckItemChangeLanEn.Id = 59;
            barCheckItemChangeLanEn.Name = "barCheckItemChangeLanEn";
            barCheckItemChangeLanEn.ItemClick += BarCheckItemChangeLan_ItemClick;
            // 
            // barLargeButtonItemCheckNewVersion
            // 
            barLargeButtonItemCheckNewVersion.Caption = "检测新版本";
            barLargeButtonItemCheckNewVersion.Id = 80;
            barLargeButtonItemCheckNewVersion.Name = "barLargeButtonItemCheckNewVersion";
            barLargeButtonItemCheckNewVersion.ItemClick += BarLargeButtonItemCheckNewVersion_ItemClick;
            // 
            // bar3
            // 
            bar3.BarName = "Status bar";
            bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            bar3.DockCol = 0;
            bar3.DockRow = 0;
            bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(barStaticItemConnectionStatus), new DevExpress.XtraBars.LinkPersistInfo(barStaticItemInstrumentModel), new DevExpress.XtraBars.LinkPersistInfo(barStaticItemSerialNumber), new DevExpress.XtraBars.LinkPersistInfo(barStaticItemProjectFileName) });
            bar3.OptionsBar.AllowQuickCustomization = false;
            bar3.OptionsBar.DrawDragBorder = false;
            bar3.OptionsBar.UseWholeRow = true;
            bar3.Text = "Status bar";
            // 
            // barStaticItemConnectionStatus
            // 
            barStaticItemConnectionStatus.Caption = "设备已连接";
            barStaticItemConnectionStatus.Id = 18;
            barStaticItemConnectionStatus.Name = "barStaticItemConnectionStatus";
            barStaticItemConnectionStatus.ItemClick += BarStaticItemConnectionStatus_ItemClick;
            // 
            // barStaticItemInstrumentModel
            // 
            barStaticItemInstrumentModel.Caption = "仪器型号：ZW1800-U";
            barStaticItemInstrumentModel.Id = 19;
            barStaticItemInstrumentModel.Name = "barStaticItemInstrumentModel";
            // 
            // barStaticItemSerialNumber
            // 
            barStaticItemSerialNumber.Caption = "SN：ZW2505130001";
            barStaticItemSerialNumber.Id = 20;
            barStaticItemSerialNumber.Name = "barStaticItemSerialNumber";
            // 
            // barStaticItemProjectFileName
            // 
            barStaticItemProjectFileName.Caption = "路径：未保存";
            barStaticItemProjectFileName.Id = 81;
            barStaticItemProjectFileName.Name = "barStaticItemProjectFileName";
            // 
            // bar1
            // 
            bar1.BarName = "Custom 4";
            bar1.DockCol = 0;
            bar1.DockRow = 1;
            bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(barLargeButtonItemConnect), new DevExpress.XtraBars.LinkPersistInfo(barLargeButtonItemInputMeasureInfo, true), new DevExpress.XtraBars.LinkPersistInfo(barLargeButtonItemCreateNew, true), new DevExpress.XtraBars.LinkPersistInfo(barLargeButtonItemOpenData), new DevExpress.XtraBars.LinkPersistInfo(barLargeButtonItemSaveData), new DevExpress.XtraBars.LinkPersistInfo(barLargeButtonItemClear), new DevExpress.XtraBars.LinkPersistInfo(barLargeButtonItemGetDevcieData), new DevExpress.XtraBars.LinkPersistInfo(barLargeButtonItemCreateSample, true), new DevExpress.XtraBars.LinkPersistInfo(barLargeButtonItemCalibration), new DevExpress.XtraBars.LinkPersistInfo(barLargeButtonItemMeasure) });
            bar1.OptionsBar.AllowQuickCustomization = false;
            bar1.OptionsBar.DrawBorder = false;
            bar1.OptionsBar.DrawDragBorder = false;
            bar1.Text = "Custom 4";
            // 
            // barLargeButtonItemInputMeasureInfo
            // 
            barLargeButtonItemInputMeasureInfo.Caption = "输入信息";
            barLargeButtonItemInputMeasureInfo.Id = 11;
            barLargeButtonItemInputMeasureInfo.ImageOptions.Image = Properties.Resources.renamedatasource_32x32;
            barLargeButtonItemInputMeasureInfo.ImageOptions.LargeImage = Properties.Resources.renamedatasource_32x32;
            barLargeButtonItemInputMeasureInfo.Name = "barLargeButtonItemInputMeasureInfo";
            barLargeButtonItemInputMeasureInfo.ItemClick += BarLargeButtonItemInputMeasureInfo_ItemClick;
            // 
            // barLargeButtonItemClear
            // 
            barLargeButtonItemClear.Caption = "清除数据";
            barLargeButtonItemClear.Id = 13;
            barLargeButtonItemClear.ImageOptions.Image = Properties.Resources.removesheet_32x32;
            barLargeButtonItemClear.ImageOptions.LargeImage = Properties.Resources.removesheet_32x32;
            barLargeButtonItemClear.Name = "barLargeButtonItemClear";
            barLargeButtonItemClear.ItemClick += BarLargeButtonItemClear_ItemClick;
            // 
            // barLargeButtonItemGetDevcieData
            // 
            barLargeButtonItemGetDevcieData.Caption = "获取数据";
            barLargeButtonItemGetDevcieData.Id = 87;
            barLargeButtonItemGetDevcieData.ImageOptions.Image = Properties.Resources.inbox_32x321;
            barLargeButtonItemGetDevcieData.ImageOptions.LargeImage = Properties.Resources.inbox_32x321;
            barLargeButtonItemGetDevcieData.Name = "barLargeButtonItemGetDevcieData";
            barLargeButtonItemGetDevcieData.ItemClick += BarLargeButtonItemGetDevcieData_ItemClick;
            // 
            // barLargeButtonItemCreateSample
            // 
            barLargeButtonItemCreateSample.Caption = "新建样品";
            barLargeButtonItemCreateSample.Id = 82;
            barLargeButtonItemCreateSample.ImageOptions.Image = Properties.Resources.addfile_32x321;
            barLargeButtonItemCreateSample.ImageOptions.LargeImage = Properties.Resources.addfile_32x321;
            barLargeButtonItemCreateSample.Name = "barLargeButtonItemCreateSample";
            barLargeButtonItemCreateSample.ItemClick += BarLargeButtonItemCreateSample_ItemClick;
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            barDockControlTop.Location = new System.Drawing.Point(0, 0);
            barDockControlTop.Manager = barManager1;
            barDockControlTop.Margin = new System.Windows.Forms.Padding(4);
            barDockControlTop.Size = new System.Drawing.Size(1129, 79);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            barDockControlBottom.Location = new System.Drawing.Point(0, 675);
            barDockControlBottom.Manager = barManager1;
            barDockControlBottom.Margin = new System.Windows.Forms.Padding(4);
            barDockControlBottom.Size = new System.Drawing.Size(1129, 23);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            barDockControlLeft.Location = new System.Drawing.Point(0, 79);
            barDockControlLeft.Manager = barManager1;
            barDockControlLeft.Margin = new System.Windows.Forms.Padding(4);
            barDockControlLeft.Size = new System.Drawing.Size(0, 596);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            barDockControlRight.Location = new System.Drawing.Point(1129, 79);
            barDockControlRight.Manager = barManager1;
            barDockControlRight.Margin = new System.Windows.Forms.Padding(4);
            barDockControlRight.Size = new System.Drawing.Size(0, 596);
            // 
            // dockManager1
            // 
            dockManager1.Form = this;
            dockManager1.MenuManager = barManager1;
            dockManager1.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] { dockPanelMeasureInfo, dockPanelSpectrumTrans, panelContainer1, panelContainer2 });
            dockManager1.TopZIndexControls.AddRange(new string[] { "DevExpress.XtraBars.BarDockControl", "DevExpress.XtraBars.StandaloneBarDockControl", "System.Windows.Forms.MenuStrip", "System.Windows.Forms.StatusStrip", "System.Windows.Forms.StatusBar", "DevExpress.XtraBars.Ribbon.RibbonStatusBar", "DevExpress.XtraBars.Ribbon.RibbonControl", "DevExpress.XtraBars.Navigation.OfficeNavigationBar", "DevExpress.XtraBars.Navigation.TileNavPane", "DevExpress.XtraBars.TabFormControl", "DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormControl", "DevExpress.XtraBars.ToolbarForm.ToolbarFormControl" });
            // 
            // dockPanelMeasureInfo
            // 
            dockPanelMeasureInfo.Controls.Add(dockPanel1_Container);
            dockPanelMeasureInfo.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
            dockPanelMeasureInfo.ID = new System.Guid("b88e923b-9cf9-4db5-88d1-a012a15b624d");
            dockPanelMeasureInfo.Location = new System.Drawing.Point(0, 79);
            dockPanelMeasureInfo.Margin = new System.Windows.Forms.Padding(4);
            dockPanelMeasureInfo.Name = "dockPanelMeasureInfo";
            dockPanelMeasureInfo.OriginalSize = new System.Drawing.Size(200, 200);
            dockPanelMeasureInfo.Size = new System.Drawing.Size(200, 596);
            dockPanelMeasureInfo.Text = "测试信息";
            dockPanelMeasureInfo.VisibilityChanged += DockPanel_VisibilityChanged;
            // 
            // dockPanel1_Container
            // 
            dockPanel1_Container.Controls.Add(treeListMeasureInfo);
            dockPanel1_Container.Location = new System.Drawing.Point(3, 26);
            dockPanel1_Container.Margin = new System.Windows.Forms.Padding(4);
            dockPanel1_Container.Name = "dockPanel1_Container";
            dockPanel1_Container.Size = new System.Drawing.Size(193, 567);
            dockPanel1_Container.TabIndex = 0;
            // 
            // treeListMeasureInfo
            // 
            treeListMeasureInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            treeListMeasureInfo.Location = new System.Drawing.Point(0, 0);
            treeListMeasureInfo.Margin = new System.Windows.Forms.Padding(4);
            treeListMeasureInfo.MenuManager = barManager1;
            treeListMeasureInfo.Name = "treeListMeasureInfo";
            treeListMeasureInfo.Size = new System.Drawing.Size(193, 567);
            treeListMeasureInfo.TabIndex = 0;
            treeListMeasureInfo.TreeLevelWidth = 17;
            // 
            // dockPanelSpectrumTrans
            // 
            dockPanelSpectrumTrans.Controls.Add(dockPanel2_Container);
            dockPanelSpectrumTrans.Dock = DevExpress.XtraBars.Docking.DockingStyle.Bottom;
            dockPanelSpectrumTrans.ID = new System.Guid("2559aff4-8e94-427b-90c8-961f8ddc2ad6");
            dockPanelSpectrumTrans.Location = new System.Drawing.Point(200, 442);
            dockPanelSpectrumTrans.Margin = new System.Windows.Forms.Padding(4);
            dockPanelSpectrumTrans.Name = "dockPanelSpectrumTrans";
            dockPanelSpectrumTrans.OriginalSize = new System.Drawing.Size(200, 233);
            dockPanelSpectrumTrans.Size = new System.Drawing.Size(929, 233);
            dockPanelSpectrumTrans.Text = "光谱透过率";
            dockPanelSpectrumTrans.VisibilityChanged += DockPanel_VisibilityChanged;
            // 
            // dockPanel2_Container
            // 
            dockPanel2_Container.Controls.Add(chartControlTransSpectrum);
            dockPanel2_Container.Location = new System.Drawing.Point(3, 27);
            dockPanel2_Container.Margin = new System.Windows.Forms.Padding(4);
            dockPanel2_Container.Name = "dockPanel2_Container";
            dockPanel2_Container.Size = new System.Drawing.Size(923, 203);
            dockPanel2_Container.TabIndex = 0;
            // 
            // chartControlTransSpectrum
            // 
            xyDiagram.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram.AxisY.VisualRange.Auto = false;
            xyDiagram.AxisY.VisualRange.MaxValueSerializable = "110";
            xyDiagram.AxisY.VisualRange.MinValueSerializable = "-10";
            xyDiagram.AxisY.WholeRange.Auto = false;
            xyDiagram.AxisY.WholeRange.MaxValueSerializable = "110";
            xyDiagram.AxisY.WholeRange.MinValueSerializable = "-10";
            xyDiagram.EnableAxisXScrolling = true;
            xyDiagram.EnableAxisXZooming = true;
            xyDiagram.EnableAxisYScrolling = true;
            xyDiagram.EnableAxisYZooming = true;
            chartControlTransSpectrum.Diagram = xyDiagram;
            chartControlTransSpectrum.Dock = System.Windows.Forms.DockStyle.Fill;
            chartControlTransSpectrum.Legend.LegendID = -1;
            chartControlTransSpectrum.Location = new System.Drawing.Point(0, 0);
            chartControlTransSpectrum.Margin = new System.Windows.Forms.Padding(4);
            chartControlTransSpectrum.Name = "chartControlTransSpectrum";
            series1.Name = "Series 1";
            series1.SeriesID = 0;
            series1.View = lineSeriesView1;
            chartControlTransSpectrum.SeriesSerializable = new DevExpress.XtraCharts.Series[] { series1 };
            chartControlTransSpectrum.Size = new System.Drawing.Size(923, 203);
            chartControlTransSpectrum.TabIndex = 0;
            // 
            // panelContainer1
            // 
            panelContainer1.Controls.Add(dockPanelStatisticalMeasureResults);
            panelContainer1.Controls.Add(dockPanelCurrentMeasureResult);
            panelContainer1.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            panelContainer1.ID = new System.Guid("9af43f5b-cbe2-4ab2-a0da-9af9166f0c4a");
            panelContainer1.Location = new System.Drawing.Point(826, 79);
            panelContainer1.Margin = new System.Windows.Forms.Padding(4);
            panelContainer1.Name = "panelContainer1";
            panelContainer1.OriginalSize = new System.Drawing.Size(303, 200);
            panelContainer1.Size = new System.Drawing.Size(303, 363);
            panelContainer1.Text = "panelContainer1";
            // 
            // dockPanelStatisticalMeasureResults
            // 
            dockPanelStatisticalMeasureResults.Controls.Add(dockPanel4_Container);
            dockPanelStatisticalMeasureResults.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            dockPanelStatisticalMeasureResults.ID = new System.Guid("93894cd6-9d88-4ca2-bb96-f6455ebd715e");
            dockPanelStatisticalMeasureResults.Location = new System.Drawing.Point(0, 0);
            dockPanelStatisticalMeasureResults.Margin = new System.Windows.Forms.Padding(4);
            dockPanelStatisticalMeasureResults.Name = "dockPanelStatisticalMeasureResults";
            dockPanelStatisticalMeasureResults.OriginalSize = new System.Drawing.Size(303, 203);
            dockPanelStatisticalMeasureResults.Size = new System.Drawing.Size(303, 181);
            dockPanelStatisticalMeasureResults.Text = "统计测试结果";
            dockPanelStatisticalMeasureResults.VisibilityChanged += DockPanel_VisibilityChanged;
            // 
            // dockPanel4_Container
            // 
            dockPanel4_Container.Controls.Add(vGridControlStatistical);
            dockPanel4_Container.Location = new System.Drawing.Point(4, 26);
            dockPanel4_Container.Margin = new System.Windows.Forms.Padding(4);
            dockPanel4_Container.Name = "dockPanel4_Container";
            dockPanel4_Container.Size = new System.Drawing.Size(296, 151);
            dockPanel4_Container.TabIndex = 0;
            // 
            // vGridControlStatistical
            // 
            vGridControlStatistical.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            vGridControlStatistical.Cursor = System.Windows.Forms.Cursors.Default;
            vGridControlStatistical.Dock = System.Windows.Forms.DockStyle.Fill;
            vGridControlStatistical.LayoutStyle = DevExpress.XtraVerticalGrid.LayoutViewStyle.SingleRecordView;
            vGridControlStatistical.Location = new System.Drawing.Point(0, 0);
            vGridControlStatistical.Margin = new System.Windows.Forms.Padding(4);
            vGridControlStatistical.MenuManager = barManager1;
            vGridControlStatistical.Name = "vGridControlStatistical";
            vGridControlStatistical.OptionsBehavior.Editable = false;
            vGridControlStatistical.OptionsFilter.AllowFilter = false;
            vGridControlStatistical.OptionsView.AutoScaleBands = true;
            vGridControlStatistical.OptionsView.MinRowAutoHeight = 12;
            vGridControlStatistical.RecordWidth = 99;
            vGridControlStatistical.RowHeaderWidth = 101;
            vGridControlStatistical.Rows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] { rowStatisticalSampleName, rowStatisticalAvgUPF, rowStatisticalAvgUVA, rowStatisticalAvgUVB, rowStatisticalAvgUVACut, rowStatisticalAvgUVBCut, rowStatisticalStandardDeviationUVA, rowStatisticalRelativeStandardDeviationUVA, rowStatisticalStandardDeviationUVB, rowStatisticalRelativeStandardDeviationUVB, rowStatisticalStandardDeviationUPF, rowStatisticalRelativeStandardDeviationUPF, rowStatisticalUPFCalcValue, rowStatisticalUVCut, rowStatisticalUPFEvaluation });
            vGridControlStatistical.Size = new System.Drawing.Size(296, 151);
            vGridControlStatistical.TabIndex = 0;
            // 
            // rowStatisticalSampleName
            // 
            rowStatisticalSampleName.Height = 24;
            rowStatisticalSampleName.Name = "rowStatisticalSampleName";
            rowStatisticalSampleName.Properties.Caption = "样品名称";
            rowStatisticalSampleName.Properties.FieldName = "Name";
            // 
            // rowStatisticalAvgUPF
            // 
            rowStatisticalAvgUPF.Height = 24;
            rowStatisticalAvgUPF.Name = "rowStatisticalAvgUPF";
            rowStatisticalAvgUPF.Properties.Caption = "平均UPF";
            // 
            // rowStatisticalAvgUVA
            // 
            rowStatisticalAvgUVA.Height = 24;
            rowStatisticalAvgUVA.Name = "rowStatisticalAvgUVA";
            rowStatisticalAvgUVA.Properties.Caption = "平均UVA透过率";
            // 
            // rowStatisticalAvgUVB
            // 
            rowStatisticalAvgUVB.Height = 24;
            rowStatisticalAvgUVB.Name = "rowStatisticalAvgUVB";
            rowStatisticalAvgUVB.Properties.Caption = "平均UVB透过率";
            // 
            // rowStatisticalAvgUVACut
            // 
            rowStatisticalAvgUVACut.Height = 24;
            rowStatisticalAvgUVACut.Name = "rowStatisticalAvgUVACut";
            rowStatisticalAvgUVACut.Properties.Caption = "平均UVA阻隔率";
            // 
            // rowStatisticalAvgUVBCut
            // 
            rowStatisticalAvgUVBCut.Height = 24;
            rowStatisticalAvgUVBCut.Name = "rowStatisticalAvgUVBCut";
            rowStatisticalAvgUVBCut.Properties.Caption = "平均UVB阻隔率";
            // 
            // rowStatisticalStandardDeviationUVA
            // 
            rowStatisticalStandardDeviationUVA.Height = 24;
            rowStatisticalStandardDeviationUVA.Name = "rowStatisticalStandardDeviationUVA";
            rowStatisticalStandardDeviationUVA.Properties.Caption = "UVA透过率标准差";
            // 
            // rowStatisticalRelativeStandardDeviationUVA
            // 
            rowStatisticalRelativeStandardDeviationUVA.Height = 24;
            rowStatisticalRelativeStandardDeviationUVA.Name = "rowStatisticalRelativeStandardDeviationUVA";
            rowStatisticalRelativeStandardDeviationUVA.Properties.Caption = "UVA相对标准偏差";
            // 
            // rowStatisticalStandardDeviationUVB
            // 
            rowStatisticalStandardDeviationUVB.Height = 24;
            rowStatisticalStandardDeviationUVB.Name = "rowStatisticalStandardDeviationUVB";
            rowStatisticalStandardDeviationUVB.Properties.Caption = "UVB透过率标准差";
            // 
            // rowStatisticalRelativeStandardDeviationUVB
            // 
            rowStatisticalRelativeStandardDeviationUVB.Height = 24;
            rowStatisticalRelativeStandardDeviationUVB.Name = "rowStatisticalRelativeStandardDeviationUVB";
            rowStatisticalRelativeStandardDeviationUVB.Properties.Caption = "UVB相对标准偏差";
            // 
            // rowStatisticalStandardDeviationUPF
            // 
            rowStatisticalStandardDeviationUPF.Height = 24;
            rowStatisticalStandardDeviationUPF.Name = "rowStatisticalStandardDeviationUPF";
            rowStatisticalStandardDeviationUPF.Properties.Caption = "UPF标准差";
            // 
            // rowStatisticalRelativeStandardDeviationUPF
            // 
            rowStatisticalRelativeStandardDeviationUPF.Height = 24;
            rowStatisticalRelativeStandardDeviationUPF.Name = "rowStatisticalRelativeStandardDeviationUPF";
            rowStatisticalRelativeStandardDeviationUPF.Properties.Caption = "UPF相对标准偏差";
            // 
            // rowStatisticalUPFCalcValue
            // 
            rowStatisticalUPFCalcValue.Height = 24;
            rowStatisticalUPFCalcValue.Name = "rowStatisticalUPFCalcValue";
            rowStatisticalUPFCalcValue.Properties.Caption = "UPF计算值";
            // 
            // rowStatisticalUVCut
            // 
            rowStatisticalUVCut.Height = 24;
            rowStatisticalUVCut.Name = "rowStatisticalUVCut";
            rowStatisticalUVCut.Properties.Caption = "紫外遮敝率";
            rowStatisticalUVCut.Properties.FieldName = "AvgUVCut";
            // 
            // rowStatisticalUPFEvaluation
            // 
            rowStatisticalUPFEvaluation.Height = 24;
            rowStatisticalUPFEvaluation.Name = "rowStatisticalUPFEvaluation";
            rowStatisticalUPFEvaluation.Properties.Caption = "UPF评价";
            rowStatisticalUPFEvaluation.Properties.FieldName = "UPFEvaluation";
            // 
            // dockPanelCurrentMeasureResult
            // 
            dockPanelCurrentMeasureResult.Controls.Add(dockPanel5_Container);
            dockPanelCurrentMeasureResult.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            dockPanelCurrentMeasureResult.ID = new System.Guid("703a92af-c8bf-47a2-af6e-c5a7085e8cc9");
            dockPanelCurrentMeasureResult.Location = new System.Drawing.Point(0, 181);
            dockPanelCurrentMeasureResult.Margin = new System.Windows.Forms.Padding(4);
            dockPanelCurrentMeasureResult.Name = "dockPanelCurrentMeasureResult";
            dockPanelCurrentMeasureResult.OriginalSize = new System.Drawing.Size(303, 160);
            dockPanelCurrentMeasureResult.Size = new System.Drawing.Size(303, 182);
            dockPanelCurrentMeasureResult.Text = "本次测试结果";
            dockPanelCurrentMeasureResult.VisibilityChanged += DockPanel_VisibilityChanged;
            // 
            // dockPanel5_Container
            // 
            dockPanel5_Container.Controls.Add(vGridControlSingle);
            dockPanel5_Container.Location = new System.Drawing.Point(4, 26);
            dockPanel5_Container.Margin = new System.Windows.Forms.Padding(4);
            dockPanel5_Container.Name = "dockPanel5_Container";
            dockPanel5_Container.Size = new System.Drawing.Size(296, 153);
            dockPanel5_Container.TabIndex = 0;
            // 
            // vGridControlSingle
            // 
            vGridControlSingle.Cursor = System.Windows.Forms.Cursors.Default;
            vGridControlSingle.Dock = System.Windows.Forms.DockStyle.Fill;
            vGridControlSingle.LayoutStyle = DevExpress.XtraVerticalGrid.LayoutViewStyle.SingleRecordView;
            vGridControlSingle.Location = new System.Drawing.Point(0, 0);
            vGridControlSingle.Margin = new System.Windows.Forms.Padding(4);
            vGridControlSingle.MenuManager = barManager1;
            vGridControlSingle.Name = "vGridControlSingle";
            vGridControlSingle.OptionsBehavior.Editable = false;
            vGridControlSingle.OptionsFilter.AllowFilter = false;
            vGridControlSingle.OptionsView.MinRowAutoHeight = 12;
            vGridControlSingle.Rows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] { rowSingleMeasureResultSampleName, rowSingleMeasureResultName, rowSingleMeasureResultUPF, rowSingleMeasureResultAvgTransSpectrum, rowSingleMeasureResultUVA, rowSingleMeasureResultUVB, rowSingleMeasureResultUVAUVB, rowSingleMeasureResultUVACut, rowSingleMeasureResultUVBCut, rowSingleMeasureResultCriticalWavelength });
            vGridControlSingle.Size = new System.Drawing.Size(296, 153);
            vGridControlSingle.TabIndex = 0;
            // 
            // rowSingleMeasureResultSampleName
            // 
            rowSingleMeasureResultSampleName.Height = 24;
            rowSingleMeasureResultSampleName.Name = "rowSingleMeasureResultSampleName";
            rowSingleMeasureResultSampleName.Properties.Caption = "样品名称";
            // 
            // rowSingleMeasureResultName
            // 
            rowSingleMeasureResultName.Height = 24;
            rowSingleMeasureResultName.Name = "rowSingleMeasureResultName";
            rowSingleMeasureResultName.Properties.Caption = "测试名称";
            // 
            // rowSingleMeasureResultUPF
            // 
            rowSingleMeasureResultUPF.Height = 24;
            rowSingleMeasureResultUPF.Name = "rowSingleMeasureResultUPF";
            rowSingleMeasureResultUPF.Properties.Caption = "UPF";
            // 
            // rowSingleMeasureResultAvgTransSpectrum
            // 
            rowSingleMeasureResultAvgTransSpectrum.Height = 24;
            rowSingleMeasureResultAvgTransSpectrum.Name = "rowSingleMeasureResultAvgTransSpectrum";
            rowSingleMeasureResultAvgTransSpectrum.Properties.Caption = "平均透过率";
            // 
            // rowSingleMeasureResultUVA
            // 
            rowSingleMeasureResultUVA.Height = 24;
            rowSingleMeasureResultUVA.Name = "rowSingleMeasureResultUVA";
            rowSingleMeasureResultUVA.Properties.Caption = "UVA透过率";
            // 
            // rowSingleMeasureResultUVB
            // 
            rowSingleMeasureResultUVB.Height = 24;
            rowSingleMeasureResultUVB.Name = "rowSingleMeasureResultUVB";
            rowSingleMeasureResultUVB.Properties.Caption = "UVB透过率";
            // 
            // rowSingleMeasureResultUVAUVB
            // 
            rowSingleMeasureResultUVAUVB.Height = 24;
            rowSingleMeasureResultUVAUVB.Name = "rowSingleMeasureResultUVAUVB";
            rowSingleMeasureResultUVAUVB.Properties.Caption = "UVA/UVB";
            // 
            // rowSingleMeasureResultUVACut
            // 
            rowSingleMeasureResultUVACut.Height = 24;
            rowSingleMeasureResultUVACut.Name = "rowSingleMeasureResultUVACut";
            rowSingleMeasureResultUVACut.Properties.Caption = "UVA阻隔率";
            // 
            // rowSingleMeasureResultUVBCut
            // 
            rowSingleMeasureResultUVBCut.Height = 24;
            rowSingleMeasureResultUVBCut.Name = "rowSingleMeasureResultUVBCut";
            rowSingleMeasureResultUVBCut.Properties.Caption = "UVB阻隔率";
            // 
            // rowSingleMeasureResultCriticalWavelength
            // 
            rowSingleMeasureResultCriticalWavelength.Height = 24;
            rowSingleMeasureResultCriticalWavelength.Name = "rowSingleMeasureResultCriticalWavelength";
            rowSingleMeasureResultCriticalWavelength.Properties.Caption = "临界波长";
            // 
            // panelContainer2
            // 
            panelContainer2.Controls.Add(dockPanelMultipleSample);
            panelContainer2.Controls.Add(dockPanelMultipleMeasure);
            panelContainer2.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            panelContainer2.ID = new System.Guid("b76df101-ce96-47b9-8ce3-72af41984ce2");
            panelContainer2.Location = new System.Drawing.Point(200, 79);
            panelContainer2.Margin = new System.Windows.Forms.Padding(4);
            panelContainer2.Name = "panelContainer2";
            panelContainer2.OriginalSize = new System.Drawing.Size(626, 200);
            panelContainer2.Size = new System.Drawing.Size(626, 363);
            panelContainer2.Text = "panelContainer2";
            // 
            // dockPanelMultipleSample
            // 
            dockPanelMultipleSample.Controls.Add(dockPanel6_Container);
            dockPanelMultipleSample.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            dockPanelMultipleSample.ID = new System.Guid("f107ae96-0ad1-4298-bd85-c4594c527d2c");
            dockPanelMultipleSample.Location = new System.Drawing.Point(0, 0);
            dockPanelMultipleSample.Margin = new System.Windows.Forms.Padding(4);
            dockPanelMultipleSample.Name = "dockPanelMultipleSample";
            dockPanelMultipleSample.OriginalSize = new System.Drawing.Size(863, 183);
            dockPanelMultipleSample.Size = new System.Drawing.Size(626, 183);
            dockPanelMultipleSample.Text = "多种样品测试结果";
            dockPanelMultipleSample.VisibilityChanged += DockPanel_VisibilityChanged;
            // 
            // dockPanel6_Container
            // 
            dockPanel6_Container.Controls.Add(gridControlSample);
            dockPanel6_Container.Location = new System.Drawing.Point(3, 26);
            dockPanel6_Container.Margin = new System.Windows.Forms.Padding(4);
            dockPanel6_Container.Name = "dockPanel6_Container";
            dockPanel6_Container.Size = new System.Drawing.Size(620, 153);
            dockPanel6_Container.TabIndex = 0;
            // 
            // gridControlSample
            // 
            gridControlSample.Dock = System.Windows.Forms.DockStyle.Fill;
            gridControlSample.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(4);
            gridControlSample.Location = new System.Drawing.Point(0, 0);
            gridControlSample.MainView = gridViewSample;
            gridControlSample.Margin = new System.Windows.Forms.Padding(4);
            gridControlSample.MenuManager = barManager1;
            gridControlSample.Name = "gridControlSample";
            gridControlSample.Size = new System.Drawing.Size(620, 153);
            gridControlSample.TabIndex = 0;
            gridControlSample.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridViewSample });
            gridControlSample.MouseClick += GridControlSample_MouseClick;
            // 
            // gridViewSample
            // 
            gridViewSample.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumnSampleNumber, gridColumnSampleName, gridColumnSampleStandard, gridColumnSampleAvgUPF, gridColumnSampleAvgTransSpectrum, gridColumnSampleAvgUVA, gridColumnSampleAvgUVB, gridColumnSampleUPFEvaluation, gridColumnSampleCreateTime });
            gridViewSample.GridControl = gridControlSample;
            gridViewSample.Name = "gridViewSample";
            gridViewSample.OptionsBehavior.Editable = false;
            gridViewSample.OptionsCustomization.AllowColumnMoving = false;
            gridViewSample.OptionsCustomization.AllowFilter = false;
            gridViewSample.OptionsCustomization.AllowSort = false;
            gridViewSample.OptionsView.ShowGroupPanel = false;
            gridViewSample.SelectionChanged += GridViewSample_SelectionChanged;
            // 
            // gridColumnSampleNumber
            // 
            gridColumnSampleNumber.Caption = "序号";
            gridColumnSampleNumber.Name = "gridColumnSampleNumber";
            gridColumnSampleNumber.Visible = true;
            gridColumnSampleNumber.VisibleIndex = 0;
            // 
            // gridColumnSampleName
            // 
            gridColumnSampleName.Caption = "样品名称";
            gridColumnSampleName.Name = "gridColumnSampleName";
            gridColumnSampleName.Visible = true;
            gridColumnSampleName.VisibleIndex = 1;
            // 
            // gridColumnSampleStandard
            // 
            gridColumnSampleStandard.Caption = "标准";
            gridColumnSampleStandard.Name = "gridColumnSampleStandard";
            gridColumnSampleStandard.Visible = true;
            gridColumnSampleStandard.VisibleIndex = 2;
            // 
            // gridColumnSampleAvgUPF
            // 
            gridColumnSampleAvgUPF.Caption = "平均UPF";
            gridColumnSampleAvgUPF.Name = "gridColumnSampleAvgUPF";
            gridColumnSampleAvgUPF.Visible = true;
            gridColumnSampleAvgUPF.VisibleIndex = 3;
            // 
            // gridColumnSampleAvgTransSpectrum
            // 
            gridColumnSampleAvgTransSpectrum.Caption = "平均透过率";
            gridColumnSampleAvgTransSpectrum.Name = "gridColumnSampleAvgTransSpectrum";
            gridColumnSampleAvgTransSpectrum.Visible = true;
            gridColumnSampleAvgTransSpectrum.VisibleIndex = 4;
            // 
            // gridColumnSampleAvgUVA
            // 
            gridColumnSampleAvgUVA.Caption = "平均UVA透过率";
            gridColumnSampleAvgUVA.Name = "gridColumnSampleAvgUVA";
            gridColumnSampleAvgUVA.Visible = true;
            gridColumnSampleAvgUVA.VisibleIndex = 5;
            // 
            // gridColumnSampleAvgUVB
            // 
            gridColumnSampleAvgUVB.Caption = "平均UVB透过率";
            gridColumnSampleAvgUVB.Name = "gridColumnSampleAvgUVB";
            gridColumnSampleAvgUVB.Visible = true;
            gridColumnSampleAvgUVB.VisibleIndex = 6;
            // 
            // gridColumnSampleUPFEvaluation
            // 
            gridColumnSampleUPFEvaluation.Caption = "UPF评价";
            gridColumnSampleUPFEvaluation.Name = "gridColumnSampleUPFEvaluation";
            gridColumnSampleUPFEvaluation.Visible = true;
            gridColumnSampleUPFEvaluation.VisibleIndex = 7;
            // 
            // gridColumnSampleCreateTime
            // 
            gridColumnSampleCreateTime.Caption = "创建时间";
            gridColumnSampleCreateTime.Name = "gridColumnSampleCreateTime";
            gridColumnSampleCreateTime.Visible = true;
            gridColumnSampleCreateTime.VisibleIndex = 8;
            // 
            // dockPanelMultipleMeasure
            // 
            dockPanelMultipleMeasure.Controls.Add(dockPanel3_Container);
            dockPanelMultipleMeasure.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            dockPanelMultipleMeasure.ID = new System.Guid("b3eb6687-c504-401a-befd-055ebef13573");
            dockPanelMultipleMeasure.Location = new System.Drawing.Point(0, 183);
            dockPanelMultipleMeasure.Margin = new System.Windows.Forms.Padding(4);
            dockPanelMultipleMeasure.Name = "dockPanelMultipleMeasure";
            dockPanelMultipleMeasure.OriginalSize = new System.Drawing.Size(863, 180);
            dockPanelMultipleMeasure.Size = new System.Drawing.Size(626, 180);
            dockPanelMultipleMeasure.Text = "多次测试结果";
            dockPanelMultipleMeasure.VisibilityChanged += DockPanel_VisibilityChanged;
            // 
            // dockPanel3_Container
            // 
            dockPanel3_Container.Controls.Add(gridControlMultiple);
            dockPanel3_Container.Location = new System.Drawing.Point(3, 26);
            dockPanel3_Container.Margin = new System.Windows.Forms.Padding(4);
            dockPanel3_Container.Name = "dockPanel3_Container";
            dockPanel3_Container.Size = new System.Drawing.Size(620, 151);
            dockPanel3_Container.TabIndex = 0;
            // 
            // gridControlMultiple
            // 
            gridControlMultiple.Dock = System.Windows.Forms.DockStyle.Fill;
            gridControlMultiple.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(4);
            gridControlMultiple.Location = new System.Drawing.Point(0, 0);
            gridControlMultiple.MainView = gridViewMultiple;
            gridControlMultiple.Margin = new System.Windows.Forms.Padding(4);
            gridControlMultiple.MenuManager = barManager1;
            gridControlMultiple.Name = "gridControlMultiple";
            gridControlMultiple.Size = new System.Drawing.Size(620, 151);
            gridControlMultiple.TabIndex = 0;
            gridControlMultiple.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridViewMultiple });
            gridControlMultiple.MouseClick += GridControlMultiple_MouseClick;
            // 
            // gridViewMultiple
            // 
            gridViewMultiple.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumnNumber, gridColumnTestName, gridColumnUPF, gridColumnAvgTransSpectrum, gridColumnUVA, gridColumnUVB, gridColumnUVAUVB, gridColumnUVACut, gridColumnUVBCut, gridColumnUVCut, gridColumnCriticalWavelength, gridColumnCreateTime });
            gridViewMultiple.GridControl = gridControlMultiple;
            gridViewMultiple.Name = "gridViewMultiple";
            gridViewMultiple.OptionsBehavior.Editable = false;
            gridViewMultiple.OptionsCustomization.AllowColumnMoving = false;
            gridViewMultiple.OptionsCustomization.AllowFilter = false;
            gridViewMultiple.OptionsCustomization.AllowGroup = false;
            gridViewMultiple.OptionsCustomization.AllowSort = false;
            gridViewMultiple.OptionsFilter.AllowFilterEditor = false;
            gridViewMultiple.OptionsView.ShowGroupPanel = false;
            gridViewMultiple.SelectionChanged += GridViewMultipleMeasureResult_SelectionChanged;
            // 
            // gridColumnNumber
            // 
            gridColumnNumber.Caption = "序号";
            gridColumnNumber.FieldName = "Number";
            gridColumnNumber.MaxWidth = 72;
            gridColumnNumber.Name = "gridColumnNumber";
            gridColumnNumber.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            gridColumnNumber.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            gridColumnNumber.Visible = true;
            gridColumnNumber.VisibleIndex = 0;
            gridColumnNumber.Width = 45;
            // 
            // gridColumnTestName
            // 
            gridColumnTestName.Caption = "测试名称";
            gridColumnTestName.Name = "gridColumnTestName";
            gridColumnTestName.Visible = true;
            gridColumnTestName.VisibleIndex = 1;
            // 
            // gridColumnUPF
            // 
            gridColumnUPF.Caption = "UPF";
            gridColumnUPF.Name = "gridColumnUPF";
            gridColumnUPF.Visible = true;
            gridColumnUPF.VisibleIndex = 2;
            // 
            // gridColumnAvgTransSpectrum
            // 
            gridColumnAvgTransSpectrum.Caption = "平均透过率";
            gridColumnAvgTransSpectrum.Name = "gridColumnAvgTransSpectrum";
            gridColumnAvgTransSpectrum.Visible = true;
            gridColumnAvgTransSpectrum.VisibleIndex = 3;
            // 
            // gridColumnUVA
            // 
            gridColumnUVA.Caption = "UVA透过率";
            gridColumnUVA.Name = "gridColumnUVA";
            gridColumnUVA.Visible = true;
            gridColumnUVA.VisibleIndex = 4;
            // 
            // gridColumnUVB
            // 
            gridColumnUVB.Caption = "UVB透过率";
            gridColumnUVB.Name = "gridColumnUVB";
            gridColumnUVB.Visible = true;
            gridColumnUVB.VisibleIndex = 5;
            // 
            // gridColumnUVAUVB
            // 
            gridColumnUVAUVB.Caption = "UVA/UVB";
            gridColumnUVAUVB.Name = "gridColumnUVAUVB";
            gridColumnUVAUVB.Visible = true;
            gridColumnUVAUVB.VisibleIndex = 6;
            // 
            // gridColumnUVACut
            // 
            gridColumnUVACut.Caption = "UVA阻隔率";
            gridColumnUVACut.Name = "gridColumnUVACut";
            gridColumnUVACut.Visible = true;
            gridColumnUVACut.VisibleIndex = 7;
            // 
            // gridColumnUVBCut
            // 
            gridColumnUVBCut.Caption = "UVB阻隔率";
            gridColumnUVBCut.Name = "gridColumnUVBCut";
            gridColumnUVBCut.Visible = true;
            gridColumnUVBCut.VisibleIndex = 8;
            // 
            // gridColumnUVCut
            // 
            gridColumnUVCut.Caption = "UV遮蔽率";
            gridColumnUVCut.Name = "gridColumnUVCut";
            gridColumnUVCut.Visible = true;
            gridColumnUVCut.VisibleIndex = 9;
            // 
            // gridColumnCriticalWavelength
            // 
            gridColumnCriticalWavelength.Caption = "临界波长";
            gridColumnCriticalWavelength.Name = "gridColumnCriticalWavelength";
            gridColumnCriticalWavelength.Visible = true;
            gridColumnCriticalWavelength.VisibleIndex = 10;
            // 
            // gridColumnCreateTime
            // 
            gridColumnCreateTime.Caption = "采集时间";
            gridColumnCreateTime.Name = "gridColumnCreateTime";
            gridColumnCreateTime.Visible = true;
            gridColumnCreateTime.VisibleIndex = 11;
            // 
            // barLargeButtonItem6
            // 
            barLargeButtonItem6.Caption = "连接仪器";
            barLargeButtonItem6.Id = 7;
            barLargeButtonItem6.ImageOptions.Image = Properties.Resources.hyperlink1_32x32;
            barLargeButtonItem6.ImageOptions.LargeImage = Properties.Resources.hyperlink1_32x32;
            barLargeButtonItem6.Name = "barLargeButtonItem6";
            // 
            // barLargeButtonItem15
            // 
            barLargeButtonItem15.Caption = "barLargeButtonItem15";
            barLargeButtonItem15.Id = 21;
            barLargeButtonItem15.Name = "barLargeButtonItem15";
            // 
            // barSubItemSelectStandard
            // 
            barSubItemSelectStandard.Caption = "选择测试标准";
            barSubItemSelectStandard.Id = 32;
            barSubItemSelectStandard.ImageOptions.Image = Properties.Resources.replace_16x16;
            barSubItemSelectStandard.ImageOptions.LargeImage = Properties.Resources.replace_16x16;
            barSubItemSelectStandard.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(barCheckItemGBT_18830_2009), new DevExpress.XtraBars.LinkPersistInfo(barCheckItemJIS_L_1925_2019), new DevExpress.XtraBars.LinkPersistInfo(barCheckItemBS_EN_13758_1_2001), new DevExpress.XtraBars.LinkPersistInfo(barCheckItemBS_EN_13758_1_2002), new DevExpress.XtraBars.LinkPersistInfo(barCheckItemBS_EN_13758_1_2006), new DevExpress.XtraBars.LinkPersistInfo(barCheckItemBS_EN_13758_1_2007), new DevExpress.XtraBars.LinkPersistInfo(barCheckItemAS_NZS_4399_2017), new DevExpress.XtraBars.LinkPersistInfo(barCheckItemAS_4399_2020), new DevExpress.XtraBars.LinkPersistInfo(barCheckItemAATCC_TM_183_2020), new DevExpress.XtraBars.LinkPersistInfo(barCheckItemASTM_D6603_2012), new DevExpress.XtraBars.LinkPersistInfo(barCheckItemCustomStandard) });
            barSubItemSelectStandard.Name = "barSubItemSelectStandard";
            // 
            // barCheckItemGBT_18830_2009
            // 
            barCheckItemGBT_18830_2009.Caption = "GBT 18830-2009";
            barCheckItemGBT_18830_2009.Id = 39;
            barCheckItemGBT_18830_2009.Name = "barCheckItemGBT_18830_2009";
            barCheckItemGBT_18830_2009.ItemClick += BarCheckItemChangeStandard_ItemClick;
            // 
            // barCheckItemJIS_L_1925_2019
            // 
            barCheckItemJIS_L_1925_2019.Caption = "JIS L 1925-2019";
            barCheckItemJIS_L_1925_2019.Id = 40;
            barCheckItemJIS_L_1925_2019.Name = "barCheckItemJIS_L_1925_2019";
            barCheckItemJIS_L_1925_2019.ItemClick += BarCheckItemChangeStandard_ItemClick;
            // 
            // barCheckItemBS_EN_13758_1_2001
            // 
            barCheckItemBS_EN_13758_1_2001.Caption = "BS EN 13758-1-2001";
            barCheckItemBS_EN_13758_1_2001.Id = 97;
            barCheckItemBS_EN_13758_1_2001.Name = "barCheckItemBS_EN_13758_1_2001";
            barCheckItemBS_EN_13758_1_2001.ItemClick += BarCheckItemChangeStandard_ItemClick;
            // 
            // barCheckItemBS_EN_13758_1_2002
            // 
            barCheckItemBS_EN_13758_1_2002.Caption = "BS EN 13758-1-2002";
            barCheckItemBS_EN_13758_1_2002.Id = 66;
            barCheckItemBS_EN_13758_1_2002.Name = "barCheckItemBS_EN_13758_1_2002";
            barCheckItemBS_EN_13758_1_2002.ItemClick += BarCheckItemChangeStandard_ItemClick;
            // 
            // barCheckItemBS_EN_13758_1_2006
            // 
            barCheckItemBS_EN_13758_1_2006.Caption = "BS EN 13758-1-2006";
            barCheckItemBS_EN_13758_1_2006.Id = 102;
            barCheckItemBS_EN_13758_1_2006.Name = "barCheckItemBS_EN_13758_1_2006";
            barCheckItemBS_EN_13758_1_2006.ItemClick += BarCheckItemChangeStandard_ItemClick;
            // 
            // barCheckItemBS_EN_13758_1_2007
            // 
            barCheckItemBS_EN_13758_1_2007.Caption = "BS EN 13758-1-2007";
            barCheckItemBS_EN_13758_1_2007.Id = 103;
            barCheckItemBS_EN_13758_1_2007.Name = "barCheckItemBS_EN_13758_1_2007";
            barCheckItemBS_EN_13758_1_2007.ItemClick += BarCheckItemChangeStandard_ItemClick;
            // 
            // barCheckItemAS_NZS_4399_2017
            // 
            barCheckItemAS_NZS_4399_2017.Caption = "AS/NZS 4399-2017";
            barCheckItemAS_NZS_4399_2017.Id = 96;
            barCheckItemAS_NZS_4399_2017.Name = "barCheckItemAS_NZS_4399_2017";
            barCheckItemAS_NZS_4399_2017.ItemClick += BarCheckItemChangeStandard_ItemClick;
            // 
            // barCheckItemAS_4399_2020
            // 
            barCheckItemAS_4399_2020.Caption = "AS 4399-2020";
            barCheckItemAS_4399_2020.Id = 42;
            barCheckItemAS_4399_2020.Name = "barCheckItemAS_4399_2020";
            barCheckItemAS_4399_2020.ItemClick += BarCheckItemChangeStandard_ItemClick;
            // 
            // barCheckItemAATCC_TM_183_2020
            // 
            barCheckItemAATCC_TM_183_2020.Caption = "AATCC TM 183-2020";
            barCheckItemAATCC_TM_183_2020.Id = 43;
            barCheckItemAATCC_TM_183_2020.Name = "barCheckItemAATCC_TM_183_2020";
            barCheckItemAATCC_TM_183_2020.ItemClick += BarCheckItemChangeStandard_ItemClick;
            // 
            // barCheckItemASTM_D6603_2012
            // 
            barCheckItemASTM_D6603_2012.Caption = "ASTM D6603-2012";
            barCheckItemASTM_D6603_2012.Id = 44;
            barCheckItemASTM_D6603_2012.Name = "barCheckItemASTM_D6603_2012";
            barCheckItemASTM_D6603_2012.ItemClick += BarCheckItemChangeStandard_ItemClick;
            // 
            // barCheckItemCustomStandard
            // 
            barCheckItemCustomStandard.Caption = "自定义标准";
            barCheckItemCustomStandard.Id = 99;
            barCheckItemCustomStandard.Name = "barCheckItemCustomStandard";
            barCheckItemCustomStandard.ItemClick += BarCheckItemChangeStandard_ItemClick;
            // 
            // barStaticItem10
            // 
            barStaticItem10.Caption = "连接设备";
            barStaticItem10.Id = 47;
            barStaticItem10.Name = "barStaticItem10";
            // 
            // barStaticItem11
            // 
            barStaticItem11.Caption = "校准";
            barStaticItem11.Id = 48;
            barStaticItem11.Name = "barStaticItem11";
            // 
            // barStaticItem12
            // 
            barStaticItem12.Caption = "测试样品";
            barStaticItem12.Id = 49;
            barStaticItem12.Name = "barStaticItem12";
            // 
            // barButtonItem1
            // 
            barButtonItem1.Caption = "删除";
            barButtonItem1.Id = 60;
            barButtonItem1.Name = "barButtonItem1";
            // 
            // barStaticItem1
            // 
            barStaticItem1.Caption = "重命名";
            barStaticItem1.Id = 61;
            barStaticItem1.Name = "barStaticItem1";
            // 
            // barHeaderItem1
            // 
            barHeaderItem1.Caption = "删除";
            barHeaderItem1.Id = 62;
            barHeaderItem1.Name = "barHeaderItem1";
            // 
            // barButtonItemDelectSelect
            // 
            barButtonItemDelectSelect.Caption = "删除";
            barButtonItemDelectSelect.Id = 63;
            barButtonItemDelectSelect.ImageOptions.Image = Properties.Resources.cancel_16x16;
            barButtonItemDelectSelect.ImageOptions.LargeImage = Properties.Resources.cancel_16x16;
            barButtonItemDelectSelect.Name = "barButtonItemDelectSelect";
            barButtonItemDelectSelect.ItemClick += BarButtonItemDelectSelect_ItemClick;
            // 
            // barButtonItemRename
            // 
            barButtonItemRename.Caption = "重命名";
            barButtonItemRename.Id = 64;
            barButtonItemRename.ImageOptions.Image = Properties.Resources.edit_16x16;
            barButtonItemRename.ImageOptions.LargeImage = Properties.Resources.edit_16x16;
            barButtonItemRename.Name = "barButtonItemRename";
            barButtonItemRename.ItemClick += BarButtonItemRename_ItemClick;
            // 
            // barCheckItem1
            // 
            barCheckItem1.Caption = "barCheckItem1";
            barCheckItem1.Id = 105;
            barCheckItem1.Name = "barCheckItem1";
            // 
            // rowName
            // 
            rowName.Height = 24;
            rowName.Name = "rowName";
            rowName.Properties.AllowEdit = false;
            rowName.Properties.Caption = "测试名称";
            // 
            // rowUPF
            // 
            rowUPF.Height = 24;
            rowUPF.Name = "rowUPF";
            rowUPF.Properties.AllowEdit = false;
            rowUPF.Properties.Caption = "UPF";
            // 
            // rowAvgTransSpectrum
            // 
            rowAvgTransSpectrum.Height = 24;
            rowAvgTransSpectrum.Name = "rowAvgTransSpectrum";
            rowAvgTransSpectrum.Properties.AllowEdit = false;
            rowAvgTransSpectrum.Properties.Caption = "平均透过率";
            // 
            // rowUVA
            // 
            rowUVA.Height = 24;
            rowUVA.Name = "rowUVA";
            rowUVA.Properties.AllowEdit = false;
            rowUVA.Properties.Caption = "UVA透过率";
            // 
            // rowUVB
            // 
            rowUVB.Height = 24;
            rowUVB.Name = "rowUVB";
            rowUVB.Properties.AllowEdit = false;
            rowUVB.Properties.Caption = "UVB透过率";
            // 
            // rowUVACut
            // 
            rowUVACut.Height = 24;
            rowUVACut.Name = "rowUVACut";
            rowUVACut.Properties.AllowEdit = false;
            rowUVACut.Properties.Caption = "UVA阻隔率";
            // 
            // rowUVBCut
            // 
            rowUVBCut.Height = 24;
            rowUVBCut.Name = "rowUVBCut";
            rowUVBCut.Properties.AllowEdit = false;
            rowUVBCut.Properties.Caption = "UVB阻隔率";
            // 
            // rowUVCut
            // 
            rowUVCut.Height = 24;
            rowUVCut.Name = "rowUVCut";
            rowUVCut.OptionsRow.AllowMove = false;
            rowUVCut.Properties.AllowEdit = false;
            rowUVCut.Properties.Caption = "UV遮蔽率";
            // 
            // row
            // 
            row.Name = "row";
            row.Properties.Caption = "row";
            // 
            // treeListColumn1
            // 
            treeListColumn1.Name = "treeListColumn1";
            // 
            // rowStatisticalUPFEvaluate
            // 
            rowStatisticalUPFEvaluate.Name = "rowStatisticalUPFEvaluate";
            rowStatisticalUPFEvaluate.Properties.Caption = "UPF评价";
            // 
            // popupMenuMeasureRigthClick
            // 
            popupMenuMeasureRigthClick.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(barButtonItemRename), new DevExpress.XtraBars.LinkPersistInfo(barButtonItemDelectSelect) });
            popupMenuMeasureRigthClick.Manager = barManager1;
            popupMenuMeasureRigthClick.Name = "popupMenuMeasureRigthClick";
            // 
            // popupMenuSampleRigthClick
            // 
            popupMenuSampleRigthClick.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(barButtonItemRename), new DevExpress.XtraBars.LinkPersistInfo(barButtonItemDelectSelect), new DevExpress.XtraBars.LinkPersistInfo(barSubItemSelectStandard), new DevExpress.XtraBars.LinkPersistInfo(barSubItemExportPDF) });
            popupMenuSampleRigthClick.Manager = barManager1;
            popupMenuSampleRigthClick.Name = "popupMenuSampleRigthClick";
            // 
            // timerCheckCalibrationTime
            // 
            timerCheckCalibrationTime.Interval = 10000;
            timerCheckCalibrationTime.Tick += TimerCheckCalibrationTime_Tick;
            // 
            // FormMain
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1129, 698);
            Controls.Add(panelContainer2);
            Controls.Add(panelContainer1);
            Controls.Add(dockPanelSpectrumTrans);
            Controls.Add(dockPanelMeasureInfo);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            IconOptions.Image = Properties.Resources.icon;
            Margin = new System.Windows.Forms.Padding(4);
            Name = "FormMain";
            Text = "紫外透过率仪";
            WindowState = System.Windows.Forms.FormWindowState.Maximized;
            Load += FormMain_Load;
            ((System.ComponentModel.ISupportInitialize)barManager1).EndInit();
            ((System.ComponentModel.ISupportInitialize)dockManager1).EndInit();
            dockPanelMeasureInfo.ResumeLayout(false);
            dockPanel1_Container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)treeListMeasureInfo).EndInit();
            dockPanelSpectrumTrans.ResumeLayout(false);
            dockPanel2_Container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)xyDiagram).EndInit();
            ((System.ComponentModel.ISupportInitialize)lineSeriesView1).EndInit();
            ((System.ComponentModel.ISupportInitialize)series1).EndInit();
            ((System.ComponentModel.ISupportInitialize)chartControlTransSpectrum).EndInit();
            panelContainer1.ResumeLayout(false);
            dockPanelStatisticalMeasureResults.ResumeLayout(false);
            dockPanel4_Container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)vGridControlStatistical).EndInit();
            dockPanelCurrentMeasureResult.ResumeLayout(false);
            dockPanel5_Container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)vGridControlSingle).EndInit();
            panelContainer2.ResumeLayout(false);
            dockPanelMultipleSample.ResumeLayout(false);
            dockPanel6_Container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridControlSample).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridViewSample).EndInit();
            dockPanelMultipleMeasure.ResumeLayout(false);
            dockPanel3_Container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridControlMultiple).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridViewMultiple).EndInit();
            ((System.ComponentModel.ISupportInitialize)popupMenuMeasureRigthClick).EndInit();
            ((System.ComponentModel.ISupportInitialize)popupMenuSampleRigthClick).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
