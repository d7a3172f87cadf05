/*
 * Builds a verification scheme in memory while the user fills in a form, then hands it to a caller
 * once it is complete. The constructor creates one VerificationScheme with all four
 * sub-configurations. The Add and Set methods append to or overwrite that single object, then
 * rebuild the matching table and chart data in UiState. Name, remark and standard live only in
 * UiState until CreateVerificationScheme copies them in. CreateVerificationScheme is the last
 * step: it checks each section in a fixed order, reports the first gap through MessageAction, and
 * passes the scheme to the supplied callback only when every check passes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using UV_TransmittanceMeter.Data.Entity;
using UV_TransmittanceMeter.Tool;
using DevExpress.XtraCharts;
using Globalization;

namespace UV_TransmittanceMeter.UI
{
    public class ViewModelCreateVerificationScheme
    {
        /// <summary>
        /// MessageBox回调
        /// </summary>
        public MessageAction? MessageAction { get; set; }
        /// <summary>
        /// UI状态
        /// </summary>
        public readonly UIState UiState = new UIState();

        /// <summary>
        /// 校验方式配置
        /// </summary>
        private readonly VerificationScheme verificationScheme;

        public ViewModelCreateVerificationScheme()
        {
            // All four sub-configuration objects are created here, so the Add and Set methods and
            // the checks in CreateVerificationScheme can reach them directly.
            verificationScheme = new VerificationScheme()
            {
                 WavelengthVerificationConfig = new WavelengthVerificationConfig(),
                 TransmittanceVerificationConfig = new TransmittanceVerificationConfig(),
                 UPFVerificationConfig = new UPFVerificationConfig() ,
                 BaselineVerificationConfig = new BaselineVerificationConfig() ,
            };
        }

        public void Create()
        {
        }

        /// <summary>
        /// 添加波长标准峰配置
        /// </summary>
        /// <param name="wavePark"></param>
        public void AddWavePark(double wavePark,double judgmentCriteria)
        {
            // A peak and its criterion are appended together so StandardPeaks and
            // JudgmentCriterias stay the same length, because UpdateWavelengthDataTable reads both
            // by the same index; a duplicate peak is not rejected and just becomes another row.
            verificationScheme.WavelengthVerificationConfig.StandardPeaks.Add(wavePark);
            verificationScheme.WavelengthVerificationConfig.JudgmentCriterias.Add(judgmentCriteria);
            UpdateWavelengthDataTable();
        }

        /// <summary>
        /// 添加透过率校验配置
        /// </summary>
        /// <param name="verificationSample"></param>
        public void AddTransmittanceVerificationSample(VerificationSample verificationSample)
        {
            // The whole table and chart are rebuilt from every stored sample, not only the new
            // one, so row numbers and series follow the list order.
            verificationScheme.TransmittanceVerificationConfig.Samples.Add(verificationSample);
            UpdateTransmittanceDataTable();
            UpdateTransmittanceSeries();
        }
        /// <summary>
        /// 添加UPF校验配置
        /// </summary>
        /// <param name="verificationSample"></param>
        public void AddUpfVerificationSample(VerificationSample verificationSample)
        {
            // Same flow as the transmittance path but against the UPF sample list, so the two
            // sample lists and their tables are kept apart.
            verificationScheme.UPFVerificationConfig.Samples.Add(verificationSample);
            UpdateUpfDataTable();
            UpdateUpfSeries();
        }

        /// <summary>
        /// 设置基础平均透过率判定标准
        /// </summary>
        /// <param name="avgTransmittanceCriteria"></param>
        public void SetBaselineAvgTransmittanceCriteria(double avgTransmittanceCriteria)
        {
            // Stored twice: the scheme keeps the value that CreateVerificationScheme checks, and
            // UiState keeps the copy the form shows.
            verificationScheme.BaselineVerificationConfig.AvgTransmittanceCriteria = avgTransmittanceCriteria;
            UiState.BaselineAvgTransmittanceCriteria = avgTransmittanceCriteria;
        }

        public void SetBaselineRMSCriteria(double rmsCriteria)
        {
            // A value of zero or below is accepted here but makes CreateVerificationScheme stop
            // with the baseline RMS prompt.
            verificationScheme.BaselineVerificationConfig.RMSCriteria = rmsCriteria;
            UiState.BaselineRMSCriteria = rmsCriteria;
        }

        /// <summary>
        /// 修改名称
        /// </summary>
        /// <param name="name"></param>
        public void ChangeName(string name)
        {
            // Name, remark and standard are held only in UiState and reach the scheme only when
            // CreateVerificationScheme succeeds.
            UiState.Name = name;
        }

        /// <summary>
        /// 修改备注
        /// </summary>
        /// <param name="remark"></param>
        public void ChangeRemark(string remark)
        {
            UiState.Remark = remark;
        }

        /// <summary>
        /// 修改测量标准
        /// </summary>
        /// <param name="standard"></param>
        public void ChangeStandard(EnumStandard standard)
        {
            // Changing the standard does not rebuild the transmittance or UPF tables; rows already
            // built keep the values computed with the standard that was selected when their sample
            // was added.
            UiState.Standard = standard;
        }

        /// <summary>
        /// 创建校验方式
        /// </summary>
        /// <param name="action"></param>
        public bool CreateVerificationScheme(Action<VerificationScheme> action)
        {
            // Checks run in this order and stop at the first failure, so the user sees one message
            // at a time; with no name and no peaks, only the name prompt appears. A failed check
            // changes nothing in the scheme.
            if (string.IsNullOrEmpty(UiState.Name))
            {
                MessageAction?.Invoke("请输入名称".ToMultiLanguage(), "");
                return false;
            }

            if (verificationScheme.WavelengthVerificationConfig.StandardPeaks.Count == 0)
            {
                MessageAction?.Invoke("请添加波长标准峰".ToMultiLanguage(), "");
                return false;
            }

            if (verificationScheme.TransmittanceVerificationConfig.Samples.Count == 0)
            {
                MessageAction?.Invoke("请添加透过率校验片".ToMultiLanguage(), "");
                return false;
            }

            if (verificationScheme.UPFVerificationConfig.Samples.Count == 0)
            {
                MessageAction?.Invoke("请添加UPF校验片".ToMultiLanguage(), "");
                return false;
            }

            // A criterion of zero or below counts as not entered, so both baseline values must be
            // set to positive numbers before the scheme can be created.
            if (verificationScheme.BaselineVerificationConfig.AvgTransmittanceCriteria <= 0)
            {
                MessageAction?.Invoke("请输入基线平均值判定标准".ToMultiLanguage(), "");
                return false;
            }

            if (verificationScheme.BaselineVerificationConfig.RMSCriteria <= 0)
            {
                MessageAction?.Invoke("请输入基线RMS判定标准".ToMultiLanguage(), "");
                return false;
            }

            // The form fields are copied in only after every check passes, so a failed call leaves
            // the scheme's own Name, Remark and Standard as they were.
            verificationScheme.Name = UiState.Name;
            verificationScheme.Remark = UiState.Remark;
            verificationScheme.Standard = UiState.Standard;

            // The callback receives the internal scheme object itself, so later Add or Set calls
            // on this view model change the object the caller was given.
            action.Invoke(verificationScheme);

            return true;
        }

        /// <summary>
        /// 更新波长标准峰的数据源
        /// </summary>
        private void UpdateWavelengthDataTable()
        {
            // A fresh table is built on each call and swapped into UiState with one assignment.
            DataTable dataSource = new DataTable();
            dataSource.Columns.Add("Number", typeof(string));
            dataSource.Columns.Add("WavePark", typeof(double));
            dataSource.Columns.Add("JudgmentCriteria", typeof(double));
            for (int i = 0; i < verificationScheme.WavelengthVerificationConfig.StandardPeaks.Count; i++)
            {
                // Number is one-based, so the first peak shows as 1; the int goes into a string
                // column. JudgmentCriterias[i] depends on AddWavePark having filled both lists
                // together.
                dataSource.Rows.Add(i + 1,verificationScheme.WavelengthVerificationConfig.StandardPeaks[i], verificationScheme.WavelengthVerificationConfig.JudgmentCriterias[i]);
            }

            UiState.WavelengthDataTable = dataSource;
        }

        /// <summary>
        /// 更新透过率校验数据源
        /// </summary>
        private void UpdateTransmittanceDataTable()
        {
            DataTable dataSource = new DataTable();
            dataSource.Columns.Add("Number", typeof(string));
            dataSource.Columns.Add("Name", typeof(string));
            dataSource.Columns.Add("AvgTrans", typeof(string));
            dataSource.Columns.Add("UPF", typeof(string));
            dataSource.Columns.Add("JudgmentCriteria", typeof(string));
            var config = verificationScheme.TransmittanceVerificationConfig;
            for (int i = 0; i < config.Samples.Count; i++)
            {
                // Each sample carries its own wavelength grid (start, interval, count) next to its
                // measured spectrum, and Calculate is given all of these together.
                int waveStart = config.Samples[i].WaveStart;
                int waveCount = config.Samples[i].WaveCount;
                int waveInterval = config.Samples[i].WaveInterval;
                var spectrums = config.Samples[i].Spectrums;

                // This runs before CreateVerificationScheme, so verificationScheme.Standard is
                // still its initial value here; the standard picked in UiState is used instead.
                Calculate calculate = new Calculate(waveStart, waveInterval, waveCount, spectrums, UiState.Standard);
                Dictionary<string, double> measureResult = calculate.ToDictionary();

                // The row shows the AvgTrans result with two decimals and a percent sign (85.234
                // becomes 85.23%) and the UPF result with two decimals (50 becomes 50.00).
                dataSource.Rows.Add(i + 1, config.Samples[i].Name, string.Format("{0:0.00}%", measureResult["AvgTrans"]), measureResult["UPF"].ToString("F2"), config.Samples[i].JudgmentCriteria);
            }

            UiState.TransmittanceDataTable = dataSource;
        }

        /// <summary>
        /// 更新透过率校验的折线图
        /// </summary>
        private void UpdateTransmittanceSeries()
        {
            var transmittanceVerificationConfig = verificationScheme.TransmittanceVerificationConfig;
            List<Series> seriesList = new List<Series>();
            for (int i = 0; i < transmittanceVerificationConfig.Samples.Count; i++)
            {
                // Wavelength k on the x axis is waveStart + waveInterval * k; with start 280,
                // interval 5 and count 3 the grid is 280, 285, 290.
                int waveStart = transmittanceVerificationConfig.Samples[i].WaveStart;
                int waveCount = transmittanceVerificationConfig.Samples[i].WaveCount;
                int waveInterval = transmittanceVerificationConfig.Samples[i].WaveInterval;
                var spectrums = transmittanceVerificationConfig.Samples[i].Spectrums;

                // 波长
                int[] wavelengths = Enumerable.Range(0, waveCount).Select(k => waveStart + waveInterval * k).ToArray();

                // One unnamed line series is created per sample, in sample order.
                Series series = new Series("", ViewType.Line);
                // Point k pairs spectrum value k with wavelength k, so a spectrum must not have
                // more values than waveCount. Labels read like 280nm, and values are rounded to
                // three decimals, so 12.34567 becomes 12.346.
                series.Points.AddRange(spectrums.Select((spectrum, k) => new SeriesPoint($"{wavelengths[k]}nm", Math.Round(spectrum, 3))).ToArray());
                seriesList.Add(series);
            }

            // The whole list is replaced, as with the tables.
            UiState.TransmittanceSeries = seriesList;
        }

        /// <summary>
        /// 更新Upf校验数据源
        /// </summary>
        private void UpdateUpfDataTable()
        {
            DataTable dataSource = new DataTable();
            dataSource.Columns.Add("Number", typeof(string));
            dataSource.Columns.Add("Name", typeof(string));
            dataSource.Columns.Add("AvgTrans", typeof(string));
            dataSource.Columns.Add("UPF", typeof(string));
            dataSource.Columns.Add("JudgmentCriteria", typeof(string));
            var config = verificationScheme.UPFVerificationConfig;
            for (int i = 0; i < config.Samples.Count; i++)
            {

                int waveStart = config.Samples[i].WaveStart;
                int waveCount = config.Samples[i].WaveCount;
                int waveInterval = config.Samples[i].WaveInterval;
                var spectrums = config.Samples[i].Spectrums;

                Calculate calculate = new Calculate(waveStart, waveInterval, waveCount, spectrums, UiState.Standard);
                Dictionary<string, double> measureResult = calculate.ToDictionary();

                // Same columns and formatting as the transmittance table; UPF samples go through
                // the same Calculate step, using the standard held in UiState.
                dataSource.Rows.Add(i + 1, config.Samples[i].Name, string.Format("{0:0.00}%", measureResult["AvgTrans"]), measureResult["UPF"].ToString("F2"), config.Samples[i].JudgmentCriteria);
            }

            UiState.UpfDataTable = dataSource;
        }

        /// <summary>
        /// 更新Upf校验的折线图
        /// </summary>
        private void UpdateUpfSeries()
        {
            var upfVerificationConfig = verificationScheme.UPFVerificationConfig;
            List<Series> seriesList = new List<Series>();
            for (int i = 0; i < upfVerificationConfig.Samples.Count; i++)
            {
                int waveStart = upfVerificationConfig.Samples[i].WaveStart;
                int waveCount = upfVerificationConfig.Samples[i].WaveCount;
                int waveInterval = upfVerificationConfig.Samples[i].WaveInterval;
                var spectrums = upfVerificationConfig.Samples[i].Spectrums;

                // 波长
                int[] wavelengths = Enumerable.Range(0, waveCount).Select(k => waveStart + waveInterval * k).ToArray();

                Series series = new Series("", ViewType.Line);
                // Points are built exactly as in UpdateTransmittanceSeries, here from the UPF
                // sample list.
                series.Points.AddRange(spectrums.Select((spectrum, k) => new SeriesPoint($"{wavelengths[k]}nm", Math.Round(spectrum, 3))).ToArray());
                seriesList.Add(series);
            }

            UiState.UpfSeries = seriesList;
        }


        #region UI状态
        /// <summary>
        /// Holds what the form displays; every property setter below writes through SetField from
        /// ObservableState.
        /// </summary>
        public class UIState : ObservableState
        {
            /// <summary>
            /// 加载框
            /// </summary>
            public readonly ObservableField<(bool isLoading, string? message, bool canCancel, int delayMSec)> Loading = new ObservableField<(bool isLoading, string? message, bool canCancel, int delayMSec)>((false, null, false, 20));
            /// <summary>
            /// 基线平均值判定标准
            /// </summary>
            private double _baselineAvgTransmittanceCriteria;
            public double BaselineAvgTransmittanceCriteria
            {
                get => _baselineAvgTransmittanceCriteria;
                set => SetField(ref _baselineAvgTransmittanceCriteria, value);
            }
            /// <summary>
            /// 基线RMS判定标准
            /// </summary>
            private double _baselineRMSCriteria;
            public double BaselineRMSCriteria
            {
                get => _baselineRMSCriteria;
                set => SetField(ref _baselineRMSCriteria, value);
            }

            /// <summary>
            /// 名称
            /// </summary>
            private string _name="";
            public string Name
            {
                get => _name;
                set => SetField(ref _name, value);
            }

            /// <summary>
            /// 备注
            /// </summary>
            private string _remark = "";
            public string Remark
            {
                get => _remark;
                set => SetField(ref _remark, value);
            }

            /// <summary>
            /// 测量标准
            /// </summary>
            private EnumStandard _standard = EnumStandard.GBT_18830_2009;
            /// <summary>
            /// Starts at GBT_18830_2009, which is also the standard the tables use until
            /// ChangeStandard is called.
            /// </summary>
            public EnumStandard Standard
            {
                get => _standard;
                set => SetField(ref _standard, value);
            }

            /// <summary>
            /// 波长标准峰数据源
            /// </summary>
            private DataTable _wavelengthDataTable = new DataTable();
            /// <summary>
            /// The table and series properties start as empty objects, so the view has something to
            /// bind before any peak or sample is added.
            /// </summary>
            public DataTable WavelengthDataTable
            {
                get => _wavelengthDataTable;
                set => SetField(ref _wavelengthDataTable, value);
            }

            /// <summary>
            /// 透过率校验数据源
            /// </summary>
            private DataTable _transmittanceDataTable = new DataTable();
            public DataTable TransmittanceDataTable
            {
                get => _transmittanceDataTable;
                set => SetField(ref _transmittanceDataTable, value);
            }

            /// <summary>
            /// Upf校验数据源
            /// </summary>
            private DataTable _upfDataTable = new DataTable();
            public DataTable UpfDataTable
            {
                get => _upfDataTable;
                set => SetField(ref _upfDataTable, value);
            }

            /// <summary>
            /// 透过率校验折线图
            /// </summary>
            private List<Series> _transmittanceSeries = new List<Series>();
            public List<Series> TransmittanceSeries
            {
                get => _transmittanceSeries;
                set => SetField(ref _transmittanceSeries, value);
            }

            /// <summary>
            /// Upf校验折现图
            /// </summary>
            private List<Series> _upfSeries = new List<Series>();
            public List<Series> UpfSeries
            {
                get => _upfSeries;
                set => SetField(ref _upfSeries, value);
            }
        }
        #endregion
    }
}
