/*
 * Keeps an in-memory list of verification schemes read from the repository and mirrors it into
 * DataTables and chart series on a UIState that the view binds to. Add, delete and import first
 * change the repository, then refresh the list, the scheme table, the selected index and the
 * detail panes, in that order. ChangeSelectedScheme is the single path that fills the detail:
 * UpdateSchemeDetail copies the name, remark, standard and baseline criteria, then rebuilds the
 * wavelength table, the transmittance table and chart, and the UPF table and chart. Export writes
 * the list, or the selected scheme, as indented UTF-8 JSON arrays, which is the format
 * ImportSchemes reads back.
 */
using DevExpress.XtraCharts;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using UV_TransmittanceMeter.Data.Entity;
using UV_TransmittanceMeter.Data.Repository;
using UV_TransmittanceMeter.Tool;
using Globalization;
using static UV_TransmittanceMeter.UI.ViewModelVerificationSchemeManager;

namespace UV_TransmittanceMeter.UI
{
    /// <summary>
    /// 方案管理
    /// </summary>
    public class ViewModelVerificationSchemeManager
    {
        /// <summary>
        /// 请求消息
        /// </summary>
        public MessageAction MessageAction { get; set; }

        /// <summary>
        /// 设置ui绑定对象
        /// </summary>
        public readonly UIState UiState = new UIState();

        /// <summary>
        /// 核查方案的数据仓库
        /// </summary>
        private readonly RepositoryVerificationScheme repositoryVerificationScheme = RepositoryVerificationScheme.Instance;

        #region 方法
        public ViewModelVerificationSchemeManager()
        {

        }

        #region 方案数据维护
        /// <summary>
        /// Position i in this list is row Number i+1 in the scheme table and is the value
        /// SelectedSchemeIndex refers to, so the list order and the table order must stay the same.
        /// </summary>
        private List<VerificationScheme> _verificationSchemeList = new List<VerificationScheme>();
        /// <summary>
        /// Keeps the current SelectedSchemeIndex, which starts at 0, across a reload. If the
        /// reloaded list is shorter than that index, GetSelectScheme returns null and the detail
        /// panes are cleared.
        /// </summary>
        public async void LoadSchemeList()
        {
            _verificationSchemeList = await repositoryVerificationScheme.ReadVerificationSchemeList();
            //填充方案表
            UpdateDataTableSchemeList();
            //载入核查方案
            ChangeSelectedScheme(UiState.SelectedSchemeIndex);
        }

        public async void AddScheme(VerificationScheme verificationScheme)
        {

            // The local list changes only when the repository reports success. The scheme is
            // appended without rereading, so the local order assumes the repository also puts it
            // last.
            if (await repositoryVerificationScheme.AddVerificationScheme(verificationScheme))
            {
                _verificationSchemeList.Add(verificationScheme);
                //填充方案表
                UpdateDataTableSchemeList();
                // Selects the new row, e.g. with 3 schemes already loaded the added one gets index
                // 3.
                UiState.SelectedSchemeIndex = _verificationSchemeList.Count - 1;
                //载入核查方案
                ChangeSelectedScheme(UiState.SelectedSchemeIndex);
            }
        }
        public async void DeleteScheme(VerificationScheme verificationScheme)
        {
            // Nothing changes locally unless the repository confirms the delete. The list is then
            // reread rather than edited in place.
            if (await repositoryVerificationScheme.DeleteVerificationScheme(verificationScheme))
            {
                int lastSelectIndex = UiState.SelectedSchemeIndex;

                _verificationSchemeList = await repositoryVerificationScheme.ReadVerificationSchemeList();
                //填充方案表
                UpdateDataTableSchemeList();
                if (_verificationSchemeList.Count > 0)
                {
                    // Clamps the selection to the new last row, e.g. 5 schemes with index 4
                    // selected leave 4 schemes, and the index becomes 3. Index 1 stays 1 and now
                    // shows the scheme that followed the deleted one.
                    if (lastSelectIndex >= _verificationSchemeList.Count)
                        UiState.SelectedSchemeIndex = _verificationSchemeList.Count - 1;
                    else
                        UiState.SelectedSchemeIndex = lastSelectIndex;
                    //载入核查方案
                    ChangeSelectedScheme(UiState.SelectedSchemeIndex);
                }
                else
                {
                    //载入核查方案
                    UpdateSchemeDetail(null);
                }
            }
        }

        /// <summary>
        /// FileMode.Create overwrites any existing file. The output is a JSON array of the whole
        /// in-memory list, and success or failure is reported through MessageAction with a title.
        /// </summary>
        public async void ExportAllSchemes(string fileName)
        {
            try
            {
                // 以指定的文件名创建一个文件流
                using (FileStream stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                {
                    // 创建一个流写入器，使用UTF-8编码
                    using (StreamWriter writer = new StreamWriter(stream, Encoding.UTF8))
                    {
                        // 将序列化后的JSON字符串写入文件
                        string jsonString = JsonConvert.SerializeObject(_verificationSchemeList, Newtonsoft.Json.Formatting.Indented);
                        await writer.WriteAsync(jsonString);
                    }
                }

                MessageAction.Invoke(MultiLanguage.ToMultiLanguage("导出成功"), MultiLanguage.ToMultiLanguage("提示"));
            }
            catch (Exception ex)
            {
                // 输出错误信息
                MessageAction.Invoke(MultiLanguage.ToMultiLanguage("导出失败") + ":" + ex.Message, MultiLanguage.ToMultiLanguage("提示"));
            }
        }

        /// <summary>
        /// The selected scheme is wrapped in a one-element list so the file has the same array
        /// shape that ImportSchemes expects. An index outside the list throws inside the try and is
        /// reported as an export failure.
        /// </summary>
        public async void ExportSelectScheme(string fileName)
        {
            try
            {
                // 以指定的文件名创建一个文件流
                using (FileStream stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                {
                    // 创建一个流写入器，使用UTF-8编码
                    using (StreamWriter writer = new StreamWriter(stream, Encoding.UTF8))
                    {
                        // 将序列化后的JSON字符串写入文件
                        string jsonString = JsonConvert.SerializeObject(new List<VerificationScheme>() { _verificationSchemeList[UiState.SelectedSchemeIndex] }, Newtonsoft.Json.Formatting.Indented);
                        await writer.WriteAsync(jsonString);

                    }
                }

                MessageAction.Invoke(MultiLanguage.ToMultiLanguage("导出成功"), MultiLanguage.ToMultiLanguage("提示"));
            }
            catch (Exception ex)
            {
                // 输出错误信息
                MessageAction.Invoke(MultiLanguage.ToMultiLanguage("导出失败") + ":" + ex.Message, MultiLanguage.ToMultiLanguage("提示"));
            }
        }

        /// <summary>
        /// Reads a whole file written by either export method. Any read, parse or repository
        /// exception is caught and reported with its message.
        /// </summary>
        public async void ImportSchemes(string fileName)
        {
            try
            {
                using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {
                    // 创建一个流读取器，使用UTF-8编码
                    using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
                    {
                        // 读取文件中的全部文本内容
                        string jsonString = await reader.ReadToEndAsync();

                        // 反序列化为一个列表对象
                        List<VerificationScheme> verificationSchemes = JsonConvert.DeserializeObject<List<VerificationScheme>>(jsonString);

                        // Text that deserializes to null stops the import before anything reaches
                        // the repository.
                        if (verificationSchemes == null)
                        {
                            MessageAction.Invoke(MultiLanguage.ToMultiLanguage("导入失败"), MultiLanguage.ToMultiLanguage("提示"));
                            return;
                        }

                        //添加到数据库
                        await repositoryVerificationScheme.AddVerificationSchemeList(verificationSchemes);
                        // Rereads from the repository instead of appending, so the local list
                        // matches the stored order after the batch insert.
                        _verificationSchemeList = await repositoryVerificationScheme.ReadVerificationSchemeList();
                        //填充方案表
                        UpdateDataTableSchemeList();
                        // Selects the last row of the reread list. If the list is empty this
                        // becomes -1, which GetSelectScheme turns into null, so the detail is
                        // cleared.
                        UiState.SelectedSchemeIndex = _verificationSchemeList.Count - 1;
                        //载入核查方案
                        ChangeSelectedScheme(UiState.SelectedSchemeIndex);

                        MessageAction.Invoke(MultiLanguage.ToMultiLanguage("导入成功"), MultiLanguage.ToMultiLanguage("提示"));
                    }
                }
            }
            catch (Exception ex)
            {
                MessageAction.Invoke(MultiLanguage.ToMultiLanguage("导入失败") + ":" + ex.Message, MultiLanguage.ToMultiLanguage("提示"));
            }
        }

        /// <summary>
        /// Stores the index even when it is out of range, so callers can pass -1 to clear the
        /// detail panes.
        /// </summary>
        public void ChangeSelectedScheme(int index)
        {
            UiState.SelectedSchemeIndex = index;
            var scheme = GetSelectScheme(index);
            UpdateSchemeDetail(scheme);
        }

        public VerificationScheme GetSelectScheme(int index)
        {
            // Returns null for negative or past-the-end indexes instead of throwing, which
            // UpdateSchemeDetail treats as "no selection".
            if (index < 0 || index >= _verificationSchemeList.Count)
                return null;
            else
                return _verificationSchemeList[index];
        }

        /// <summary>
        /// 填充方案表
        /// </summary>
        private void UpdateDataTableSchemeList()
        {
            // Builds a fresh table on each call and assigns it through the property setter, which
            // passes it to SetField with the property name.
            DataTable schemeList = new DataTable();
            schemeList.Columns.Add("Id", typeof(string));
            schemeList.Columns.Add("Number", typeof(string));
            schemeList.Columns.Add("Name", typeof(string));
            schemeList.Columns.Add("Remark", typeof(string));
            schemeList.Columns.Add("Standard", typeof(string));

            for (int i = 0; i < _verificationSchemeList.Count; i++)
            {
                // Id holds the scheme's stored ID and Number holds its 1-based position. Standard
                // is shown as the enum's description text, not its name.
                schemeList.Rows.Add(_verificationSchemeList[i].ID, (i + 1).ToString(), _verificationSchemeList[i].Name, _verificationSchemeList[i].Remark, _verificationSchemeList[i].Standard.GetDescription());
            }

            UiState.SchemeListDataTable = schemeList;
        }

        /// <summary>
        /// 选中项刷新数据表格
        /// </summary>
        /// <param name="verificationScheme"></param>
        private void UpdateSchemeDetail(VerificationScheme verificationScheme)
        {
            // Every detail field is set on both branches, so switching schemes never leaves values
            // from the previous selection.
            if (verificationScheme != null)
            {
                UiState.Name = verificationScheme.Name;
                UiState.Remark = verificationScheme.Remark;
                UiState.Standard = verificationScheme.Standard;
                UiState.BaselineAvgTransmittanceCriteria = verificationScheme.BaselineVerificationConfig.AvgTransmittanceCriteria;
                UiState.BaselineRMSCriteria = verificationScheme.BaselineVerificationConfig.RMSCriteria;
            }
            else
            {
                UiState.Name = "";
                UiState.Remark = "";
                // With no scheme, the standard falls back to GBT_18830_2009 and both baseline
                // criteria fall back to 0.
                UiState.Standard = EnumStandard.GBT_18830_2009;
                UiState.BaselineAvgTransmittanceCriteria = 0;
                UiState.BaselineRMSCriteria = 0;
            }

            // The table and chart updaters also receive null, and each one produces an empty table
            // or an empty series list in that case.
            UpdateWavelengthDataTable(verificationScheme);
            UpdateTransmittanceDataTable(verificationScheme);
            UpdateTransmittanceSeries(verificationScheme);

            UpdateUpfDataTable(verificationScheme);
            UpdateUpfSeries(verificationScheme);
        }

        /// <summary>
        /// 填充波长数据表
        /// </summary>
        /// <param name="verificationScheme"></param>
        private void UpdateWavelengthDataTable(VerificationScheme verificationScheme)
        {
            // A null scheme yields a table with no columns and no rows.
            DataTable wavelengthDataTable = new DataTable();
            if (verificationScheme != null)
            {
                // 添加列
                wavelengthDataTable.Columns.Add("Number", typeof(string));
                wavelengthDataTable.Columns.Add("WavePark", typeof(double));
                wavelengthDataTable.Columns.Add("JudgmentCriteria", typeof(double));

                // 添加行
                for (int i = 0; i < verificationScheme.WavelengthVerificationConfig.StandardPeaks.Count; i++)
                {
                    // Pairs StandardPeaks[i] with JudgmentCriterias[i] by position, so the
                    // criteria list must have at least as many entries as the peaks list.
                    wavelengthDataTable.Rows.Add(i + 1, verificationScheme.WavelengthVerificationConfig.StandardPeaks[i], verificationScheme.WavelengthVerificationConfig.JudgmentCriterias[i]);
                }
            }

            UiState.WavelengthDataTable = wavelengthDataTable;
        }

        /// <summary>
        /// 填充透射系数数据表
        /// </summary>
        /// <param name="verificationScheme"></param>
        private void UpdateTransmittanceDataTable(VerificationScheme verificationScheme)
        {
            DataTable transmittanceDataTable = new DataTable();
            if (verificationScheme != null)
            {
                // 添加列
                transmittanceDataTable.Columns.Add("Number", typeof(string));
                transmittanceDataTable.Columns.Add("Name", typeof(string));
                transmittanceDataTable.Columns.Add("AvgTrans", typeof(string));
                transmittanceDataTable.Columns.Add("UPF", typeof(string));
                transmittanceDataTable.Columns.Add("JudgmentCriteria", typeof(string));

                var config = verificationScheme.TransmittanceVerificationConfig;

                // 添加行
                for (int i = 0; i < config.Samples.Count; i++)
                {
                    var waveStart = config.Samples[i].WaveStart;
                    var waveCount = config.Samples[i].WaveCount;
                    var waveInterval = config.Samples[i].WaveInterval;
                    var Spectrums = config.Samples[i].Spectrums;
                    // Average transmittance and UPF are recomputed from the stored spectrum on
                    // every refresh, using the scheme's standard. Changing the standard therefore
                    // changes the displayed values without touching the samples.
                    var data = new Calculate(waveStart, waveInterval, waveCount, Spectrums, verificationScheme.Standard);

                    var result = data.ToDictionary();
                    // Formats for display, e.g. an AvgTrans of 12.345 becomes "12.35%" and a UPF
                    // of 50 becomes "50.00".
                    transmittanceDataTable.Rows.Add(i + 1, config.Samples[i].Name, $"{result["AvgTrans"]:0.00}%", result["UPF"].ToString("F2"), config.Samples[i].JudgmentCriteria);
                }
            }

            UiState.TransmittanceDataTable = transmittanceDataTable;
        }
        /// <summary>
        /// 填充透射系数光谱图
        /// </summary>
        /// <param name="verificationScheme"></param>
        private void UpdateTransmittanceSeries(VerificationScheme verificationScheme)
        {
            // A null scheme publishes an empty series list so the chart clears.
            if (verificationScheme == null)
            {
                UiState.TransmittanceSeries = new List<Series>();
                return;
            }

            var config = verificationScheme.TransmittanceVerificationConfig;
            List<Series> seriesList = new List<Series>();

            // 添加行
            for (int i = 0; i < config.Samples.Count; i++)
            {
                var waveStart = config.Samples[i].WaveStart;
                var waveCount = config.Samples[i].WaveCount;
                var waveInterval = config.Samples[i].WaveInterval;
                var Spectrums = config.Samples[i].Spectrums;

                // Builds the wavelength axis, e.g. start 290, interval 5 and count 4 give 290,
                // 295, 300 and 305. Spectrums is indexed into this array, so it must have no more
                // than WaveCount values.
                var wavelengths = Enumerable.Range(0, waveCount).Select(k => waveStart + waveInterval * k).ToArray();

                var series = new Series("", ViewType.Line);
                // Each point uses a text argument such as "290nm" and a value rounded to 3
                // decimals, so 0.12345 is plotted as 0.123.
                series.Points.AddRange(Spectrums.Select((spectrum, k) => new SeriesPoint($"{wavelengths[k]}nm", Math.Round(spectrum, 3))).ToArray());
                seriesList.Add(series);
            }

            UiState.TransmittanceSeries = seriesList;
        }

        /// <summary>
        /// 填充UPF数据表
        /// </summary>
        /// <param name="verificationScheme"></param>
        private void UpdateUpfDataTable(VerificationScheme verificationScheme)
        {
            // Builds the same columns and formatting as the transmittance table, but from the UPF
            // verification samples.
            DataTable upfDataTable = new DataTable();
            if (verificationScheme != null)
            {
                // 添加列
                upfDataTable.Columns.Add("Number", typeof(string));
                upfDataTable.Columns.Add("Name", typeof(string));
                upfDataTable.Columns.Add("AvgTrans", typeof(string));
                upfDataTable.Columns.Add("UPF", typeof(string));
                upfDataTable.Columns.Add("JudgmentCriteria", typeof(string));

                var config = verificationScheme.UPFVerificationConfig;

                // 添加行
                for (int i = 0; i < config.Samples.Count; i++)
                {
                    var waveStart = config.Samples[i].WaveStart;
                    var waveCount = config.Samples[i].WaveCount;
                    var waveInterval = config.Samples[i].WaveInterval;
                    var Spectrums = config.Samples[i].Spectrums;
                    // Uses the same calculation as the transmittance table, with the scheme's
                    // standard, applied to the UPF sample spectrum.
                    var data = new Calculate(waveStart, waveInterval, waveCount, Spectrums, verificationScheme.Standard);

                    var result = data.ToDictionary();
                    upfDataTable.Rows.Add(i + 1, config.Samples[i].Name, $"{result["AvgTrans"]:0.00}%", result["UPF"].ToString("F2"), config.Samples[i].JudgmentCriteria);
                }
            }

            UiState.UpfDataTable = upfDataTable;
        }

        /// <summary>
        /// 填充UPF光谱图
        /// </summary>
        /// <param name="verificationScheme"></param>
        private void UpdateUpfSeries(VerificationScheme verificationScheme)
        {
            // Builds the same series layout as the transmittance chart, but from the UPF samples,
            // and also clears the chart for a null scheme.
            if (verificationScheme == null)
            {
                UiState.UpfSeries = new List<Series>();
                return;
            }

            var config = verificationScheme.UPFVerificationConfig;
            List<Series> seriesList = new List<Series>();

            // 添加行
            for (int i = 0; i < config.Samples.Count; i++)
            {
                var waveStart = config.Samples[i].WaveStart;
                var waveCount = config.Samples[i].WaveCount;
                var waveInterval = config.Samples[i].WaveInterval;
                var Spectrums = config.Samples[i].Spectrums;

                // Wavelength axis for a UPF sample. Spectrums must not be longer than WaveCount,
                // because each value looks up its wavelength by position.
                var wavelengths = Enumerable.Range(0, waveCount).Select(k => waveStart + waveInterval * k).ToArray();

                var series = new Series("", ViewType.Line);
                series.Points.AddRange(Spectrums.Select((spectrum, k) => new SeriesPoint($"{wavelengths[k]}nm", Math.Round(spectrum, 3))).ToArray());
                seriesList.Add(series);
            }

            UiState.UpfSeries = seriesList;
        }
        #endregion

        /// <summary>
        /// 显示加载动画
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="locked"></param>
        /// <param name="timeout"></param>
        private void ShowLoading(string msg = null, bool locked = false, int timeout = 20)
        {
            // The tuple order is (visible, message, locked, timeout), with the timeout defaulting
            // to 20.
            UiState.Loading.Value = (true, msg, locked, timeout);
        }
        /// <summary>
        /// 关闭加载动画
        /// </summary>
        private void CloseLoading()
        {
            // Resets to hidden with an empty message, unlocked, and the default timeout of 20.
            UiState.Loading.Value = (false, "", false, 20);
        }
        #endregion

        /// <summary>
        /// 页面对应属性
        /// </summary>
        public class UIState : ViewModelCreateVerificationScheme.UIState
        {
            #region 方案管理独有
            /// <summary>
            /// Inherits the detail fields from the create-scheme page's UIState and adds the scheme
            /// list table and the selected index.
            /// </summary>
            public DataTable SchemeListDataTable
            {
                get { return _schemeListDataTable; }
                set
                {
                    SetField(ref _schemeListDataTable, value, nameof(SchemeListDataTable));
                }
            }
            private DataTable _schemeListDataTable = new DataTable();

            /// <summary>
            /// Starts at 0. Its value can be -1 or past the end of the list, and readers go through
            /// GetSelectScheme, which turns those values into null.
            /// </summary>
            public int SelectedSchemeIndex { get => _selectedSchemeIndex; set => SetField(ref _selectedSchemeIndex, value, nameof(SelectedSchemeIndex)); }
            private int _selectedSchemeIndex;
            #endregion
        }
    }
}
