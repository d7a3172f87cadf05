/*
 * Sets up the statistics grid, the two groups of testing-standard menu check items, the
 * transmittance spectrum chart, the calibration timer and a startup update check for the main
 * form. Both standard groups (the current standard and the "Def" default standard) are driven by
 * an EnumStandard value that leaves at most one item checked per group. InitSupportStandard
 * separately enables the items an EnumDeviceType supports. The chart is rebuilt from either
 * per-measurement or per-sample results. The view model is the shared state: it supplies the
 * selected sample, decides whether calibration is due and checks for a newer version.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraVerticalGrid.Rows;
using Globalization;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using UV_TransmittanceMeter.Data.Entity;
using WebAPI.Tables;
using FormBorderStyle = System.Windows.Forms.FormBorderStyle;
using SaveFileDialog = System.Windows.Forms.SaveFileDialog;

namespace UV_TransmittanceMeter.UI
{
    public partial class FormMain : BaseForm
    {
        #region VariableStateMachine


        #endregion

        #region PrivateMethod

        /// <summary>
        /// Gives each statistics row a caption run through ToMultiLanguage and a FieldName; the
        /// grid reads the value by that FieldName from the bound SampleResultItem, so renaming a
        /// property there means changing the matching string here.
        /// </summary>
        private void InitVGridControlStatistical()
        {
            this.rowStatisticalSampleName.Properties.Caption = "样品名称".ToMultiLanguage();
            this.rowStatisticalSampleName.Properties.FieldName = "Name";
            this.rowStatisticalAvgUPF.Properties.Caption = "平均UPF".ToMultiLanguage();
            this.rowStatisticalAvgUPF.Properties.FieldName = "AvgUPF";
            this.rowStatisticalAvgUVA.Properties.Caption = "平均UVA透过率".ToMultiLanguage();
            this.rowStatisticalAvgUVA.Properties.FieldName = "AvgUVA";
            this.rowStatisticalAvgUVB.Properties.Caption = "平均UVB透过率".ToMultiLanguage();
            this.rowStatisticalAvgUVB.Properties.FieldName = "AvgUVB";
            this.rowStatisticalAvgUVACut.Properties.Caption = "平均UVA阻隔率".ToMultiLanguage();
            this.rowStatisticalAvgUVACut.Properties.FieldName = "AvgUVACut";
            this.rowStatisticalAvgUVBCut.Properties.Caption = "平均UVB阻隔率".ToMultiLanguage();
            this.rowStatisticalAvgUVBCut.Properties.FieldName = "AvgUVBCut";
            this.rowStatisticalStandardDeviationUVA.Properties.Caption = "UVA透过率标准偏差".ToMultiLanguage();
            this.rowStatisticalStandardDeviationUVA.Properties.FieldName = "StdUVA";
            this.rowStatisticalStandardDeviationUVB.Properties.Caption = "UVB透过率标准偏差".ToMultiLanguage();
            this.rowStatisticalStandardDeviationUVB.Properties.FieldName = "StdUVB";
            this.rowStatisticalStandardDeviationUPF.Properties.Caption = "UPF标准偏差".ToMultiLanguage();
            this.rowStatisticalStandardDeviationUPF.Properties.FieldName = "StdUPF";
            this.rowStatisticalRelativeStandardDeviationUPF.Properties.Caption = "UPF相对标准偏差".ToMultiLanguage();
            this.rowStatisticalRelativeStandardDeviationUPF.Properties.FieldName = "RstdUPF";
            this.rowStatisticalRelativeStandardDeviationUVA.Properties.Caption = "UVA透过率相对标准偏差".ToMultiLanguage();
            this.rowStatisticalRelativeStandardDeviationUVA.Properties.FieldName = "RstdUVA";
            this.rowStatisticalRelativeStandardDeviationUVB.Properties.Caption = "UVB透过率相对标准偏差".ToMultiLanguage();
            this.rowStatisticalRelativeStandardDeviationUVB.Properties.FieldName = "RstdUVB";
            this.rowStatisticalUVCut.Properties.Caption = "紫外遮蔽率".ToMultiLanguage();
            this.rowStatisticalUVCut.Properties.FieldName = "AvgUVCut";
            this.rowStatisticalUPFCalcValue.Properties.Caption = "UPF计算值".ToMultiLanguage();
            this.rowStatisticalUPFCalcValue.Properties.FieldName = "UPFCalcValue";
            this.rowStatisticalUPFEvaluation.Properties.Caption = "UPF评价".ToMultiLanguage();
            this.rowStatisticalUPFEvaluation.Properties.FieldName = "UPFEvaluation";

            // Binds a new one-element list that holds the object selected at call time; if UiState
            // later points SampleResultItemSelect at another object, the grid keeps showing the
            // old one until this runs again.
            this.vGridControlStatistical.DataSource = new List<SampleResultItem> { _viewModel.UiState.SampleResultItemSelect };
        }
        /// <summary>
        /// Clears all eleven current-standard check items and then checks the one for the given
        /// standard, so at most one stays checked; a value with no case falls to default and leaves
        /// all of them unchecked.
        /// </summary>
        private void InitCheckItemStandard(EnumStandard standard)
        {
            // Clearing first means a newly added check item must be listed here as well as given a
            // case below, or it can stay checked next to another.
            new List<BarCheckItem>
            {
                this.barCheckItemGBT_18830_2009,
                this.barCheckItemJIS_L_1925_2019,
                this.barCheckItemBS_EN_13758_1_2001,
                this.barCheckItemBS_EN_13758_1_2002,
                this.barCheckItemBS_EN_13758_1_2006,
                this.barCheckItemBS_EN_13758_1_2007,
                this.barCheckItemAS_NZS_4399_2017,
                this.barCheckItemAS_4399_2020,
                this.barCheckItemAATCC_TM_183_2020,
                this.barCheckItemASTM_D6603_2012,
                this.barCheckItemCustomStandard,
            }.ForEach(item => item.Checked = false);

            switch (standard)
            {
                case EnumStandard.GBT_18830_2009:
                    this.barCheckItemGBT_18830_2009.Checked = true;
                    break;
                case EnumStandard.JIS_L_1925_2019:
                    this.barCheckItemJIS_L_1925_2019.Checked = true;
                    break;
                case EnumStandard.BS_EN_13758_1_2001:
                    this.barCheckItemBS_EN_13758_1_2001.Checked = true;
                    break;
                case EnumStandard.BS_EN_13758_1_2002:
                    this.barCheckItemBS_EN_13758_1_2002.Checked = true;
                    break;
                case EnumStandard.BS_EN_13758_1_2006:
                    this.barCheckItemBS_EN_13758_1_2006.Checked = true;
                    break;
                case EnumStandard.BS_EN_13758_1_2007:
                    this.barCheckItemBS_EN_13758_1_2007.Checked = true;
                    break;
                case EnumStandard.AS_NZS_4399_2017:
                    this.barCheckItemAS_NZS_4399_2017.Checked = true;
                    break;
                case EnumStandard.AS_4399_2020:
                    this.barCheckItemAS_4399_2020.Checked = true;
                    break;
                case EnumStandard.AATCC_TM_183_2020:
                    this.barCheckItemAATCC_TM_183_2020.Checked = true;
                    break;
                case EnumStandard.ASTM_D6603_2012:
                    this.barCheckItemASTM_D6603_2012.Checked = true;
                    break;
                case EnumStandard.CUSTOM:
                    this.barCheckItemCustomStandard.Checked = true;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Same clear-then-check pass as InitCheckItemStandard, but on the separate "Def" items, so
        /// the default standard and the current standard are tracked independently.
        /// </summary>
        private void InitCheckItemDefaultStandard(EnumStandard standard)
        {
            new List<BarCheckItem>
            {
                this.barCheckItemDefGBT_18830_2009,
                this.barCheckItemDefJIS_L_1925_2019,
                this.barCheckItemDefBS_EN_13758_1_2001,
                this.barCheckItemDefBS_EN_13758_1_2002,
                this.barCheckItemDefBS_EN_13758_1_2006,
                this.barCheckItemDefBS_EN_13758_1_2007,
                this.barCheckItemDefAS_NZS_4399_2017,
                this.barCheckItemDefAS_4399_2020,
                this.barCheckItemDefAATCC_TM_183_2020,
                this.barCheckItemDefASTM_D6603_2012,
                this.barCheckItemDefCustomStandard,
            }.ForEach(item => item.Checked = false);

            switch (standard)
            {
                case EnumStandard.GBT_18830_2009:
                    this.barCheckItemDefGBT_18830_2009.Checked = true;
                    break;
                case EnumStandard.JIS_L_1925_2019:
                    this.barCheckItemDefJIS_L_1925_2019.Checked = true;
                    break;
                case EnumStandard.BS_EN_13758_1_2001:
                    this.barCheckItemDefBS_EN_13758_1_2001.Checked = true;
                    break;
                case EnumStandard.BS_EN_13758_1_2002:
                    this.barCheckItemDefBS_EN_13758_1_2002.Checked = true;
                    break;
                case EnumStandard.BS_EN_13758_1_2006:
                    this.barCheckItemDefBS_EN_13758_1_2006.Checked = true;
                    break;
                case EnumStandard.BS_EN_13758_1_2007:
                    this.barCheckItemDefBS_EN_13758_1_2007.Checked = true;
                    break;
                case EnumStandard.AS_NZS_4399_2017:
                    this.barCheckItemDefAS_NZS_4399_2017.Checked = true;
                    break;
                case EnumStandard.AS_4399_2020:
                    this.barCheckItemDefAS_4399_2020.Checked = true;
                    break;
                case EnumStandard.AATCC_TM_183_2020:
                    this.barCheckItemDefAATCC_TM_183_2020.Checked = true;
                    break;
                case EnumStandard.ASTM_D6603_2012:
                    this.barCheckItemDefASTM_D6603_2012.Checked = true;
                    break;
                case EnumStandard.CUSTOM:
                    this.barCheckItemDefCustomStandard.Checked = true;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Sets only Enabled, never Checked, on both groups; an item that is already checked keeps
        /// its check mark even when it is disabled here.
        /// </summary>
        private void InitSupportStandard(EnumDeviceType deviceType)
        {
            switch (deviceType)
            {
                // Unknown and UPF600 share one branch: only GB/T 18830-2009 stays enabled in both
                // groups, and the other ten items in each group are disabled.
                case EnumDeviceType.Unknown:
                case EnumDeviceType.UPF600:
                    barCheckItemGBT_18830_2009.Enabled = true;
                    barCheckItemJIS_L_1925_2019.Enabled = false;
                    barCheckItemBS_EN_13758_1_2001.Enabled = false;
                    barCheckItemBS_EN_13758_1_2002.Enabled = false;
                    barCheckItemBS_EN_13758_1_2006.Enabled = false;
                    barCheckItemBS_EN_13758_1_2007.Enabled = false;
                    barCheckItemAS_NZS_4399_2017.Enabled = false;
                    barCheckItemAS_4399_2020.Enabled = false;
                    barCheckItemAATCC_TM_183_2020.Enabled = false;
                    barCheckItemASTM_D6603_2012.Enabled = false;
                    barCheckItemCustomStandard.Enabled = false;

                    barCheckItemDefGBT_18830_2009.Enabled = true;
                    barCheckItemDefJIS_L_1925_2019.Enabled = false;
                    barCheckItemDefBS_EN_13758_1_2001.Enabled = false;
                    barCheckItemDefBS_EN_13758_1_2002.Enabled = false;
                    barCheckItemDefBS_EN_13758_1_2006.Enabled = false;
                    barCheckItemDefBS_EN_13758_1_2007.Enabled = false;
                    barCheckItemDefAS_NZS_4399_2017.Enabled = false;
                    barCheckItemDefAS_4399_2020.Enabled = false;
                    barCheckItemDefAATCC_TM_183_2020.Enabled = false;
                    barCheckItemDefASTM_D6603_2012.Enabled = false;
                    barCheckItemDefCustomStandard.Enabled = false;
                    break;
                // These four models enable every standard in both groups, including the custom
                // one.
                case EnumDeviceType.UPF620:
                case EnumDeviceType.UPF620B:
                case EnumDeviceType.UPF660B:
                case EnumDeviceType.UPF660:
                    barCheckItemGBT_18830_2009.Enabled = true;
                    barCheckItemJIS_L_1925_2019.Enabled = true;
                    barCheckItemBS_EN_13758_1_2001.Enabled = true;
                    barCheckItemBS_EN_13758_1_2002.Enabled = true;
                    barCheckItemBS_EN_13758_1_2006.Enabled = true;
                    barCheckItemBS_EN_13758_1_2007.Enabled = true;
                    barCheckItemAS_NZS_4399_2017.Enabled = true;
                    barCheckItemAS_4399_2020.Enabled = true;
                    barCheckItemAATCC_TM_183_2020.Enabled = true;
                    barCheckItemASTM_D6603_2012.Enabled = true;
                    barCheckItemCustomStandard.Enabled = true;

                    barCheckItemDefGBT_18830_2009.Enabled = true;
                    barCheckItemDefJIS_L_1925_2019.Enabled = true;
                    barCheckItemDefBS_EN_13758_1_2001.Enabled = true;
                    barCheckItemDefBS_EN_13758_1_2002.Enabled = true;
                    barCheckItemDefBS_EN_13758_1_2006.Enabled = true;
                    barCheckItemDefBS_EN_13758_1_2007.Enabled = true;
                    barCheckItemDefAS_NZS_4399_2017.Enabled = true;
                    barCheckItemDefAS_4399_2020.Enabled = true;
                    barCheckItemDefAATCC_TM_183_2020.Enabled = true;
                    barCheckItemDefASTM_D6603_2012.Enabled = true;
                    barCheckItemDefCustomStandard.Enabled = true;
                    break;
                // Any other device type changes nothing, so the items keep whatever Enabled state
                // an earlier call left.
                default:
                    break;
            }
        }
        /// <summary>
        /// Rebuilds the chart from single-measurement results; the series are cleared first, so a
        /// null list leaves an empty chart.
        /// </summary>
        private void UpdateChart(List<SingleMeasureResultItem> measureResultItems)
        {
            this.chartControlTransSpectrum.Series.Clear();

            if (measureResultItems != null)
            {
                // Makes one line series per result, named by TestName; an empty list clears the
                // chart and adds nothing.
                Series[] seriesList = measureResultItems.Select(item =>
                {
                    Series series = new Series(item.TestName, ViewType.Line);
                    // Pairs each spectrum value with the wavelength at the same index, so
                    // Wavelengths must have at least as many entries as Spectrums. For example,
                    // value 12.34567 at index 0 with Wavelengths[0] = 290 gives a point with the
                    // text argument "290nm" and value 12.346.
                    series.Points.AddRange(item.Spectrums.Select((spectrum, i) => new SeriesPoint($"{item.Wavelengths[i]}nm", new double[] { Math.Round(spectrum, 3) })).ToArray());

                    return series;
                }).ToArray();

                chartControlTransSpectrum.Series.AddRange(seriesList);
            }

            // Asks the chart control to repaint now that the series have been swapped.
            this.chartControlTransSpectrum.Update();
        }
        /// <summary>
        /// Per-sample overload. Unlike the measurement overload, a null or empty list returns
        /// before clearing, so the series already on the chart stay visible.
        /// </summary>
        private void UpdateChart(List<SampleResultItem> sampleReultItems)
        {
            if (sampleReultItems == null || sampleReultItems.Count == 0) return;

            Series[] seriesList = sampleReultItems.Select(item =>
            {
                Series series = new Series(item.Name, ViewType.Line);
                // A sample with no TransSpectrum still yields a series, named after the sample but
                // with no points.
                if (item.TransSpectrum != null)
                {
                    // Same index pairing as the measurement overload: WaveLengths[i] labels
                    // TransSpectrum[i], and the value is rounded to three decimals.
                    series.Points.AddRange(item.TransSpectrum.Select((spectrum, i) => new SeriesPoint($"{item.WaveLengths[i]}nm", new double[] { Math.Round(spectrum, 3) })).ToArray());
                }
                return series;
            }).ToArray();

            // The series are all built before the old ones are cleared, so the chart is emptied
            // only after the new set is ready.
            this.chartControlTransSpectrum.Series.Clear();
            chartControlTransSpectrum.Series.AddRange(seriesList);

            this.chartControlTransSpectrum.Update();
        }
       
        /// <summary>
        /// On each tick, calls Calibration only when CheckCalibration returns true; otherwise the
        /// tick does nothing.
        /// </summary>
        private void TimerCheckCalibrationTime_Tick(object sender, EventArgs e)
        {
            if (!_viewModel.CheckCalibration()) return;
            // 定标
            _viewModel.Calibration();
        }
        /// <summary>
        /// 自动检查是否有新版本，有新版本则弹出窗口提示
        /// </summary>
        private void AutoCheckUpdate()
        {
            // These locals are written inside the task and read afterwards; reading them is valid
            // because Result waits for the task to finish.
            Versions release = null;
            bool hasUpdate = false;
            // Runs the version check on the thread pool, but Result blocks the calling thread
            // until it completes, so the form does not respond while the check runs.
            string error = Task.Run(() =>
            {
                // Any exception is caught inside the task and returned as its message, so Result
                // yields a string instead of throwing. An empty string means the check succeeded.
                try
                {
                    // The value is assigned only if CheckVersionUpdate returns, so on an exception
                    // hasUpdate stays false and release keeps whatever value the out parameter
                    // last had.
                    hasUpdate = _viewModel.CheckVersionUpdate(out release, true);
                    return string.Empty;
                }
                catch (Exception ex)
                {
                    return ex.Message;
                }
            }).Result;

            // The update dialog opens only when the check reported a newer version, and it
            // receives the release returned by the check.
            if (hasUpdate)
            {
                FormShowHelper.ShowDialog(new FormUpdate(release), FormBorderStyle.FixedDialog);
            }

            // The failure message is handled separately from the dialog; when the check throws,
            // hasUpdate stays false, so only this message appears.
            if (!string.IsNullOrEmpty(error))
            {
                FormShowHelper.ShowMessage("CheckVersionUpdate fail: " + error, "", new[] { DialogResult.OK }, 0, this);
            }
        }

        #endregion
    }
}
