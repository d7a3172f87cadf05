/*
 * Drives the main window of a UV transmittance meter: it owns the samples and their measurements,
 * talks to the device and update repositories, and reads and writes project files with protobuf.
 * The samples live only in the private _sampleResults list. Actions that change them then call
 * RefreshSampleResult and, where the measurement view is affected, RefreshMeasureResult. Those two
 * rebuild the display lists in the nested MainUiState from the model and restore the selected
 * indexes. Device actions share the _isHandler flag so that a second request is ignored while one
 * runs, and edits mark the project unsaved through ChangeSavedState.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using DevExpress.Utils.Extensions;
using DevExpress.XtraPrinting.Native.Extensions;
using Globalization;
using UV_TransmittanceMeter.App;
using UV_TransmittanceMeter.Data.Entity;
using UV_TransmittanceMeter.Data.Repository;
using UV_TransmittanceMeter.Data;
using UV_TransmittanceMeter.Domain;
using UV_TransmittanceMeter.Net;
using UV_TransmittanceMeter.Tool;

namespace UV_TransmittanceMeter.UI
{
    /// <summary>
    /// 主窗口 UI 状态
    /// </summary>
    public class ViewModelMain
    {
        /// 状态管理
        public class MainUiState : ObservableState
        {
            /// 语言
            public EnumLanguage Language
            {
                // Every property below stores through SetField from ObservableState; the
                // ViewModelMain constructor listens to OnPropertyChanged on this state and reacts
                // to the names MeasureInfo and DeviceConnected.
                get => _language;
                set => SetField(ref _language, value);
            }

            /// 设备是否已连接
            public bool DeviceConnected
            {
                get => _deviceConnected;
                set => SetField(ref _deviceConnected, value);
            }

            /// 设备号
            public string DeviceModel
            {
                get => _deviceModel;
                set => SetField(ref _deviceModel, value);
            }

            /// 序列号
            public string SerialNumber
            {
                get => _serialNumber;
                set => SetField(ref _serialNumber, value);
            }

            /// 测量信息
            public MeasureInfo MeasureInfo
            {
                // Each change to MeasureInfo in this class is a new assignment, which goes through
                // SetField and reaches the constructor's handler that copies operator, customer
                // and remark into AppConfig.
                get => _measureInfo;
                set => SetField(ref _measureInfo, value);
            }

            /// 单次测量结果
            public List<SingleMeasureResultItem> MeasureResultItems
            {
                // Rebuilt as a new list on every refresh from the selected sample's
                // MeasureResults, in the same order, so an index here is also an index into that
                // sample's MeasureResults; the remove and rename methods rely on this.
                get => _measureResultItems;
                set => SetField(ref _measureResultItems, value);
            }

            /// 单次测量结果选中索引
            public int MeasureResultItemSelectIndex
            {
                // -1 means nothing is selected; MeasureResultItemSelect turns any index outside
                // 0..Count-1 into null instead of throwing.
                get => _measureResultItemSelectIndex;
                set => SetField(ref _measureResultItemSelectIndex, value);
            }

            /// 单次测量结果选中
            public SingleMeasureResultItem MeasureResultItemSelect =>
                MeasureResultItemSelectIndex >= MeasureResultItems.Count || MeasureResultItemSelectIndex < 0
                    ? null
                    : MeasureResultItems[MeasureResultItemSelectIndex];

            /// 样品测量结果
            public List<SampleResultItem> SampleResultItems
            {
                // One entry per element of _sampleResults in the same order, so
                // SampleResultItemSelectIndex also indexes _sampleResults directly.
                get => _sampleResultItems;
                set => SetField(ref _sampleResultItems, value);
            }

            /// 样品测量结果选中索引
            public int SampleResultItemSelectIndex
            {
                get => _sampleResultItemSelectIndex;
                set => SetField(ref _sampleResultItemSelectIndex, value);
            }

            /// 样品测量结果选中
            public SampleResultItem SampleResultItemSelect =>
                SampleResultItemSelectIndex >= SampleResultItems.Count || SampleResultItemSelectIndex < 0
                    ? null
                    : SampleResultItems[SampleResultItemSelectIndex];

            /// 项目名称
            public string ProjectFileName
            {
                // Path of the file last opened or saved; null for a new project, and SaveData
                // changes it only after a successful write.
                get => _projectFileName;
                set => SetField(ref _projectFileName, value);
            }

            /// 是否已保存
            public bool IsSaved
            {
                // Starts true; measuring, clearing, removing or renaming sets it false, while
                // opening, saving or creating a project sets it true.
                get => _isSaved;
                set => SetField(ref _isSaved, value);
            }

            /// 加载动画
            public readonly ObservableField<(bool Visible, string Msg, bool Locked, int Timeout)> Loading =
                new ObservableField<(bool Visible, string Msg, bool Locked, int Timeout)>((false, null, false, 20));

            /// 测量基准
            public ObservableField<EnumStandard> DefaultStandard = AppConfig.Instance.DefaultStandard;

            /// 窗口是否显示 - 测量信息
            public bool IsShowWindowMeasureInfo
            {
                // The six window visibility flags all default to true, so every pane counts as
                // shown until one is set false.
                get => _isShowWindowMeasureInfo;
                set => SetField(ref _isShowWindowMeasureInfo, value);
            }

            /// 窗口是否显示 - 多个样品测量结果
            public bool IsShowWindowMultipleSample
            {
                get => _isShowWindowMultipleSample;
                set => SetField(ref _isShowWindowMultipleSample, value);
            }

            /// 窗口是否显示 - 多次测量结果
            public bool IsShowWindowMultipleMeasure
            {
                get => _isShowWindowMultipleMeasure;
                set => SetField(ref _isShowWindowMultipleMeasure, value);
            }

            /// 窗口是否显示 - 统计测量结果
            public bool IsShowWindowStatisticalMeasureResults
            {
                get => _isShowWindowStatisticalMeasureResults;
                set => SetField(ref _isShowWindowStatisticalMeasureResults, value);
            }

            /// 窗口是否显示 - 当前测量结果
            public bool IsShowWindowCurrentMeasureResult
            {
                get => _isShowWindowCurrentMeasureResult;
                set => SetField(ref _isShowWindowCurrentMeasureResult, value);
            }

            /// 窗口是否显示 - 光谱及透射率趋势
            public bool IsShowWindowSpectrumTrans
            {
                get => _isShowWindowSpectrumTrans;
                set => SetField(ref _isShowWindowSpectrumTrans, value);
            }

            /// <summary>
            /// Initial value only; the constructor overwrites it with the language stored in
            /// AppConfig.
            /// </summary>
            private EnumLanguage _language = EnumLanguage.ZhCn;

            private bool _deviceConnected;
            /// <summary>
            /// "--" is the placeholder for no device; the ConnectionChange handler writes it back
            /// on disconnect.
            /// </summary>
            private string _deviceModel = "--";
            private string _serialNumber = "--";
            /// <summary>
            /// Replaced in the constructor by an object built from AppConfig before any change
            /// handler is attached.
            /// </summary>
            private MeasureInfo _measureInfo = new MeasureInfo {SampleRemark = "", OperatorPerson = "", CustomerInfo = ""};

            private List<SingleMeasureResultItem>
                _measureResultItems = new List<SingleMeasureResultItem>();

            /// <summary>
            /// Both selection indexes start at -1 to match the empty lists.
            /// </summary>
            private int _measureResultItemSelectIndex = -1;
            private List<SampleResultItem> _sampleResultItems = new List<SampleResultItem>();
            private int _sampleResultItemSelectIndex = -1;

            private string _projectFileName;

            /// <summary>
            /// True at start, while there is no data yet.
            /// </summary>
            private bool _isSaved = true;

            private bool _isShowWindowMeasureInfo = true;
            private bool _isShowWindowMultipleSample = true;
            private bool _isShowWindowMultipleMeasure = true;
            private bool _isShowWindowStatisticalMeasureResults = true;
            private bool _isShowWindowCurrentMeasureResult = true;
            private bool _isShowWindowSpectrumTrans = true;
        }

        /// 信息弹窗
        public MessageAction MessageAction { get; set; }

        /// 界面状态
        public readonly MainUiState UiState = new MainUiState();

        /// <summary>
        /// Reentry guard shared by Disconnect, Measure and Calibration: while one of them holds it,
        /// calls to any of the three return at once. Each of their return paths clears it again.
        /// </summary>
        private bool _isHandler;

        /// 设备仓储
        private readonly RepositoryDevice _repositoryDevice = RepositoryDevice.Instance;

        /// 更新仓储
        private readonly RepositoryUpdate _repositoryUpdate = RepositoryUpdate.Instance;

        /// 是否需要登录
        public bool IsNeedLogin => string.IsNullOrEmpty(GlobalApi.UserToken);

        /// 样品计数
        private int _sampleNumber = 1;

        /// <summary>
        /// Passed to the item factory in RefreshSampleResult; other methods reach the same
        /// singleton through AppConfig.Instance.
        /// </summary>
        private readonly AppConfig _appConfig = AppConfig.Instance;

        /// 样品测量结果
        private readonly List<SampleResult> _sampleResults = new List<SampleResult>();

        /// 检查更新
        public bool CheckVersionUpdate(out WebAPI.Tables.Versions version, bool isCheckIgnoreBuild = true)
        {
            // Delegates to the update repository; isCheckIgnoreBuild is passed through and both
            // the result and the out value come straight from it.
            return _repositoryUpdate.CheckVersionUpdate(out version, isCheckIgnoreBuild);
        }

        public ViewModelMain()
        {
            // Order matters: MeasureInfo is assigned before the OnPropertyChanged handler is
            // attached, so loading the values from the config does not write them straight back.
            var appConfig = AppConfig.Instance;
            UiState.Language = appConfig.Language.Value;
            UiState.MeasureInfo = new MeasureInfo
            {
                OperatorPerson = appConfig.OperatorPerson.Value,
                CustomerInfo = appConfig.CustomerInfo.Value,
                SampleRemark = appConfig.SampleRemark.Value,
                CreateTime = DateTimeOffset.Now
            };
            UiState.OnPropertyChanged += propertyName =>
            {
                // Any new MeasureInfo, whether entered by the user, loaded from a file or rebuilt
                // below, is mirrored into three AppConfig values; DeviceCode and CreateTime are
                // not persisted here.
                if (propertyName == nameof(MainUiState.MeasureInfo))
                {
                    //更新基本信息
                    appConfig.OperatorPerson.Value = UiState.MeasureInfo.OperatorPerson;
                    appConfig.CustomerInfo.Value = UiState.MeasureInfo.CustomerInfo;
                    appConfig.SampleRemark.Value = UiState.MeasureInfo.SampleRemark;
                }
                else if (propertyName == nameof(MainUiState.DeviceConnected) && UiState.DeviceConnected)
                {
                    // On connect, MeasureInfo is rebuilt with the device code of the connected
                    // instrument, and the branch above writes it back to the config.
                    UiState.MeasureInfo = new MeasureInfo
                    {
                        SampleRemark = UiState.MeasureInfo.SampleRemark,
                        CreateTime = UiState.MeasureInfo.CreateTime,
                        CustomerInfo = UiState.MeasureInfo.CustomerInfo,
                        OperatorPerson = UiState.MeasureInfo.OperatorPerson,
                        DeviceCode = _repositoryDevice.DeviceInfo.DeviceCode
                    };
                }
            };

            // On a disconnect the model and serial fall back to "--", while MeasureInfo keeps its
            // last DeviceCode, since only a true DeviceConnected rebuilds it.
            _repositoryDevice.ConnectionChange += isConnected =>
            {
                UiState.DeviceConnected = isConnected;
                UiState.DeviceModel = isConnected ? _repositoryDevice.DeviceInfo.DisplayModel : "--";
                UiState.SerialNumber = isConnected ? _repositoryDevice.DeviceInfo.SerialNumber : "--";
            };
        }

        /// 断开连接
        public void Disconnect()
        {
            // Ignored while another device action holds the flag; the repository call here is
            // synchronous, so the flag is released as soon as it returns.
            if (_isHandler)
            {
                return;
            }
            _isHandler = true;
            _repositoryDevice.Disconnect();
            _isHandler = false;
        }

        /// 测量
        public async void Measure()
        {
            // async void: callers cannot await it, and completion shows only through MessageAction
            // and the updated state.
            if (_isHandler)
            {
                return;
            }

            _isHandler = true;
            // A measurement is stored in the selected sample, so one must exist before measuring.
            var sampleResult = GetSampleResultSelect();
            if (sampleResult == null)
            {
                MessageAction?.Invoke(
                    MultiLanguage.ToMultiLanguage("请先创建样品"),
                    null, new[] {System.Windows.Forms.DialogResult.OK}, 0
                );
                _isHandler = false;
                return;
            }

            ShowLoading(MultiLanguage.ToMultiLanguage("测量中..."));
            // The repository returns a success flag, an error message and the raw result; result
            // is read only on success.
            var (res, msg, result) = await _repositoryDevice.Measure();

            if (res)
            {
                // Only the wavelength grid and spectrum are copied; derived values are filled in
                // later by Calculate inside AddMeasureResult, using the selected sample's
                // standard.
                var temp = new MeasureResult
                {
                    WaveStart = result.WaveStart, WaveInterval = result.WaveInterval,
                    WaveCount = result.WaveCount, Spectrums = result.Spectrums
                };
                AddMeasureResult(temp);
                ChangeSavedState(false);
                CloseLoading();
            }
            else
            {
                // The overlay is closed before the error dialog appears; on success it is closed
                // after the new result is stored and the project marked unsaved.
                CloseLoading();
                MessageAction?.Invoke(MultiLanguage.ToMultiLanguage("测量失败") + "：" + msg, null,
                    new[] {System.Windows.Forms.DialogResult.OK}, 0
                );
            }

            _isHandler = false;
        }

        /// 校准
        public async void Calibration()
        {
            if (_isHandler)
            {
                return;
            }

            _isHandler = true;
            // Any answer other than No starts calibration.
            var res = MessageAction.Invoke(
                MultiLanguage.ToMultiLanguage("请保持测量口对准空气，是否开始校准"),
                MultiLanguage.ToMultiLanguage("提示"),
                new[] {System.Windows.Forms.DialogResult.Yes, System.Windows.Forms.DialogResult.No}, 0
            );
            if (res == System.Windows.Forms.DialogResult.No)
            {
                _isHandler = false;
                return;
            }

            ShowLoading(MultiLanguage.ToMultiLanguage("校准中..."));
            var (status, message) = await _repositoryDevice.Calibration();
            CloseLoading();
            if (status)
            {
                // Calibration times are kept per instrument serial number in AppConfig: an
                // existing entry gets its time refreshed, otherwise a new entry is added.
                // CheckCalibration reads the same list.
                var index = AppConfig.Instance.InstrumentCalibrations.Value.FindIndex(x =>
                    x.SerialNumber == _repositoryDevice.DeviceInfo.SerialNumber);
                if (index >= 0)
                {
                    AppConfig.Instance.InstrumentCalibrations.Value[index].LastCalibrationTime =
                        DateTimeOffset.Now;
                }
                else
                {
                    AppConfig.Instance.InstrumentCalibrations.Value.Add(new InstrumentCalibration
                    {
                        SerialNumber = _repositoryDevice.DeviceInfo.SerialNumber,
                        LastCalibrationTime = DateTimeOffset.Now
                    });
                }

                // The edits above change the list in place without going through the Value setter;
                // assigning a fresh copy makes Value receive a new list reference.
                AppConfig.Instance.InstrumentCalibrations.Value =
                    new List<InstrumentCalibration>(AppConfig.Instance.InstrumentCalibrations.Value);
            }
            else
            {
                MessageAction?.Invoke(MultiLanguage.ToMultiLanguage("校准失败") + "：" + message, null,
                    new[] {System.Windows.Forms.DialogResult.OK}, 0
                );
            }

            _isHandler = false;
        }

        /// 导出 Excel
        public async void ExportExcel(string fileName)
        {
            // The table is built and written on a worker thread; any exception, from building the
            // table or writing the file, comes back as its message, and an empty result means
            // success.
            var result = await Task.Run(() =>
            {
                try
                {
                    var dataTable = new DataTable();
                    var list = UiState.MeasureResultItems;
                    dataTable.Columns.Add(new DataColumn(MultiLanguage.ToMultiLanguage("波长"),
                        typeof(string)));
                    // After the wavelength column comes one column per measurement, headed by its
                    // TestName; DataTable rejects two columns with the same name, so duplicate
                    // test names end in the catch and a save-failed message.
                    dataTable.Columns.AddRange(list.Select(item => new DataColumn(item.TestName, typeof(string)))
                        .ToArray());
                    if (list.Count > 0)
                    {
                        // One row per point of the first measurement, with that measurement's
                        // wavelengths in the first cell. Example: two measurements of three points
                        // give three rows of the form [wavelength i, first spectrum i, second
                        // spectrum i]. Every measurement must have at least as many points as the
                        // first.
                        for (var i = 0; i < list[0].Spectrums.Count; i++)
                        {
                            var temp = new object[list.Count + 1];
                            temp[0] = list[0].Wavelengths[i];
                            for (var j = 0; j < list.Count; j++)
                            {
                                temp[j + 1] = list[j].Spectrums[i];
                            }

                            dataTable.Rows.Add(temp);
                        }
                    }

                    // The selected sample's Name is passed with the table; when no sample is
                    // selected this dereference throws and the message is shown as a save failure.
                    return Excel.ExcelHelper.ExportToExcel(dataTable, null, UiState.SampleResultItemSelect.Name,
                        fileName);
                }
                catch (Exception e)
                {
                    return e.Message;
                }
            });
            if (string.IsNullOrEmpty(result))
            {
                MessageAction?.Invoke(MultiLanguage.ToMultiLanguage("保存成功"), null,
                    new[] {System.Windows.Forms.DialogResult.OK}, 0
                );
            }
            else
            {
                MessageAction?.Invoke(MultiLanguage.ToMultiLanguage("保存失败") + ": " + result, null,
                    new[] {System.Windows.Forms.DialogResult.OK}, 0
                );
            }
        }

        /// 导出当前测量结果
        public async Task ExportPdfReport(Stream stream, Image transSpectrumImage)
        {
            // The report is written on a worker thread. There is no catch here, so an exception
            // reaches the awaiting caller and the success message is skipped.
            await Task.Run(() =>
            {
                // Only the selected sample's measurement items and its summary item go into this
                // report.
                ReportHelper.CreateReport(stream, UiState.MeasureInfo, UiState.MeasureResultItems,
                    UiState.SampleResultItemSelect, transSpectrumImage);
            });
            MessageAction?.Invoke(
                MultiLanguage.ToMultiLanguage("保存成功"), null,
                new[] {System.Windows.Forms.DialogResult.OK}, 0
            );
        }

        /// 导出所有测量结果
        public async Task ExportAllPdfReport(Stream stream, Image transSpectrumImage)
        {
            await Task.Run(() =>
            {
                // All sample summary items go into this report, without per-measurement items;
                // exceptions reach the caller as in ExportPdfReport.
                ReportHelper.CreateReport(stream, UiState.MeasureInfo, UiState.SampleResultItems, transSpectrumImage);
            });
            MessageAction?.Invoke(
                MultiLanguage.ToMultiLanguage("保存成功"), null,
                new[] {System.Windows.Forms.DialogResult.OK}, 0
            );
        }

        /// 打开文件
        public async void OpenData(string fileName)
        {
            // Reading and rebuilding run on a worker thread and return message, info and samples
            // together; if anything throws, the message is set and the current project is left
            // untouched.
            var result = await Task.Run(() =>
            {
                var message = string.Empty;
                MeasureInfo measureInfo = null;
                SampleResult[] samples = null;
                try
                {
                    using (var stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                    {
                        // The file holds a protobuf-serialized ProjectData, the same type SaveData
                        // writes.
                        var projectData = ProtoBuf.Serializer.Deserialize<ProjectData>(stream);
                        measureInfo = new MeasureInfo(projectData);
                        samples = projectData.SampleDatas.Select(sampleData =>
                        {
                            var sampleResult = new SampleResult
                            {
                                Name = sampleData.Name,
                                CreateTime = TimeFormat.ToDateTimeOffset(sampleData.CreateTime),
                                Standard = sampleData.Standard,
                                MeasureResults = sampleData.MeasureDatas.Select(measureData =>
                                    new MeasureResult(measureData)).ToList(),
                            };
                            // Derived values are recomputed from the stored spectra with each
                            // sample's own stored standard, not the current default.
                            sampleResult.MeasureResults.ForEach(v => v.Calculate(sampleResult.Standard));
                            return sampleResult;
                        }).ToArray();
                    }
                }
                catch (Exception e)
                {
                    message = e.Message;
                }

                return (message, measureInfo: measureInfo, samples: samples);
            });
            if (!string.IsNullOrEmpty(result.message))
            {
                MessageAction?.Invoke(MultiLanguage.ToMultiLanguage("打开失败") + ": " + result.message, null,
                    new[] {System.Windows.Forms.DialogResult.OK}, 0
                );
                return;
            }

            // From here on the current project is replaced. The sample counter restarts at 1
            // whatever names the loaded samples carry.
            _sampleNumber = 1;
            UiState.ProjectFileName = fileName;
            ShowLoading(MultiLanguage.ToMultiLanguage("正在加载数据..."));
            // This assignment also passes the file's operator, customer and remark into AppConfig
            // through the constructor's handler.
            UiState.MeasureInfo = result.measureInfo;
            _sampleResults.Clear();
            _sampleResults.AddRange(result.samples);
            RefreshSampleResult();
            // The last loaded sample is selected; with zero samples this is -1, and
            // RefreshMeasureResult below then empties the measurement list.
            UiState.SampleResultItemSelectIndex = _sampleResults.Count - 1;
            var sampleResult = GetSampleResultSelect();
            RefreshMeasureResult(sampleResult);
            CloseLoading();
            // A freshly opened file counts as saved.
            ChangeSavedState(true);
        }

        /// 保存数据
        public async void SaveData(string fileName, Action<bool> onSaveAfter = null)
        {
            // ProjectData is built from MeasureInfo and the live _sampleResults on a worker
            // thread. FileMode.Create replaces an existing file's content; on any exception the
            // message is returned and ProjectFileName keeps its old value.
            var message = await Task.Run(() =>
            {
                try
                {
                    var projectData = new ProjectData(UiState.MeasureInfo, _sampleResults);
                    using (var stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                    {
                        ProtoBuf.Serializer.Serialize(stream, projectData);
                    }

                    UiState.ProjectFileName = fileName;

                    return string.Empty;
                }
                catch (Exception e)
                {
                    return e.Message;
                }
            });

            // onSaveAfter runs after the dialog, with true or false by outcome, so a caller can
            // continue only once the save has finished.
            if (string.IsNullOrEmpty(message))
            {
                ChangeSavedState(true);
                MessageAction?.Invoke(MultiLanguage.ToMultiLanguage("保存成功"), null,
                    new[] {System.Windows.Forms.DialogResult.OK}, 0
                );
                onSaveAfter?.Invoke(true);
            }
            else
            {
                MessageAction?.Invoke(
                    MultiLanguage.ToMultiLanguage("保存失败") + "：" + message, null,
                    new[] {System.Windows.Forms.DialogResult.OK}, 0
                );
                onSaveAfter?.Invoke(false);
            }
        }

        /// 创建新数据
        public void CreateNewData()
        {
            // Counter, samples, measurement list and file path are reset before the first sample
            // is added; RefreshSampleResult empties the summary list, and CreateNewSample then
            // selects index 0.
            _sampleNumber = 1;
            _sampleResults.Clear();
            UiState.MeasureResultItems = new List<SingleMeasureResultItem>();
            UiState.MeasureResultItemSelectIndex = -1;
            UiState.ProjectFileName = null;
            RefreshSampleResult();
            // A new project always starts with one empty sample, which is selected, and nothing unsaved.
            CreateNewSample();
            ChangeSavedState(true);
        }

        /// 创建新样品
        public void CreateNewSample()
        {
            // The name comes from the counter, which is then incremented: after a reset the first
            // sample gets 1, the next 2, and so on. The new sample takes the current default
            // standard.
            var sampleResult = new SampleResult
            {
                Name = Domain.UserCaseCreateSampleName.Invoke(_sampleNumber++, 4),
                Standard = UiState.DefaultStandard.Value,
            };
            _sampleResults.Add(sampleResult);
            RefreshSampleResult();
            // The new sample, always the last one, becomes selected; the measurement list is not
            // rebuilt here.
            UiState.SampleResultItemSelectIndex = _sampleResults.Count - 1;
        }

        /// 清除所有样品测量结果
        public void ClearAllSampleResult()
        {
            // Unlike CreateNewData, this adds no sample, keeps ProjectFileName and marks the
            // project unsaved. RefreshSampleResult puts the old sample index back onto an empty
            // list, so SampleResultItemSelect and GetSampleResultSelect yield null until a sample
            // is added.
            _sampleNumber = 1;
            _sampleResults.Clear();
            UiState.MeasureResultItems = new List<SingleMeasureResultItem>();
            UiState.MeasureResultItemSelectIndex = -1;
            RefreshSampleResult();
            ChangeSavedState(false);
        }

        /// 添加样品测量结果
        public void AddSampleResult(params SampleResult[] sampleResults)
        {
            // Appends after the existing samples and selects the last one; with no argument and no
            // existing samples the selection is -1 and the method stops before rebuilding
            // measurements.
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

        /// 重新计算
        public void ReCalculate(EnumStandard standard)
        {
            // Recomputes every sample whose standard equals the given one, not only the selected
            // sample. This runs only when the selected sample has at least one measurement and at
            // least one sample matches. Example: samples with standards A, B, A and standard A
            // recompute the first and third.
            var sampleResult = GetSampleResultSelect();
            if (sampleResult != null)
            {
                var temp = _sampleResults.Where(v => v.Standard == standard).ToArray();
                if (sampleResult.MeasureResults.Count > 0 && temp.Length > 0)
                {
                    ShowLoading(MultiLanguage.ToMultiLanguage("正在计算中..."));
                    // The computation runs on a worker task and Await is called on it; the
                    // refreshes and closing the overlay follow in this method after that call
                    // returns.
                    Task.Run(() =>
                    {
                        temp.ForEach(v => v.MeasureResults.ForEach(measureResult =>
                        {
                            measureResult.Calculate(v.Standard);
                        }));
                    }).Await();
                    RefreshSampleResult();
                    RefreshMeasureResult(sampleResult);
                    CloseLoading();
                }
            }
        }

        /// 改变保存状态
        public void ChangeSavedState(bool isSaved)
        {
            UiState.IsSaved = isSaved;
        }

        /// 改变测量信息
        public void ChangeMeasureInfo(MeasureInfo measureInfo)
        {
            // The caller's object replaces MeasureInfo, which also copies its operator, customer
            // and remark into AppConfig through the constructor's handler.
            UiState.MeasureInfo = measureInfo;
        }

        /// 改变语言类型
        public void ChangeLanguage(EnumLanguage language)
        {
            UiState.Language = language;
            // Stored in both UI state and AppConfig; a new ViewModelMain reads the config value in
            // its constructor.
            AppConfig.Instance.Language.Value = language;
        }

        /// 改变样品标准
        public void ChangeStandard(EnumStandard standard)
        {
            // MeasureInfo is replaced by a copy of five of its values; the new reference goes
            // through SetField, and the constructor's handler writes those values to AppConfig
            // again.
            UiState.MeasureInfo = new MeasureInfo
            {
                SampleRemark = UiState.MeasureInfo.SampleRemark,
                OperatorPerson = UiState.MeasureInfo.OperatorPerson,
                CreateTime = UiState.MeasureInfo.CreateTime,
                CustomerInfo = UiState.MeasureInfo.CustomerInfo,
                DeviceCode = UiState.MeasureInfo.DeviceCode
            };
            var sampleResult = GetSampleResultSelect();
            if (sampleResult != null)
            {
                // Only the selected sample takes the new standard, and only its measurements are
                // recomputed; other samples keep theirs. With no measurements, both lists are
                // still rebuilt from the changed sample.
                sampleResult.Standard = standard;
                if (sampleResult.MeasureResults.Count > 0)
                {
                    ShowLoading(MultiLanguage.ToMultiLanguage("正在计算中..."));
                    Task.Run(() =>
                    {
                        sampleResult.MeasureResults.ForEach(v => v.Calculate(sampleResult.Standard));
                    }).Await();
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

        /// 改变默认样品标准
        public void ChangeDefaultStandard(EnumStandard standard)
        {
            // Applies to samples created later through CreateNewSample; existing samples keep
            // their standard.
            UiState.DefaultStandard.Value = standard;
        }

        /// 改变样品测量结果选中项索引
        public void ChangeSampleResultItemSelectIndex(int index)
        {
            // After switching samples, the last measurement of the new sample is selected, or -1
            // when it has none; this overwrites the clamped index RefreshMeasureResult set.
            UiState.SampleResultItemSelectIndex = index;
            var sampleResult = GetSampleResultSelect();
            if (sampleResult == null)
            {
                return;
            }

            RefreshMeasureResult(sampleResult);
            UiState.MeasureResultItemSelectIndex = sampleResult.MeasureResults.Count - 1;
        }

        /// 改变单次测量结果选中项索引
        public void ChangeMeasureResultItemSelectIndex(int index)
        {
            // Not range-checked; MeasureResultItemSelect returns null for an out-of-range index.
            UiState.MeasureResultItemSelectIndex = index;
        }

        /// 移除选中的样品测量结果
        public void RemoveSelectSampleResultItem()
        {
            // The selected sample is removed by index, and then the index is clamped. Example:
            // removing index 2 of three samples leaves two, so the selection moves to 1. Removing
            // index 1 of three keeps index 1, which now points at the former third sample.
            // Removing the only sample leaves -1 and an empty measurement list.
            var sampleResult = GetSampleResultSelect();
            if (sampleResult == null)
            {
                return;
            }

            _sampleResults.RemoveAt(UiState.SampleResultItemSelectIndex);
            var index = UiState.SampleResultItemSelectIndex;
            RefreshSampleResult();
            if (index >= _sampleResults.Count)
            {
                UiState.SampleResultItemSelectIndex = _sampleResults.Count - 1;
            }

            sampleResult = GetSampleResultSelect();
            RefreshMeasureResult(sampleResult);
            ChangeSavedState(false);
        }

        /// 重命名当前选中的样品测量结果
        public void RenameSelectSampleResultItem(string name)
        {
            // Renaming to the current name does nothing and leaves the saved state unchanged.
            if (name == UiState.SampleResultItemSelect?.Name)
            {
                return;
            }

            var sampleResult = GetSampleResultSelect();
            if (sampleResult == null)
            {
                return;
            }

            var index = UiState.SampleResultItemSelectIndex;
            // Both lists are rebuilt because each measurement item is created with its sample's
            // name.
            _sampleResults[index].Name = name;
            RefreshSampleResult();
            if (index >= _sampleResults.Count)
            {
                UiState.SampleResultItemSelectIndex = _sampleResults.Count - 1;
            }

            sampleResult = GetSampleResultSelect();
            RefreshMeasureResult(sampleResult);
            ChangeSavedState(false);
        }

        /// 移除选中的单次测量结果
        public void RemoveSelectMeasureResultItem()
        {
            var sampleResult = GetSampleResultSelect();
            if (sampleResult == null)
            {
                return;
            }

            // The display index removes the matching stored measurement. Both lists are then
            // rebuilt: measurements because positions shift, samples because their summaries come
            // from the measurements.
            sampleResult.MeasureResults.RemoveAt(UiState.MeasureResultItemSelectIndex);
            var index = UiState.MeasureResultItemSelectIndex;
            RefreshMeasureResult(sampleResult);
            RefreshSampleResult();
            if (index >= sampleResult.MeasureResults.Count)
            {
                UiState.MeasureResultItemSelectIndex = sampleResult.MeasureResults.Count - 1;
            }

            ChangeSavedState(false);
        }

        /// 重命名当前选中的单次测量结果
        public void RenameSelectMeasureResultItem(string name)
        {
            // Nothing is renamed without a selected measurement or when the name is unchanged.
            if (UiState.MeasureResultItemSelect == null || name == UiState.MeasureResultItemSelect.TestName)
            {
                return;
            }

            var sampleResult = GetSampleResultSelect();
            if (sampleResult == null)
            {
                return;
            }

            var index = UiState.MeasureResultItemSelectIndex;
            // TestName is changed on the stored measurement and the measurement list is rebuilt to
            // show it; the sample summaries are not rebuilt.
            sampleResult.MeasureResults[UiState.MeasureResultItemSelectIndex].TestName = name;
            RefreshMeasureResult(sampleResult);
            if (index >= sampleResult.MeasureResults.Count)
            {
                UiState.MeasureResultItemSelectIndex = sampleResult.MeasureResults.Count - 1;
            }

            ChangeSavedState(false);
        }

        /// 获取当前选中的样品测量结果
        public SampleResult GetSampleResultSelect()
        {
            // Reads the model list, not the display list, with the UI index; returns null for an
            // empty list, for -1 and for an index at or past the end.
            var items = _sampleResults;
            var index = UiState.SampleResultItemSelectIndex;
            if (items == null || items.Count == 0)
            {
                return null;
            }

            if (index == -1 || index >= items.Count)
            {
                return null;
            }

            return items[index];
        }

        /// 检查是否需要校准
        public bool CheckCalibration()
        {
            // Returns false with no device connected and true when its serial number has no
            // calibration entry yet; otherwise it returns true once the interval has elapsed.
            // Example: a last calibration at t with an interval of 3600 seconds is due from t plus
            // one hour, inclusive.
            if (!_repositoryDevice.IsConnected)
            {
                return false;
            }

            var index = AppConfig.Instance.InstrumentCalibrations.Value.FindIndex(v =>
                v.SerialNumber == _repositoryDevice.DeviceInfo.SerialNumber);
            if (index < 0)
            {
                return true;
            }

            var instrumentCalibration = AppConfig.Instance.InstrumentCalibrations.Value[index];
            return instrumentCalibration.LastCalibrationTime.AddSeconds(
                instrumentCalibration.CalibrationIntervalSecond) <= DateTimeOffset.Now;
        }

        /// 添加测量结果
        private void AddMeasureResult(params MeasureResult[] measureResults)
        {
            // Empty input and a missing selection both return without changes.
            if (measureResults == null || measureResults.Length == 0)
            {
                return;
            }

            var sampleResult = GetSampleResultSelect();
            if (sampleResult == null)
            {
                return;
            }

            // Each new result is computed with the selected sample's standard before the sample
            // names and stores it.
            measureResults.ForEach(v => v.Calculate(sampleResult.Standard));

            sampleResult.AddMeasureResultAndGenerateName(measureResults);
            RefreshMeasureResult(sampleResult);

            // The newest measurement is selected, and the sample summaries are rebuilt last so
            // that they include it.
            UiState.MeasureResultItemSelectIndex = sampleResult.MeasureResults.Count - 1;
            RefreshSampleResult();
        }

        /// 刷新单次测量结果
        private void RefreshMeasureResult(SampleResult sampleResult)
        {
            // A null sample empties the measurement view and clears its selection.
            if (sampleResult == null)
            {
                UiState.MeasureResultItems = new List<SingleMeasureResultItem>();
                UiState.MeasureResultItemSelectIndex = -1;
                return;
            }

            // The list is rebuilt from scratch. Assigning a new list raises a change; the old
            // index is then put back, since the items are new objects, at most at the new last item.
            var index = UiState.MeasureResultItemSelectIndex;
            UiState.MeasureResultItems = sampleResult.MeasureResults
                .Select((result, i) => UserCaseCreateSingleMeasureResultItem.Invoke(result, i + 1, sampleResult.Name))
                .ToList();
            // Example: index 3 with two measurements left gives Min(3, 1) = 1; with no
            // measurements it gives -1; an index of -1 stays -1.
            UiState.MeasureResultItemSelectIndex = Math.Min(index, sampleResult.MeasureResults.Count - 1);
        }

        /// 刷新样品测量结果
        private void RefreshSampleResult()
        {
            // As in RefreshMeasureResult, the list is rebuilt from the model and the previous
            // index is assigned again, but without clamping; readers of the index return null when
            // it is out of range.
            var index = UiState.SampleResultItemSelectIndex;
            UiState.SampleResultItems = _sampleResults
                .Select((v, i) =>
                    {
                        var sampleResultItem = UserCaseCreateStatisticalMeasureResultItem.Invoke(v, _appConfig);
                        // Numbers are positions counted from 1, so they shift when a sample is
                        // removed.
                        sampleResultItem.Number = i + 1;
                        return sampleResultItem;
                    }
                ).ToList();
            UiState.SampleResultItemSelectIndex = index;
        }

        /// 读取动画
        private void ShowLoading(string msg = null, bool locked = false, int timeout = 20)
        {
            // Loading carries visibility, message, lock flag and timeout as one tuple; the default
            // timeout of 20 matches the field's initial value.
            UiState.Loading.Value = (true, msg, locked, timeout);
        }

        /// 关闭读取动画
        private void CloseLoading()
        {
            // Resets to hidden with an empty message and the default timeout.
            UiState.Loading.Value = (false, "", false, 20);
        }
    }
}
