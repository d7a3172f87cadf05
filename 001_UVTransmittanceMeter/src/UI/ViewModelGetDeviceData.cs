/*
 * Reads stored sample records from the connected meter one at a time and publishes them as
 * observable UI state. A single toggle call either starts a read or cancels the one running. The
 * start path clears earlier results and fetches a directory that gives the record count and the
 * wavelength grid. For each record it then fetches an overview and its measurements, calculates
 * each measurement against the record's standard and appends the sample. Every append rebuilds the
 * summary list and moves focus to the newest sample, while selection and call-out map row indices
 * straight onto the same in-memory list.
 */
using Globalization;
using Spectrophotometer.Entitys;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using UV_TransmittanceMeter.App;
using UV_TransmittanceMeter.Data.Entity;
using MeasureResult = UV_TransmittanceMeter.Data.Entity.MeasureResult;
using UV_TransmittanceMeter.Data.Repository;
using UV_TransmittanceMeter.Domain;
using UV_TransmittanceMeter.Tool;
using static DevExpress.Data.Filtering.Exceptions.CriteriaParserDiagnostics;
using static DevExpress.Utils.Drawing.Helpers.NativeMethods;

namespace UV_TransmittanceMeter.UI
{
    public class ViewModelGetDeviceData
    {
        /// <summary>
        /// Observable fields the view binds to; every state change in this class is published
        /// through them.
        /// </summary>
        public readonly UIState UiState = new UIState();
        /// <summary>
        /// Samples from the current read pass, in device order; list positions match the row
        /// numbers and focal index used by the UI.
        /// </summary>
        private readonly List<SampleResult> _sampleResults = new List<SampleResult>();
        private readonly RepositoryDevice _repositoryDevice = RepositoryDevice.Instance;
        private readonly AppConfig appConfig = AppConfig.Instance;//缓存配置
        /// <summary>
        /// Replaced at each start, cancelled by StopGetDeviceData and checked by the read loop.
        /// </summary>
        private CancellationTokenSource _cts;
        /// <summary>
        /// Callback for user messages; it is invoked null-conditionally, so nothing is shown when
        /// it is unset.
        /// </summary>
        public MessageAction MessageAction { get; set; }
        /// <summary>
        /// Works as a toggle: while a read is active it requests a stop, otherwise it begins a new
        /// read.
        /// </summary>
        public void GetDeviceData()
        {
            if (UiState.IsReading.Value)
            {
                StopGetDeviceData();
                return;
            }
            StartGetDeviceData();
        }
        /// <summary>
        /// The index must lie within _sampleResults; measurement rows are numbered from 1, so the
        /// first measurement of the chosen sample becomes item 1.
        /// </summary>
        public void ChangeSampleResultItemFocalIndex(int index)
        {
            UiState.SampleResultItemFocalIndex.Value = index;
            SampleResult sampleResult = _sampleResults[index];
            UiState.SingleMeasureResultItems.Value = sampleResult.MeasureResults
                .Select((result, i) => UserCaseCreateSingleMeasureResultItem.Invoke(result, i + 1, sampleResult.Name))
                .ToList();
        }
        /// <summary>
        /// Each selected row index maps directly to a position in _sampleResults, so rows [0, 2]
        /// pass the first and third samples to the action.
        /// </summary>
        public void CallOut(int[] selectRows, Action<List<SampleResult>> action)
        {
            if (selectRows == null || selectRows.Length == 0)
            {
                MessageAction?.Invoke("请选择要调出的数据", null, new DialogResult[] { DialogResult.OK }, 0);
                return;
            }
            action?.Invoke(selectRows.Select(v =>
            {
                return _sampleResults[v];
            }).ToList());
        }
        public void StopGetDeviceData()
        {
            // Cancels only once; further stop calls while cancellation is pending do nothing.
            if (_cts != null && !_cts.IsCancellationRequested)
            {
                _cts.Cancel();
                ShowLoading(MultiLanguage.ToMultiLanguage("正在停止..."), false, 20);
                // Cleared again in the read loop's finally block once the loop observes the token.
                UiState.IsStoping.Value = true;
            }
        }
        /// <summary>
        /// Because this is async void, exceptions other than cancellation are not caught here and
        /// surface on the caller's context.
        /// </summary>
        private async void StartGetDeviceData()
        {
            // Earlier rows and focus are reset before reading so that results from two passes
            // never mix.
            _sampleResults.Clear();
            UiState.SampleResultItemFocalIndex.Value = -1;
            UiState.SingleMeasureResultItems.Value = new List<SingleMeasureResultItem>();
            UiState.SampleResultItems.Value = new List<SampleResultItem>();
            UiState.IsReading.Value = true;
            _cts = new CancellationTokenSource();
            CancellationToken token = _cts.Token;
            (bool isSuccess, string message, UVTransmittanceMeterDataDirectory dataDirectory) =
                await _repositoryDevice.ReadDataDirectory();
            // This failure occurs before the try block, so the finally block does not run;
            // IsReading is reset by hand, and no loading overlay was shown yet.
            if (!isSuccess)
            {
                UiState.IsReading.Value = false;
                MessageAction?.Invoke("获取设备数据失败：" + message, null, new DialogResult[] { DialogResult.OK }, 0);
                return;
            }
            try
            {
                ShowLoading($"{MultiLanguage.ToMultiLanguage("正在获取样品记录")}0/{dataDirectory.Count}", false, 20);
                // The wavelength grid is read once from the directory and passed to the
                // measurement read of every record.
                int waveStart = dataDirectory.WaveStart;
                int waveCount = dataDirectory.WaveCount;
                int waveInterval = dataDirectory.WaveInterval;
                for (int index = 0; index < dataDirectory.Count; index++)
                {
                    // The token is checked before each device request, so a stop takes effect at
                    // the next request rather than during one.
                    token.ThrowIfCancellationRequested();
                    (bool isSuccess1, string message1, UVTransmittanceMeterDataOverview result1) =
                        await _repositoryDevice.ReadDataOverview(index);
                    if (!isSuccess1)
                    {
                        // Returning here still runs the finally block, so the flags and overlay
                        // are reset and the samples already read stay listed.
                        MessageAction?.Invoke(MultiLanguage.ToMultiLanguage("获取设备数据失败") + "：" + message1, null, new DialogResult[] { DialogResult.OK }, 0);
                        return;
                    }
                    // The device's standard code is a zero-based position in this list; code 1
                    // selects JIS_L_1925_2019.
                    SampleResult sampleResult = new SampleResult
                    {
                        Name = result1.SmapleName,
                        CreateTime = result1.CreateTime,
                        Standard = new List<EnumStandard> {
                            EnumStandard.GBT_18830_2009,
                            EnumStandard.JIS_L_1925_2019,
                            EnumStandard.BS_EN_13758_1_2002,
                            EnumStandard.AS_4399_2020,
                            EnumStandard.AATCC_TM_183_2020,
                            EnumStandard.ASTM_D6603_2012,
                            EnumStandard.BS_EN_13758_1_2001,
                            EnumStandard.AS_NZS_4399_2017,
                            EnumStandard.BS_EN_13758_1_2006,
                            EnumStandard.BS_EN_13758_1_2007,
                        }[result1.StandardCode],
                    };
                    token.ThrowIfCancellationRequested();
                    (bool isSuccess2, string message2, List<UVTransmittanceMeterMeasureResult> results) =
                        await _repositoryDevice.ReadDataMeasureData(index, result1.TestCount, waveStart, waveCount, waveInterval);
                    if (!isSuccess2)
                    {
                        MessageAction?.Invoke(MultiLanguage.ToMultiLanguage("获取设备数据失败") + "：" + message2, null, new DialogResult[] { DialogResult.OK }, 0);
                        return;
                    }
                    for (int i = 0; i < results.Count; i++)
                    {
                        // Test names come from the 1-based measurement position, and each result
                        // is calculated against the sample's standard before it is stored.
                        MeasureResult result = new MeasureResult
                        {
                            TestName = UserCaseCreateTestName.Invoke(i + 1, 4),
                            WaveStart = results[i].WaveStart,
                            WaveCount = results[i].WaveCount,
                            WaveInterval = results[i].WaveInterval,
                            Spectrums = results[i].Spectrums
                        };
                        result.Calculate(sampleResult.Standard);
                        sampleResult.MeasureResults.Add(result);
                    }
                    AddSampleResult(sampleResult);
                    // Pauses between records, then updates progress; after the third of ten
                    // records the text ends in "3/10".
                    await Task.Delay(300);
                    ShowLoading($"{MultiLanguage.ToMultiLanguage("正在获取样品记录")}{index + 1}/{dataDirectory.Count}", false, 20);
                }
            }
            catch (OperationCanceledException)
            {
            }
            finally
            {
                // Runs on completion, on an early return and on cancellation (which the empty
                // catch swallows) alike, clearing both flags and closing the overlay.
                UiState.IsStoping.Value = false;
                UiState.IsReading.Value = false;
                CloseLoading();
            }
        }
        /// <summary>
        /// The summary list is rebuilt from all samples on every add, so Number always equals the
        /// 1-based position; after the third sample, Number runs from 1 to 3 and focus moves to
        /// index 2.
        /// </summary>
        private void AddSampleResult(SampleResult sampleResult)
        {
            _sampleResults.Add(sampleResult);
            UiState.SampleResultItems.Value = _sampleResults.Select((result, i) =>
            {
                SampleResultItem item = UserCaseCreateStatisticalMeasureResultItem.Invoke(result, appConfig);
                item.Number = i + 1;
                item.Name = result.Name;
                item.Standard = result.Standard.GetDescription();
                item.CreateTime = TimeFormat.ToStrTime(result.CreateTime);
                return item;
            }
            ).ToList();
            UiState.SampleResultItemFocalIndex.Value = _sampleResults.Count - 1;
            UiState.SingleMeasureResultItems.Value = sampleResult.MeasureResults
                .Select((result, i) => UserCaseCreateSingleMeasureResultItem.Invoke(result, i + 1, sampleResult.Name))
                .ToList();
        }
        /// <summary>
        /// Loading is held as one tuple so that visibility, text, lock and timeout change together
        /// in a single notification.
        /// </summary>
        private void ShowLoading(string msg = null, bool locked = false, int timeout = 20)
        {
            UiState.Loading.Value = (true, msg, locked, timeout);
        }
        private void CloseLoading()
        {
            UiState.Loading.Value = (false, "", false, 20);
        }
        /// <summary>
        /// Starts with nothing loading, no reading or stopping, no focused row (-1) and empty
        /// lists.
        /// </summary>
        public class UIState
        {
            public ObservableField<(bool visible, string msg, bool locked, int timeout)> Loading =
                new ObservableField<(bool visible, string msg, bool locked, int timeout)>((false, null, false, 20));

            public ObservableField<bool> IsReading = new ObservableField<bool>(false);
            public ObservableField<bool> IsStoping = new ObservableField<bool>(false);
            public ObservableField<List<SampleResultItem>> SampleResultItems =
                new ObservableField<List<SampleResultItem>>(new List<SampleResultItem>());
            public ObservableField<int> SampleResultItemFocalIndex = new ObservableField<int>(-1);
            public ObservableField<List<SingleMeasureResultItem>> SingleMeasureResultItems =
                new ObservableField<List<SingleMeasureResultItem>>(new List<SingleMeasureResultItem>());
        }
    }
}
