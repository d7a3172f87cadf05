/*
 * Drives the instrument verification screen. It checks a connected UV transmittance meter against
 * a VerificationScheme in four parts: wavelength peaks, transmittance, UPF and baseline. Device
 * work goes through RepositoryDevice. Results are written into the scheme, and every change ends
 * in UpdateVerificationScheme, which rebuilds all four DataTables and chart series in UiState for
 * the view to bind. Wavelength checks need Calibration to run first: it caches sensor coefficients
 * plus raw and dark spectra that later wavelength measurements are divided by. The _isHandler flag
 * stops overlapping device operations, and the _isNeedCalibration flag stops stale wavelength
 * results.
 */
using DevExpress.Utils.Extensions;
using DevExpress.XtraCharts;
using Spectrophotometer.Entitys;
using Spectrophotometer.Structs;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using UV_TransmittanceMeter.App;
using UV_TransmittanceMeter.Data.Entity;
using MeasureResult = UV_TransmittanceMeter.Data.Entity.MeasureResult;
using UV_TransmittanceMeter.Data.Repository;
using UV_TransmittanceMeter.Domain;
using UV_TransmittanceMeter.Tool;
using static Globalization.MultiLanguage;

namespace UV_TransmittanceMeter.UI
{
    /// <summary>
    /// View model for one verification session. Public methods are called from the view; results
    /// come back through UiState properties, the MessageAction dialog callback and the Action
    /// callbacks passed in. Most device methods are async void, so callers cannot await them and
    /// learn of completion only through those callbacks.
    /// </summary>
    public class ViewModelInstrumentVerification
    {
        /// <summary>
        /// Observable holder for everything the view renders. Each property setter goes through
        /// SetField, so replacing a table, series list or index is what the view observes; mutating
        /// a DataTable in place after assignment is not routed through SetField.
        /// </summary>
        public class UIState : ObservableState
        {
            /// <summary>
            /// Tuple of (shown, message, locked, timeout) driving the busy overlay; ShowLoading and
            /// CloseLoading are its only writers here, and CloseLoading restores these same
            /// defaults except for an empty message.
            /// </summary>
            public readonly ObservableField<(bool IsLoading, string Text, bool locked, int delay)> Loading = new ObservableField<(bool IsLoading, string Text, bool locked, int delay)>((false, null, false, 20));


            private System.Collections.Generic.List<VerificationScheme> _verificationSchemes;
            private VerificationScheme _verificationScheme;
            private DataTable _wavelengthDataTable;
            private DataTable _transmittanceDataTable;
            private DataTable _upfDataTable;
            private DataTable _baselineDataTable;
            private System.Collections.Generic.List<Series> _wavelengthSeries;
            private System.Collections.Generic.List<Series> _transmittanceSeries;
            private System.Collections.Generic.List<Series> _upfSeries;
            private System.Collections.Generic.List<Series> _baselineSeries;
            /// <summary>
            /// Peak marker points of the current wavelength chart, kept as a separate list so they
            /// can be reached without searching WavelengthSeries.
            /// </summary>
            private System.Collections.Generic.List<SeriesPoint> _peakPointList;
            /// <summary>
            /// Zero-based row indices into TransmittanceDataTable and UpfDataTable; measurement and
            /// manual-add methods use them to decide which sample's ID receives a result, and -1 is
            /// used during rebuilds.
            /// </summary>
            private int _transmittanceRowSelectIndex;
            private int _upfRowSelectIndex;
            public VerificationScheme VerificationScheme
            {
                get => _verificationScheme;
                set => SetField(ref _verificationScheme, value);
            }
            public DataTable WavelengthDataTable
            {
                get => _wavelengthDataTable;
                set => SetField(ref _wavelengthDataTable, value);
            }
            public DataTable TransmittanceDataTable
            {
                get => _transmittanceDataTable;
                set => SetField(ref _transmittanceDataTable, value);
            }
            public DataTable UpfDataTable
            {
                get => _upfDataTable;
                set => SetField(ref _upfDataTable, value);
            }
            public DataTable BaselineDataTable
            {
                get => _baselineDataTable;
                set => SetField(ref _baselineDataTable, value);
            }
            public System.Collections.Generic.List<Series> WavelengthSeries
            {
                get => _wavelengthSeries;
                set => SetField(ref _wavelengthSeries, value);
            }
            public System.Collections.Generic.List<Series> TransmittanceSeries
            {
                get => _transmittanceSeries;
                set => SetField(ref _transmittanceSeries, value);
            }
            public System.Collections.Generic.List<Series> UpfSeries
            {
                get => _upfSeries;
                set => SetField(ref _upfSeries, value);
            }
            public System.Collections.Generic.List<Series> BaselineSeries
            {
                get => _baselineSeries;
                set => SetField(ref _baselineSeries, value);
            }
            public System.Collections.Generic.List<SeriesPoint> PeakPointList
            {
                get => _peakPointList;
                set => SetField(ref _peakPointList, value);
            }
            public int TransmittanceRowSelectIndex
            {
                get => _transmittanceRowSelectIndex;
                set => SetField(ref _transmittanceRowSelectIndex, value);
            }
            public int UpfRowSelectIndex
            {
                get => _upfRowSelectIndex;
                set => SetField(ref _upfRowSelectIndex, value);
            }
        }
        /// <summary>
        /// Created once and never replaced, so view bindings to it stay valid for the life of the
        /// view model.
        /// </summary>
        public readonly UIState UiState = new UIState();
        /// <summary>
        /// Dialog callback taking message, caption and allowed buttons and returning the chosen
        /// button; most calls use ?. and are skipped when it is unset, but Calibration invokes it
        /// directly and needs it assigned.
        /// </summary>
        public MessageAction MessageAction { get; set; }

        /// <summary>
        /// Range of the last wavelength measurement, with waveEnd = WaveStart + WaveCount *
        /// WaveInterval; SetWavelengthOffset reuses it to resample at 0.1 nm without measuring
        /// again.
        /// </summary>
        private int waveStart;
        private int waveEnd;
        /// <summary>
        /// Shared device repository singleton; connection state, sensor data and raw spectra all
        /// come from it.
        /// </summary>
        private RepositoryDevice _repositoryDevice = RepositoryDevice.Instance;

        /// <summary>
        /// Busy flag guarding device operations; methods return early while it is set and clear it
        /// on their normal completion paths.
        /// </summary>
        private bool _isHandler = false;
        /// <summary>
        /// True until Calibration has cached coefficients and reference spectra, and set back to
        /// true after DownloadCofficient writes new coefficients, since the cache was taken under
        /// the old ones.
        /// </summary>
        private bool _isNeedCalibration = true;

        /// <summary>
        /// Six wavelength polynomial coefficients read from the sensor, main channel A0,B1..B5 and
        /// reference channel REF_A0..REF_B5, fed per pixel index to UseCaseWavelengthCalc.
        /// </summary>
        private double[] _cofficientMain;
        private double[] _cofficientRef;

        /// <summary>
        /// Raw and dark spectra of main and reference channels captured during Calibration with the
        /// port open to air; they form the denominator of every wavelength result.
        /// </summary>
        private double[] _calibrationDataMain;
        private double[] _calibrationDataRef;
        private double[] _calibrationDataDarkMain;
        private double[] _calibrationDataDarkRef;

        /// <summary>
        /// Raw and dark spectra of the most recent wavelength measurement; kept so
        /// SetWavelengthOffset can recompute with a new offset from the same data.
        /// </summary>
        private double[] _measureDataMain;
        private double[] _measureDataRef;
        private double[] _measureDataDarkMain;
        private double[] _measureDataDarkRef;

        public DeviceInfo DeviceInfo
        {
            get
            {
                return _repositoryDevice.DeviceInfo;
            }
        }

        /// <summary>
        /// 加载配置方案
        /// </summary>
        /// <param name="verificationScheme"></param>
        public void LoadVerificationScheme(VerificationScheme verificationScheme)
        {
            // The scheme is stored before the rebuild because the measurement and Add methods read
            // UiState.VerificationScheme rather than a parameter.
            UiState.VerificationScheme = verificationScheme;

            UpdateVerificationScheme(verificationScheme);
        }

        /// <summary>
        /// 清空方案数据
        /// </summary>
        public void ClearVerificationSchemeMeasureResult()
        {
            // Only clears stored results on the scheme; the tables and series are not rebuilt
            // here, so the view keeps showing old results until something calls
            // UpdateVerificationScheme, for example LoadVerificationScheme.
            UiState.VerificationScheme.WavelengthVerificationConfig.MeasureResult = null;
            UiState.VerificationScheme.TransmittanceVerificationConfig.MeasureResults.Clear();
            UiState.VerificationScheme.UPFVerificationConfig.MeasureResults.Clear();
            UiState.VerificationScheme.BaselineVerificationConfig.MeasureResult = null;
        }

        /// <summary>
        /// 设置波长偏移(只作用于波长校准方案)
        /// </summary>
        /// <param name="offset"></param>
        public void SetWavelengthOffset(double offset)
        {
            // Without a calibration cache the coefficient and reference arrays may be null or
            // stale, so the offset is ignored.
            if (_isNeedCalibration) { return; }

            // An offset only makes sense after a wavelength measurement has filled the cached
            // measure arrays and waveStart/waveEnd.
            if (UiState.VerificationScheme.WavelengthVerificationConfig.MeasureResult == null)
            {
                return;
            }

            // Resamples the cached raw data on a 0.1 nm grid with the offset added to every pixel
            // wavelength. Example: waveStart 250 and waveEnd 450 give (450 - 250) / 0.1 = 2000
            // points starting at 250 nm.
            MeasureResultF measureResult = this.CalcCustomWavelengthMeasureResult(
                waveStart, 0.1f, (int)((waveEnd - waveStart) / 0.1f),
                  _cofficientMain, _cofficientRef,
                   _calibrationDataMain, _calibrationDataRef, _calibrationDataDarkMain, _calibrationDataDarkRef,
                    _measureDataMain, _measureDataRef, _measureDataDarkMain, _measureDataDarkRef, offset);


            // Replacing the result and rebuilding makes the table, peak markers and DiffValue
            // column reflect the shifted wavelengths.
            UiState.VerificationScheme.WavelengthVerificationConfig.MeasureResult = measureResult;

            UpdateVerificationScheme(UiState.VerificationScheme);
        }

        /// <summary>
        /// 自动计算波长偏移(只作用于波长校准方案)
        /// </summary>
        /// <returns></returns>
        public void AutoCalcWavelengthOffset(Action<double> action)
        {
            if (UiState.VerificationScheme.WavelengthVerificationConfig.MeasureResult == null)
            {
                return;
            }

            // Picks the middle row of the wavelength table, zero-based: 5 rows give 5/2 + 1 = 3,
            // minus 1 = index 2; 4 rows give 4/2 + 0 = 2, minus 1 = index 1, the lower of the two
            // middle rows.
            int count = UiState.WavelengthDataTable.Rows.Count;
            int index = count / 2 + (count % 2 != 0 ? 1 : 0);
            if (index > 0)
            {
                index--;
            }

            // DiffValue is measured minus standard peak and is numeric here because MeasureResult
            // is non-null, so the negation gives the shift that cancels it. Example: measured
            // 546.3 against standard 546.1 gives DiffValue "0.2" and offset -0.2.
            double offset = -double.Parse(UiState.WavelengthDataTable.Rows[index]["DiffValue"].ToString());
            if (action != null)
            {
                action(offset);
            }
        }

        /// <summary>
        /// 校准
        /// </summary>
        /// <param name="offset"></param>
        public async void DownloadCofficient(double offset)
        {
            // Writes a wavelength correction into the sensor. It reads the current sensor
            // structure first and writes it back whole, so only A0 and REF_A0 change.
            if (!CheckDeviceConnect()) { return; }

            // Reading first means every other coefficient is written back with the value the
            // device already holds.
            var readSenorDataResult = await _repositoryDevice.ReadSenorData();
            if (!readSenorDataResult.success)
            {
                MessageAction?.Invoke(ToMultiLanguage("读取传感器数据失败") + "：" + readSenorDataResult.message, null,
                    new DialogResult[] { DialogResult.OK });
                return;
            }

            // The same offset is added to A0 and REF_A0, the first entries of the main and
            // reference coefficient arrays, so both channels shift together.
            StructSensorWaveLength senorData = readSenorDataResult.senorData;
            senorData.A0 += offset;
            senorData.REF_A0 += offset;

            //统一下，先获取，在设置
            var setSenorDataResult = await _repositoryDevice.SetSenorData(senorData);
            // On failure the flag is left as it was, so the previous calibration cache stays
            // usable.
            if (!setSenorDataResult.success)
            {
                MessageAction?.Invoke(ToMultiLanguage("设置传感器数据失败") + "：" + setSenorDataResult.message, null,
                    new DialogResult[] { DialogResult.OK });
                return;
            }

            //设置成功提示
            MessageAction?.Invoke(ToMultiLanguage("设置成功"), null,
                    new DialogResult[] { DialogResult.OK });

            // The device now uses new coefficients, so the cached ones are stale; wavelength
            // measurement and SetWavelengthOffset refuse to run until Calibration is repeated.
            _isNeedCalibration = true;
        }

        /// <summary>
        /// 校准
        /// </summary>
        public async void Calibration()
        {
            // Runs the device reference calibration and then caches everything
            // CalcCustomWavelengthMeasureResult needs as its denominator. The steps must run in
            // this order: calibrate, record the time, read coefficients, then read raw and dark
            // spectra for the main (true) and reference (false) channels.
            if (!CheckDeviceConnect()) { return; }

            // The user must confirm that the port faces air, because the spectra read next become
            // the 100 % reference.
            DialogResult result = MessageAction.Invoke(ToMultiLanguage("请保持测量口对准空气，是否开始校准"), ToMultiLanguage("提示"),
                 new DialogResult[] { DialogResult.Yes, DialogResult.No });
            // Only an explicit No aborts; any other button returned by the dialog continues with
            // calibration.
            if (result == DialogResult.No)
            {
                _isHandler = false;
                return;
            }
            // Overlay is shown after the question so it does not cover the dialog.
            ShowLoading(ToMultiLanguage("校准中..."), false);

            // Every failure branch below shows a message, closes the overlay and returns before
            // _isNeedCalibration is cleared, so a partial cache is never marked usable.
            var calibrationResult = await _repositoryDevice.Calibration();

            var success = calibrationResult.success;
            var message = calibrationResult.message;
            // The device reported failure; nothing has been recorded yet, so AppConfig keeps its
            // previous calibration time.
            if (!success)
            {
                MessageAction?.Invoke(ToMultiLanguage("校准失败") + "：" + message, null,
                  new DialogResult[] { DialogResult.OK });
               
                CloseLoading();
                return;
            }

            //保存最近一次校准时间
            int index = AppConfig.Instance.InstrumentCalibrations.Value.FindIndex(x => x.SerialNumber == _repositoryDevice.DeviceInfo.SerialNumber);
            if (index >= 0)
            {
                AppConfig.Instance.InstrumentCalibrations.Value[index].LastCalibrationTime = DateTimeOffset.Now;
            }
            else
            {
                AppConfig.Instance.InstrumentCalibrations.Value.Add(new InstrumentCalibration()
                {
                    SerialNumber = _repositoryDevice.DeviceInfo.SerialNumber,
                    LastCalibrationTime = DateTimeOffset.Now
                });
            }

            //强制刷新
            AppConfig.Instance.InstrumentCalibrations.Value = new System.Collections.Generic.List<InstrumentCalibration>(AppConfig.Instance.InstrumentCalibrations.Value);

            // Coefficients are read after calibration so the cache matches what the device now
            // uses.
            var senorDataResult = await _repositoryDevice.ReadSenorData();
            if (!senorDataResult.success)
            {
                MessageAction?.Invoke(ToMultiLanguage("获取传感器数据失败"), null,
                  new DialogResult[] { DialogResult.OK });
               
                CloseLoading();
                return;
            }

            //读取原数据
            var originMainResult = await _repositoryDevice.ReadOriginData(true);
            // Main channel raw spectrum; the boolean argument selects main (true) or reference
            // (false) throughout this class.
            if (!originMainResult.success)
            {
                MessageAction?.Invoke(ToMultiLanguage("获取原数据失败"), null,
                    new DialogResult[] { DialogResult.OK });

                CloseLoading();
                return;
            }
            // Reference channel raw spectrum, paired with the main one when the custom-wavelength
            // spectrum is computed.
            var originRefResult = await _repositoryDevice.ReadOriginData(false);
            if (!originRefResult.success)
            {
                MessageAction?.Invoke(ToMultiLanguage("获取原数据失败"), null,
                    new DialogResult[] { DialogResult.OK });

                CloseLoading();
                return;
            }

            //读取暗数据
            var darkOriginMainResult = await _repositoryDevice.ReadDarkOriginData(true);
            // Dark spectra are read for both channels and passed along with the raw spectra to
            // UseCaseCalcCustomWaveSpectrumData.
            if (!darkOriginMainResult.success)
            {
                MessageAction?.Invoke(ToMultiLanguage("获取原数据失败"), null,
                    new DialogResult[] { DialogResult.OK });

                CloseLoading();
                return;
            }
            // Last device read; only after this succeeds are the cache fields overwritten, so a
            // failure leaves the previous cache intact.
            var darkOriginRefResult = await _repositoryDevice.ReadDarkOriginData(false);
            if (!darkOriginRefResult.success)
            {
                MessageAction?.Invoke(ToMultiLanguage("获取原数据失败"), null,
                    new DialogResult[] { DialogResult.OK });

                CloseLoading();
                return;
            }

            //保存校准数据
            _cofficientMain = new double[] { senorDataResult.senorData.A0, senorDataResult.senorData.B1, senorDataResult.senorData.B2, senorDataResult.senorData.B3, senorDataResult.senorData.B4, senorDataResult.senorData.B5 };
            // Array order matters: index 0 is the A0 term that DownloadCofficient adjusts,
            // followed by B1..B5, and the same order is used for the reference channel.
            _cofficientRef = new double[] { senorDataResult.senorData.REF_A0, senorDataResult.senorData.REF_B1, senorDataResult.senorData.REF_B2, senorDataResult.senorData.REF_B3, senorDataResult.senorData.REF_B4, senorDataResult.senorData.REF_B5 };

            // The arrays returned by the repository are stored as they are; later measurements are
            // divided by these values point by point.
            _calibrationDataMain = originMainResult.origin;
            _calibrationDataRef = originRefResult.origin;
            _calibrationDataDarkMain = darkOriginMainResult.darkOrigin;
            _calibrationDataDarkRef = darkOriginRefResult.darkOrigin;

            // Clearing the flag here, after every read has succeeded, is what enables wavelength
            // measurement and offset adjustment.
            _isNeedCalibration = false;
            CloseLoading();
            _isHandler = false;
        }

        /// <summary>
        /// 波长校准测量
        /// </summary>
        public void WavelengthMeasure(Action action)
        {
            // Delegates to the private overload and stores the computed MeasureResultF as the
            // scheme's wavelength result before rebuilding and notifying the caller.
            WavelengthMeasure(data =>
            {
                UiState.VerificationScheme.WavelengthVerificationConfig.MeasureResult = data;

                UpdateVerificationScheme(UiState.VerificationScheme);

                action?.Invoke();
            });
        }

        /// <summary>
        /// 透过率电压测量
        /// </summary>
        public void TransmittanceMeasure(Action action)
        {
            // The shared Measure path does the device work; this callback decides where the result
            // goes, namely the transmittance sample whose row is selected.
            Measure(data =>
            {
                //修改指定行的测量数据
                if (UiState.TransmittanceDataTable.Rows.Count > UiState.TransmittanceRowSelectIndex && UiState.VerificationScheme != null)
                {
                    // The hidden ID column holds the sample ID, which is the key for
                    // MeasureResults, so the row number is translated to a sample.
                    string id = UiState.TransmittanceDataTable.Rows[UiState.TransmittanceRowSelectIndex]["ID"].ToString();

                    // A repeated measurement of the same sample replaces the earlier one; the
                    // dictionary holds one result per sample.
                    if (UiState.VerificationScheme.TransmittanceVerificationConfig.MeasureResults.ContainsKey(id))
                    {
                        UiState.VerificationScheme.TransmittanceVerificationConfig.MeasureResults[id] = data;
                    }
                    else
                    {
                        UiState.VerificationScheme.TransmittanceVerificationConfig.MeasureResults.Add(id, data);
                    }
                }

                // The rebuild runs even when no row was selected, so the view always refreshes
                // after a measurement.
                UpdateVerificationScheme(UiState.VerificationScheme);

                action?.Invoke();
            });
        }

        /// <summary>
        /// UPF电压测量
        /// </summary>
        public void UpfMeasure(Action action)
        {
            // Same flow as TransmittanceMeasure but writes into the UPF configuration using the
            // UPF row selection.
            Measure(data =>
            {
                //修改指定行的测量数据
                if (UiState.UpfDataTable.Rows.Count > UiState.UpfRowSelectIndex && UiState.VerificationScheme != null)
                {
                    // Sample IDs are looked up through the UPF table, which uses its own row order
                    // and selection index.
                    string id = UiState.UpfDataTable.Rows[UiState.UpfRowSelectIndex]["ID"].ToString();

                    if (UiState.VerificationScheme.UPFVerificationConfig.MeasureResults.ContainsKey(id))
                    {
                        UiState.VerificationScheme.UPFVerificationConfig.MeasureResults[id] = data;
                    }
                    else
                    {
                        UiState.VerificationScheme.UPFVerificationConfig.MeasureResults.Add(id, data);
                    }
                }

                UpdateVerificationScheme(UiState.VerificationScheme);

                action?.Invoke();
            });
        }

        /// <summary>
        ///  基线评估测量
        /// </summary>
        public void BaselineMeasure(Action action)
        {
            // The baseline has a single result rather than one per sample, so a new measurement
            // overwrites it.
            Measure(data =>
            {
                // Requires a loaded scheme; unlike the per-sample methods there is no null check
                // on VerificationScheme here.
                UiState.VerificationScheme.BaselineVerificationConfig.MeasureResult = data;

                UpdateVerificationScheme(UiState.VerificationScheme);

                action?.Invoke();
            });
        }

        /// <summary>
        /// 手动添加波长均值测量结果
        /// </summary>
        public async void AddWavelengthMeasureResult(MeasureResult measureResult, Action<MeasureResultF> action)
        {
            // Builds a wavelength result from a supplied MeasureResult's wave range plus fresh raw
            // and dark spectra read from the device. Unlike the private WavelengthMeasure it does
            // not test _isNeedCalibration itself; CheckWavelengthAverageMeasureEnable carries that
            // test. It also never calls ShowLoading, so CloseLoading on failure only resets the
            // overlay.
            if (!CheckDeviceConnect()) { return; }

            // The guard is checked and set before the first await, so a second call made while
            // reads are pending returns immediately.
            if (_isHandler)
            {
                return;
            }

            _isHandler = true;

            //读取原数据
            var originMainResult = await _repositoryDevice.ReadOriginData(true);
            if (!originMainResult.success)
            {
               
                CloseLoading();
                MessageAction?.Invoke(ToMultiLanguage("获取原数据失败"), null,
                    new DialogResult[] { DialogResult.OK });

                _isHandler = false;
                return;
            }
            var originRefResult = await _repositoryDevice.ReadOriginData(false);
            if (!originRefResult.success)
            {
                CloseLoading();
                MessageAction?.Invoke(ToMultiLanguage("获取原数据失败"), null,
                    new DialogResult[] { DialogResult.OK });

                _isHandler = false;
                return;
            }

            //读取暗原数据
            var darkOriginMainResult = await _repositoryDevice.ReadDarkOriginData(true);
            if (!darkOriginMainResult.success)
            {
                CloseLoading();
                MessageAction?.Invoke(ToMultiLanguage("获取原数据失败"), null,
                    new DialogResult[] { DialogResult.OK });

                _isHandler = false;
                return;
            }
            var darkOriginRefResult = await _repositoryDevice.ReadDarkOriginData(false);
            if (!darkOriginRefResult.success)
            {
                CloseLoading();
                MessageAction?.Invoke(ToMultiLanguage("获取原数据失败"), null,
                    new DialogResult[] { DialogResult.OK });

                _isHandler = false;
                return;
            }

            // Only the range of the supplied result is used; its spectrum values are not, because
            // the spectrum is recomputed from raw data against the calibration cache.
            waveStart = measureResult.WaveStart;
            // Example: WaveStart 250, WaveCount 201 and WaveInterval 1 give waveEnd 451, later
            // resampled as (451 - 250) / 0.1 points.
            waveEnd = measureResult.WaveStart + measureResult.WaveCount * measureResult.WaveInterval;

            // Cached so SetWavelengthOffset can later recompute this same measurement with a
            // different offset.
            _measureDataMain = originMainResult.origin;
            _measureDataRef = originRefResult.origin;
            _measureDataDarkMain = darkOriginMainResult.darkOrigin;
            _measureDataDarkRef = darkOriginRefResult.darkOrigin;

            //保存测量数据
            double[] wavelengthMain = Enumerable.Range(0, _measureDataMain.Length).Select(i =>
            {
                return UseCaseWavelengthCalc.Invoke(_cofficientMain, i);
            }).ToArray();
            double[] wavelengthRef = Enumerable.Range(0, _measureDataRef.Length).Select(i =>
            {
                return UseCaseWavelengthCalc.Invoke(_cofficientRef, i);
            }).ToArray();

            // The default offset of 0 is used, so a fresh measurement always starts unshifted.
            MeasureResultF measureResult2 = this.CalcCustomWavelengthMeasureResult(
                 waveStart, 0.1f, (int)((waveEnd - waveStart) / 0.1f),
                 _cofficientMain, _cofficientRef,
                  _calibrationDataMain, _calibrationDataRef, _calibrationDataDarkMain, _calibrationDataDarkRef,
                   _measureDataMain, _measureDataRef, _measureDataDarkMain, _measureDataDarkRef);

            //测量结果显示
            UiState.VerificationScheme.WavelengthVerificationConfig.MeasureResult = measureResult2;

            // The rebuild runs before the callback, so the callback sees updated tables and
            // series.
            UpdateVerificationScheme(UiState.VerificationScheme);

            // The caller receives the same object that was stored in the scheme.
            action?.Invoke(measureResult2);

            _isHandler = false;
        }

        /// <summary>
        /// 手动添加透过率电压测量结果
        /// </summary>
        public void AddTransmittanceMeasureResult(MeasureResult measureResult)
        {
            // Stores a manually supplied transmittance result under the selected row's sample ID,
            // replacing any earlier one, then rebuilds.
            if (UiState.TransmittanceDataTable.Rows.Count > UiState.TransmittanceRowSelectIndex && UiState.VerificationScheme != null)
            {
                // The ID column value, not the row number, is the dictionary key, so later changes
                // to row order do not misplace results.
                string id = UiState.TransmittanceDataTable.Rows[UiState.TransmittanceRowSelectIndex]["ID"].ToString();

                if (UiState.VerificationScheme.TransmittanceVerificationConfig.MeasureResults.ContainsKey(id))
                {
                    UiState.VerificationScheme.TransmittanceVerificationConfig.MeasureResults[id] = measureResult;
                }
                else
                {
                    UiState.VerificationScheme.TransmittanceVerificationConfig.MeasureResults.Add(id, measureResult);
                }
            }

            // The rebuild runs whether or not a row matched, which also redraws the tables.
            UpdateVerificationScheme(UiState.VerificationScheme);
        }

        /// <summary>
        /// 手动添加UPF电压测量结果
        /// </summary>
        public void AddUpfMeasureResult(MeasureResult measureResult)
        {
            // Same as the transmittance case but against the UPF table and its own selection
            // index.
            if (UiState.UpfDataTable.Rows.Count > UiState.UpfRowSelectIndex && UiState.VerificationScheme != null)
            {
                string id = UiState.UpfDataTable.Rows[UiState.UpfRowSelectIndex]["ID"].ToString();

                if (UiState.VerificationScheme.UPFVerificationConfig.MeasureResults.ContainsKey(id))
                {
                    UiState.VerificationScheme.UPFVerificationConfig.MeasureResults[id] = measureResult;
                }
                else
                {
                    UiState.VerificationScheme.UPFVerificationConfig.MeasureResults.Add(id, measureResult);
                }
            }

            UpdateVerificationScheme(UiState.VerificationScheme);
        }

        /// <summary>
        /// 手动添加基线评估测量结果
        /// </summary>
        public void AddBaselineMeasureResult(MeasureResult measureResult)
        {
            // Replaces the single baseline result outright; requires a loaded scheme.
            UiState.VerificationScheme.BaselineVerificationConfig.MeasureResult = measureResult;

            UpdateVerificationScheme(UiState.VerificationScheme);
        }

        /// <summary>
        /// 检查是否可以均值测量
        /// </summary>
        public bool CheckAverageMeasureEnable()
        {
            // Shows the connect prompt through CheckDeviceConnect when disconnected; the busy case
            // returns false silently.
            if (!CheckDeviceConnect()) { return false; }

            if (_isHandler)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Adds the calibration requirement on top of CheckAverageMeasureEnable, showing a prompt
        /// when calibration is needed.
        /// </summary>
        public bool CheckWavelengthAverageMeasureEnable()
        {
            if (!CheckAverageMeasureEnable())
            {
                return false;
            }

            // Same test and prompt as in the private WavelengthMeasure, for paths such as
            // AddWavelengthMeasureResult that do not test the flag themselves.
            if (_isNeedCalibration)
            {
                MessageAction?.Invoke(ToMultiLanguage("请先校准"), ToMultiLanguage("提示"),
                                new DialogResult[] { DialogResult.OK });
                return false;
            }

            return true;
        }

        /// <summary>
        /// Despite its name this sets TransmittanceRowSelectIndex, which TransmittanceMeasure and
        /// AddTransmittanceMeasureResult read.
        /// </summary>
        public void ChangeWavelengthRowSelectIndex(int index)
        {
            UiState.TransmittanceRowSelectIndex = index;
        }

        /// <summary>
        /// Sets the selection read by UpfMeasure and AddUpfMeasureResult.
        /// </summary>
        public void ChangeUpfRowSelectIndex(int index)
        {
            UiState.UpfRowSelectIndex = index;
        }

        /// <summary>
        /// Shared device measurement for the transmittance, UPF and baseline checks: one device
        /// Measure call converted to a MeasureResult and handed to the callback, which decides
        /// where it is stored.
        /// </summary>
        private async void Measure(Action<MeasureResult> action)
        {
            // The connection check comes before the busy check, so a disconnected device always
            // gets the connect prompt.
            if (!CheckDeviceConnect()) { return; }

            // Calls arriving while another device operation runs are dropped with no message.
            if (_isHandler)
            {
                return;
            }
            // Set before the await so a re-entrant click during the measurement is rejected.
            _isHandler = true;

            ShowLoading(ToMultiLanguage("测量中..."), false);

            // Success, message and result are unpacked from the repository's result tuple;
            // measureResult is only read on the success branch.
            var measure = await _repositoryDevice.Measure();
            var success = measure.success;
            var message = measure.message;
            UVTransmittanceMeterMeasureResult measureResult = measure.measureResult;

            if (success)
            {
                // Copies the range and spectrum from the device result into the scheme's
                // MeasureResult type.
                MeasureResult measureResult2 = new MeasureResult()
                {
                    WaveStart = measureResult.WaveStart,
                    WaveInterval = measureResult.WaveInterval,
                    WaveCount = measureResult.WaveCount,
                    Spectrums = measureResult.Spectrums,
                };

                // The callback runs before the overlay closes, so its table rebuild happens while
                // the overlay is still shown.
                action?.Invoke(measureResult2);

                CloseLoading();
            }
            else
            {
                CloseLoading();
                MessageAction?.Invoke(ToMultiLanguage("测量失败") + "：" + message, null,
                   new DialogResult[] { DialogResult.OK });
            }

            // Reached on both the success and failure branches, so a device failure does not leave
            // the guard set.
            _isHandler = false;
        }

        /// <summary>
        /// Wavelength measurement: a device Measure call supplies only the wave range, then raw and
        /// dark spectra for both channels are read and resampled against the calibration cache into
        /// a percentage spectrum.
        /// </summary>
        private async void WavelengthMeasure(Action<MeasureResultF> action)
        {
            if (!CheckDeviceConnect()) { return; }

            if (_isHandler)
            {
                return;
            }

            // Checked before the guard is set, so the prompt does not leave _isHandler stuck.
            if (_isNeedCalibration)
            {
                MessageAction?.Invoke(ToMultiLanguage("请先校准"), ToMultiLanguage("提示"),
                                new DialogResult[] { DialogResult.OK });
                return;
            }

            // From here every failure branch clears the guard and closes the overlay before
            // returning.
            _isHandler = true;

            ShowLoading(ToMultiLanguage("测量中..."), false);

            // The device spectrum is not used; only WaveStart, WaveCount and WaveInterval are
            // taken from it.
            var measureResultRes = await _repositoryDevice.Measure();
            if (!measureResultRes.success)
            {
                CloseLoading();
                MessageAction?.Invoke(ToMultiLanguage("测量失败") + "：" + measureResultRes.message, null,
                             new DialogResult[] { DialogResult.OK });

                _isHandler = false;
                return;
            }

            //读取原数据
            var originMainResult = await _repositoryDevice.ReadOriginData(true);
            if (!originMainResult.success)
            {
                CloseLoading();
                MessageAction?.Invoke(ToMultiLanguage("获取原数据失败"), null,
                    new DialogResult[] { DialogResult.OK });

                _isHandler = false;
                return;
            }
            var originRefResult = await _repositoryDevice.ReadOriginData(false);
            if (!originRefResult.success)
            {
                CloseLoading();
                MessageAction?.Invoke(ToMultiLanguage("获取原数据失败"), null,
                    new DialogResult[] { DialogResult.OK });

                _isHandler = false;
                return;
            }
            //读取暗原数据
            var darkOriginMainResult = await _repositoryDevice.ReadDarkOriginData(true);
            if (!darkOriginMainResult.success)
            {
                CloseLoading();
                MessageAction?.Invoke(ToMultiLanguage("获取原数据失败"), null,
                    new DialogResult[] { DialogResult.OK });

                _isHandler = false;
                return;
            }
            var darkOriginRefResult = await _repositoryDevice.ReadDarkOriginData(false);
            if (!darkOriginRefResult.success)
            {
                CloseLoading();
                MessageAction?.Invoke(ToMultiLanguage("获取原数据失败"), null,
                    new DialogResult[] { DialogResult.OK });

                _isHandler = false;
                return;
            }

            // waveStart and waveEnd are kept in fields for SetWavelengthOffset, which reuses the
            // same range.
            waveStart = measureResultRes.measureResult.WaveStart;
            // waveEnd is exclusive of the last step: start plus count times interval.
            waveEnd = measureResultRes.measureResult.WaveStart + measureResultRes.measureResult.WaveCount * measureResultRes.measureResult.WaveInterval;

            // Overwrites the previous measurement cache only after all four reads have succeeded.
            _measureDataMain = originMainResult.origin;
            _measureDataRef = originRefResult.origin;
            _measureDataDarkMain = darkOriginMainResult.darkOrigin;
            _measureDataDarkRef = darkOriginRefResult.darkOrigin;

            //保存测量数据
            double[] wavelengthMain = Enumerable.Range(0, _measureDataMain.Length).Select(i =>
            {
                return UseCaseWavelengthCalc.Invoke(_cofficientMain, i);
            }).ToArray();
            double[] wavelengthRef = Enumerable.Range(0, _measureDataRef.Length).Select(i =>
            {
                return UseCaseWavelengthCalc.Invoke(_cofficientRef, i);
            }).ToArray();

            // Resampled at a fixed 0.1 nm step regardless of the device interval, so the peak
            // search below works on a finer grid.
            MeasureResultF measureResult = this.CalcCustomWavelengthMeasureResult(
                 waveStart, 0.1f, (int)((waveEnd - waveStart) / 0.1f),
                 _cofficientMain, _cofficientRef,
                  _calibrationDataMain, _calibrationDataRef, _calibrationDataDarkMain, _calibrationDataDarkRef,
                   _measureDataMain, _measureDataRef, _measureDataDarkMain, _measureDataDarkRef);

            CloseLoading();

            // The public overload stores the result and rebuilds the view in this callback before
            // the guard is released.
            action?.Invoke(measureResult);

            _isHandler = false;
        }

        /// <summary>
        /// Shows a prompt when disconnected; every device entry point calls this first.
        /// </summary>
        private bool CheckDeviceConnect()
        {
            if (!_repositoryDevice.IsConnected)
            {
                MessageAction?.Invoke(ToMultiLanguage("请先连接设备"), ToMultiLanguage("提示"),
                    new DialogResult[] { DialogResult.OK });
                return false;
            }

            return true;
        }

        /// <summary>
        /// Rebuilds all four tables and series from the given scheme; it is the single refresh path
        /// after any change.
        /// </summary>
        private void UpdateVerificationScheme(VerificationScheme verificationScheme)
        {
            //清除选中行
            var rowSelectIndex1 = UiState.TransmittanceRowSelectIndex;
            var rowSelectIndex2 = UiState.UpfRowSelectIndex;

            // The selections are parked at -1 while new tables are assigned and then put back, so
            // they survive the rebuild with the same row numbers.
            UiState.TransmittanceRowSelectIndex = -1;
            UiState.UpfRowSelectIndex = -1;

            // Each table is built before its series; the two do not depend on each other, and each
            // reads only the scheme.
            UpdateWavelengthDataTable(verificationScheme);
            UpdateWavelengthSeries(verificationScheme);

            UpdateTransmittanceDataTable(verificationScheme);
            UpdateTransmittanceSeries(verificationScheme);

            UpdateUpfDataTable(verificationScheme);
            UpdateUpfSeries(verificationScheme);

            UpdateBaselineDataTable(verificationScheme);
            UpdateBaselineSeries(verificationScheme);

            // Restored after all tables exist, so the indices refer to rows of the new tables.
            UiState.TransmittanceRowSelectIndex = rowSelectIndex1;
            UiState.UpfRowSelectIndex = rowSelectIndex2;
        }

        /// <summary>
        /// Builds one row per standard peak. With a result, the measured peak nearest each standard
        /// is found in the result spectrum, its difference is judged against that peak's criterion,
        /// and the mean absolute difference is added to every row.
        /// </summary>
        private void UpdateWavelengthDataTable(VerificationScheme verificationScheme)
        {
            DataTable dataTable = new DataTable();

            // Every column is a string so placeholders such as "--" and formatted numbers can
            // share a column.
            dataTable.Columns.Add("Number", typeof(string));
            dataTable.Columns.Add("StandardWavePark", typeof(string));
            dataTable.Columns.Add("MeasureWavePark", typeof(string));
            dataTable.Columns.Add("DiffValue", typeof(string));
            dataTable.Columns.Add("AbsAvgDiffValue", typeof(string));

            dataTable.Columns.Add("JudgmentCriteria", typeof(string));

            dataTable.Columns.Add("Result", typeof(string));

            // A null scheme yields a table with columns but no rows.
            if (verificationScheme != null)
            {
                var config = verificationScheme.WavelengthVerificationConfig;

                // StandardPeaks and JudgmentCriterias are read in parallel by index, so they are
                // expected to have equal length.
                for (int i = 0; i < config.StandardPeaks.Count; i++)
                {
                    if (config.MeasureResult == null)
                    {
                        // Without a result, only the standard and criterion are shown; the
                        // measured columns hold "--".
                        dataTable.Rows.Add(new object[]
                            {
                                i+1, config.StandardPeaks[i], "--", "--", "--", config.JudgmentCriterias[i], "--"
                            });
                    }
                    else
                    {
                        // Rebuilds the wavelength axis from the result: for WaveStart 250 and
                        // WaveInterval 0.1, index k maps to 250 + 0.1k.
                        double[] wavelengths = Enumerable.Range(0, config.MeasureResult.WaveCount).Select(k =>
                        {
                            return (double)config.MeasureResult.WaveStart + config.MeasureResult.WaveInterval * k;
                        }).ToArray();
                        double[] spectrums = config.MeasureResult.Spectrums.Select(v => (double)v).ToArray();
                        // Searches the measured spectrum for the peak near the standard
                        // wavelength; the exact search rule belongs to
                        // UseCaseFindNearWavelengthAbsorptionPeak.
                        double measurePeak = UseCaseFindNearWavelengthAbsorptionPeak.Invoke(config.StandardPeaks[i], wavelengths, spectrums);
                        // Positive when the measured peak sits above the standard, e.g. 546.3 -
                        // 546.1 = 0.2.
                        double diffValue = measurePeak - config.StandardPeaks[i];

                        // Strict comparison: a difference exactly equal to the criterion fails.
                        string judgeResult = GetJudgeResult(Math.Abs(diffValue) < config.JudgmentCriterias[i]);

                        dataTable.Rows.Add(new object[]
                        {
                                i+1, config.StandardPeaks[i], measurePeak.ToString("F1"), diffValue.ToString("F1"), "--", config.JudgmentCriterias[i], judgeResult
                        });
                    }
                }

                // The average is computed only when every row has a numeric DiffValue, which holds
                // when a result exists.
                if (config.MeasureResult != null)
                {
                    // Parses the already rounded DiffValue strings, so the average uses
                    // one-decimal values; e.g. 0.2 and -0.4 give (0.2 + 0.4) / 2 = 0.3.
                    var absAvgDiffValue = dataTable.Select().Select(row => Math.Abs(double.Parse(row.Field<string>("DiffValue")))).Average();

                    dataTable.Select().ForEach(row =>
                    {
                        row.SetField("AbsAvgDiffValue", absAvgDiffValue.ToString("F1"));
                    });
                }
            }

            UiState.WavelengthDataTable = dataTable;
        }

        /// <summary>
        /// Draws the measured wavelength spectrum as a line and the found peaks as points; with no
        /// scheme or no result it publishes an empty list.
        /// </summary>
        private void UpdateWavelengthSeries(VerificationScheme verificationScheme)
        {
            // Empty lists rather than null, so the view can always iterate the series.
            if (verificationScheme == null)
            {
                UiState.WavelengthSeries = new System.Collections.Generic.List<Series>();
                return;
            }

            var config = verificationScheme.WavelengthVerificationConfig;

            // Before any wavelength measurement there is nothing to draw.
            if (config.MeasureResult == null)
            {
                UiState.WavelengthSeries = new System.Collections.Generic.List<Series>();
                return;
            }

            //窗口第一个数据，测量的量
            int waveStart = config.MeasureResult.WaveStart;
            int waveCount = config.MeasureResult.WaveCount;
            float waveInterval = config.MeasureResult.WaveInterval;
            // Same axis formula as the table so the peaks found here match the table's measured
            // peaks.
            double[] wavelengths = Enumerable.Range(0, waveCount).Select(k =>
            {
                return (double)waveStart + waveInterval * k;
            }).ToArray();
            double[] spectrums = config.MeasureResult.Spectrums.Select(v => (double)v).ToArray();

            // Argument labels are strings like "250.0nm", so the chart uses a qualitative axis
            // with one label per point.
            Series series1 = new Series("", ViewType.Line)
            {
                ShowInLegend = false,
            };
            series1.Points.AddRange(spectrums.Select((spectrum, k) =>
            {
                return new SeriesPoint($"{wavelengths[k]:F1}nm", Math.Round(spectrum, 3));
            }).ToArray());

            // The peak points share the line's string arguments, so each marker lands on the
            // matching line point.
            Series series2 = new Series(ToMultiLanguage("波峰"), ViewType.Point)
            {
                ShowInLegend = false,
            };
            var points2 = new System.Collections.Generic.List<DevExpress.XtraCharts.SeriesPoint>();
            for (int i = 0; i < config.StandardPeaks.Count; i++)
            {
                var peak = UseCaseFindNearWavelengthAbsorptionPeak.Invoke(config.StandardPeaks[i], wavelengths, spectrums);
                // Exact equality with a grid value; a marker is added only when the peak finder
                // returns a value present in wavelengths.
                var index = wavelengths.FindIndex(x => x == peak);
                if (index != -1)
                {
                    var point = new DevExpress.XtraCharts.SeriesPoint($"{peak:F1}nm", new double[] { Math.Round(spectrums[index], 3) });
                    series2.Points.Add(point);
                    points2.Add(point);
                }
            }

            // Line first and markers second.
            UiState.WavelengthSeries = new System.Collections.Generic.List<Series>()
            {
                series1, series2
            };

            //记录点，便于偏移时更新
            UiState.PeakPointList = points2;
        }

        /// <summary>
        /// Builds one row per transmittance sample. The standard side comes from the sample's
        /// stored spectrum; when a result exists for the sample ID, the measured side is computed
        /// the same way and the pass rule compares average transmittances.
        /// </summary>
        private void UpdateTransmittanceDataTable(VerificationScheme verificationScheme)
        {
            DataTable dataTable = new DataTable();

            dataTable.Columns.Add("ID", typeof(string));
            dataTable.Columns.Add("Number", typeof(string));
            dataTable.Columns.Add("Name", typeof(string));
            dataTable.Columns.Add("StandardAvgTrans", typeof(string));
            dataTable.Columns.Add("StandardUPF", typeof(string));
            dataTable.Columns.Add("MeasureAvgTrans", typeof(string));
            dataTable.Columns.Add("MeasureUPF", typeof(string));
            dataTable.Columns.Add("JudgmentCriteria", typeof(string));
            dataTable.Columns.Add("Result", typeof(string));

            if (verificationScheme != null)
            {
                var config = verificationScheme.TransmittanceVerificationConfig;

                // Row order follows config.Samples, and Number is that position plus one.
                for (int i = 0; i < config.Samples.Count; i++)
                {
                    string id = config.Samples[i].ID;

                    // Samples are matched to results by ID, not by position.
                    if (!config.MeasureResults.ContainsKey(id))
                    {
                        // Calculate derives AvgTrans and UPF from a spectrum and the scheme's
                        // Standard; the same constructor is used for stored and measured data so
                        // both sides are comparable.
                        Calculate calc = new Calculate(
                       config.Samples[i].WaveStart,
                       config.Samples[i].WaveInterval,
                       config.Samples[i].WaveCount,
                       config.Samples[i].Spectrums,
                       verificationScheme.Standard);

                        var dict = calc.ToDictionary();

                        dataTable.Rows.Add(new object[]
                        {
                            id,
                            i+1,
                            config.Samples[i].Name,
                            string.Format("{0:0.00}%",dict["AvgTrans"]),
                            dict["UPF"].ToString("F2"),
                            "--", "--",
                            config.Samples[i].JudgmentCriteria,
                            "--"
                        });
                    }
                    else
                    {
                        // Standard values are recomputed every rebuild rather than cached.
                        var standardCalc = new Calculate(
                        config.Samples[i].WaveStart,
                        config.Samples[i].WaveInterval,
                        config.Samples[i].WaveCount,
                        config.Samples[i].Spectrums,
                        verificationScheme.Standard);

                        var standardDict = standardCalc.ToDictionary();

                        // The measured spectrum uses its own range, which may differ from the
                        // sample's.
                        var measureCalc = new Calculate(
                      config.MeasureResults[id].WaveStart,
                       config.MeasureResults[id].WaveInterval,
                       config.MeasureResults[id].WaveCount,
                       config.MeasureResults[id].Spectrums,
                       verificationScheme.Standard);

                        var measureDict = measureCalc.ToDictionary();


                        // AvgTrans is formatted with a percent sign below and judged in the same
                        // units.
                        var avgTrans1 = standardDict["AvgTrans"];
                        var avgTrans2 = measureDict["AvgTrans"];

                        // Pass when the absolute difference of average transmittance is strictly
                        // below the sample criterion; e.g. 45.20 vs 44.80 with criterion 0.5
                        // passes.
                        dataTable.Rows.Add(new object[]
                        {
                            id,
                            i+1,
                            config.Samples[i].Name,
                            string.Format("{0:0.00}%",standardDict["AvgTrans"]),
                            standardDict["UPF"].ToString("F2"),
                            string.Format("{0:0.00}%",measureDict["AvgTrans"]),
                             measureDict["UPF"].ToString("F2"),
                            config.Samples[i].JudgmentCriteria,
                            GetJudgeResult(Math.Abs(avgTrans1 - avgTrans2) < config.Samples[i].JudgmentCriteria)
                        });
                    }
                }
            }

            UiState.TransmittanceDataTable = dataTable;
        }

        /// <summary>
        /// One line series per sample from its stored spectrum, plus a second series per sample
        /// that has a measured result, named with the translated "measure" suffix.
        /// </summary>
        private void UpdateTransmittanceSeries(VerificationScheme verificationScheme)
        {
            if (verificationScheme == null)
            {
                UiState.TransmittanceSeries = new System.Collections.Generic.List<Series>();
                return;
            }

            var config = verificationScheme.TransmittanceVerificationConfig;

            System.Collections.Generic.List<Series> seriesList = new System.Collections.Generic.List<Series>();
            // A sample and its measurement appear next to each other in the list.
            for (int i = 0; i < config.Samples.Count; i++)
            {
                int waveStart = config.Samples[i].WaveStart;
                int waveCount = config.Samples[i].WaveCount;
                int waveInterval = config.Samples[i].WaveInterval;
                var spectrums = config.Samples[i].Spectrums;

                int[] wavelengths = Enumerable.Range(0, waveCount).Select(k =>
                {
                    return waveStart + waveInterval * k;
                }).ToArray();

                Series series1 = new Series(config.Samples[i].Name, ViewType.Line);

                series1.Points.AddRange(spectrums.Select((spectrum, k) =>
                {
                    return new SeriesPoint($"{wavelengths[k]}nm", Math.Round((double)spectrum, 3));
                }).ToArray());

                seriesList.Add(series1);

                //添加测量数据对应的series
                if (config.MeasureResults.ContainsKey(config.Samples[i].ID))
                {
                    // The loop variables are reused for the measured data, so the second series
                    // uses the measurement's own axis.
                    var measureResult = config.MeasureResults[config.Samples[i].ID];

                    waveStart = measureResult.WaveStart;
                    waveCount = measureResult.WaveCount;
                    waveInterval = measureResult.WaveInterval;
                    spectrums = measureResult.Spectrums;

                    wavelengths = Enumerable.Range(0, waveCount).Select(k =>
                    {
                        return waveStart + waveInterval * k;
                    }).ToArray();

                    // Name suffix distinguishes the measured curve from the standard one in the
                    // legend.
                    series1 = new Series(config.Samples[i].Name + ToMultiLanguage("测量"), ViewType.Line);

                    series1.Points.AddRange(spectrums.Select((spectrum, k) =>
                    {
                        return new SeriesPoint($"{wavelengths[k]}nm", Math.Round((double)spectrum, 3));
                    }).ToArray());

                    seriesList.Add(series1);
                }
            }

            UiState.TransmittanceSeries = seriesList;
        }

        /// <summary>
        /// Same layout and calculation as the transmittance table but for the UPF configuration;
        /// only the pass rule differs.
        /// </summary>
        private void UpdateUpfDataTable(VerificationScheme verificationScheme)
        {
            DataTable dataTable = new DataTable();

            dataTable.Columns.Add("ID", typeof(string));
            dataTable.Columns.Add("Number", typeof(string));
            dataTable.Columns.Add("Name", typeof(string));
            dataTable.Columns.Add("StandardAvgTrans", typeof(string));
            dataTable.Columns.Add("StandardUPF", typeof(string));
            dataTable.Columns.Add("MeasureAvgTrans", typeof(string));
            dataTable.Columns.Add("MeasureUPF", typeof(string));
            dataTable.Columns.Add("JudgmentCriteria", typeof(string));
            dataTable.Columns.Add("Result", typeof(string));

            if (verificationScheme != null)
            {
                var config = verificationScheme.UPFVerificationConfig;

                for (int i = 0; i < config.Samples.Count; i++)
                {
                    string id = config.Samples[i].ID;

                    // Samples without a result show only the standard values.
                    if (!config.MeasureResults.ContainsKey(id))
                    {
                        Calculate calc = new Calculate(
                        config.Samples[i].WaveStart,
                        config.Samples[i].WaveInterval,
                        config.Samples[i].WaveCount,
                        config.Samples[i].Spectrums,
                        verificationScheme.Standard);

                        var dict = calc.ToDictionary();

                        dataTable.Rows.Add(new object[]
                        {
                             id,
                            i+1,
                            config.Samples[i].Name,
                            string.Format("{0:0.00}%",dict["AvgTrans"]),
                            dict["UPF"].ToString("F2"),
                            "--", "--",
                            config.Samples[i].JudgmentCriteria,
                            "--"
                        });
                    }
                    else
                    {
                        var standardCalc = new Calculate(
                        config.Samples[i].WaveStart,
                        config.Samples[i].WaveInterval,
                        config.Samples[i].WaveCount,
                        config.Samples[i].Spectrums,
                        verificationScheme.Standard);

                        var standardDict = standardCalc.ToDictionary();

                        var measureCalc = new Calculate(
                      config.MeasureResults[id].WaveStart,
                       config.MeasureResults[id].WaveInterval,
                       config.MeasureResults[id].WaveCount,
                       config.MeasureResults[id].Spectrums,
                       verificationScheme.Standard);

                        var measureDict = measureCalc.ToDictionary();

                        // upf1 is computed for the table but the judgment uses only the measured
                        // value.
                        var upf1 = standardDict["UPF"];
                        var upf2 = measureDict["UPF"];

                        // The criterion is a minimum here: pass when the measured UPF is strictly
                        // greater than JudgmentCriteria, e.g. UPF 52.3 with criterion 50 passes.
                        dataTable.Rows.Add(new object[]
                        {
                              id,
                            i+1,
                            config.Samples[i].Name,
                            string.Format("{0:0.00}%",standardDict["AvgTrans"]),
                            standardDict["UPF"].ToString("F2"),
                            string.Format("{0:0.00}%",measureDict["AvgTrans"]),
                            measureDict["UPF"].ToString("F2"),
                            config.Samples[i].JudgmentCriteria,
                            GetJudgeResult(upf2 > config.Samples[i].JudgmentCriteria)
                        });
                    }
                }
            }

            UiState.UpfDataTable = dataTable;
        }

        /// <summary>
        /// Mirrors UpdateTransmittanceSeries for UPF samples and their measurements.
        /// </summary>
        private void UpdateUpfSeries(VerificationScheme verificationScheme)
        {
            if (verificationScheme == null)
            {
                UiState.UpfSeries = new System.Collections.Generic.List<Series>();
                return;
            }

            var config = verificationScheme.UPFVerificationConfig;

            System.Collections.Generic.List<Series> seriesList = new System.Collections.Generic.List<Series>();
            for (int i = 0; i < config.Samples.Count; i++)
            {
                int waveStart = config.Samples[i].WaveStart;
                int waveCount = config.Samples[i].WaveCount;
                int waveInterval = config.Samples[i].WaveInterval;
                var spectrums = config.Samples[i].Spectrums;

                int[] wavelengths = Enumerable.Range(0, waveCount).Select(k =>
                {
                    return waveStart + waveInterval * k;
                }).ToArray();

                Series series1 = new Series(config.Samples[i].Name, ViewType.Line);

                series1.Points.AddRange(spectrums.Select((spectrum, k) =>
                {
                    return new SeriesPoint($"{wavelengths[k]}nm", Math.Round((double)spectrum, 3));
                }).ToArray());

                seriesList.Add(series1);

                //添加测量数据对应的series
                if (config.MeasureResults.ContainsKey(config.Samples[i].ID))
                {
                    var measureResult = config.MeasureResults[config.Samples[i].ID];

                    waveStart = measureResult.WaveStart;
                    waveCount = measureResult.WaveCount;
                    waveInterval = measureResult.WaveInterval;
                    spectrums = measureResult.Spectrums;

                    wavelengths = Enumerable.Range(0, waveCount).Select(k =>
                    {
                        return waveStart + waveInterval * k;
                    }).ToArray();

                    // Measured curve for the same sample, added right after its standard curve.
                    series1 = new Series(config.Samples[i].Name + ToMultiLanguage("测量"), ViewType.Line);

                    series1.Points.AddRange(spectrums.Select((spectrum, k) =>
                    {
                        return new SeriesPoint($"{wavelengths[k]}nm", Math.Round((double)spectrum, 3));
                    }).ToArray());

                    seriesList.Add(series1);
                }
            }

            UiState.UpfSeries = seriesList;
        }

        /// <summary>
        /// Two fixed rows, baseline average and baseline RMS, with placeholders until a baseline
        /// result exists.
        /// </summary>
        private void UpdateBaselineDataTable(VerificationScheme verificationScheme)
        {
            DataTable dataTable = new DataTable();

            dataTable.Columns.Add("Name", typeof(string));
            dataTable.Columns.Add("MeasureValue", typeof(string));
            dataTable.Columns.Add("JudgmentCriteria", typeof(string));
            dataTable.Columns.Add("Result", typeof(string));

            if (verificationScheme != null)
            {
                var config = verificationScheme.BaselineVerificationConfig;

                // Criteria are shown even without a result so the user sees the thresholds in
                // advance.
                if (config.MeasureResult == null)
                {
                    dataTable.Rows.Add(new object[]
                    {
                        ToMultiLanguage("基线平均值"),
                        "--",
                        "±"+config.AvgTransmittanceCriteria.ToString(),
                        "--"
                    });

                    dataTable.Rows.Add(new object[]
                    {
                        ToMultiLanguage("基线RMS"),
                        "--",
                        "＜"+config.RMSCriteria.ToString(),
                        "--"
                    });
                }
                else
                {
                    // Only the measured spectrum is needed; the baseline has no stored standard
                    // sample.
                    var measureCalc = new Calculate(config.MeasureResult.WaveStart,
                        config.MeasureResult.WaveInterval,
                        config.MeasureResult.WaveCount,
                        config.MeasureResult.Spectrums,
                        verificationScheme.Standard);

                    var measureDict = measureCalc.ToDictionary();

                    var avgTrans = measureDict["AvgTrans"];
                    // The RMS figure comes from the "RMSAc" entry of the Calculate dictionary.
                    var rms = measureDict["RMSAc"];

                    // The baseline is expected near 100 % transmittance: pass when |100 -
                    // avgTrans| is below the criterion, e.g. 99.6 with criterion 0.5 gives 0.4 and
                    // passes.
                    dataTable.Rows.Add(new object[]
                    {
                        ToMultiLanguage("基线平均值"),
                         string.Format("{0:0.00}%",avgTrans),
                       "±"+config.AvgTransmittanceCriteria.ToString(),
                        GetJudgeResult(Math.Abs(100-avgTrans) < config.AvgTransmittanceCriteria)
                    });

                    // Strict less-than against RMSCriteria, matching the "＜" shown in the
                    // criterion column.
                    dataTable.Rows.Add(new object[]
                    {
                        ToMultiLanguage("基线RMS"),
                         rms.ToString("F2"),
                        "＜"+config.RMSCriteria.ToString(),
                        GetJudgeResult(rms < config.RMSCriteria)
                    });
                }
            }

            UiState.BaselineDataTable = dataTable;
        }

        /// <summary>
        /// Single line series of the baseline result; empty when there is no scheme or no result.
        /// </summary>
        private void UpdateBaselineSeries(VerificationScheme verificationScheme)
        {
            // Short-circuit order avoids reading the config of a null scheme.
            if (verificationScheme == null || verificationScheme.BaselineVerificationConfig.MeasureResult == null)
            {
                UiState.BaselineSeries = new System.Collections.Generic.List<Series>();
                return;
            }

            var config = verificationScheme.BaselineVerificationConfig;

            int waveStart = config.MeasureResult.WaveStart;
            int waveCount = config.MeasureResult.WaveCount;
            int waveInterval = config.MeasureResult.WaveInterval;
            var spectrums = config.MeasureResult.Spectrums;

            int[] wavelengths = Enumerable.Range(0, waveCount).Select(k =>
            {
                return waveStart + waveInterval * k;
            }).ToArray();

            // An empty name because only one curve is drawn.
            Series series1 = new Series("", ViewType.Line);

            series1.Points.AddRange(spectrums.Select((spectrum, k) =>
            {
                return new SeriesPoint($"{wavelengths[k]}nm", Math.Round((double)spectrum, 3));
            }).ToArray());

            UiState.BaselineSeries = new System.Collections.Generic.List<Series>()
            {
                series1
            };
        }

        //计算测量自定义波长得出的测量结果
        private MeasureResultF CalcCustomWavelengthMeasureResult(int waveStart, float waveInterval, int waveCount,
                                     double[] cofficientMain, double[] cofficientRef,
                                     double[] calibrationDataMain, double[] calibrationDataRef, double[] calibrationDataDarkMain, double[] calibrationDataDarkRef,
                                     double[] measureDataMain, double[] measureDataRef, double[] measureDataDarkMain, double[] measureDataDarkRef, double waveOffset = 0)
        {
            //波长也需要偏置
            double[] wavelengthMain = Enumerable.Range(0, _measureDataMain.Length).Select(i =>
            {
                // Pixel wavelengths come from the instance fields _cofficientMain and
                // _cofficientRef over the length of _measureDataMain and _measureDataRef, with
                // waveOffset added to every pixel, so a shift moves the whole axis before
                // resampling.
                return UseCaseWavelengthCalc.Invoke(_cofficientMain, i) + waveOffset;
            }).ToArray();
            double[] wavelengthRef = Enumerable.Range(0, _measureDataRef.Length).Select(i =>
            {
                return UseCaseWavelengthCalc.Invoke(_cofficientRef, i) + waveOffset;
            }).ToArray();


            //计算自定义波长对应的数据
            int leftRange = 2;
            // The same left and right range of 2 is passed to both resampling calls, so
            // calibration and measurement data are treated alike.
            int rightRange = 2;
            //重新计算自定义波段的校准数据
            double[] calibrationData = UseCaseCalcCustomWaveSpectrumData.Invoke(waveStart,waveCount,waveInterval, leftRange, rightRange,
                 wavelengthMain, wavelengthRef,
                 calibrationDataMain, calibrationDataRef, calibrationDataDarkMain, calibrationDataDarkRef);

            //重新计算自定义波段的测量数据
            double[] measureData = UseCaseCalcCustomWaveSpectrumData.Invoke(waveStart,waveCount,waveInterval, leftRange, rightRange,
                wavelengthMain, wavelengthRef,
                measureDataMain, measureDataRef, measureDataDarkMain, measureDataDarkRef);

            //保留1位小数
            var spectrums = Enumerable.Range(0, measureData.Length).Select(i =>
            {
                // Each point is measured over calibration as a percentage, rounded to one decimal;
                // e.g. 4500 / 5000 * 100 = 90.0. Both resampled arrays are indexed together, so
                // they are expected to have the same length.
                return (float)Math.Round((measureData[i] / calibrationData[i]) * 100, 1);
            }).ToList();

            // The result carries the requested grid (start, 0.1 nm step, count), not the device's
            // original range.
            MeasureResultF measureResult = new MeasureResultF()
            {
                WaveStart = waveStart,
                WaveInterval = waveInterval,
                WaveCount = waveCount,
                Spectrums = spectrums
            };

            return measureResult;
        }

        /// <summary>
        /// Maps a pass/fail boolean to the translated result text used in every table's Result
        /// column.
        /// </summary>
        private string GetJudgeResult(bool isPass)
        {
            if (!isPass)
            {
                return ToMultiLanguage("不合格");
            }

            return ToMultiLanguage("合格");
        }

        /// <summary>
        /// Defaults give an unlocked overlay with a 20 timeout; callers here always pass locked
        /// false.
        /// </summary>
        private void ShowLoading(string msg = null, bool locked = false, int timeout = 20)
        {
            // Assigning a new tuple to Value is what the observable field reports; fields of the
            // tuple are never changed in place.
            UiState.Loading.Value = (true, msg, locked, timeout);
        }

        /// <summary>
        /// Resets to the hidden state with an empty message, matching the initial value except that
        /// the text is "" rather than null.
        /// </summary>
        private void CloseLoading()
        {
            UiState.Loading.Value = (false, "", false, 20);
        }
    }
}
