/*
 * Binds the main window to its view model in both directions. InitData subscribes to UiState
 * property changes and maps each property name onto dock panel visibility, toolbar captions and
 * enabled states, grid data sources and the chart; it also subscribes to loading changes to show
 * or close a loading overlay. The event handlers go the other way, turning menu clicks, grid focus
 * changes and panel visibility changes into view model calls or UiState assignments, which then
 * return through the same property-changed switch. Right-click handlers record in
 * isSampleResultSelect which grid opened the context menu, and delete and rename read that flag to
 * choose the sample list or the measure list.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraVerticalGrid;
using Globalization;
using Popups;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using UV_TransmittanceMeter.Data;
using UV_TransmittanceMeter.Data.Entity;
using UV_TransmittanceMeter.Tool;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.Window;

namespace UV_TransmittanceMeter.UI
{
    public partial class FormMain : BaseForm
    {
        /// <summary>
        /// 初始化数据
        /// </summary>
        protected override void InitData()
        {
            base.InitData();
            // Routes the view model's message requests through FormShowHelper with this form as
            // owner, so dialogs raised from view model logic are parented to the main window.
            this._viewModel.MessageAction = new MessageAction((conent, title, buttons, delay) => FormShowHelper.ShowMessage(conent, title, buttons, delay, this));
            // Dispatches on the changed property's name and drops null or empty names before the
            // switch. The cases update controls directly without Invoke, so these changes are
            // expected to be raised on the UI thread, unlike the Loading handler below.
            this._viewModel.UiState.OnPropertyChanged += (propertyName) =>
            {
                if (string.IsNullOrEmpty(propertyName)) return;
                switch (propertyName)
                {
                    // Stores the new language on the form and rebuilds the view with InitView, so
                    // captions are re-created in that language.
                    case nameof(this._viewModel.UiState.Language):
                        this.Language = this._viewModel.UiState.Language;
                        this.InitView();
                        break;
                    // All six window flags share one case that reapplies all six panels from
                    // UiState. For example, setting IsShowWindowSpectrumTrans to false hides
                    // dockPanelSpectrumTrans and assigns the other five their current values
                    // again.
                    case nameof(this._viewModel.UiState.IsShowWindowMeasureInfo):
                    case nameof(this._viewModel.UiState.IsShowWindowMultipleSample):
                    case nameof(this._viewModel.UiState.IsShowWindowMultipleMeasure):
                    case nameof(this._viewModel.UiState.IsShowWindowStatisticalMeasureResults):
                    case nameof(this._viewModel.UiState.IsShowWindowCurrentMeasureResult):
                    case nameof(this._viewModel.UiState.IsShowWindowSpectrumTrans):
                        this.dockPanelMeasureInfo.Visibility = this._viewModel.UiState.IsShowWindowMeasureInfo ? DockVisibility.Visible : DockVisibility.Hidden;
                        this.dockPanelMultipleSample.Visibility = this._viewModel.UiState.IsShowWindowMultipleSample ? DockVisibility.Visible : DockVisibility.Hidden;
                        this.dockPanelMultipleMeasure.Visibility = this._viewModel.UiState.IsShowWindowMultipleMeasure ? DockVisibility.Visible : DockVisibility.Hidden;
                        this.dockPanelStatisticalMeasureResults.Visibility = this._viewModel.UiState.IsShowWindowStatisticalMeasureResults ? DockVisibility.Visible : DockVisibility.Hidden;
                        this.dockPanelCurrentMeasureResult.Visibility = this._viewModel.UiState.IsShowWindowCurrentMeasureResult ? DockVisibility.Visible : DockVisibility.Hidden;
                        this.dockPanelSpectrumTrans.Visibility = this._viewModel.UiState.IsShowWindowSpectrumTrans ? DockVisibility.Visible : DockVisibility.Hidden;
                        break;
                    // A new MeasureInfo rebuilds its tree list and the supported standards for the
                    // device type that ToEnumDeviceType derives from DeviceCode.
                    case nameof(this._viewModel.UiState.MeasureInfo):
                        this.InitTreeListMeasureInfo();
                        this.InitSupportStandard(this._viewModel.UiState.MeasureInfo.DeviceCode.ToEnumDeviceType());
                        break;
                    // Connection state drives the connect button's caption and icon, the green or
                    // red status text, and the enabled state of the measure, calibration,
                    // create-sample, calibration-setting and device-data buttons.
                    case nameof(this._viewModel.UiState.DeviceConnected):
                        this.barLargeButtonItemConnect.Caption = this._viewModel.UiState.DeviceConnected ? "断开连接".ToMultiLanguage() : "连接设备".ToMultiLanguage();
                        this.barLargeButtonItemConnect.ImageOptions.Image = this._viewModel.UiState.DeviceConnected ? global::UV_TransmittanceMeter.Properties.Resources.delete_hyperlink_32x32 : global::UV_TransmittanceMeter.Properties.Resources.hyperlink1_32x32;
                        this.barStaticItemConnectionStatus.Caption = this._viewModel.UiState.DeviceConnected ? "设备已连接".ToMultiLanguage() : "设备未连接".ToMultiLanguage();
                        this.barStaticItemConnectionStatus.ItemAppearance.Normal.ForeColor = this._viewModel.UiState.DeviceConnected ? Color.Green : Color.Red;
                        this.barLargeButtonItemMeasure.Enabled = this._viewModel.UiState.DeviceConnected;
                        this.barLargeButtonItemCalibration.Enabled = this._viewModel.UiState.DeviceConnected;
                        this.barLargeButtonItemCreateSample.Enabled = this._viewModel.UiState.DeviceConnected;
                        this.barLargeButtonItemCalibrationSetting.Enabled = this._viewModel.UiState.DeviceConnected;
                        this.barLargeButtonItemGetDevcieData.Enabled = this._viewModel.UiState.DeviceConnected;
                        // Only the disconnect case touches the timer here. It assigns the false
                        // connection state, which stops the calibration-time timer; connecting
                        // leaves the timer as it was.
                        if(this._viewModel.UiState.DeviceConnected==false)
                        {
                            this.timerCheckCalibrationTime.Enabled= _viewModel.UiState.DeviceConnected;
                        }
                        
                        break;
                    case nameof(this._viewModel.UiState.DeviceModel):
                        this.barStaticItemInstrumentModel.Caption = "仪器型号：".ToMultiLanguage() + this._viewModel.UiState.DeviceModel;
                        break;
                    case nameof(this._viewModel.UiState.SerialNumber):
                        this.barStaticItemSerialNumber.Caption = $"SN：{this._viewModel.UiState.SerialNumber}";
                        break;
                    case nameof(this._viewModel.UiState.SampleResultItems):
                        // Detaches the selection handler while the grid is rebound and refocused,
                        // so the data source swap and the FocusedRowHandle assignment are not
                        // reported back to ChangeSampleResultItemSelectIndex in the middle of this
                        // update.
                        this.gridViewSample.SelectionChanged -= GridViewSample_SelectionChanged;
                        this.gridControlSample.DataSource = this._viewModel.UiState.SampleResultItems;
                        this.gridControlSample.RefreshDataSource();
                        this.gridViewSample.FocusedRowHandle = this._viewModel.UiState.SampleResultItemSelectIndex;
                        // The vertical grid shows the fields of one record, so it is bound to a
                        // one-element list holding the selected sample result item.
                        this.vGridControlStatistical.DataSource = new List<SampleResultItem> { this._viewModel.UiState.SampleResultItemSelect };
                        this.vGridControlStatistical.RefreshDataSource();
                        SampleResult sampleResult = this._viewModel.GetSampleResultSelect();
                        // The standard check items and the spectrum panel title are refreshed only
                        // when a selected sample result exists; with none, the previous title and
                        // checks stay.
                        if (sampleResult != null)
                        {
                            this.InitCheckItemStandard(sampleResult.Standard);
                            this.dockPanelSpectrumTrans.Text = "光谱透过率".ToMultiLanguage() + "-" + this._viewModel.UiState.SampleResultItemSelect.Name;
                        }
                        // Reattaches the handler removed at the start of this case. Any early
                        // break added between the two would leave the sample grid unsubscribed.
                        this.gridViewSample.SelectionChanged += GridViewSample_SelectionChanged;
                        break;
                    // A change of index alone refocuses the row and rebinds the statistics grid
                    // without rebinding the list; the selection handler stays attached here.
                    case nameof(this._viewModel.UiState.SampleResultItemSelectIndex):
                        this.gridViewSample.FocusedRowHandle = this._viewModel.UiState.SampleResultItemSelectIndex;
                        this.vGridControlStatistical.DataSource = new List<SampleResultItem> { this._viewModel.UiState.SampleResultItemSelect };
                        this.vGridControlStatistical.RefreshDataSource();
                        SampleResult sampleResult1 = this._viewModel.GetSampleResultSelect();
                        if (sampleResult1 != null)
                        {
                            this.InitCheckItemStandard(sampleResult1.Standard);
                            this.dockPanelSpectrumTrans.Text = "光谱透过率".ToMultiLanguage() + "-" + this._viewModel.UiState.SampleResultItemSelect.Name;
                        }
                        break;
                    // Rebinding the measure list also redraws the chart from the full list before
                    // the focused row and the single-result grid are set.
                    case nameof(this._viewModel.UiState.MeasureResultItems):
                        this.gridControlMultiple.DataSource = this._viewModel.UiState.MeasureResultItems;
                        this.gridControlMultiple.RefreshDataSource();
                        this.UpdateChart(this._viewModel.UiState.MeasureResultItems);
                        this.gridViewMultiple.FocusedRowHandle = this._viewModel.UiState.MeasureResultItemSelectIndex;
                        this.vGridControlSingle.DataSource = new List<SingleMeasureResultItem> { this._viewModel.UiState.MeasureResultItemSelect };
                        this.vGridControlSingle.RefreshDataSource();
                        break;
                    // Index-only change for the measure list: refocus and rebind the single-result
                    // grid; the chart is not redrawn.
                    case nameof(this._viewModel.UiState.MeasureResultItemSelectIndex):
                        this.gridViewMultiple.FocusedRowHandle = this._viewModel.UiState.MeasureResultItemSelectIndex;
                        this.vGridControlSingle.DataSource = new List<SingleMeasureResultItem> { this._viewModel.UiState.MeasureResultItemSelect };
                        this.vGridControlSingle.RefreshDataSource();
                        break;
                    case nameof(this._viewModel.UiState.ProjectFileName):
                        // Shows the path label followed by the file name, or the localized
                        // not-saved text when ProjectFileName is null or empty.
                        this.barStaticItemProjectFileName.Caption = "路径：".ToMultiLanguage() + (string.IsNullOrEmpty(this._viewModel.UiState.ProjectFileName) ? "未保存".ToMultiLanguage() : this._viewModel.UiState.ProjectFileName);
                        break;
                }
            };
            // Loading is a tuple: Item1 chooses show or close, and Item2, Item4 and Item3 are
            // passed to ShowLoading in that order. Control.Invoke marshals the work onto the UI
            // thread and blocks the raising thread until it finishes.
            this._viewModel.UiState.Loading.OnChanged += (loading) =>
            {
                this.Invoke(new Action(() =>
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

            //创建一个空的测试
            this._viewModel.CreateNewSample();

            this.AutoCheckUpdate();
        }
        /// <summary>
        /// 测量结果列表选中事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GridViewSample_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            // Passes the grid's focused row handle unchanged as the selected index, so whatever
            // handle DevExpress reports, including a negative one, reaches the view model as is.
            this._viewModel.ChangeSampleResultItemSelectIndex(((GridView)sender).FocusedRowHandle);
        }
        /// <summary>
        /// 多次测量结果列表选中事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GridViewMultipleMeasureResult_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            this._viewModel.ChangeMeasureResultItemSelectIndex(((GridView)sender).FocusedRowHandle);
        }

        /// <summary>
        /// Only a right click with a selected sample result opens the menu. The flag is set before
        /// the popup so the menu's delete and rename act on the sample list.
        /// </summary>
        private void GridControlSample_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)// 检查是否是右键点击
            {
                if (this._viewModel.UiState.SampleResultItemSelect == null)
                {
                    return;
                }
                this.isSampleResultSelect = true;
                // PointToScreen turns the client-relative mouse position into the screen
                // coordinates that ShowPopup takes.
                Point point = this.gridControlSample.PointToScreen(e.Location);// 在右键点击的位置显示上下文菜单
                this.popupMenuSampleRigthClick.ShowPopup(point);
            }
        }

        /// <summary>
        /// Mirror of the sample handler for the measure grid: a right click with a selected measure
        /// result clears the flag so delete and rename act on the measure list.
        /// </summary>
        private void GridControlMultiple_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)// 检查是否是右键点击
            {
                if (this._viewModel.UiState.MeasureResultItemSelect == null)
                {
                    return;
                }
                this.isSampleResultSelect = false;
                Point point = this.gridControlMultiple.PointToScreen(e.Location);// 在右键点击的位置显示上下文菜单
                this.popupMenuMeasureRigthClick.ShowPopup(point);
            }
        }
        /// <summary>
        /// 面板显隐变化事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DockPanel_VisibilityChanged(object sender, VisibilityChangedEventArgs e)
        {
            // Writes a panel's new visibility back to UiState, for example when the user closes a
            // panel. The assignment raises the matching IsShowWindow case above, which reapplies
            // all six panels.
            if (e.Panel == this.dockPanelMeasureInfo)
            {
                this._viewModel.UiState.IsShowWindowMeasureInfo = e.Visibility == DockVisibility.Visible;
            }
            else if (e.Panel == this.dockPanelMultipleSample)
            {
                this._viewModel.UiState.IsShowWindowMultipleSample = e.Visibility == DockVisibility.Visible;
            }
            else if (e.Panel == this.dockPanelMultipleMeasure)
            {
                this._viewModel.UiState.IsShowWindowMultipleMeasure = e.Visibility == DockVisibility.Visible;
            }
            else if (e.Panel == this.dockPanelStatisticalMeasureResults)
            {
                this._viewModel.UiState.IsShowWindowStatisticalMeasureResults = e.Visibility == DockVisibility.Visible;
            }
            else if (e.Panel == this.dockPanelCurrentMeasureResult)
            {
                this._viewModel.UiState.IsShowWindowCurrentMeasureResult = e.Visibility == DockVisibility.Visible;
            }
            else if (e.Panel == this.dockPanelSpectrumTrans)
            {
                this._viewModel.UiState.IsShowWindowSpectrumTrans = e.Visibility == DockVisibility.Visible;
            }
        }
        /// <summary>
        /// 窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BarCheckItemWindow_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            // Menu check items set panel visibility directly. The panel then raises
            // DockPanel_VisibilityChanged, which updates UiState, which in turn runs the
            // property-changed switch.
            if (e.Item == this.barCheckItemWindowMeasureInfo)
            {
                this.dockPanelMeasureInfo.Visibility = this.barCheckItemWindowMeasureInfo.Checked ? DockVisibility.Visible : DockVisibility.Hidden;
            }
            else if (e.Item == this.barCheckItemWindowMultipleSample)
            {
                this.dockPanelMultipleSample.Visibility = this.barCheckItemWindowMultipleSample.Checked ? DockVisibility.Visible : DockVisibility.Hidden;
            }
            else if (e.Item == this.barCheckItemWindowMultipleMeasure)
            {
                this.dockPanelMultipleMeasure.Visibility = this.barCheckItemWindowMultipleMeasure.Checked ? DockVisibility.Visible : DockVisibility.Hidden;
            }

            else if (e.Item == this.barCheckItemWindowStatisticalMeasureResults)
            {
                this.dockPanelStatisticalMeasureResults.Visibility = this.barCheckItemWindowStatisticalMeasureResults.Checked ? DockVisibility.Visible : DockVisibility.Hidden;
            }
            else if (e.Item == this.barCheckItemWindowCurrentMeasureResult)
            {
                this.dockPanelCurrentMeasureResult.Visibility = this.barCheckItemWindowCurrentMeasureResult.Checked ? DockVisibility.Visible : DockVisibility.Hidden;
            }
            else if (e.Item == this.barCheckItemWindowSpectrumTrans)
            {
                this.dockPanelSpectrumTrans.Visibility = this.barCheckItemWindowSpectrumTrans.Checked ? DockVisibility.Visible : DockVisibility.Hidden;
            }
        }
        /// <summary>
        /// 语言；简体中文；英语
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BarCheckItemChangeLan_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Ignores clicks from items that are not BarCheckItem.
            BarCheckItem barCheckItem = e.Item as BarCheckItem;
            if (barCheckItem == null)
            {
                return;
            }
            // Re-checks the clicked item if the click cleared it, so clicking the current language
            // never leaves the group with nothing checked.
            if (!barCheckItem.Checked)
            {
                barCheckItem.Checked = true;
            }
            var barCheckItems = new List<BarCheckItem>
            {
                this.barCheckItemChangeLanZh,
                this.barCheckItemChangeLanEn
            };
            // Unchecks every other item in the group, making the two language items behave like
            // radio buttons.
            foreach (var item in barCheckItems)
            {
                if (item != barCheckItem)
                {
                    if (item.Checked)
                    {
                        item.Checked = false;
                    }
                }
            }
            // Maps the clicked item to its language. ChangeLanguage is expected to update
            // UiState.Language, whose case above reloads the view.
            if (e.Item == this.barCheckItemChangeLanZh)
            {
                this._viewModel.ChangeLanguage(EnumLanguage.ZH);
            }
            else if (e.Item == this.barCheckItemChangeLanEn)
            {
                this._viewModel.ChangeLanguage(EnumLanguage.EN);
            }
        }
        /// <summary>
        /// 切换测量时使用的标准
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BarCheckItemChangeStandard_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Uses the same radio-style pattern as the language menu for the eleven standard items
            // used when measuring.
            BarCheckItem barCheckItem = e.Item as BarCheckItem;
            if (barCheckItem == null)
            {
                return;
            }
            if (!barCheckItem.Checked)
            {
                barCheckItem.Checked = true;
            }
            // The order of this list does not matter. A new standard must be added both here and
            // to the branch chain below, or it will not be unchecked or will map to nothing.
            var barCheckItems = new List<BarCheckItem>
            {
                this.barCheckItemGBT_18830_2009,
                this.barCheckItemJIS_L_1925_2019,
                this.barCheckItemBS_EN_13758_1_2001,
                this.barCheckItemBS_EN_13758_1_2002,
                this.barCheckItemAS_NZS_4399_2017,
                this.barCheckItemAS_4399_2020,
                this.barCheckItemAATCC_TM_183_2020,
                this.barCheckItemASTM_D6603_2012,
                this.barCheckItemCustomStandard,
                this.barCheckItemBS_EN_13758_1_2006,
                this.barCheckItemBS_EN_13758_1_2007
            };
            foreach (var item in barCheckItems)
            {
                if (item != barCheckItem)
                {
                    if (item.Checked)
                    {
                        item.Checked = false;
                    }
                }
            }
            // Each item maps to the EnumStandard value of the same name; the custom item maps to
            // CUSTOM.
            if (e.Item == this.barCheckItemGBT_18830_2009)
            {
                this._viewModel.ChangeStandard(EnumStandard.GBT_18830_2009);
            }
            else if (e.Item == this.barCheckItemJIS_L_1925_2019)
            {
                this._viewModel.ChangeStandard(EnumStandard.JIS_L_1925_2019);
            }
            else if (e.Item == this.barCheckItemBS_EN_13758_1_2001)
            {
                this._viewModel.ChangeStandard(EnumStandard.BS_EN_13758_1_2001);
            }
            else if (e.Item == this.barCheckItemBS_EN_13758_1_2002)
            {
                this._viewModel.ChangeStandard(EnumStandard.BS_EN_13758_1_2002);
            }
            else if (e.Item == this.barCheckItemBS_EN_13758_1_2006)
            {
                this._viewModel.ChangeStandard(EnumStandard.BS_EN_13758_1_2006);
            }
            else if (e.Item == this.barCheckItemBS_EN_13758_1_2007)
            {
                this._viewModel.ChangeStandard(EnumStandard.BS_EN_13758_1_2007);
            }
            else if (e.Item == this.barCheckItemAS_NZS_4399_2017)
            {
                this._viewModel.ChangeStandard(EnumStandard.AS_NZS_4399_2017);
            }
            else if (e.Item == this.barCheckItemAS_4399_2020)
            {
                this._viewModel.ChangeStandard(EnumStandard.AS_4399_2020);
            }
            else if (e.Item == this.barCheckItemAATCC_TM_183_2020)
            {
                this._viewModel.ChangeStandard(EnumStandard.AATCC_TM_183_2020);
            }
            else if (e.Item == this.barCheckItemASTM_D6603_2012)
            {
                this._viewModel.ChangeStandard(EnumStandard.ASTM_D6603_2012);
            }
            else if (e.Item == this.barCheckItemCustomStandard)
            {
                this._viewModel.ChangeStandard(EnumStandard.CUSTOM);
            }
        }
        /// <summary>
        /// 切换默认显示的标准
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BarCheckItemChangeDefaultStandard_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The default-display standard group is separate from the measuring-standard group.
            // Each keeps its own single checked item, so the two can differ.
            BarCheckItem barCheckItem = e.Item as BarCheckItem;
            if (barCheckItem == null)
            {
                return;
            }
            if (!barCheckItem.Checked)
            {
                barCheckItem.Checked = true;
            }
            var barCheckItems = new List<BarCheckItem>
            {
                this.barCheckItemDefGBT_18830_2009,
                this.barCheckItemDefJIS_L_1925_2019,
                this.barCheckItemDefBS_EN_13758_1_2001,
                this.barCheckItemDefBS_EN_13758_1_2002,
                this.barCheckItemDefAS_NZS_4399_2017,
                this.barCheckItemDefAS_4399_2020,
                this.barCheckItemDefAATCC_TM_183_2020,
                this.barCheckItemDefASTM_D6603_2012,
                this.barCheckItemDefCustomStandard,
                        this.barCheckItemDefBS_EN_13758_1_2006,
                this.barCheckItemDefBS_EN_13758_1_2007
            };
            foreach (var item in barCheckItems)
            {
                if (item != barCheckItem)
                {
                    if (item.Checked)
                    {
                        item.Checked = false;
                    }
                }
            }
            // Same item-to-enum mapping as the measuring menu, sent to ChangeDefaultStandard
            // instead of ChangeStandard.
            if (e.Item == this.barCheckItemDefGBT_18830_2009)
            {
                this._viewModel.ChangeDefaultStandard(EnumStandard.GBT_18830_2009);
            }
            else if (e.Item == this.barCheckItemDefJIS_L_1925_2019)
            {
                this._viewModel.ChangeDefaultStandard(EnumStandard.JIS_L_1925_2019);
            }
            else if (e.Item == this.barCheckItemDefBS_EN_13758_1_2001)
            {
                this._viewModel.ChangeDefaultStandard(EnumStandard.BS_EN_13758_1_2001);
            }
            else if (e.Item == this.barCheckItemDefBS_EN_13758_1_2002)
            {
                this._viewModel.ChangeDefaultStandard(EnumStandard.BS_EN_13758_1_2002);
            }
            else if (e.Item == this.barCheckItemDefBS_EN_13758_1_2006)
            {
                this._viewModel.ChangeDefaultStandard(EnumStandard.BS_EN_13758_1_2006);
            }
            else if (e.Item == this.barCheckItemDefBS_EN_13758_1_2007)
            {
                this._viewModel.ChangeDefaultStandard(EnumStandard.BS_EN_13758_1_2007);
            }
            else if (e.Item == this.barCheckItemDefAS_NZS_4399_2017)
            {
                this._viewModel.ChangeDefaultStandard(EnumStandard.AS_NZS_4399_2017);
            }
            else if (e.Item == this.barCheckItemDefAS_4399_2020)
            {
                this._viewModel.ChangeDefaultStandard(EnumStandard.AS_4399_2020);
            }
            else if (e.Item == this.barCheckItemDefAATCC_TM_183_2020)
            {
                this._viewModel.ChangeDefaultStandard(EnumStandard.AATCC_TM_183_2020);
            }
            else if (e.Item == this.barCheckItemDefASTM_D6603_2012)
            {
                this._viewModel.ChangeDefaultStandard(EnumStandard.ASTM_D6603_2012);
            }
            else if (e.Item == this.barCheckItemDefCustomStandard)
            {
                this._viewModel.ChangeDefaultStandard(EnumStandard.CUSTOM);
            }
        }
        /// <summary>
        /// 连接、断开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BarLargeButtonItemConnect_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The button toggles: it disconnects while connected and otherwise opens the
            // connection dialog.
            if (this._viewModel.UiState.DeviceConnected)
            {
                this._viewModel.Disconnect();
            }
            else
            {
                this.ShowDeviceConnect();
            }
        }
        private void BarStaticItemConnectionStatus_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The status bar item opens the connection dialog whatever the current connection
            // state.
            this.ShowDeviceConnect();
        }
        /// <summary>
        /// 信息录入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BarLargeButtonItemInputMeasureInfo_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The dialog receives the current MeasureInfo and a callback; whatever it hands to the
            // callback goes to ChangeMeasureInfo. It is shown modally, centered on this form, with
            // a fixed border and no maximize box.
            Action<MeasureInfo> action = (measureInfo) => this._viewModel.ChangeMeasureInfo(measureInfo);
            Form form = new FormInputMeasureInfo(this._viewModel.UiState.MeasureInfo, action);
            form.StartPosition = FormStartPosition.CenterParent;
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.MaximizeBox = false;
            form.ShowDialog();
        }
        /// <summary>
        /// 校准设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BarLargeButtonItemCalibrationSetting_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Opens calibration settings modally. Its result is not examined, so nothing is
            // recalculated here.
            FormShowHelper.ShowDialog(new FormCalibrationSetting(), FormBorderStyle.FixedDialog);
        }
        /// <summary>
        /// 自定义标准
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BarButtonItemCustomStandardSetting_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Only an OK result recalculates results against the edited custom standard;
            // cancelling leaves existing results untouched.
            if (FormShowHelper.ShowDialog(new FormCustomStandardSetting(), FormBorderStyle.FixedDialog) == DialogResult.OK)
            {
                this._viewModel.ReCalculate(EnumStandard.CUSTOM);
            }
        }

        /// <summary>
        /// 校准计划管理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BarButtonItemInstrumentVerification_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Verification plans need a connected device, and a login (with its Verification
            // authority check) whenever no login holds that authority; a refused login stops here.
            if (!this._viewModel.UiState.DeviceConnected)
            {
                FormShowHelper.ShowMessage("请先连接设备".ToMultiLanguage(), "提示".ToMultiLanguage());
                return;
            }
            if (this._viewModel.IsNeedLogin || !Domain.UseCaseAuthorityJudge.Invoke("Verification"))
            {
                if (FormShowHelper.ShowDialog(new FormLogin(), FormBorderStyle.FixedDialog) != DialogResult.OK)
                {
                    return;
                }
            }
            FormShowHelper.ShowDialog(new FormVerificationSchemeManager(), FormBorderStyle.FixedDialog);
        }

        private void BarLargeButtonItemCalibration_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Calibration and measurement are handed to the view model. Their buttons are enabled
            // only while DeviceConnected is true, as set in the property-changed switch.
            this._viewModel.Calibration();
        }
        private void BarLargeButtonItemMeasure_ItemClick(object sender, ItemClickEventArgs e)
        {
            this._viewModel.Measure();
        }

        private void BarButtonItemDelectSelect_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Deletes only after OK in an OK/Cancel confirmation. The flag set by the last
            // right-click decides whether the sample list or the measure list loses its selected
            // item.
            if (FormShowHelper.ShowMessage("确定要删除选中项吗？".ToMultiLanguage(), "提示".ToMultiLanguage(), new[] { DialogResult.OK, DialogResult.Cancel }) != DialogResult.OK)
            {
                return;
            }
            if (this.isSampleResultSelect)
            {
                this._viewModel.RemoveSelectSampleResultItem();
            }
            else
            {
                this._viewModel.RemoveSelectMeasureResultItem();
            }
        }

        private void BarButtonItemRename_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Prefills the input box with the selected item's current name. This relies on the
            // selection checked by the right-click handler that opened the menu.
            if (this.isSampleResultSelect)
            {
                string name = XtraInputBox.Show("测试名称".ToMultiLanguage(), "重命名".ToMultiLanguage(), this._viewModel.UiState.SampleResultItemSelect.Name, XtraInputBox.Buttons.OK);
                // A null result is treated as a dismissed box and ends silently, while an empty
                // string shows a prompt and renames nothing.
                if (name == null)
                {
                    return;
                }
                if (string.IsNullOrEmpty(name))
                {
                    FormShowHelper.ShowMessage("请输入测试名称".ToMultiLanguage(), "提示".ToMultiLanguage());
                    return;
                }
                this._viewModel.RenameSelectSampleResultItem(name);
            }
            else
            {
                // The measure branch prefills with TestName and follows the same null and empty
                // rules before calling RenameSelectMeasureResultItem.
                string name = XtraInputBox.Show("测试名称".ToMultiLanguage(), "重命名".ToMultiLanguage(), this._viewModel.UiState.MeasureResultItemSelect.TestName, XtraInputBox.Buttons.OK);
                if (name == null)
                {
                    return;
                }
                if (string.IsNullOrEmpty(name))
                {
                    FormShowHelper.ShowMessage("请输入测试名称".ToMultiLanguage(), "提示".ToMultiLanguage());
                    return;
                }
                this._viewModel.RenameSelectMeasureResultItem(name);
            }
        }

        private void BarLargeButtonItemClear_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Only a Yes answer in the Yes/No prompt clears all sample results; No closes the
            // prompt and leaves the data as it is.
            if (FormShowHelper.ShowMessage("是否清除所有数据？".ToMultiLanguage(), "提示".ToMultiLanguage(), new[] { DialogResult.Yes, DialogResult.No }) == DialogResult.Yes)
            {
                this._viewModel.ClearAllSampleResult();
            }
        }
    }
}
