/*
 * Downloads stored sample records and their measurements from the device one by one and exposes
 * them as observable lists for a results screen. GetDeviceData toggles between starting and
 * stopping a read. Starting clears earlier results and asks the repository for the sample count.
 * For each sample it then fetches the record, its measurement count and each measurement,
 * calculating each measurement against the sample's standard before the sample is appended.
 * ChangeSampleResultItemFocalIndex and CallOut index rows into the same private list, so row
 * positions follow fetch order. A CancellationTokenSource shared by the start and stop paths lets
 * a stop end the loop at its next check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using UV_TransmittanceMeter.Data.Entity;
using UV_TransmittanceMeter.Data.Repository;
using UV_TransmittanceMeter.Domain;
using UV_TransmittanceMeter.Tool;

namespace UV_TransmittanceMeter.UI
{
    public class ViewModelGetDeviceData
    {
        #region Observable
        
        public readonly UIState UiState = new UIState();
        
        public class UIState
        {
            public ObservableField<(bool isLoading, string msg, bool locked, int timeout)> Loading = 
                new ObservableField<(bool isLoading, string msg, bool locked, int timeout)>((false, null, false, 20));
            public ObservableField<bool> IsReading = new ObservableField<bool>(false);
            /// <summary>
            /// Set while a cancel is pending and cleared with IsReading when the loop ends, so the
            /// view can tell stopping apart from reading.
            /// </summary>
            public ObservableField<bool> IsStoping = new ObservableField<bool>(false);
            
            public ObservableField<List<SampleResultItem>>
                SampleResultItems = new ObservableField<List<SampleResultItem>>(new List<SampleResultItem>());
            /// <summary>
            /// -1 means no sample is selected. After each sample arrives, this is set to the newest
            /// row.
            /// </summary>
            public ObservableField<int> SampleResultItemFocalIndex = new ObservableField<int>(-1);
            public ObservableField<List<SingleMeasureResultItem>> 
                SingleMeasureResultItems = new ObservableField<List<SingleMeasureResultItem>>(new List<SingleMeasureResultItem>());
        }
        
        #endregion
        
        #region Notification

        public MessageAction MessageAction { get; set; }

        #endregion

        #region Action

        /// <summary>
        /// Row indexes used by the view map directly to positions in this list, for example row 0
        /// is the first sample fetched.
        /// </summary>
        private readonly List<SampleResult> _sampleResults = new List<SampleResult>();

        
        private readonly RepositoryDevice
            _repositoryDevice = RepositoryDevice.Instance;
        
        /// <summary>
        /// Replaced on each start and null before the first read; the pattern check in
        /// StopGetDeviceData accepts both.
        /// </summary>
        private CancellationTokenSource _cts;

        public ViewModelGetDeviceData()
        {
            
        }
        
        /// <summary>
        /// 获取设备数据
        /// </summary>
        public void GetDeviceData()
        {
            // IsReading drives the toggle, so a single command both starts and stops a read.
            if (UiState.IsReading.Value)
            {// 如果已经在读取数据，则停止读取
                StopGetDeviceData();
            }
            else
            {// 如果没有在读取数据，则开始读取
                StartGetDeviceData();
            }
        }
        
        public void ChangeSampleResultItemFocalIndex(int index)
        {
            UiState.SampleResultItemFocalIndex.Value = index;
            // The index is not range-checked and must lie in 0..Count-1. Detail items are numbered
            // from 1, so a sample with three measurements yields items 1, 2 and 3.
            var sampleResult = _sampleResults[index];
            UiState.SingleMeasureResultItems.Value = sampleResult.MeasureResults.Select((result, i) =>
                UserCaseCreateSingleMeasureResultItem.Invoke(result, i + 1, sampleResult.Name))
                .ToList();
        }

        public void CallOut(int[] selectRows, Action<List<SampleResult>> action)
        {
            if (selectRows == null || selectRows.Length == 0)
            {
                MessageAction?.Invoke("请选择要调出的数据", null, new[] { DialogResult.OK });
                return;
            }
            
            // Rows map straight to list positions, so a selection of [2, 0] passes the third
            // sample and then the first, in that order.
            action?.Invoke(selectRows.Select(v => _sampleResults[v]).ToList());
        }
        
        public void StopGetDeviceData()
        {
            // The property pattern fails for a null source and for one already cancelled, so
            // repeated stop requests cancel and show the stopping message only once.
            if (_cts is { IsCancellationRequested: false })
            {
                _cts.Cancel();
                // The loop only notices cancellation at its next ThrowIfCancellationRequested, so
                // this message stays until the pending device call returns and the finally block
                // runs.
                ShowLoading("正在停止...");
                UiState.IsStoping.Value = true;
            }
        }

        private async void StartGetDeviceData()
        {
            // Earlier results are dropped first, so the lists hold only the latest download.
            _sampleResults.Clear();
            UiState.SampleResultItems.Value = new List<SampleResultItem>();
            UiState.SampleResultItemFocalIndex.Value = -1;
            UiState.SingleMeasureResultItems.Value = new List<SingleMeasureResultItem>();
            UiState.IsReading.Value = true;

            _cts = new CancellationTokenSource();
            var token = _cts.Token;
            
            // 获取样品记录数量
            var (isOk, error, sampleResultCount) = await _repositoryDevice.GetSampleResultCount();
            // This return sits before the try, so the finally block does not run. IsReading is
            // reset here by hand, and no loading indicator has been shown yet.
            if (!isOk)
            {
                UiState.IsReading.Value = false;
                MessageAction?.Invoke("获取设备数据失败：" + error, null, new[] { DialogResult.OK });
                return;
            }

            try
            {
                // With 5 samples the text reads 0/5 first, and 1/5 once the first sample has been
                // added.
                ShowLoading($"正在获取样品记录0/{sampleResultCount}");
                for (var i = 0; i < sampleResultCount; i++)
                {
                    // Checked before each sample and each measurement. If cancellation arrives
                    // partway through a sample's measurements, that sample is never added.
                    token.ThrowIfCancellationRequested();
                    // 获取样品记录
                    var (isSuccess, error2, sampleResult) =
                        await _repositoryDevice.GetSampleResult(i);
                    // This returns from inside the try, so the finally block still clears the
                    // flags and the loading indicator. Samples added so far remain listed.
                    if (!isSuccess)
                    {
                        MessageAction?.Invoke("获取设备数据失败：" + error2, null, new[] { DialogResult.OK });
                        return;
                    }

                    // 获取测定结果数量
                    (isOk, error, var measureResultCount) = await _repositoryDevice.GetMeasureResultCount();
                    // GetMeasureResultCount is called right after GetSampleResult(i) with no index
                    // argument, while GetMeasureResult takes both i and j, so these calls keep
                    // this order.
                    if (!isOk)
                    {
                        MessageAction?.Invoke("获取设备数据失败：" + error, null, new[] { DialogResult.OK });
                        return;
                    }

                    for (var j = 0; j < measureResultCount; j++)
                    {
                        token.ThrowIfCancellationRequested();
                        // 获取测定结果
                        var (isSuccess3, error3, measureResult) =
                            await _repositoryDevice.GetMeasureResult(i, j);
                        if (!isSuccess3)
                        {
                            MessageAction?.Invoke("获取设备数据失败：" + error3, null, new[] { DialogResult.OK });
                            return;
                        }
                        
                        // Each measurement is calculated with its sample's standard before being
                        // stored, ahead of any summary or detail item built from it.
                        measureResult.Calculate(sampleResult.Standard);
                        
                        sampleResult.MeasureResults.Add(measureResult);
                      
                    }
                    
                    // A sample is added only after all of its measurements are fetched.
                    AddSampleResult(sampleResult);
                    ShowLoading($"正在获取样品记录{i+1}/{sampleResultCount}");
                }
            }
            catch (OperationCanceledException)
            {
            }
            finally
            {
                // Runs after completion, cancellation and the error returns inside the loop.
                UiState.IsStoping.Value = false;
                UiState.IsReading.Value = false;
                CloseLoading();
            }
        }
        
        private void AddSampleResult(SampleResult sampleResult)
        {
            _sampleResults.Add(sampleResult);
            // The whole summary list is rebuilt on each addition. Numbers start at 1, so the third
            // sample gets Number 3.
            UiState.SampleResultItems.Value = _sampleResults.Select((result,i) =>
            {
                var res = UserCaseCreateStatisticalMeasureResultItem.Invoke(result);
                res.Number = i + 1;
                res.Name = result.Name;
                res.Standard = result.Standard.GetDescription();
                res.CreateTime =  TimeFormat.ToStrTime(result.CreateTime);
                return res;
            }).ToList();
            // Focus moves to the newest sample and its measurements replace the detail list,
            // matching what ChangeSampleResultItemFocalIndex builds for that index.
            UiState.SampleResultItemFocalIndex.Value = _sampleResults.Count - 1;
            UiState.SingleMeasureResultItems.Value = sampleResult.MeasureResults.Select((result, i) =>
                    UserCaseCreateSingleMeasureResultItem.Invoke(result, i + 1, sampleResult.Name))
                .ToList();
        }

        #endregion

        #region private

        /// <summary>
        /// Progress updates pass only a message, so the indicator stays unlocked with timeout 20.
        /// </summary>
        private void ShowLoading(string msg = null, bool locked = false, int timeout = 20)
        {
            UiState.Loading.Value = (true, msg, locked, timeout);
        }

        private void CloseLoading()
        {
            UiState.Loading.Value = (false, "", false, 20);
        }

        #endregion
    }
}
