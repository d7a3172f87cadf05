/*
 * Collects repeated spectral readings from the shared device repository, keeps every successful
 * one, and republishes derived views to the bound UiState after each reading. Each Measure call
 * checks the connection, blocks re-entry with a busy flag, awaits one device reading and appends
 * it. It then rebuilds the chart series, the per-reading table, the averaged result with its
 * table, and the done flag, in that order. The averaged result is the point-by-point mean of all
 * stored spectra, and GetAverageMeasureResult hands it out. Standard decides how every stored
 * reading is calculated and is reapplied to all of them on each refresh.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using UV_TransmittanceMeter.Data;
using UV_TransmittanceMeter.Data.Entity;
using UV_TransmittanceMeter.Data.Repository;

namespace UV_TransmittanceMeter.UI
{
    public class ViewModelAverageMeasure
    {
        /// <summary>
        /// 消息处理器
        /// </summary>
        public MessageAction MessageAction { get; set; }

        /// <summary>
        /// UI状态绑定
        /// </summary>
        public readonly UIState UiState = new UIState();

        /// <summary>
        /// 国家标准
        /// </summary>
        public EnumStandard Standard { get; set; } = EnumStandard.GBT_18830_2009;

        /// <summary>
        /// 仪器管理类
        /// </summary>
        private readonly RepositoryDevice _repositoryDevice = RepositoryDevice.Instance;

        /// <summary>
        /// 多次测试需要求平均值
        /// 测量结果集合
        /// 用于计算平均值
        /// </summary>
        private List<MeasureResult> _measureResults = new List<MeasureResult>();

        /// <summary>
        /// 测试结果平均值
        /// </summary>
        private MeasureResult _averageMeasureResult;

        /// <summary>
        /// 测量控制
        /// </summary>
        private bool _isHandler;

        public ViewModelAverageMeasure()
        {
        }

        /// <summary>
        /// 测量
        /// </summary>
        public async void Measure()
        {
            // The connection is checked before the busy flag. A disconnected device therefore only
            // shows a prompt and leaves the flag as it was.
            if (!CheckDeviceConnect()) return;
            // The flag is set synchronously before the first await. A second call made while the
            // device read is in flight returns here instead of starting a parallel measurement.
            // Both exit paths below clear it again.
            if (_isHandler) return;
            _isHandler = true;
            ShowLoading(Globalization.MultiLanguage.ToMultiLanguage("测量中..."));
            var (successful, errorMsg, uvTransmittanceMeterMeasureResult) = await _repositoryDevice.Measure();
            // On failure nothing is appended, so the chart and tables keep showing the earlier
            // readings.
            if (!successful)
            {
                CloseLoading();
                MessageAction?.Invoke(Globalization.MultiLanguage.ToMultiLanguage("测量失败") + "：" + errorMsg, null, new[] { DialogResult.OK });
                _isHandler = false;
                return;
            }
            // Only the raw spectrum and its wavelength axis are copied into a new result.
            // Calculated values are produced later by Calculate during the table refresh.
            _measureResults.Add(new MeasureResult
            {
                WaveStart = uvTransmittanceMeterMeasureResult.WaveStart,
                WaveInterval = uvTransmittanceMeterMeasureResult.WaveInterval,
                WaveCount = uvTransmittanceMeterMeasureResult.WaveCount,
                Spectrums = uvTransmittanceMeterMeasureResult.Spectrums
            });
            // The per-reading table runs Calculate on every stored result. The average table then
            // replaces the result that GetAverageMeasureResult returns.
            UpdateChartSeries();
            UpdateDataTableMultiple();
            UpdateDataTableAverage();
            UpdateIsEnableDone();
            CloseLoading();
            _isHandler = false;
        }

        /// <summary>
        /// 获取平均值测量结果
        /// </summary>
        /// <returns></returns>
        public MeasureResult GetAverageMeasureResult()
        {
            // Stays null until the first successful measurement, because only
            // UpdateDataTableAverage assigns it.
            return _averageMeasureResult;
        }

        /// <summary>
        /// 更新图表状态
        /// </summary>
        private void UpdateChartSeries()
        {
            // Builds a new list on every call, so UiState receives a new reference. All stored
            // readings are redrawn, not just the newest.
            var seriesList = new List<DevExpress.XtraCharts.Series>();
            int index = 1;
            _measureResults.ForEach(measureResult =>
            {
                var waveStart = measureResult.WaveStart;
                var waveCount = measureResult.WaveCount;
                var waveInterval = measureResult.WaveInterval;
                // The wavelength axis is derived, not stored. For example, start 290, interval 5
                // and count 3 give 290, 295 and 300.
                var wavelengths = Enumerable.Range(0, waveCount)
                    .Select(k => (double)waveStart + (waveInterval * k))
                    .ToArray();

                var spectrums = measureResult.Spectrums;


                // Each series is named by its 1-based position in the stored list, which matches
                // the Number column of the per-reading table.
                var series = new DevExpress.XtraCharts.Series(index.ToString(), DevExpress.XtraCharts.ViewType.Line)
                {
                    ShowInLegend = true
                };

                // Each point is labeled with its wavelength to one decimal plus nm, for example
                // 295.0nm. Its value is the spectrum value rounded to three decimals. The
                // wavelengths[k] lookup requires the spectrum to have no more entries than
                // WaveCount.
                series.Points.AddRange(
                    spectrums.Select((spectrum, k) => new DevExpress.XtraCharts.SeriesPoint(
                        $"{wavelengths[k]:F1}nm",
                        new[] { Math.Round((double)spectrum, 3) }
                    )).ToArray()
                );

                seriesList.Add(series);
                index++;
            });

            UiState.SeriesList = seriesList;
        }

        /// <summary>
        /// 更新测量结果表格
        /// </summary>
        private void UpdateDataTableMultiple()
        {
            DataTable dataTable = new DataTable();
            dataTable.Columns.Add("Number", typeof(string));
            dataTable.Columns.Add("AvgTrans", typeof(string));
            dataTable.Columns.Add("UPF", typeof(string));
            int number = 1;
            // Calculate is rerun for every stored reading on each refresh. If Standard changes
            // between measurements, earlier rows are recalculated under the new standard too.
            _measureResults.ForEach(measureResult =>
            {
                measureResult.Calculate(Standard);
                // AvgTrans is formatted with two decimals and a percent sign, so 12.345 becomes
                // 12.35%. UPF also gets two decimals.
                var avgTrans = $"{measureResult.CalcResult["AvgTrans"]:0.00}%";
                var upf = measureResult.CalcResult["UPF"].ToString("F2");
                dataTable.Rows.Add(number.ToString(),  avgTrans, upf);
                number++;
            });

            UiState.DataTableMultiple = dataTable;
        }

        /// <summary>
        /// 更新平均值表格
        /// </summary>
        private void UpdateDataTableAverage()
        {
            DataTable dataTable = new DataTable();
            dataTable.Columns.Add("AvgTrans", typeof(string));
            dataTable.Columns.Add("UPF", typeof(string));
            // With no readings, the table has its columns but no rows, and the previous averaged
            // result is left unchanged.
            if (_measureResults.Count > 0)
            {
                // The length of the averaged spectrum comes from the first reading. Every other
                // reading needs at least that many points, or the index below throws.
                var spectrums = new float[_measureResults[0].Spectrums.Count];
                for (int k = 0; k < spectrums.Length; k++)
                {
                    float spectrum = 0;
                    foreach (var measureResult in _measureResults)
                    {
                        spectrum += measureResult.Spectrums[k];
                    }
                    // This is the mean per wavelength point: readings of 10 and 20 at the same
                    // index give 15.
                    spectrums[k] = spectrum / _measureResults.Count;
                }

                // The wave axis is copied from the first reading. All readings are expected to
                // share the same start, interval and count.
                _averageMeasureResult = new MeasureResult()
                {
                    WaveStart = _measureResults[0].WaveStart,
                    WaveInterval = _measureResults[0].WaveInterval,
                    WaveCount = _measureResults[0].WaveCount,
                    Spectrums = spectrums.ToList()
                };
                _averageMeasureResult.Calculate(Standard);
                var avgTrans = $"{_averageMeasureResult.CalcResult["AvgTrans"]:0.00}%";
                var upf = _averageMeasureResult.CalcResult["UPF"].ToString("F2");
                dataTable.Rows.Add(avgTrans, upf);
            }

            UiState.DataTableAverage = dataTable;
        }

        /// <summary>
        /// 更新是否可以点击完成按钮
        /// </summary>
        private void UpdateIsEnableDone()
        {
            // Done is enabled once at least one reading exists. This class never removes readings,
            // so once enabled it stays enabled.
            UiState.IsEnableDone = _measureResults.Count > 0;
        }

        /// <summary>
        /// 检查连接状态
        /// </summary>
        /// <returns></returns>
        private bool CheckDeviceConnect()
        {
            if (_repositoryDevice.IsConnected)
            {
                return true;
            }
            // Shows a localized prompt with a title and an OK button, and reports false so that
            // Measure stops before touching the busy flag.
            MessageAction?.Invoke(Globalization.MultiLanguage.ToMultiLanguage("请先连接设备"), Globalization.MultiLanguage.ToMultiLanguage("提示"), new[] { DialogResult.OK });
            return false;
        }

        /// <summary>
        /// 打开Loading
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="locked"></param>
        /// <param name="timeout"></param>
        private void ShowLoading(string msg = null, bool locked = false, int timeout = 20)
        {
            // Pushes a new tuple into the observed Loading field. The tuple carries the show flag,
            // the message, the lock flag and the timeout.
            UiState.Loading.Value = (true, msg, locked, timeout);
        }

        /// <summary>
        /// 关闭Loading
        /// </summary>
        private void CloseLoading()
        {
            // Resets Loading to hidden with an empty message. The timeout is kept at the same
            // default that ShowLoading uses.
            UiState.Loading.Value = (false, "", false, 20);
        }

        /// <summary>
        /// Bindable state for the view. Each property setter goes through SetField from
        /// ObservableState, while Loading is a separate observable field.
        /// </summary>
        public class UIState : ObservableState
        {
            /// <summary>
            /// 测量数据表格
            /// </summary>
            private DataTable _dataTableMultiple;

            public DataTable DataTableMultiple
            {
                get => _dataTableMultiple;
                set => SetField(ref _dataTableMultiple, value);
            }

            /// <summary>
            /// 测量平均值表格
            /// </summary>
            private DataTable _dataTableAverage;

            public DataTable DataTableAverage
            {
                get => _dataTableAverage;
                set => SetField(ref _dataTableAverage, value);
            }

            /// <summary>
            /// 测量结果光谱视图
            /// </summary>
            private List<DevExpress.XtraCharts.Series> _seriesList;

            public List<DevExpress.XtraCharts.Series> SeriesList
            {
                get => _seriesList;
                set => SetField(ref _seriesList, value);
            }

            /// <summary>
            /// 是否可以点击完成
            /// </summary>
            private bool _isEnableDone;

            public bool IsEnableDone
            {
                get => _isEnableDone;
                set => SetField(ref _isEnableDone, value);
            }

            /// <summary>
            /// Loading状态
            /// </summary>
            public readonly ObservableField<(bool show, string message, bool locked, int timeout)>
                Loading = new ObservableField<(bool show, string message, bool locked, int timeout)>(
                    (false, null, false, 20));
        }
    }
}
