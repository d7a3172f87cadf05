/*
 * Builds the main window of the UV transmittance meter and fills its menus, toolbars, status bar
 * and dock panels from the state held in one ViewModelMain instance. The constructor applies the
 * stored language. InitView first runs the base InitView, then sets captions from Chinese source
 * strings passed through ToMultiLanguage and shows the device connection state in buttons and
 * status items. It also copies the window visibility flags into the Window menu check items and
 * hands off to helper methods for the tree list, grids and standard menus. Everything it shows is
 * read from _viewModel.UiState at the moment InitView runs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Globalization;
using UV_TransmittanceMeter.Tool;

namespace UV_TransmittanceMeter.UI
{
    public partial class FormMain : BaseForm
    {
        private bool isSampleResultSelect = false;
        /// <summary>
        /// The bar manager and its three bars hold the toolbar buttons, submenus and status items
        /// declared below. InitView overwrites the captions of many of these items each time it
        /// runs, so text set here at design time does not survive a call to InitView.
        /// </summary>
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItem6;
        private DevExpress.XtraBars.Bar bar1;
        /// <summary>
        /// InitView switches this button's caption and image between the connect and disconnect
        /// forms according to UiState.DeviceConnected. Unlike the five device actions below it, it
        /// is never disabled by InitView.
        /// </summary>
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItemConnect;
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItemInputMeasureInfo;
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItemCreateNew;
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItemClear;
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItemOpenData;
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItemSaveData;
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItemCalibration;
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItemMeasure;
        /// <summary>
        /// Status bar items: InitView writes the connection text in green or red, the instrument
        /// model after a prefix passed through ToMultiLanguage, the serial number after a fixed
        /// prefix, and the project path or the unsaved text.
        /// </summary>
        private DevExpress.XtraBars.BarStaticItem barStaticItemConnectionStatus;
        private DevExpress.XtraBars.BarStaticItem barStaticItemInstrumentModel;
        private DevExpress.XtraBars.BarStaticItem barStaticItemSerialNumber;
        /// <summary>
        /// InitView rewrites the Text of each dock panel. The spectrum panel's title also carries
        /// the name of the currently selected sample result.
        /// </summary>
        private DevExpress.XtraBars.Docking.DockManager dockManager1;
        private DevExpress.XtraBars.Docking.DockPanel dockPanelMultipleMeasure;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel3_Container;
        private DevExpress.XtraBars.Docking.DockPanel panelContainer1;
        private DevExpress.XtraBars.Docking.DockPanel dockPanelStatisticalMeasureResults;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel4_Container;
        private DevExpress.XtraBars.Docking.DockPanel dockPanelCurrentMeasureResult;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel5_Container;
        private DevExpress.XtraBars.Docking.DockPanel dockPanelSpectrumTrans;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel2_Container;
        private DevExpress.XtraBars.Docking.DockPanel dockPanelMeasureInfo;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        private DevExpress.XtraCharts.ChartControl chartControlTransSpectrum;
        private DevExpress.XtraGrid.GridControl gridControlMultiple;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewMultiple;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow row;
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItem15;
        private DevExpress.XtraBars.BarSubItem barSubItemFile;
        private DevExpress.XtraBars.BarSubItem barSubItemSetting;
        private DevExpress.XtraBars.BarSubItem barSubItemSelectStandard;
        /// <summary>
        /// Check items for the selectable test standards. InitView sets no state on them directly;
        /// it hands the device type to InitSupportStandard.
        /// </summary>
        private DevExpress.XtraBars.BarCheckItem barCheckItemGBT_18830_2009;
        private DevExpress.XtraBars.BarCheckItem barCheckItemJIS_L_1925_2019;
        private DevExpress.XtraBars.BarCheckItem barCheckItemAS_4399_2020;
        private DevExpress.XtraBars.BarCheckItem barCheckItemAATCC_TM_183_2020;
        private DevExpress.XtraBars.BarCheckItem barCheckItemASTM_D6603_2012;
        private DevExpress.XtraBars.BarSubItem barSubItemAction;
        private DevExpress.XtraBars.BarStaticItem barStaticItem10;
        private DevExpress.XtraBars.BarStaticItem barStaticItem11;
        private DevExpress.XtraBars.BarStaticItem barStaticItem12;
        private DevExpress.XtraTreeList.TreeList treeListMeasureInfo;
        private DevExpress.XtraVerticalGrid.VGridControl vGridControlStatistical;
        private DevExpress.XtraBars.BarSubItem barSubItemExport;
        private DevExpress.XtraBars.BarSubItem barSubItemHelp;
        private DevExpress.XtraBars.BarSubItem barSubItemLanguage;
        /// <summary>
        /// InitView checks the item that matches UiState.Language when that value is EN or ZH.
        /// </summary>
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
        /// <summary>
        /// Right-click menus for the measurement and sample lists. InitView sets the captions of
        /// the rename and delete items they use.
        /// </summary>
        private DevExpress.XtraBars.PopupMenu popupMenuMeasureRigthClick;
        private DevExpress.XtraBars.BarButtonItem barButtonItemDelectSelect;
        private DevExpress.XtraBars.BarButtonItem barButtonItemRename;
        private DevExpress.XtraBars.BarCheckItem barCheckItemBS_EN_13758_1_2002;
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItemInputMeasureInfo2;
        private DevExpress.XtraBars.BarButtonItem barButtonItemExportImage;
        private DevExpress.XtraBars.BarButtonItem barButtonItemExportTransSpectrumExcel;
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItemSaveAs;
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItemAbout;
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItemCheckNewVersion;
        private DevExpress.XtraBars.BarStaticItem barStaticItemProjectFileName;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowStatisticalUPFEvaluation;
        private DevExpress.XtraBars.Docking.DockPanel panelContainer2;
        private DevExpress.XtraBars.Docking.DockPanel dockPanelMultipleSample;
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
        private DevExpress.XtraBars.BarSubItem barSubItemWindow;
        /// <summary>
        /// Window menu check items. InitView copies each one's Checked state from the matching
        /// IsShowWindow flag in UiState.
        /// </summary>
        private DevExpress.XtraBars.BarCheckItem barCheckItemWindowMeasureInfo;
        private DevExpress.XtraBars.BarCheckItem barCheckItemWindowMultipleSample;
        private DevExpress.XtraBars.BarCheckItem barCheckItemWindowMultipleMeasure;
        private DevExpress.XtraBars.BarCheckItem barCheckItemWindowStatisticalMeasureResults;
        private DevExpress.XtraBars.BarCheckItem barCheckItemWindowCurrentMeasureResult;
        private DevExpress.XtraBars.BarCheckItem barCheckItemWindowSpectrumTrans;
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItemCalibrationSetting;
        private System.Windows.Forms.Timer timerCheckCalibrationTime;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnCriticalWavelength;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowSingleMeasureResultCriticalWavelength;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnUVAUVB;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowSingleMeasureResultUVAUVB;
        private DevExpress.XtraBars.BarCheckItem barCheckItemBS_EN_13758_1_2001;
        private DevExpress.XtraBars.BarCheckItem barCheckItemAS_NZS_4399_2017;
        private DevExpress.XtraBars.BarButtonItem barButtonItemCustomStandardSetting;
        private DevExpress.XtraBars.BarCheckItem barCheckItemCustomStandard;
        private DevExpress.XtraBars.BarButtonItem barButtonItemInstrumentVerification;
        private DevExpress.XtraBars.BarButtonItem barButtonItemExportUPFReport;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowStatisticalRelativeStandardDeviationUVA;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowStatisticalRelativeStandardDeviationUVB;
        private DevExpress.XtraBars.BarCheckItem barCheckItemBS_EN_13758_1_2006;
        private DevExpress.XtraBars.BarCheckItem barCheckItemBS_EN_13758_1_2007;
        private DevExpress.XtraBars.BarSubItem barSubItemDefaultStandard;
        /// <summary>
        /// Default-standard check items, a set parallel to the select-standard items. InitView
        /// passes UiState.DefaultStandard.Value to InitCheckItemDefaultStandard.
        /// </summary>
        private DevExpress.XtraBars.BarCheckItem barCheckItem1;
        private DevExpress.XtraBars.BarCheckItem barCheckItemDefAATCC_TM_183_2020;
        private DevExpress.XtraBars.BarCheckItem barCheckItemDefAS_4399_2020;
        private DevExpress.XtraBars.BarCheckItem barCheckItemDefAS_NZS_4399_2017;
        private DevExpress.XtraBars.BarCheckItem barCheckItemDefASTM_D6603_2012;
        private DevExpress.XtraBars.BarCheckItem barCheckItemDefBS_EN_13758_1_2001;
        private DevExpress.XtraBars.BarCheckItem barCheckItemDefBS_EN_13758_1_2002;
        private DevExpress.XtraBars.BarCheckItem barCheckItemDefBS_EN_13758_1_2006;
        private DevExpress.XtraBars.BarCheckItem barCheckItemDefBS_EN_13758_1_2007;
        private DevExpress.XtraBars.BarCheckItem barCheckItemDefGBT_18830_2009;
        private DevExpress.XtraBars.BarCheckItem barCheckItemDefJIS_L_1925_2019;
        private DevExpress.XtraBars.BarCheckItem barCheckItemDefCustomStandard;
        /// <summary>
        /// The field initializer creates this before the constructor body runs, so UiState can
        /// already be read in the constructor. Being readonly, it keeps one view model for the life
        /// of the form, and InitView reads all of its state from this single instance.
        /// </summary>
        private readonly ViewModelMain _viewModel = new ViewModelMain();

        public FormMain()
        {
            InitializeComponent();
            // The language kept in the settings (AppConfig.Language) is the one the program starts in.
            Language = _viewModel.UiState.Language;
        }

        private void FormMain_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Refreshes the visible state from _viewModel.UiState. Each caption, image, colour,
        /// Enabled and Checked assignment in this method replaces the previous value, so running it
        /// again brings those properties up to date. The only exception is the language switch at
        /// the end, which sets a check item but never clears one.
        /// </summary>
        protected override void InitView()
        {
            // The base InitView runs before anything here, so any value it gives these same items
            // is overwritten by the assignments that follow.
            base.InitView();


            #region 界面文字

            // Window title. Like the captions below, it is a Chinese source string passed through
            // ToMultiLanguage rather than shown directly.
            this.Text = "紫外透过率仪".ToMultiLanguage();
            //项目
            barSubItemFile.Caption = "文件".ToMultiLanguage();
            // Captions for the top-level submenus. The File caption is set just above with the
            // same pattern.
            barSubItemSetting.Caption = "设置".ToMultiLanguage();
            barSubItemAction.Caption = "操作".ToMultiLanguage();
            barSubItemExport.Caption = "导出".ToMultiLanguage();
            barSubItemWindow.Caption = "窗口".ToMultiLanguage();
            barSubItemHelp.Caption = "帮助".ToMultiLanguage();

            //操作
            barLargeButtonItemInputMeasureInfo.Caption = "输入信息".ToMultiLanguage();
            // Captions for the main action buttons. The connect button is left out here because
            // its caption depends on the connection state further down.
            barLargeButtonItemCreateNew.Caption = "新建".ToMultiLanguage();
            barLargeButtonItemOpenData.Caption = "打开".ToMultiLanguage();
            barLargeButtonItemSaveData.Caption = "保存".ToMultiLanguage();
            barLargeButtonItemClear.Caption = "清除数据".ToMultiLanguage();
            barLargeButtonItemGetDevcieData.Caption = "获取数据".ToMultiLanguage();
            barLargeButtonItemCreateSample.Caption = "新建样品".ToMultiLanguage();
            barLargeButtonItemCalibration.Caption = "校准".ToMultiLanguage();
            barLargeButtonItemMeasure.Caption = "测试样品".ToMultiLanguage();
            barLargeButtonItemSaveAs.Caption = "另存为".ToMultiLanguage();



            //导出
            barButtonItemExportImage.Caption = "导出图像".ToMultiLanguage();
            // Export menu entries. Images and transmittance Excel are plain buttons, while the PDF
            // export items are captioned in the settings block below.
            barButtonItemExportTransSpectrumExcel.Caption = "导出透过率Excel".ToMultiLanguage();
            //设置
            barLargeButtonItemCalibrationSetting.Caption = "校准设置".ToMultiLanguage();
            // This second input-information button gets the same source string as the one in the
            // action block, so the two show identical text.
            barLargeButtonItemInputMeasureInfo2.Caption = "输入信息".ToMultiLanguage();
            // Caption for the PDF submenu, followed by its report, all-samples and current-sample
            // entries.
            barSubItemExportPDF.Caption = "导出PDF".ToMultiLanguage();
            barButtonItemExportUPFReport.Caption = "UPF报告".ToMultiLanguage();
            barButtonItemExportPDFAll.Caption = "全部样品".ToMultiLanguage();
            barButtonItemExportPDFCurrent.Caption = "当前样品".ToMultiLanguage();
            //右键菜单
            barButtonItemRename.Caption = "重命名".ToMultiLanguage();
            // The delete and rename items are the entries of the right-click popup menus.
            barButtonItemDelectSelect.Caption = "删除".ToMultiLanguage();
            barSubItemSelectStandard.Caption = "选择测试标准".ToMultiLanguage();
            //窗口
            barCheckItemWindowMeasureInfo.Caption = "测量信息".ToMultiLanguage();
            // The Window menu labels use the same source strings as the dock panel titles set just
            // below, so each menu item and its panel show the same text.
            barCheckItemWindowMultipleSample.Caption = "多种样品测试结果".ToMultiLanguage();
            barCheckItemWindowMultipleMeasure.Caption = "多次测试结果".ToMultiLanguage();
            barCheckItemWindowStatisticalMeasureResults.Caption = "统计测试结果".ToMultiLanguage();
            barCheckItemWindowCurrentMeasureResult.Caption = "本次测试结果".ToMultiLanguage();
            barCheckItemWindowSpectrumTrans.Caption = "光谱透过率".ToMultiLanguage();
            //窗口文字
            dockPanelMeasureInfo.Text = "测量信息".ToMultiLanguage();
            dockPanelMultipleSample.Text = "多种样品测试结果".ToMultiLanguage();
            dockPanelMultipleMeasure.Text = "多次测试结果".ToMultiLanguage();
            // If the selected sample result is named A, the title becomes the translated heading
            // plus "-A". With no selection, ?.Name gives null and string concatenation treats null
            // as empty, so the title ends with a bare "-".
            dockPanelSpectrumTrans.Text = "光谱透过率".ToMultiLanguage() + "-" + _viewModel.UiState.SampleResultItemSelect?.Name;
            dockPanelStatisticalMeasureResults.Text = "统计测试结果".ToMultiLanguage();
            dockPanelCurrentMeasureResult.Text = "本次测试结果".ToMultiLanguage();
            #endregion

            // Each conditional picks one of two values per state. When DeviceConnected is true,
            // the user sees the disconnect caption, the delete_hyperlink image and the connected
            // text in green; when false, the connect caption, the hyperlink image and the
            // not-connected text in red.
            barLargeButtonItemConnect.Caption = _viewModel.UiState.DeviceConnected ? "断开连接".ToMultiLanguage() : "连接设备".ToMultiLanguage();
            barLargeButtonItemConnect.ImageOptions.Image = _viewModel.UiState.DeviceConnected ? Properties.Resources.delete_hyperlink_32x32 : Properties.Resources.hyperlink1_32x32;
            barStaticItemConnectionStatus.Caption = _viewModel.UiState.DeviceConnected ? "设备已连接".ToMultiLanguage() : "设备未连接".ToMultiLanguage();
            barStaticItemConnectionStatus.ItemAppearance.Normal.ForeColor = _viewModel.UiState.DeviceConnected ? Color.Green : Color.Red;
            // These five device actions follow DeviceConnected directly. While no device is
            // connected, measure, calibrate, create sample, calibration settings and fetch device
            // data are all disabled.
            barLargeButtonItemMeasure.Enabled = _viewModel.UiState.DeviceConnected;
            barLargeButtonItemCalibration.Enabled = _viewModel.UiState.DeviceConnected;
            barLargeButtonItemCreateSample.Enabled= _viewModel.UiState.DeviceConnected;
            barLargeButtonItemCalibrationSetting.Enabled = _viewModel.UiState.DeviceConnected;
            barLargeButtonItemGetDevcieData.Enabled = _viewModel.UiState.DeviceConnected;
            // Only the prefix goes through ToMultiLanguage; DeviceModel is appended as is, and a
            // null model appends nothing.
            barStaticItemInstrumentModel.Caption = "仪器型号：".ToMultiLanguage() + _viewModel.UiState.DeviceModel;
            // The serial number prefix is a fixed string and is not passed through
            // ToMultiLanguage.
            barStaticItemSerialNumber.Caption = "SN：" + _viewModel.UiState.SerialNumber;
            // If ProjectFileName is null or empty, the caption reads the path prefix followed by
            // the unsaved text. Otherwise the stored file name is shown, for example the prefix
            // followed by the full path of the last saved project.
            barStaticItemProjectFileName.Caption = "路径：".ToMultiLanguage() + (string.IsNullOrEmpty(_viewModel.UiState.ProjectFileName)?"未保存".ToMultiLanguage():_viewModel.UiState.ProjectFileName);
            // Help and settings captions. None depends on UiState, so their position in this
            // method does not affect the result.
            barLargeButtonItemAbout.Caption = "关于".ToMultiLanguage();
            barSubItemLanguage.Caption = "语言".ToMultiLanguage();
            barLargeButtonItemCheckNewVersion.Caption = "检测新版本".ToMultiLanguage();
            barButtonItemCustomStandardSetting.Caption = "自定义标准设置".ToMultiLanguage();
            barButtonItemInstrumentVerification.Caption = "仪器验证".ToMultiLanguage();
            barCheckItemCustomStandard.Caption = "自定义标准".ToMultiLanguage();
            barSubItemDefaultStandard.Caption = "默认标准".ToMultiLanguage();
            // This only sets the menu check marks from the UiState flags; this method does not set
            // the panels' own visibility.
            barCheckItemWindowMeasureInfo.Checked = _viewModel.UiState.IsShowWindowMeasureInfo;
            barCheckItemWindowMultipleSample.Checked = _viewModel.UiState.IsShowWindowMultipleSample;
            barCheckItemWindowMultipleMeasure.Checked = _viewModel.UiState.IsShowWindowMultipleMeasure;
            barCheckItemWindowStatisticalMeasureResults.Checked = _viewModel.UiState.IsShowWindowStatisticalMeasureResults;
            barCheckItemWindowCurrentMeasureResult.Checked = _viewModel.UiState.IsShowWindowCurrentMeasureResult;
            barCheckItemWindowSpectrumTrans.Checked = _viewModel.UiState.IsShowWindowSpectrumTrans;
            // Set-up of the tree list, the sample and multiple-measure grids and the two vertical
            // grids is left to these helpers, called after the captions above are in place.
            InitTreeListMeasureInfo();
            InitGridControlSampleResult();
            InitGridControlMultipleMeasureResult();
            InitVGridControlSingleMeasureResult();
            InitVGridControlStatistical();
            // The measure information's device code is converted with ToEnumDeviceType, and the
            // result decides which standards InitSupportStandard offers. MeasureInfo must not be
            // null here, or this line throws before the remaining steps run.
            InitSupportStandard(_viewModel.UiState.MeasureInfo.DeviceCode.ToEnumDeviceType());

            // The stored default standard is read through .Value, so DefaultStandard must hold a
            // value by the time InitView runs.
            InitCheckItemDefaultStandard(_viewModel.UiState.DefaultStandard.Value);
            // Only the matching item is set to true; the other language item is never unchecked
            // here. A language other than EN or ZH leaves both items as they were.
            switch (_viewModel.UiState.Language)
            {
                case EnumLanguage.EN:
                    barCheckItemChangeLanEn.Checked = true;
                    break;
                case EnumLanguage.ZH:
                    barCheckItemChangeLanZh.Checked = true;
                    break;
            }
        }
    }
}
