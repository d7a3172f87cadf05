/*
 * Holds the state of the main transmittance window and runs the user's actions against the device
 * repository, the sample list and the project file. Each action changes the private sample list
 * and then rebuilds the display rows in MainUiState: RefreshSampleResult rebuilds the sample rows
 * and RefreshMeasureResult rebuilds the single-measurement rows of the selected sample. The
 * selected sample is always read back through GetSampleResultSelect from
 * UiState.SampleResultItemSelectIndex, so that index must be set before the measurement list is
 * refreshed. Long steps run on the thread pool, and a loading indicator is shown through the
 * observable Loading field. Dialogs are raised through the MessageAction callback.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Spectrophotometer.Entitys;
using UV_TransmittanceMeter.App;
using UV_TransmittanceMeter.Data.Entity;
using UV_TransmittanceMeter.Data.Repository;
using UV_TransmittanceMeter.Domain;
using DevExpress.Utils.Extensions;
using Excel;
using Globalization;
using ProtoBuf;
using UV_TransmittanceMeter.Tool;

namespace UV_TransmittanceMeter.UI
{
    /// <summary>
    /// The view model owns the sample list; the UI only sees the item lists that are rebuilt from
    /// it, so edits to those items are lost on the next refresh.
    /// </summary>
    public class ViewModelMain
    {
        /// <summary>
        /// 消息处理程序入口
        /// </summary>
        public MessageAction MessageAction { get; set; }

        /// <summary>
        /// 点击按钮后至处理完成时为True
        /// </summary>
        public bool IsActionHandle { get; private set; }

        /// <summary>
        /// 主界面UI状态
        /// </summary>
        public readonly MainUiState UiState = new MainUiState();

        /// <summary>
        /// 样品计数
        /// </summary>
        private int _sampleNumber = 1;

        /// <summary>
        /// 测量结果计树
        /// </summary>
        private int _measureNumber = 1;

        /// <summary>
        /// The device repository is a shared singleton, so connection events and measurements come
        /// from the one device instance used across the application.
        /// </summary>
        private readonly RepositoryDevice _repositoryDevice = RepositoryDevice.Instance;


        private readonly List<MeasureResult> _measureResults = new List<MeasureResult>();

        /// <summary>
        /// Source of truth for all samples and their measurements; each sample's MeasureResults
        /// list is changed in place by the measure, remove and rename actions.
        /// </summary>
        private readonly List<SampleResult> _sampleResults = new List<SampleResult>();

        public ViewModelMain()
        {
            // The measurement info starts from the operator, customer and remark values saved in
            // the application config, with the creation time set to now.
            var appConfig = AppConfig.Instance;
            UiState.MeasureInfo = new MeasureInfo
            {
                OperatorPerson = appConfig.OperatorPerson.Value,
                CustomerInfo = appConfig.CustomerInfo.Value,
                SampleRemark = appConfig.SampleRemark.Value,
                CreateTime = DateTimeOffset.Now
            };

            // Whenever UiState reports a MeasureInfo change, the three text fields are written
            // back to the config, so any later assignment of MeasureInfo (opening a file,
            // ChangeMeasureInfo, ChangeStandard) carries those values into the next session.
            UiState.OnPropertyChanged += propertyName =>
            {
                if (propertyName == nameof(UiState.MeasureInfo))
                {
                    appConfig.OperatorPerson.Value = UiState.MeasureInfo.OperatorPerson;
                    appConfig.CustomerInfo.Value = UiState.MeasureInfo.CustomerInfo;
                    appConfig.SampleRemark.Value = UiState.MeasureInfo.SampleRemark;
                }
            };

            _repositoryDevice.ConnectionChange += (bool isConnected) =>
            {
                UiState.DeviceConnected = isConnected;
                // "--" matches the initial values of the model and serial fields, so a disconnect
                // puts the display back to its start state.
                UiState.DeviceModel = isConnected ? _repositoryDevice.DeviceInfo.DisplayModel : "--";
                UiState.SerialNumber = isConnected ? _repositoryDevice.DeviceInfo.SerialNumber : "--";
            };
        }

        #region 设备操作

        /// <summary>
        /// 连接或断开设备
        /// </summary>
        public async void ConnectOrDisconnect()
        {
            // IsActionHandle stays true from the click until the awaited work ends, so callers can
            // tell that an action is still running.
            IsActionHandle = true;
            if (UiState.DeviceConnected)
            {
                _repositoryDevice.Disconnect();
            }
            else
            {
                // Connecting uses a locked indicator with a 60-second timeout, longer than the 20
                // seconds used for measuring and calibrating.
                ShowLoading("正在连接设备...", true, 60);
                await _repositoryDevice.Connect();
                CloseLoading();
            }

            IsActionHandle = false;
        }

        /// <summary>
        /// 断开设备
        /// </summary>
        public void Disconnect()
        {
            IsActionHandle = true;
            _repositoryDevice.Disconnect();
            IsActionHandle = false;
        }

        /// <summary>
        /// 测量
        /// </summary>
        public async void Measure()
        {
            IsActionHandle = true;
            // A measurement needs a target sample; with no sample selected the device is not
            // touched and the user is told to create one first.
            var select = GetSampleResultSelect();
            if (select == null)
            {
                MessageAction?.Invoke("请先创建样品！", null, new[] { DialogResult.OK }, 0);
                IsActionHandle = false;
                return;
            }

            ShowLoading("测量中...", timeout: 20);
            var (success, msg, result) = await _repositoryDevice.Measure();
            if (success)
            {
                var measureResult = new MeasureResult
                {
                    TestName = UserCaseCreateTestName.Invoke(_measureNumber++, 4),
                    WaveStart = result.WaveStart,
                    WaveInterval = result.WaveInterval,
                    WaveCount = result.WaveCount,
                    Spectrums = result.Spectrums
                };
                // AddMeasureResult calculates the result with the selected sample's standard
                // before storing it, and the indicator is closed only after the lists are rebuilt.
                AddMeasureResult(measureResult);
                CloseLoading();
            }
            else
            {
                CloseLoading();
                MessageAction?.Invoke("测量失败：" + msg, null, new[] { DialogResult.OK }, 0);
            }

            IsActionHandle = false;
        }

        /// <summary>
        /// 校准
        /// </summary>
        public async void Calibration()
        {
            IsActionHandle = true;
            ShowLoading("校准中...", timeout: 20);
            // The indicator is closed before the result is checked, so the failure dialog never
            // opens behind a running indicator.
            var (success, msg) = await _repositoryDevice.Calibration();
            CloseLoading();
            if (!success)
            {
                MessageAction?.Invoke("测量失败：" + msg, null, new[] { DialogResult.OK }, 0);
            }


            IsActionHandle = false;
        }

        #endregion

        #region 文件操作

        /// <summary>
        /// Builds a table from the measurement rows now on screen and writes it to Excel on a pool
        /// thread. ExportToExcel returns a string that is read as an error message, where null or
        /// empty means success. Any exception, such as an empty row list or two measurements with
        /// the same TestName, which makes the column add throw, becomes the message of the failure
        /// dialog.
        /// </summary>
        public async void ExportExcel(string fileName)
        {
            var msg = await Task.Run(() =>
            {
                try
                {
                    DataTable dataTable = new DataTable();

                    //添加列
                    List<SingleMeasureResultItem> measureResultItems = UiState.MeasureResultItems;
                    dataTable.Columns.Add(new DataColumn("波长", typeof(string)));
                    dataTable.Columns.AddRange(measureResultItems.Select(item => new DataColumn(item.TestName, typeof(string))).ToArray());

                    // Row count and wavelengths come from the first measurement, so every
                    // measurement is read at the same indexes. Example: 2 measurements with 3
                    // spectrum points give 3 rows of 3 cells, one wavelength and two values.
                    for (int i = 0; i < measureResultItems[0].Spectrums.Count; i++)
                    {
                        object[] par = new object[measureResultItems.Count + 1];
                        par[0] = measureResultItems[0].Wavelengths[i];
                        for (int j = 0; j < measureResultItems.Count; j++)
                        {
                            par[j + 1] = measureResultItems[j].Spectrums[i];
                        }

                        dataTable.Rows.Add(par);
                    }


                    return ExcelHelper.ExportToExcel(dataTable, null, "result", fileName);
                }
                catch (Exception ex)
                {
                    return ex.Message;
                }
            });

            if (string.IsNullOrEmpty(msg))
            {
                MessageAction?.Invoke("保存成功", null, new[] { DialogResult.OK }, 0);
            }
            else
            {
                MessageAction?.Invoke("保存失败: " + msg, null, new[] { DialogResult.OK }, 0);
            }
        }


        /// <summary>
        /// Writes a PDF report for the selected sample and its measurement rows into the caller's
        /// stream. The whole call, including the success message, runs on a pool thread, and
        /// exceptions reach the caller through the returned task.
        /// </summary>
        public async Task ExportPdfReport(Stream stream, Image transSpectrumImage)
        {
            await Task.Run(() =>
            {
                ReportHelper.CreateReport(stream, UiState.MeasureInfo, UiState.MeasureResultItems, UiState.SampleResultItemSelect, transSpectrumImage);
                MessageAction?.Invoke("保存成功", null, new[] { DialogResult.OK }, 0);
            });
        }

        /// <summary>
        /// Same as ExportPdfReport, but the report covers every sample row instead of the selected
        /// one.
        /// </summary>
        public async Task ExportAllPdfReport(Stream stream, Image transSpectrumImage)
        {
            await Task.Run(() =>
            {
                ReportHelper.CreateReport(stream, UiState.MeasureInfo, UiState.SampleResultItems, transSpectrumImage);
                MessageAction?.Invoke("保存成功", null, new[] { DialogResult.OK }, 0);
            });
        }

        /// <summary>
        /// 读取文件
        /// </summary>
        public async void OpenData(string fileName)
        {
            // Deserialization runs on a pool thread and returns a tuple. A non-empty message means
            // failure, and in that case the current data is left untouched.
            var (msg, measureInfo, sampleResults) = await Task.Run(() =>
            {
                string strMsg = "";
                MeasureInfo mes = null;
                SampleResult[] sams = null;
                try
                {
                    using (FileStream file = new FileStream(fileName, FileMode.Open))
                    {
                        // The project is read with protobuf-net; FileMode.Open makes a missing
                        // file throw, which ends up in the returned message.
                        var data = Serializer.Deserialize<ProjectData>(file);
                        mes = new MeasureInfo(data);
                        sams = data.SampleDatas.Select(sampleData =>
                        {
                            var sampleResult =
                                new SampleResult
                                {
                                    Name = sampleData.Name,
                                    CreateTime = TimeFormat.ToDateTimeOffset(sampleData.CreateTime),
                                    Standard = sampleData.Standard,
                                    MeasureResults = sampleData.MeasureDatas.Select(measureData => { return new MeasureResult(measureData); }).ToList(),
                                };
                            // Each loaded measurement is recalculated with the standard stored for
                            // its own sample, so calculated values come from the loaded spectra.
                            sampleResult.MeasureResults.ForEach(v => { v.Calculate(sampleResult.Standard); });
                            return sampleResult;
                        }).ToArray();
                    }
                }
                catch (Exception ex)
                {
                    strMsg = ex.Message;
                }

                return (strMsg, measureInfo: mes, sampleResults: sams);
            });

            if (!string.IsNullOrEmpty(msg))
            {
                MessageAction?.Invoke("打开失败: " + msg, null, new[] { DialogResult.OK }, 0);
                return;
            }

            // Counters restart at 1, so new samples and measurements made after opening are
            // numbered from 1 again.
            _sampleNumber = 1;
            _measureNumber = 1;
            UiState.ProejctFileName = fileName;

            ShowLoading("正在加载数据...", timeout: 20);
            UiState.MeasureInfo = measureInfo;

            _sampleResults.Clear();
            _sampleResults.AddRange(sampleResults);
            RefreshSampleResult();
            // The last loaded sample is selected. A file with no samples gives index -1,
            // GetSampleResultSelect returns null and RefreshMeasureResult clears the measurement
            // rows.
            UiState.SampleResultItemSelectIndex = _sampleResults.Count - 1;
            var sampleResult = GetSampleResultSelect();
            RefreshMeasureResult(sampleResult);


            CloseLoading();
        }


        /// <summary>
        /// 保存文件
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="onSaveAfter"></param>
        public async void SaveData(string fileName, Action<bool> onSaveAfter = null)
        {
            var msg = await Task.Run(() =>
            {
                try
                {
                    var obj = new ProjectData(UiState.MeasureInfo, _sampleResults);
                    // FileMode.Create replaces an existing file of the same name.
                    using (FileStream file = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                    {
                        Serializer.Serialize(file, obj);
                    }

                    UiState.ProejctFileName = fileName;
                    return string.Empty;
                }
                catch (Exception ex)
                {
                    return ex.Message;
                }
            });
            if (string.IsNullOrEmpty(msg))
            {
                MessageAction?.Invoke("保存成功", null, new[] { DialogResult.OK }, 0);
                onSaveAfter?.Invoke(true);
            }
            else
            {
                MessageAction?.Invoke("保存失败：" + msg, null, new[] { DialogResult.OK }, 0);
                onSaveAfter?.Invoke(false);
            }
        }

        #endregion

        #region 数据操作

        /// <summary>
        /// 创建新的数据
        /// </summary>
        public void CreateNewData()
        {
            // Resets the counters and the sample list and also forgets the project file name, so
            // the next save has no current file.
            _sampleNumber = 1;
            _measureNumber = 1;

            _sampleResults.Clear();
            // The sample selection index is not reset here; after the list is cleared
            // GetSampleResultSelect returns null for any old index.
            UiState.MeasureResultItems = new List<SingleMeasureResultItem>();
            UiState.MeasureResultItemSelectIndex = -1;
            UiState.ProejctFileName = null;
            RefreshSampleResult();
        }

        /// <summary>
        /// 创建新样品
        /// </summary>
        public void CreateNewSample()
        {
            // New samples use the counter for their name and GB/T 18830-2009 as the default
            // standard; the new sample becomes the selection.
            var sampleResult = new SampleResult
            {
                Name = string.Format("样品{0}", _sampleNumber++),
                Standard = EnumStandard.GBT_18830_2009
            };
            _sampleResults.Add(sampleResult);
            RefreshSampleResult();
            UiState.SampleResultItemSelectIndex = _sampleResults.Count - 1;
        }

        /// <summary>
        /// 清除所有数据
        /// </summary>
        public void ClearAllSampleResult()
        {
            // Same reset as CreateNewData, except that the project file name is kept.
            _sampleNumber = 1;
            _measureNumber = 1;
            _sampleResults.Clear();
            UiState.MeasureResultItems = new List<SingleMeasureResultItem>();
            UiState.MeasureResultItemSelectIndex = -1;
            RefreshSampleResult();
        }


        /// <summary>
        /// 添加样品结果
        /// </summary>
        /// <param name="sampleResults"></param>
        public void AddSampleResult(params SampleResult[] sampleResults)
        {
            // The last sample in the list becomes the selected one, even when no samples are
            // passed. Its measurement rows are rebuilt only when a sample exists.
            _sampleResults.AddRange(sampleResults);
            RefreshSampleResult();
            UiState.SampleResultItemSelectIndex = _sampleResults.Count - 1;
            var sampleResult = GetSampleResultSelect();
            if (sampleResult == null)
            {
                return;
            }

            RefreshMeasureResult(sampleResult);
        }


        /// <summary>
        /// 更改测量信息
        /// </summary>
        /// <param name="measureInfo"></param>
        public void ChangeMeasureInfo(MeasureInfo measureInfo)
        {
            UiState.MeasureInfo = measureInfo;
        }

        /// <summary>
        /// 更改语言
        /// </summary>
        /// <param name="language"></param>
        public void ChenageLanguage(EnumLanguage language)
        {
            UiState.Language = language;
        }


        /// <summary>
        /// 更改国家标准
        /// </summary>
        /// <param name="standard"></param>
        public async void ChangeStandard(EnumStandard standard)
        {
            // A fresh MeasureInfo holding the four copied fields is assigned; fields that are not
            // copied take their defaults. This assignment goes through the MeasureInfo setter and
            // its change handler.
            UiState.MeasureInfo = new MeasureInfo
            {
                SampleRemark = UiState.MeasureInfo.SampleRemark,
                OperatorPerson = UiState.MeasureInfo.OperatorPerson,
                CreateTime = UiState.MeasureInfo.CreateTime,
                CustomerInfo = UiState.MeasureInfo.CustomerInfo,
            };

            var sampleResult = GetSampleResultSelect();
            if (sampleResult != null)
            {
                sampleResult.Standard = standard;
                // Recalculating every measurement of the sample can be slow, so it runs on a pool
                // thread behind the indicator; a sample without measurements only has its row
                // refreshed.
                if (sampleResult.MeasureResults.Count > 0)
                {
                    ShowLoading("正在计算中...");
                    await Task.Run(() =>
                    {
                        sampleResult.MeasureResults.ForEach(v => { v.Calculate(sampleResult.Standard); });
                    });
                    RefreshSampleResult();
                    RefreshMeasureResult(sampleResult);
                    CloseLoading();
                }
                else
                {
                    RefreshSampleResult();
                    RefreshMeasureResult(sampleResult);
                }
            }
        }


        /// <summary>
        /// 更改样品结果选择的Index
        /// </summary>
        /// <param name="index"></param>
        public void ChangeSampleResultItemSelectIndex(int index)
        {
            // Selects a sample, rebuilds its measurement rows, selects its last measurement (-1
            // when it has none) and rebuilds its statistics item.
            UiState.SampleResultItemSelectIndex = index;

            var select = GetSampleResultSelect();
            if (select == null)
            {
                return;
            }

            RefreshMeasureResult(select);
            UiState.MeasureResultItemSelectIndex = select.MeasureResults.Count - 1;
            UiState.SampleResultItem = UserCaseCreateStatisticalMeasureResultItem.Invoke(select);
        }


        /// <summary>
        /// 更改单次结果选择的Index
        /// </summary>
        /// <param name="index"></param>
        public void ChangeMeasureResultItemSelectIndex(int index)
        {
            UiState.MeasureResultItemSelectIndex = index;
        }

        /// <summary>
        /// 删除选择的样品结果项
        /// </summary>
        public void RemoveSelectSampleResultItem()
        {
            var select = GetSampleResultSelect();
            if (select == null)
            {
                return;
            }

            // Removal uses the selected index before the rows are rebuilt. Example: with 3 samples
            // and index 2 selected, the count drops to 2 and the index moves to 1; with index 0
            // selected it stays 0 and now points at the former second sample.
            _sampleResults.RemoveAt(UiState.SampleResultItemSelectIndex);
            var selectIndex = UiState.SampleResultItemSelectIndex;
            RefreshSampleResult();
            if (selectIndex >= _sampleResults.Count)
            {
                UiState.SampleResultItemSelectIndex = _sampleResults.Count - 1;
            }

            select = GetSampleResultSelect();
            // With the last sample removed, select is null and the measurement rows are cleared.
            RefreshMeasureResult(select);
        }

        /// <summary>
        /// 重命名选择的样品结果项
        /// </summary>
        public void RenameSelectSampleResultItem(string name)
        {
            // Renaming to the current name does nothing; the name is compared with the displayed
            // row, not the stored sample.
            if (name == UiState.SampleResultItemSelect?.Name)
            {
                return;
            }

            var select = GetSampleResultSelect();
            if (select == null)
            {
                return;
            }

            var selectIndex = UiState.SampleResultItemSelectIndex;
            _sampleResults[selectIndex].Name = name;

            RefreshSampleResult();

            if (selectIndex >= _sampleResults.Count)
            {
                UiState.SampleResultItemSelectIndex = _sampleResults.Count - 1;
            }

            select = GetSampleResultSelect();
            RefreshMeasureResult(select);
        }


        /// <summary>
        /// 删除选择的测量结果项
        /// </summary>
        public void RemoveSeletctMeasureResultItem()
        {
            var select = GetSampleResultSelect();
            if (select == null)
            {
                return;
            }

            // -1 means no measurement is selected, so there is nothing to remove.
            if (UiState.MeasureResultItemSelectIndex < 0)
            {
                return;
            }

            select.MeasureResults.RemoveAt(UiState.MeasureResultItemSelectIndex);

            var selectIndex = UiState.MeasureResultItemSelectIndex;
            // RefreshMeasureResult already caps the index at the new last item, and
            // RefreshSampleResult then rebuilds the sample rows so their statistics leave out the
            // removed measurement.
            RefreshMeasureResult(select);
            RefreshSampleResult();

            if (selectIndex >= select.MeasureResults.Count)
            {
                UiState.MeasureResultItemSelectIndex = select.MeasureResults.Count - 1;
            }
        }

        /// <summary>
        /// 重命名测量结果项
        /// </summary>
        /// <param name="name"></param>
        public void RenameSelectMeasureResultItem(string name)
        {
            // Exits when no measurement row is selected or the name is unchanged, so the index
            // used below always points at an existing row.
            if (UiState.MeasureResultItemSelect == null || name == UiState.MeasureResultItemSelect.TestName)
            {
                return;
            }

            var select = GetSampleResultSelect();
            if (select == null)
            {
                return;
            }

            var selectIndex = UiState.MeasureResultItemSelectIndex;
            select.MeasureResults[UiState.MeasureResultItemSelectIndex].TestName = name;

            RefreshMeasureResult(select);

            if (selectIndex >= select.MeasureResults.Count)
            {
                UiState.MeasureResultItemSelectIndex = select.MeasureResults.Count - 1;
            }
        }

        #endregion

        #region 工具

        /// <summary>
        /// 获取当前选择的样品
        /// </summary>
        /// <returns></returns>
        public SampleResult GetSampleResultSelect()
        {
            // Returns null for an empty list, for index -1, or for an index at or past the end, so
            // callers only need a null check.
            var selectIndex = UiState.SampleResultItemSelectIndex;
            var sampleResults = _sampleResults;

            if (sampleResults == null || sampleResults.Count == 0)
            {
                return null;
            }

            if (selectIndex == -1 || selectIndex >= sampleResults.Count)
            {
                return null;
            }

            return sampleResults[selectIndex];
        }

        /// <summary>
        /// 向当前选择的样品添加测量结果
        /// </summary>
        /// <param name="measureResults"></param>
        private void AddMeasureResult(params MeasureResult[] measureResults)
        {
            if (measureResults == null || measureResults.Length == 0)
            {
                return;
            }

            var sampleResult = GetSampleResultSelect();
            if (sampleResult == null)
            {
                return;
            }

            // Results are calculated with the sample's current standard before they are stored, so
            // stored results match the standard shown for the sample.
            measureResults.ForEach(v => { v.Calculate(sampleResult.Standard); });
            sampleResult.MeasureResults.AddRange(measureResults);

            // Order matters: the rows are rebuilt first so that selecting the last index refers to
            // the new list; the statistics item and the sample rows are then rebuilt to include
            // the new results.
            RefreshMeasureResult(sampleResult);
            UiState.MeasureResultItemSelectIndex = sampleResult.MeasureResults.Count - 1;
            UiState.SampleResultItem = UserCaseCreateStatisticalMeasureResultItem.Invoke(sampleResult);
            RefreshSampleResult();
        }

        /// <summary>
        /// 刷新单次测量结果
        /// </summary>
        /// <param name="sampleResult"></param>
        private void RefreshMeasureResult(SampleResult sampleResult)
        {
            // A null sample clears the rows and the selection, which is how removal and loading
            // handle the case of no samples.
            if (sampleResult == null)
            {
                UiState.MeasureResultItems = new List<SingleMeasureResultItem>();
                UiState.MeasureResultItemSelectIndex = -1;
                return;
            }

            // The selection index is saved and written back after the list is replaced, at most
            // at the new last item. The display numbers start at 1.
            var selectIndex = UiState.MeasureResultItemSelectIndex;
            UiState.MeasureResultItems = sampleResult.MeasureResults.Select((result, i) =>
                UserCaseCreateSingleMeasureResultItem.Invoke(result, i + 1, sampleResult.Name)).ToList();
            // Example: index 3 with 2 results becomes 1; with no results it becomes -1; -1 stays
            // -1.
            UiState.MeasureResultItemSelectIndex = Math.Min(selectIndex, sampleResult.MeasureResults.Count - 1);
        }

        /// <summary>
        /// 刷新样品测量结果
        /// </summary>
        private void RefreshSampleResult()
        {
            // The selection index is written back unchanged after the list is replaced, with no
            // clamping; callers that shrink the list correct the index themselves.
            var selectIndex = UiState.SampleResultItemSelectIndex;

            UiState.SampleResultItems = _sampleResults.Select((v, i) =>
            {
                // Each row starts from the statistics the use case builds for the sample; number
                // (from 1), name, standard description and creation text are then set on it.
                var sampleResultItem = UserCaseCreateStatisticalMeasureResultItem.Invoke(v);
                sampleResultItem.Number = i + 1;
                sampleResultItem.Name = v.Name;
                sampleResultItem.Standard = v.Standard.GetDescription();
                sampleResultItem.CreateTime = v.CreateTime.ToStrTime();
                return sampleResultItem;
            }).ToList();
            UiState.SampleResultItemSelectIndex = selectIndex;
        }


        /// <summary>
        /// 显示加载图标
        /// </summary>
        private void ShowLoading(string msg = null, bool locked = false, int timeout = 20)
        {
            // The tuple is published through the observable field; the UI reads the flag, the
            // message, the lock flag and the timeout from it.
            UiState.Loading.Value = (true, msg, locked, timeout);
        }

        /// <summary>
        /// 关闭加载图标
        /// </summary>
        private void CloseLoading()
        {
            // The reset uses the same values as the field's start value, except that the message
            // is an empty string instead of null.
            UiState.Loading.Value = (false, "", false, 20);
        }

        #endregion


        /// <summary>
        /// Observable UI state; each settable property goes through SetField from ObservableState.
        /// The two ...Select properties are derived from an index and a list and have no setter.
        /// </summary>
        public class MainUiState : ObservableState
        {
            /// <summary>
            /// 当前语言
            /// </summary>
            public EnumLanguage Language
            {
                get => _language;
                set => SetField(ref _language, value);
            }


            /// <summary>
            /// 设备是否已连接
            /// </summary>
            public bool DeviceConnected
            {
                get => _deviceConnected;
                set => SetField(ref _deviceConnected, value);
            }


            /// <summary>
            /// 设备名称
            /// </summary>
            public string DeviceModel
            {
                get => _deviceModel;
                set => SetField(ref _deviceModel, value);
            }

            /// <summary>
            /// 设备序列号
            /// </summary>
            public string SerialNumber
            {
                get => _serialNumber;
                set => SetField(ref _serialNumber, value);
            }

            /// <summary>
            /// 测量信息
            /// </summary>
            public MeasureInfo MeasureInfo
            {
                get => _measureInfo;
                set => SetField(ref _measureInfo, value);
            }


            /// <summary>
            /// 样品单次测量结果项集合
            /// </summary>
            public List<SingleMeasureResultItem> MeasureResultItems
            {
                get => _measureResultItems;
                set => SetField(ref _measureResultItems, value);
            }


            /// <summary>
            /// 样品单次测量结果选择的Index
            /// </summary>
            public int MeasureResultItemSelectIndex
            {
                get => _measureResultItemSelectIndex;
                set => SetField(ref _measureResultItemSelectIndex, value);
            }

            /// <summary>
            /// 样品单次测量结果选择的项
            /// </summary>
            public SingleMeasureResultItem MeasureResultItemSelect
            {
                get
                {
                    // An index outside the list, including -1, yields null instead of throwing.
                    if (MeasureResultItemSelectIndex >= MeasureResultItems.Count || MeasureResultItemSelectIndex < 0)
                    {
                        return null;
                    }

                    return MeasureResultItems[MeasureResultItemSelectIndex];
                }
            }


            /// <summary>
            /// 样品结果项集合
            /// </summary>
            public List<SampleResultItem> SampleResultItems
            {
                get => _sampleResultItems;
                set => SetField(ref _sampleResultItems, value);
            }

            /// <summary>
            /// 样品测量结果选择的Index
            /// </summary>
            public int SampleResultItemSelectIndex
            {
                get => _sampleResultItemSelectIndex;
                set => SetField(ref _sampleResultItemSelectIndex, value);
            }


            /// <summary>
            /// 样品测量结果选择的项
            /// </summary>
            public SampleResultItem SampleResultItemSelect
            {
                get
                {
                    if (SampleResultItemSelectIndex >= SampleResultItems.Count || SampleResultItemSelectIndex < 0)
                    {
                        return null;
                    }

                    return SampleResultItems[SampleResultItemSelectIndex];
                }
            }


            /// <summary>
            /// Statistics item for the selected sample, set by ChangeSampleResultItemSelectIndex
            /// and AddMeasureResult apart from the rows in SampleResultItems.
            /// </summary>
            public SampleResultItem SampleResultItem
            {
                get => _sampleResultItem;
                set => SetField(ref _sampleResultItem, value);
            }

            /// <summary>
            /// 加载状态；解锁UI操作
            /// </summary>
            public ObservableField<(bool IsLoading, string msg, bool lock_, int timeout)> Loading =
                new ObservableField<(bool IsLoading, string msg, bool lock_, int timeout)>((false, null, false, 20));


            private EnumLanguage _language = EnumLanguage.Chinese;

            private bool _deviceConnected;

            private string _deviceModel = "--";

            private string _serialNumber = "--";


            private MeasureInfo _measureInfo = new MeasureInfo
            {
                SampleRemark = "",
                OperatorPerson = "",
                CustomerInfo = "",
            };


            private List<SingleMeasureResultItem> _measureResultItems = new List<SingleMeasureResultItem>();
            /// <summary>
            /// -1 means nothing is selected; the same convention holds for the sample index below.
            /// </summary>
            private int _measureResultItemSelectIndex = -1;


            private SampleResultItem _sampleResultItem = new SampleResultItem();
            private List<SampleResultItem> _sampleResultItems = new List<SampleResultItem>();
            private int _sampleResultItemSelectIndex = -1;

            /// <summary>
            /// Null means the data has not been opened from or saved to a file.
            /// </summary>
            private string _proejctFileName = null;

            /// <summary>
            /// 当前工程文件名
            /// </summary>
            public string ProejctFileName
            {
                get => _proejctFileName;
                set => SetField(ref _proejctFileName, value);
            }
        }
    }
}
