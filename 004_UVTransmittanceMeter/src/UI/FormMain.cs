/*
 * The main window of a UV transmittance meter. It mirrors the state of a ViewModelMain into
 * toolbar captions, status bar text, two result grids, two single-record vertical grids, a tree
 * list and a spectrum chart. Data flows in one direction. Click handlers call methods on
 * _viewModel, the view model raises UiState.OnPropertyChanged with a property name, and the switch
 * in InitData refreshes only the controls tied to that name. The one piece of shared form state is
 * isSampleResultSelect, which tells the shared Rename and Delete items which grid opened the
 * popup. The chart normally plots the measurement list; the all-samples PDF export briefly redraws
 * it with one series per sample.
 */
using Popups;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraGrid.Columns;
using UV_TransmittanceMeter.Data.Entity;
using DevExpress.XtraCharts;
using System.Linq;
using System.IO;
using iTextSharp.text.pdf;
using iTextSharp.text;
using System.Drawing.Imaging;
using UV_TransmittanceMeter.Tool;
using Exception = System.Exception;
using UV_TransmittanceMeter.Properties;

namespace UV_TransmittanceMeter.UI
{
    public partial class FormMain : BaseForm
    {
        /// <summary>
        /// Set to true by a right-click on the sample grid and to false by a right-click on the
        /// measurement grid. Both popup menus link the same Rename and Delete items, so those
        /// handlers read this flag to decide which list to act on. Its default of false means they
        /// target measurements until a sample popup has been opened.
        /// </summary>
        private bool isSampleResultSelect = false;

        /// <summary>
        /// The single view model owned by this form. Every state read and every device or file
        /// action goes through it.
        /// </summary>
        ViewModelMain _viewModel = new ViewModelMain();
        public FormMain()
        {
            InitializeComponent();
        }

        private void FormMain_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Pushes the current UiState into the controls once. It sets the connect button caption
        /// and icon, the status colour (green when connected, red otherwise), and the enabled state
        /// of the measure, calibrate and new-sample buttons. Those three buttons work only while a
        /// device is connected. It then fills the status bar texts and binds the grids. The
        /// connection block is repeated in the DeviceConnected case of InitData, so change both
        /// together.
        /// </summary>
        protected override void InitView()
        {
            base.InitView();
            barLargeButtonItemConnect.Caption = _viewModel.UiState.DeviceConnected ? "断开连接" : "连接设备";
            barLargeButtonItemConnect.ImageOptions.Image = _viewModel.UiState.DeviceConnected ? Properties.Resources.delete_hyperlink_32x32 : Properties.Resources.hyperlink1_32x32;
            barStaticItemConnectionStatus.Caption = _viewModel.UiState.DeviceConnected ? "设备已连接" : "设备未连接";
            barStaticItemConnectionStatus.ItemAppearance.Normal.ForeColor = _viewModel.UiState.DeviceConnected ? Color.Green : Color.Red;
            barLargeButtonItemMeasure.Enabled = _viewModel.UiState.DeviceConnected;
            barLargeButtonItemCalibration.Enabled = _viewModel.UiState.DeviceConnected;
            barLargeButtonItemCreateSample.Enabled = _viewModel.UiState.DeviceConnected;
            barStaticItemInstrumentModel.Caption = "仪器型号：" + _viewModel.UiState.DeviceModel;
            barStaticItemSerialNumber.Caption = "SN：" + _viewModel.UiState.SerialNumber;
            // A null or empty project file name shows the unsaved placeholder instead of a path.
            barStaticItemProjectFileName.Caption = "路径：" + (string.IsNullOrEmpty(_viewModel.UiState.ProejctFileName) ? "未保存" : _viewModel.UiState.ProejctFileName);
            InitTreeListMeasureInfo();
            InitGridControlSampleResult();
            InitGridControlMultipleMeasureResult();
            InitVGridControlSingleMeasureResult();
            InitVGridControlStatistical();

            // Only the menu item for the current language is checked. Any other enum value leaves
            // both language items as the designer set them, which is unchecked.
            switch (_viewModel.UiState.Language)
            {
                case Globalization.EnumLanguage.en_US:
                    barCheckItemChangeLanEn.Checked = true;
                    break;
                case Globalization.EnumLanguage.zh_CN:
                    barCheckItemChangeLanZh.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// Wires the view model's callbacks to the form. Message and loading requests are wrapped
        /// in Invoke so they run on the form's UI thread whichever thread raises them. Invoke needs
        /// the window handle to exist.
        /// </summary>
        protected override void InitData()
        {
            base.InitData();
            _viewModel.MessageAction = (content, title, buttons, delay) =>
            {
                Invoke(new System.Action(() =>
                {
                    FormShowHelper.ShowMessage(content, title, buttons, delay, this);
                }));
            };

            // Unlike the message and loading callbacks, this handler touches controls directly
            // without Invoke. Property notifications must therefore be raised on the UI thread.
            _viewModel.UiState.OnPropertyChanged += (propertyName) =>
            {
                // A null or empty name is ignored; it does not mean "refresh everything".
                if (string.IsNullOrEmpty(propertyName))
                {
                    return;
                }

                switch (propertyName)
                {
                    case nameof(_viewModel.UiState.Language):
                        // Hands the new language to the BaseForm Language property.
                        Language = _viewModel.UiState.Language;
                        break;

                    case nameof(_viewModel.UiState.MeasureInfo):
                        InitTreeListMeasureInfo();
                        break;

                    case nameof(_viewModel.UiState.DeviceConnected):
                        barLargeButtonItemConnect.Caption = _viewModel.UiState.DeviceConnected ? "断开连接" : "连接设备";
                        barLargeButtonItemConnect.ImageOptions.Image = _viewModel.UiState.DeviceConnected ? Properties.Resources.delete_hyperlink_32x32 : Properties.Resources.hyperlink1_32x32;
                        barStaticItemConnectionStatus.Caption = _viewModel.UiState.DeviceConnected ? "设备已连接" : "设备未连接";
                        barStaticItemConnectionStatus.ItemAppearance.Normal.ForeColor = _viewModel.UiState.DeviceConnected ? Color.Green : Color.Red;
                        barLargeButtonItemMeasure.Enabled = _viewModel.UiState.DeviceConnected;
                        barLargeButtonItemCalibration.Enabled = _viewModel.UiState.DeviceConnected;
                        barLargeButtonItemCreateSample.Enabled = _viewModel.UiState.DeviceConnected;
                        break;
                    case nameof(_viewModel.UiState.DeviceModel):
                        barStaticItemInstrumentModel.Caption = "仪器型号：" + _viewModel.UiState.DeviceModel;
                        break;
                    case nameof(_viewModel.UiState.SerialNumber):
                        barStaticItemSerialNumber.Caption = "SN：" + _viewModel.UiState.SerialNumber;
                        break;
                    // On a new sample list, the grid is rebound and focus is restored to the
                    // stored index. The statistics grid is rebound to a one-element list holding
                    // the selected sample, which gives the single-record vertical grid a bindable
                    // collection. If nothing is selected, that list holds a single null.
                    case nameof(_viewModel.UiState.SampleResultItems):
                        gridControlSample.DataSource = _viewModel.UiState.SampleResultItems;
                        gridControlSample.RefreshDataSource();
                        this.gridViewSample.FocusedRowHandle = _viewModel.UiState.SampleResultItemSelectIndex;
                        vGridControlStatistical.DataSource = new List<SampleResultItem>() { _viewModel.UiState.SampleResultItemSelect };
                        vGridControlStatistical.RefreshDataSource();
                        break;
                    // A selection change also re-syncs the standard check items with the selected
                    // sample's Standard. When GetSampleResultSelect returns null, the check marks
                    // stay as they were.
                    case nameof(_viewModel.UiState.SampleResultItemSelectIndex):
                        this.gridViewSample.FocusedRowHandle = _viewModel.UiState.SampleResultItemSelectIndex;
                        vGridControlStatistical.DataSource = new List<SampleResultItem>() { _viewModel.UiState.SampleResultItemSelect };
                        vGridControlStatistical.RefreshDataSource();
                        var sampleResult = _viewModel.GetSampleResultSelect();
                        if (sampleResult != null)
                        { 
                            InitCheckItemStandard(sampleResult.Standard);
                        }
                        break;
                    // A new measurement list redraws the chart, so the chart follows this list and
                    // not the sample list.
                    case nameof(_viewModel.UiState.MeasureResultItems):
                        gridControlMultiple.DataSource = _viewModel.UiState.MeasureResultItems;
                        gridControlMultiple.RefreshDataSource();
                        UpdateChart(_viewModel.UiState.MeasureResultItems);
                        this.gridViewMultiple.FocusedRowHandle = _viewModel.UiState.MeasureResultItemSelectIndex;
                        vGridControlSingle.DataSource = new List<SingleMeasureResultItem>() { _viewModel.UiState.MeasureResultItemSelect };
                        vGridControlSingle.RefreshDataSource();
                        break;
                    // A selection change only moves focus and rebinds the single-result grid; the
                    // chart is not redrawn.
                    case nameof(_viewModel.UiState.MeasureResultItemSelectIndex):
                        this.gridViewMultiple.FocusedRowHandle = _viewModel.UiState.MeasureResultItemSelectIndex;
                        vGridControlSingle.DataSource = new List<SingleMeasureResultItem>() { _viewModel.UiState.MeasureResultItemSelect };
                        vGridControlSingle.RefreshDataSource();
                        break;
                    case nameof(_viewModel.UiState.ProejctFileName):
                        barStaticItemProjectFileName.Caption = "路径：" + (string.IsNullOrEmpty(_viewModel.UiState.ProejctFileName) ? "未保存" : _viewModel.UiState.ProejctFileName);
                        break;
                }
            };
            // Item1 decides between showing and closing the loading overlay. Item2, Item4 and
            // Item3 are passed to ShowLoading in that order, so keep this order if the tuple
            // changes.
            _viewModel.UiState.Loading.OnChanged += (loading) =>
            {
                Invoke(new System.Action(() =>
                {
                    if (loading.Item1)
                    {
                        LoadingHelper.ShowLoading(this, "", loading.Item2, loading.Item4, loading.Item3);
                    }
                    else
                    {
                        LoadingHelper.CloseLoading();
                    }
                }));
            };
        }

        /// <summary>
        /// Left empty, so no control here is registered for translation. Captions keep the text set
        /// in the designer and in this class.
        /// </summary>
        protected override void BindControlMultiLanguage(Globalization.FormItem formItem)
        {

        }

        /// <summary>
        /// Forwards the focused row handle as the new index. DevExpress uses negative handles for
        /// an invalid or non-data row, so the view model has to accept values below zero.
        /// </summary>
        private void GridViewSample_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            _viewModel.ChangeSampleResultItemSelectIndex(((GridView)sender).FocusedRowHandle);
        }

        private void GridViewMultipleMeasureResult_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            _viewModel.ChangeMeasureResultItemSelectIndex(((GridView)sender).FocusedRowHandle);
        }
        /// <summary>
        /// A right-click opens the sample popup only when a sample is already selected. This
        /// matters because Rename reads the selected item's Name without a null check. The click
        /// point is converted to screen coordinates because ShowPopup places the menu in screen
        /// space.
        /// </summary>
        private void GridControlSample_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (_viewModel.UiState.SampleResultItemSelect == null)
                {
                    return;
                }
                isSampleResultSelect = true;
                Point targetPointBelowClick = gridControlSample.PointToScreen(e.Location);
                popupMenuSampleRigthClick.ShowPopup(targetPointBelowClick);
            }
        }
        /// <summary>
        /// The measurement counterpart of the sample popup: it needs a selected measurement and
        /// clears isSampleResultSelect, so Rename and Delete act on measurements.
        /// </summary>
        private void GridControlMultiple_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (_viewModel.UiState.MeasureResultItemSelect == null)
                {
                    return;
                }
                isSampleResultSelect = false;
                Point targetPointBelowClick = gridControlMultiple.PointToScreen(e.Location);
                popupMenuMeasureRigthClick.ShowPopup(targetPointBelowClick);
            }
        }

        /// <summary>
        /// Makes the two language check items behave as a radio group. A click toggles a
        /// BarCheckItem, so clicking the item that is already checked delivers it unchecked. It is
        /// re-checked here, then every other item is unchecked. Example: Zh is checked and En is
        /// clicked. En ends checked, Zh is cleared, and ChenageLanguage(en_US) runs. Clicking Zh
        /// again keeps it checked and still calls ChenageLanguage(zh_CN).
        /// </summary>
        private void BarCheckItemChangeLan_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (e.Item is not DevExpress.XtraBars.BarCheckItem clickItem)
            {
                return;
            }
            if (!clickItem.Checked)
            {
                clickItem.Checked = true;
            }
            var items = new List<DevExpress.XtraBars.BarCheckItem>
            {
                barCheckItemChangeLanZh,
                barCheckItemChangeLanEn,
            };
            foreach (var item in items)
            {
                if (item != clickItem && item.Checked)
                {
                    item.Checked = false;
                }
            }
            if (e.Item == barCheckItemChangeLanZh)
            {
                _viewModel.ChenageLanguage(Globalization.EnumLanguage.zh_CN);
            }
            else if (e.Item == barCheckItemChangeLanEn)
            {
                _viewModel.ChenageLanguage(Globalization.EnumLanguage.en_US);
            }
        }

        /// <summary>
        /// Applies the same radio-group logic to the eight standard items. The view model is called
        /// even when the clicked standard was already the current one.
        /// </summary>
        private void BarCheckItemChangeStandard_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (e.Item is not DevExpress.XtraBars.BarCheckItem clickItem)
            {
                return;
            }
            if (!clickItem.Checked)
            {
                clickItem.Checked = true;
            }
            var items = new List<DevExpress.XtraBars.BarCheckItem>
            {
                barCheckItemGBT_18830_2009,
                barCheckItemJIS_L_1925_2019,
                barCheckItemDIN_EN_13758_1_2007,
                barCheckItemBS_EN_13758_1_2002,
                barCheckItemAS_NZS_4399_2017,

                barCheckItemAS_4399_2020,
                barCheckItemATTCC_TM_183_2020,
                barCheckItemASTM_D6603_2012,
            };
            foreach (var item in items)
            {
                if (item != clickItem && item.Checked)
                {
                    item.Checked = false;
                }
            }
            // Maps each check item to its EnumStandard value. Adding a standard needs a designer
            // item plus an entry in the list above, in this chain and in InitCheckItemStandard.
            if (e.Item == barCheckItemGBT_18830_2009)
            {
                _viewModel.ChangeStandard(EnumStandard.GBT_18830_2009);
            }
            else if (e.Item == barCheckItemJIS_L_1925_2019)
            {
                _viewModel.ChangeStandard(EnumStandard.JIS_L_1925_2019);
            }
            else if (e.Item == barCheckItemDIN_EN_13758_1_2007)
            {
                _viewModel.ChangeStandard(EnumStandard.DIN_EN_13758_1_2007);
            }
            else if (e.Item == barCheckItemBS_EN_13758_1_2002)
            {
                _viewModel.ChangeStandard(EnumStandard.BS_EN_13758_1_2002);
            }
            else if (e.Item == barCheckItemAS_NZS_4399_2017)
            {
                _viewModel.ChangeStandard(EnumStandard.AS_NZS_4399_2017);
            }
            else if (e.Item == barCheckItemAS_4399_2020)
            {
                _viewModel.ChangeStandard(EnumStandard.AS_4399_2020);
            }
            else if (e.Item == barCheckItemATTCC_TM_183_2020)
            {
                _viewModel.ChangeStandard(EnumStandard.ATTCC_TM_183_2020);
            }
            else if (e.Item == barCheckItemASTM_D6603_2012)
            {
                _viewModel.ChangeStandard(EnumStandard.ASTM_D6603_2012);
            }
        }

        /// <summary>
        /// Ignored while the view model reports an action in progress. When connected it
        /// disconnects directly; otherwise it opens the connect dialog, and the resulting state
        /// arrives later through the DeviceConnected notification.
        /// </summary>
        private void BarLargeButtonItemConnect_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (_viewModel.IsActionHandle)
            {
                return;
            }
            if (_viewModel.UiState.DeviceConnected)
            {
                _viewModel.Disconnect();
            }
            else
            {
                ShowDeviceConnect();
            }
        }

        /// <summary>
        /// Opens the connect dialog from the status bar whatever the connection state, and without
        /// the busy check used by the toolbar button.
        /// </summary>
        private void BarStaticItemConnectionStatus_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ShowDeviceConnect();
        }

        /// <summary>
        /// The dialog is seeded with the current MeasureInfo. Its submit callback passes the edited
        /// info to ChangeMeasureInfo; if the view model then raises MeasureInfo, the tree is
        /// rebuilt through the InitData switch.
        /// </summary>
        private void BarLargeButtonItemInputMeasureInfo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Action<MeasureInfo> valSubmit = (measureInfo) =>
            {
                _viewModel.ChangeMeasureInfo(measureInfo);
            };
            var form = new FormInputMeasureInfo(_viewModel.UiState.MeasureInfo, valSubmit);
            form.StartPosition = FormStartPosition.CenterParent;
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.MaximizeBox = false;
            form.ShowDialog();
        }

        /// <summary>
        /// Skipped while busy. Calibration starts only after the user confirms the prompt to point
        /// the measuring port at air.
        /// </summary>
        private void BarLargeButtonItemCalibration_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (_viewModel.IsActionHandle)
            {
                return;
            }
            if (FormShowHelper.ShowMessage("请保持测量口对准空气，是否开始校准", "提示", new DialogResult[] { DialogResult.Yes, DialogResult.No }) == DialogResult.Yes)
            {
                _viewModel.Calibration();
            }
        }

        private void BarLargeButtonItemMeasure_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (_viewModel.IsActionHandle)
            {
                return;
            }
            _viewModel.Measure();
        }

        /// <summary>
        /// Deletes from the list whose grid last opened a popup, as recorded in
        /// isSampleResultSelect.
        /// </summary>
        private void BarButtonItemDelectSelect_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (isSampleResultSelect)
            {
                _viewModel.RemoveSelectSampleResultItem();
            }
            else
            {
                _viewModel.RemoveSeletctMeasureResultItem();
            }
        }

        /// <summary>
        /// XtraInputBox.Show returns null when the user cancels, which exits silently. A blank
        /// entry returns an empty string, which shows a prompt and keeps the old name. Samples are
        /// renamed through Name and measurements through TestName.
        /// </summary>
        private void BarButtonItemRename_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (isSampleResultSelect)
            {
                var newName = DevExpress.XtraEditors.XtraInputBox.Show("测试名称", "重命名", _viewModel.UiState.SampleResultItemSelect.Name);
                if (newName == null)
                {
                    return;
                }
                if (string.IsNullOrEmpty(newName))
                {
                    FormShowHelper.ShowMessage("请输入测试名称", "提示");
                    return;
                }
                _viewModel.RenameSelectSampleResultItem(newName);
            }
            else
            {
                var newName = DevExpress.XtraEditors.XtraInputBox.Show("测试名称", "重命名", _viewModel.UiState.MeasureResultItemSelect.TestName);
                if (newName == null)
                {
                    return;
                }
                if (string.IsNullOrEmpty(newName))
                {
                    FormShowHelper.ShowMessage("请输入测试名称", "提示");
                    return;
                }
                _viewModel.RenameSelectMeasureResultItem(newName);
            }
        }
        /// <summary>
        /// After confirmation, all sample results are cleared through the view model.
        /// </summary>
        private void BarLargeButtonItemClear_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (FormShowHelper.ShowMessage("是否清除所有数据？", "提示", new DialogResult[] { DialogResult.Yes, DialogResult.No }) == DialogResult.Yes)
            {
                _viewModel.ClearAllSampleResult();
            }
        }

        /// <summary>
        /// A three-way prompt. Cancel aborts. No resets the data at once. Yes saves first, and
        /// resets only when SaveData reports success through the selectProp callback. If the save
        /// dialog for an unsaved project is cancelled, SaveData is never called, so no reset
        /// happens.
        /// </summary>
        private void BarLargeButtonItemCreateNew_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var result = FormShowHelper.ShowMessage("是否保存当前数据？", "提示", new DialogResult[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel });
            if (result == DialogResult.Cancel)
            {
                return;
            }
            Action<bool> selectProp = (isSuccess) =>
            {
                if (!isSuccess)
                {
                    return;
                }
                CreateNewData();
            };
            if (result == DialogResult.Yes)
            {
                if (_viewModel.UiState.ProejctFileName == null)
                {
                    var saveFileDialog1 = new SaveFileDialog();
                    saveFileDialog1.Filter = "UV-TransmittanceMeter Project(*.project)|*.project";
                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        _viewModel.SaveData(saveFileDialog1.FileName, selectProp);
                    }
                }
                else
                {
                    _viewModel.SaveData(_viewModel.UiState.ProejctFileName, selectProp);
                }
            }
            if (result == DialogResult.No)
            {
                CreateNewData();
            }
        }

        /// <summary>
        /// The image format follows the chosen file's extension, compared in lower case. For
        /// example, "Result.JPG" gives ".jpg" and JPEG data, and ".bmp" gives a bitmap. Any other
        /// extension, including ".jpeg" or ".png", writes PNG data.
        /// </summary>
        private void BarButtonItemExportImage_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // 配置保存对话框
            SaveFileDialog saveDialog = new SaveFileDialog()
            {
                FileName = "chart.png", // 默认文件名
                                        // 文件过滤器
                Filter = "PNG Image|*.png|JPEG Image|*.jpg|Bitmap Image|*.bmp",
                FilterIndex = 0,        // 默认选择器项
                CheckPathExists = true, // 验证路径存在

                AddExtension = true    // 自动添加扩展名
            };

            // 显示保存对话框
            if (saveDialog.ShowDialog() == DialogResult.OK)
            {
                string filePath = saveDialog.FileName;
                string extension = Path.GetExtension(filePath).ToLower();

                // 根据扩展名选择格式
                System.Drawing.Imaging.ImageFormat format;
                switch (extension)
                {
                    case ".jpg":
                        format = System.Drawing.Imaging.ImageFormat.Jpeg;
                        break;
                    case ".bmp":
                        format = System.Drawing.Imaging.ImageFormat.Bmp;
                        break;
                    default:
                        format = System.Drawing.Imaging.ImageFormat.Png;
                        break;
                }

                try
                {
                    // 导出图表
                    using (MemoryStream ms = new MemoryStream())
                    {
                        // The chart is rendered into memory first and the file is written only
                        // after that succeeds, so a failed export does not create the target file.
                        // Any error is reported in a message box.
                        chartControlTransSpectrum.ExportToImage(ms, format);
                        ms.Seek(0, SeekOrigin.Begin);
                        File.WriteAllBytes(filePath, ms.ToArray());
                    }
                    FormShowHelper.ShowMessage("保存成功", "提示", new DialogResult[] { DialogResult.OK });
                }
                catch (Exception ex)
                {
                    FormShowHelper.ShowMessage("保存失败: " + ex.Message, "提示", new DialogResult[] { DialogResult.OK });
                }
            }
        }

        /// <summary>
        /// Passes only the chosen path to ExportExcel; the filter list offers both .xls and .xlsx
        /// names.
        /// </summary>
        private void BarButtonItemExportTransSpectrumExcel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog()
            {
                Filter = "Excel Office97-2003(*.xls)|*.xls|Excel Office2007及以上(*.xlsx)|*.xlsx",
                FilterIndex = 0,
                OverwritePrompt = true,
                AddExtension = true
            };
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                _viewModel.ExportExcel(saveFileDialog.FileName);
            }
        }

        /// <summary>
        /// Works like New, with two differences. Cancelling the save dialog for an unsaved project
        /// aborts the open. SaveData is called without a callback, so the open dialog follows
        /// straight away without waiting for the save to report success.
        /// </summary>
        private void BarLargeButtonItemOpenData_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var result = FormShowHelper.ShowMessage("是否保存当前数据？", "提示", new DialogResult[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel });
            if (result == DialogResult.Cancel)
            {
                return;
            }
            if (result == DialogResult.Yes)
            {
                if (_viewModel.UiState.ProejctFileName == null)
                {
                    var saveFileDialog1 = new SaveFileDialog
                    {
                        Title = "保存",
                        Filter = "UV-TransmittanceMeter Project(*.project)|*.project",
                    };
                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        _viewModel.SaveData(saveFileDialog1.FileName);
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    _viewModel.SaveData(_viewModel.UiState.ProejctFileName);
                }
            }
            var openFileDialog1 = new OpenFileDialog
            {
                Filter = "UV-TransmittanceMeter Project(*.project)|*.project",
            };
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                _viewModel.OpenData(openFileDialog1.FileName);
            }
        }

        /// <summary>
        /// Reuses the stored project path when there is one. Otherwise it asks for a path and does
        /// nothing if the dialog is cancelled.
        /// </summary>
        private void BarLargeButtonItemSaveData_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (string.IsNullOrEmpty(_viewModel.UiState.ProejctFileName))
            {
                var saveFileDialog1 = new SaveFileDialog
                {
                    Filter = "UV-TransmittanceMeter Project(*.project)|*.project",
                };
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    _viewModel.SaveData(saveFileDialog1.FileName);
                }
            }
            else
            {
                _viewModel.SaveData(_viewModel.UiState.ProejctFileName);
            }
        }

        /// <summary>
        /// Always asks for a path, even when the project already has one.
        /// </summary>
        private void BarLargeButtonItemSaveAs_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var saveFileDialog1 = new SaveFileDialog
            {
                Filter = "UV-TransmittanceMeter Project(*.project)|*.project",
            };
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                _viewModel.SaveData(saveFileDialog1.FileName);
            }
        }

        private void BarLargeButtonItemAbout_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        private void BarLargeButtonItemCheckNewVersion_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

        }

        /// <summary>
        /// The toolbar button is enabled only while a device is connected; see InitView and the
        /// DeviceConnected case.
        /// </summary>
        private void BarLargeButtonItemCreateSample_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            _viewModel.CreateNewSample();
        }

        /// <summary>
        /// Builds the report image from one series per sample. The chart is redrawn from the sample
        /// list, rendered to BMP, then redrawn from the measurement list before the report is
        /// built. With no samples, UpdateChart returns early without clearing, so the image shows
        /// the current measurements. The target file is created or truncated as soon as the path is
        /// confirmed. The await stays inside both using blocks because an Image read with
        /// FromStream needs its source stream open while it is used.
        /// </summary>
        private async void BarButtonItemExportPDFAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var saveFileDialog1 = new SaveFileDialog
            {
                Title = "保存Pdf",
                Filter = "PDF文件 (*.pdf) | *.pdf"
            };
            if (saveFileDialog1.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            using (var stream = new FileStream(saveFileDialog1.FileName, FileMode.Create, FileAccess.Write))
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    UpdateChart(_viewModel.UiState.SampleResultItems);
                    chartControlTransSpectrum.ExportToImage(ms, DevExpress.Drawing.DXImageFormat.Bmp);
                    UpdateChart(_viewModel.UiState.MeasureResultItems);
                    // 安全复位流位置
                    ms.Seek(0, SeekOrigin.Begin);
                    var img = System.Drawing.Image.FromStream(ms);
                    await _viewModel.ExportAllPdfReport(stream, img);
                }
            }
        }

        /// <summary>
        /// Uses the chart exactly as it is displayed, which is normally the measurement series. The
        /// streams stay open until ExportPdfReport has finished, for the same reason as in the
        /// all-samples export.
        /// </summary>
        private async void BarButtonItemExportPDFCurrent_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var saveFileDialog1 = new SaveFileDialog
            {
                Title = "保存Pdf",
                Filter = "PDF文件 (*.pdf) | *.pdf"
            };
            if (saveFileDialog1.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            using (var stream = new FileStream(saveFileDialog1.FileName, FileMode.Create, FileAccess.Write))
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    chartControlTransSpectrum.ExportToImage(ms, DevExpress.Drawing.DXImageFormat.Bmp);
                    // 安全复位流位置
                    ms.Seek(0, SeekOrigin.Begin);
                    var img = System.Drawing.Image.FromStream(ms);
                    await _viewModel.ExportPdfReport(stream, img);
                }
            }
        }

        /// <summary>
        /// Rebuilds the tree from scratch. It clears the columns, adds one hidden-header column
        /// that cannot be edited, sorted or filtered, then adds four label nodes with one value
        /// child each. BeginUnboundLoad and EndUnboundLoad batch the node changes, and ExpandAll
        /// keeps the values visible without user clicks.
        /// </summary>
        private void InitTreeListMeasureInfo()
        {
            var _measureInfo = _viewModel.UiState.MeasureInfo;
            treeListMeasureInfo.OptionsView.ShowIndicator = false;
            treeListMeasureInfo.OptionsView.ShowColumns = false;
            treeListMeasureInfo.Columns.Clear();
            var col = new DevExpress.XtraTreeList.Columns.TreeListColumn
            {
                VisibleIndex = 0
            };
            col.OptionsColumn.AllowSort = false;
            col.OptionsColumn.AllowMove = false;
            col.OptionsColumn.AllowEdit = false;
            col.OptionsFilter.AllowAutoFilter = false;
            col.OptionsFilter.AllowFilter = false;
            treeListMeasureInfo.Columns.Add(col);
            treeListMeasureInfo.BeginUnboundLoad();
            treeListMeasureInfo.Nodes.Clear();

            var opreatorNode = treeListMeasureInfo.AppendNode(new object[] { "操作人员" }, null);
            treeListMeasureInfo.AppendNode(new object[] { _measureInfo.OperatorPerson }, opreatorNode);

            var customerInfoNode = treeListMeasureInfo.AppendNode(new object[] { "客户信息" }, null);
            treeListMeasureInfo.AppendNode(new object[] { _measureInfo.CustomerInfo }, customerInfoNode);

            var sampleRemarkNode = treeListMeasureInfo.AppendNode(new object[] { "样品备注" }, null);
            treeListMeasureInfo.AppendNode(new object[] { _measureInfo.SampleRemark }, sampleRemarkNode);

            var createTimeNode = treeListMeasureInfo.AppendNode(new object[] { "创建时间" }, null);
            treeListMeasureInfo.AppendNode(new object[] { _measureInfo.CreateTime.ToStrTime() }, createTimeNode);
            treeListMeasureInfo.EndUnboundLoad();
            treeListMeasureInfo.ExpandAll();
        }
        /// <summary>
        /// Binds the sample grid columns with nameof, so renaming a SampleResultItem property
        /// breaks the build instead of leaving a blank column. The DataSource itself is set later
        /// by the SampleResultItems notification.
        /// </summary>
        private void InitGridControlSampleResult()
        {
            gridColumnSampleNumber.FieldName = nameof(SampleResultItem.Number);
            gridColumnSampleName.FieldName = nameof(SampleResultItem.Name);
            gridColumnSampleStandard.FieldName = nameof(SampleResultItem.Standard);
            gridColumnSampleAvgTransSpectrum.FieldName = nameof(SampleResultItem.AvgTrans);
            gridColumnSampleAvgUPF.FieldName = nameof(SampleResultItem.AvgUPF);
            gridColumnSampleAvgUVA.FieldName = nameof(SampleResultItem.AvgUVA);
            gridColumnSampleAvgUVB.FieldName = nameof(SampleResultItem.AvgUVB);
            gridColumnSampleUPFEvaluation.FieldName = nameof(SampleResultItem.UPFEvaluation);
            gridColumnSampleCreateTime.FieldName = nameof(SampleResultItem.CreateTime);
        }
        /// <summary>
        /// Binds the measurement columns the same way and attaches the current measurement list at
        /// once.
        /// </summary>
        private void InitGridControlMultipleMeasureResult()
        {
            gridColumnNumber.FieldName = nameof(SingleMeasureResultItem.Number);
            gridColumnTestName.FieldName = nameof(SingleMeasureResultItem.TestName);
            gridColumnUPF.FieldName = nameof(SingleMeasureResultItem.UPF);
            gridColumnAvgTransSpectrum.FieldName = nameof(SingleMeasureResultItem.AvgTransSpectrum);
            gridColumnUVA.FieldName = nameof(SingleMeasureResultItem.UVA);
            gridColumnUVB.FieldName = nameof(SingleMeasureResultItem.UVB);
            gridColumnUVACut.FieldName = nameof(SingleMeasureResultItem.UVACut);
            gridColumnUVBCut.FieldName = nameof(SingleMeasureResultItem.UVBCut);
            gridColumnUVCut.FieldName = nameof(SingleMeasureResultItem.UVCut);
            gridColumnCreateTime.FieldName = nameof(SingleMeasureResultItem.CreateTime);
            gridControlMultiple.DataSource = _viewModel.UiState.MeasureResultItems;
        }
        /// <summary>
        /// Binds the single-result rows and wraps the selected measurement in a one-element list,
        /// as the notification handlers also do.
        /// </summary>
        private void InitVGridControlSingleMeasureResult()
        {
            rowSingleMeasureResultSampleName.Properties.FieldName = nameof(SingleMeasureResultItem.SampleName);
            rowSingleMeasureResultName.Properties.FieldName = nameof(SingleMeasureResultItem.TestName);
            rowSingleMeasureResultUPF.Properties.FieldName = nameof(SingleMeasureResultItem.UPF);
            rowSingleMeasureResultAvgTransSpectrum.Properties.FieldName = nameof(SingleMeasureResultItem.AvgTransSpectrum);
            rowSingleMeasureResultUVA.Properties.FieldName = nameof(SingleMeasureResultItem.UVA);
            rowSingleMeasureResultUVB.Properties.FieldName = nameof(SingleMeasureResultItem.UVB);
            rowSingleMeasureResultUVACut.Properties.FieldName = nameof(SingleMeasureResultItem.UVACut);
            rowSingleMeasureResultUVBCut.Properties.FieldName = nameof(SingleMeasureResultItem.UVBCut);
            vGridControlSingle.DataSource = new List<SingleMeasureResultItem>() { _viewModel.UiState.MeasureResultItemSelect };
        }
        /// <summary>
        /// Only these rows are bound here. The sample name, UV cut and UPF evaluation rows get
        /// string field names in the designer, so renaming those properties needs a matching edit
        /// there. Here the DataSource is UiState.SampleResultItem; later notifications replace it
        /// with a list holding SampleResultItemSelect.
        /// </summary>
        private void InitVGridControlStatistical()
        {
            rowStatisticalAvgUPF.Properties.FieldName = nameof(SampleResultItem.AvgUPF);
            rowStatisticalAvgUVA.Properties.FieldName = nameof(SampleResultItem.AvgUVA);
            rowStatisticalAvgUVB.Properties.FieldName = nameof(SampleResultItem.AvgUVB);
            rowStatisticalAvgUVACut.Properties.FieldName = nameof(SampleResultItem.AvgUVACut);
            rowStatisticalAvgUVBCut.Properties.FieldName = nameof(SampleResultItem.AvgUVBCut);
            rowStatisticalStandardDeviationUVA.Properties.FieldName = nameof(SampleResultItem.StdUVA);
            rowStatisticalStandardDeviationUVB.Properties.FieldName = nameof(SampleResultItem.StdUVB);
            rowStatisticalStandardDeviationUPF.Properties.FieldName = nameof(SampleResultItem.StdUPF);
            rowStatisticalRelativeStandardDeviationUPF.Properties.FieldName = nameof(SampleResultItem.RstdUPF);
            rowStatisticalUPFCalcValue.Properties.FieldName = nameof(SampleResultItem.UPFCalcValue);
            vGridControlStatistical.DataSource = _viewModel.UiState.SampleResultItem;
        }

        /// <summary>
        /// Clears all eight items and then checks the one that matches, so an unmatched value
        /// leaves none checked. Setting Checked in code does not go through
        /// BarCheckItemChangeStandard_ItemClick, so the view model is not told to change the
        /// standard again.
        /// </summary>
        private void InitCheckItemStandard(EnumStandard standard)
        {
            var items = new List<DevExpress.XtraBars.BarCheckItem>
            {
                barCheckItemGBT_18830_2009,
                barCheckItemJIS_L_1925_2019,
                barCheckItemDIN_EN_13758_1_2007,
                barCheckItemBS_EN_13758_1_2002,
                barCheckItemAS_NZS_4399_2017,

                barCheckItemAS_4399_2020,
                barCheckItemATTCC_TM_183_2020,
                barCheckItemASTM_D6603_2012,
            };
            items.ForEach(item => item.Checked = false);
            switch (standard)
            {
                case EnumStandard.GBT_18830_2009:
                    barCheckItemGBT_18830_2009.Checked = true;
                    break;
                case EnumStandard.JIS_L_1925_2019:
                    barCheckItemJIS_L_1925_2019.Checked = true;
                    break;
                case EnumStandard.DIN_EN_13758_1_2007:
                    barCheckItemDIN_EN_13758_1_2007.Checked = true;
                    break;
                case EnumStandard.BS_EN_13758_1_2002:
                    barCheckItemBS_EN_13758_1_2002.Checked = true;
                    break;
                case EnumStandard.AS_NZS_4399_2017:
                    barCheckItemAS_NZS_4399_2017.Checked = true;
                    break;
                case EnumStandard.AS_4399_2020:
                    barCheckItemAS_4399_2020.Checked = true;
                    break;
                case EnumStandard.ATTCC_TM_183_2020:
                    barCheckItemATTCC_TM_183_2020.Checked = true;
                    break;
                case EnumStandard.ASTM_D6603_2012:
                    barCheckItemASTM_D6603_2012.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// Always clears first, so a null list leaves an empty chart. Each measurement becomes one
        /// line series named by TestName. Each point pairs the string argument
        /// "&lt;wavelength&gt;nm" with the spectrum value at the same index, so Wavelengths must be
        /// at least as long as Spectrums. Example: Wavelengths [290, 291] and Spectrums [12.5,
        /// 13.1] give points ("290nm", 12.5) and ("291nm", 13.1). The arguments are strings, so
        /// points are placed in insertion order.
        /// </summary>
        private void UpdateChart(List<SingleMeasureResultItem> measureResultItems)
        {
            this.chartControlTransSpectrum.Series.Clear();

            if (measureResultItems != null)
            {
                var ss = measureResultItems.Select(item =>
                {
                    var series = new DevExpress.XtraCharts.Series(item.TestName, ViewType.Line);
                    series.Points.AddRange(item.Spectrums.Select((spectrum, i) =>
                    {
                        return new SeriesPoint($"{item.Wavelengths[i]}nm", spectrum);
                    }).ToArray());
                    return series;
                }).ToArray();
                this.chartControlTransSpectrum.Series.AddRange(ss);
            }
            this.chartControlTransSpectrum.Update();
        }

        /// <summary>
        /// The sample overload returns on a null or empty list without clearing, so the series
        /// already in the chart stay. A sample with no TransSpectrum still gets a named series with
        /// no points. The old series are removed only after all the new ones are built.
        /// </summary>
        private void UpdateChart(List<SampleResultItem> sampleReultItems)
        {
            if (sampleReultItems == null || sampleReultItems.Count == 0)
            {
                return;
            }

            var ss = sampleReultItems.Select(item =>
            {
                Series series = new Series(item.Name, ViewType.Line);
                if (item.TransSpectrum != null)
                {
                    series.Points.AddRange(item.TransSpectrum.Select((spectrum, i) =>
                    {
                        return new SeriesPoint($"{item.WaveLengths[i]}nm", spectrum);
                    }).ToArray());
                }
                return series;
            }).ToArray();
            this.chartControlTransSpectrum.Series.Clear();
            this.chartControlTransSpectrum.Series.AddRange(ss);
            this.chartControlTransSpectrum.Update();
        }

        /// <summary>
        /// The File-menu PDF report. It builds the same report as the "current sample" popup entry,
        /// from the chart as displayed.
        /// </summary>
        private async void BarButtonItemExportPdf_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var saveFileDialog1 = new SaveFileDialog
            {
                Title = "保存Pdf",
                Filter = "PDF文件 (*.pdf) | *.pdf"
            };
            if (saveFileDialog1.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            using (var stream = new FileStream(saveFileDialog1.FileName, FileMode.Create, FileAccess.Write))
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    chartControlTransSpectrum.ExportToImage(ms, DevExpress.Drawing.DXImageFormat.Bmp);
                    // 安全复位流位置
                    ms.Seek(0, SeekOrigin.Begin);
                    var img = System.Drawing.Image.FromStream(ms);
                    await _viewModel.ExportPdfReport(stream, img);
                }
            }
        }

        /// <summary>
        /// Resets the data through the view model, then opens the info dialog seeded with the
        /// operator, customer and remark read after that reset. CreateTime is not copied, so the
        /// new MeasureInfo keeps its own default. The submit callback goes to ChangeMeasureInfo.
        /// </summary>
        private void CreateNewData()
        {
            _viewModel.CreateNewData();
            Action<MeasureInfo> valSubmit = (measureInfo) =>
            {
                _viewModel.ChangeMeasureInfo(measureInfo);
            };
            var form = new FormInputMeasureInfo(new MeasureInfo() { OperatorPerson = _viewModel.UiState.MeasureInfo.OperatorPerson, CustomerInfo = _viewModel.UiState.MeasureInfo.CustomerInfo, SampleRemark = _viewModel.UiState.MeasureInfo.SampleRemark }, valSubmit);
            form.StartPosition = FormStartPosition.CenterParent;
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.MaximizeBox = false;
            form.ShowDialog();
        }

        /// <summary>
        /// Shows the connect dialog modally. Its outcome reaches this form only through view model
        /// notifications.
        /// </summary>
        private void ShowDeviceConnect()
        {
            FormShowHelper.ShowDialog(new FormDeviceConnect(), FormBorderStyle.FixedDialog);
        }

        /// <summary>
        /// Shows the fetch dialog modally. Its callback copies the received results into an array
        /// and adds them through AddSampleResult; the grids then update from the resulting
        /// notifications.
        /// </summary>
        private void BarLargeButtonItemGetDevcieData_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            FormShowHelper.ShowDialog(new FormGetDeviceData((sampleResults) =>
            {
                _viewModel.AddSampleResult(sampleResults.ToArray());
            }), FormBorderStyle.FixedDialog);
        }
    }
}
