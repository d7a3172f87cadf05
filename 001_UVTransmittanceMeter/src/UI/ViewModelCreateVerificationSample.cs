/*
 * Lets the user calibrate the connected device, take a spectral reading, and turn that reading
 * into a named verification sample with a judgment criterion. Calibration asks for confirmation,
 * awaits the device, and on success records the calibration time per serial number in the shared
 * config. Measure keeps only the latest reading and refreshes a one-row table and a single chart
 * series in UiState. ChangeName and ChangeJudgmentCriteria feed the values that
 * GetVerificationSample checks. GetVerificationSample checks the name, the criterion and the
 * reading, in that order, before handing a new sample to a callback.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using UV_TransmittanceMeter.App;
using UV_TransmittanceMeter.Data;
using UV_TransmittanceMeter.Data.Entity;
using DevExpress.XtraCharts;
using UV_TransmittanceMeter.Data.Repository;

namespace UV_TransmittanceMeter.UI
{
    /// <summary>
    /// 创建验证用例
    /// </summary>
    public class ViewModelCreateVerificationSample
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
        /// 设备管理
        /// </summary>
        private readonly RepositoryDevice _repositoryDevice = RepositoryDevice.Instance;

        /// <summary>
        /// 配置管理
        /// </summary>
        private readonly AppConfig _appConfig = AppConfig.Instance;

        /// <summary>
        /// 测量结果
        /// </summary>
        private MeasureResult _measureResult;

        /// <summary>
        /// 测量标准
        /// </summary>
        private EnumStandard _standard = EnumStandard.GBT_18830_2009;
        
        /// <summary>
        /// 加载窗口状态
        /// </summary>
        private bool _isHandler;

        /// <summary>
        /// The standard is fixed at construction and used for every table calculation in this
        /// instance.
        /// </summary>
        public ViewModelCreateVerificationSample(EnumStandard standard)
        {
            _standard = standard;
        }

        /// <summary>
        /// 校准仪器
        /// </summary>
        public async void Calibration()
        {
            // Calibration needs a connected device and then an explicit confirmation. Only a No
            // answer cancels; any other dialog result goes on to calibrate.
            if (!CheckDeviceConnect()) return;

            // 开始校准
            if (MessageAction.Invoke(
                    Globalization.MultiLanguage.ToMultiLanguage("请保持测量口对准空气，是否开始校准"),
                    Globalization.MultiLanguage.ToMultiLanguage("提示"),
                    new DialogResult[]
                        { DialogResult.Yes, DialogResult.No }) == DialogResult.No)
            {
                // Cancelling only resets the busy flag and leaves the device and the config
                // untouched.
                _isHandler = false;
                return;
            }

            ShowLoading(Globalization.MultiLanguage.ToMultiLanguage("校准中..."));
            // The loading overlay closes right after the await, before either the config update or
            // the error message.
            var (successful, errorMsg) = await _repositoryDevice.Calibration();
            CloseLoading();
            if (successful)
            {
                // 保存校准记录
                var index = AppConfig.Instance.InstrumentCalibrations.Value.FindIndex(x => x.SerialNumber == _repositoryDevice.DeviceInfo.SerialNumber);
                // Looks up the entry by serial number. A match gets a new last-calibration time;
                // otherwise a new entry is added with only the serial number and the time set.
                if (index >= 0)
                {
                    AppConfig.Instance.InstrumentCalibrations.Value[index].LastCalibrationTime = System.DateTimeOffset.Now;
                }
                else
                {
                    AppConfig.Instance.InstrumentCalibrations.Value.Add(new InstrumentCalibration
                    {
                        SerialNumber = _repositoryDevice.DeviceInfo.SerialNumber,
                        LastCalibrationTime = System.DateTimeOffset.Now
                    });
                }
                // Reassigns a copied list so that InstrumentCalibrations receives a new reference
                // after the in-place edit.
                AppConfig.Instance.InstrumentCalibrations.Value = new List<InstrumentCalibration>(AppConfig.Instance.InstrumentCalibrations.Value);
            }
            else
            {
                // On failure no calibration time is recorded, and the device's error text is
                // appended to the localized message.
                MessageAction?.Invoke(Globalization.MultiLanguage.ToMultiLanguage("测量失败") + "：" + errorMsg, null, new[] { DialogResult.OK });
            }

            _isHandler = false;
        }

        /// <summary>
        /// 测量
        /// </summary>
        public async void Measure()
        {
            if (!CheckDeviceConnect()) return;
            // The busy flag is set before the await, so repeated calls during a device read return
            // here. Both branches below clear it.
            if (_isHandler) return;
            _isHandler = true;
            ShowLoading(Globalization.MultiLanguage.ToMultiLanguage("测量中..."));
            var (successful, errorMsg, uvTransmittanceMeterMeasureResult) = await _repositoryDevice.Measure();
            if (successful)
            {
                var measureResult = new MeasureResult()
                {
                    WaveStart = uvTransmittanceMeterMeasureResult.WaveStart,
                    WaveInterval = uvTransmittanceMeterMeasureResult.WaveInterval,
                    WaveCount = uvTransmittanceMeterMeasureResult.WaveCount,
                    Spectrums = uvTransmittanceMeterMeasureResult.Spectrums
                };
                // Replaces any earlier reading, so only the latest one can become the sample.
                _measureResult = measureResult;
                // Both refreshes read _measureResult, so it must be assigned before them. Loading
                // closes only after both finish.
                UpdateDataTable();
                UpdateSeries();
                CloseLoading();
            }
            else
            {
                CloseLoading();
                MessageAction?.Invoke(Globalization.MultiLanguage.ToMultiLanguage("测量失败") + "：" + errorMsg, null, new[] { DialogResult.OK });
            }

            _isHandler = false;
        }

        /// <summary>
        /// 获取制造验证用例
        /// </summary>
        /// <param name="action"></param>
        /// <returns></returns>
        public bool GetVerificationSample(System.Action<VerificationSample> action)
        {
            // The checks run in order and stop at the first failure. Each failure shows one
            // message and returns false without calling action.
            if (string.IsNullOrWhiteSpace(UiState.Name))
            {
                MessageAction?.Invoke(Globalization.MultiLanguage.ToMultiLanguage("请输入名称"), null, new[] { DialogResult.OK });
                return false;
            }
            // A criterion of exactly 0 counts as not entered, so 0 itself can never be saved. Any
            // other value, including a negative one, passes.
            if (UiState.JudgmentCriteria == 0)
            {
                MessageAction?.Invoke(Globalization.MultiLanguage.ToMultiLanguage("请输入判断标准"), null, new[] { DialogResult.OK });
                return false;
            }

            if (_measureResult == null)
            {
                MessageAction?.Invoke(Globalization.MultiLanguage.ToMultiLanguage("请先测量"), null, new[] { DialogResult.OK });
                return false;
            }

            // The sample takes the user's name and criterion plus the spectrum and wave axis of
            // the latest reading.
            var verificationSample = new VerificationSample()
            {
                Name = UiState.Name,
                JudgmentCriteria = UiState.JudgmentCriteria,
                Spectrums = _measureResult.Spectrums,
                WaveCount = _measureResult.WaveCount,
                WaveInterval = _measureResult.WaveInterval,
                WaveStart = _measureResult.WaveStart,
            };
            // The caller receives the sample through action before true is returned.
            action.Invoke(verificationSample);
            return true;
        }

        /// <summary>
        /// 更新名称
        /// </summary>
        /// <param name="name"></param>
        public void ChangeName(string name)
        {
            UiState.Name = name;
        }

        /// <summary>
        /// 更新判断标准
        /// </summary>
        /// <param name="criteria"></param>
        public void ChangeJudgmentCriteria(double criteria)
        {
            UiState.JudgmentCriteria = criteria;
        }

        /// <summary>
        /// 更新表格数据
        /// </summary>
        private void UpdateDataTable()
        {
            // Calculate's returned values fill a single row. AvgTrans gets two decimals and a
            // percent sign, for example 8.2 shows as 8.20%, and UPF gets two decimals.
            var calcResult = _measureResult.Calculate(_standard);
            DataTable dataTable = new DataTable();
            dataTable.Columns.Add("AvgTrans", typeof(string));
            dataTable.Columns.Add("UPF", typeof(string));
            dataTable.Rows.Add($"{calcResult["AvgTrans"]:0.00}%", calcResult["UPF"].ToString("F2"));
            UiState.DataTable = dataTable;
        }

        /// <summary>
        /// 更新图表
        /// </summary>
        private void UpdateSeries()
        {
            // Wavelengths are start plus interval times index. The label below uses default number
            // formatting rather than a fixed number of decimals.
            var wavelengths = Enumerable.Range(0, _measureResult.WaveCount)
                    .Select(i => _measureResult.WaveStart + _measureResult.WaveInterval * i)
                    .ToArray();
            // A single unnamed series. Replacing the whole list means the chart shows only the
            // latest reading.
            var series = new Series("", ViewType.Line);
            series.Points.AddRange(_measureResult.Spectrums
                .Select((spectrum, i) => new SeriesPoint(
                                $"{wavelengths[i]}nm",
                                new[] { System.Math.Round((double)spectrum, 3) }
                            )).ToArray());
            UiState.SeriesList = new List<Series>() { series };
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
            // Unlike the averaged view, this prompt has no title. Callers stop when it returns
            // false.
            MessageAction?.Invoke(Globalization.MultiLanguage.ToMultiLanguage("请先连接设备"), null, new[] { DialogResult.OK });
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
            // Pushes a new tuple into the observed Loading field with the show flag set and the
            // given message, lock flag and timeout.
            UiState.Loading.Value = (true, msg, locked, timeout);
        }

        /// <summary>
        /// 关闭Loading
        /// </summary>
        private void CloseLoading()
        {
            // Hides the overlay with an empty message and the default timeout.
            UiState.Loading.Value = (false, "", false, 20);
        }

        /// <summary>
        /// Name and JudgmentCriteria start as null and 0. These are exactly the values
        /// GetVerificationSample rejects until the user enters real ones.
        /// </summary>
        public class UIState : ObservableState
        {
            /// <summary>
            /// 名称
            /// </summary>
            private string _name = null;

            public string Name
            {
                get => _name;
                set => SetField(ref _name, value);
            }

            /// <summary>
            /// 判断标准
            /// </summary>
            private double _judgmentCriteria = 0.0;

            public double JudgmentCriteria
            {
                get => _judgmentCriteria;
                set => SetField(ref _judgmentCriteria, value);
            }

            /// <summary>
            /// 表格数据
            /// </summary>
            private DataTable _dataTable = null;

            public DataTable DataTable
            {
                get => _dataTable;
                set => SetField(ref _dataTable, value);
            }

            /// <summary>
            /// 数据图表
            /// </summary>
            private List<Series> _seriesList = new List<Series>();

            /// <summary>
            /// SeriesList starts as an empty list, not null, so a bound chart has something to read
            /// before the first measurement.
            /// </summary>
            public List<Series> SeriesList
            {
                get => _seriesList;
                set => SetField(ref _seriesList, value);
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
