/*
 * Runs the app's verification view models and forms against an instrument whose spectrum is a
 * fixed curve with three absorption dips. All tests share that instrument through one xUnit
 * collection fixture. DippedInstrument writes the curve, opens a StandIn on it and connects
 * RepositoryDevice once. Each test builds a scheme from a live measurement and starts the app's
 * async jobs through Run, which waits until the loading state has closed. It then checks the data
 * tables, stored settings, device coefficients and report text that result. Messages the view
 * models raise collect in messages, which the tests assert and clear between stages.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using App.Tests;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using Spectrophotometer.Tests;
using UV_TransmittanceMeter.App;
using UV_TransmittanceMeter.Data.Entity;
using UV_TransmittanceMeter.Data.Repository;
using UV_TransmittanceMeter.UI;
using Xunit;

namespace VerificationJobs.Tests
{
    /// <summary>
    /// The instrument stand-in holding a wavelength standard (80 % with absorption dips at 335, 361 and 387 nm),
    /// connected through RepositoryDevice as 连接设备 does. The verification jobs start behind the gate: their
    /// forms' view models are built here as the gate would after passing.
    /// </summary>
    public sealed class DippedInstrument : IDisposable
    {
        /// <summary>
        /// Dip centres in nm; Scheme places its standard peaks 0.4 nm below each of them.
        /// </summary>
        public static readonly double[] Dips = { 335, 361, 387 };
        readonly StandIn standIn;
        /// <summary>
        /// A unique file name per fixture instance, so parallel or repeated runs never share a
        /// curve file; Dispose deletes it.
        /// </summary>
        readonly string curve = Path.Combine(Path.GetTempPath(), "uvtm-dips-" + Guid.NewGuid().ToString("N") + ".txt");

        public DippedInstrument()
        {
            _ = AppHost.Settings;
            // One "nm value" line per nanometre from 290 to 400 (Range gives 111 values), with an
            // invariant decimal point. Each dip is a Gaussian 50 deep with width 1.5 nm: at 335
            // the value is 80 - 50 = 30, and at 338 it is 80 - 50·e^-4 ≈ 79.1. The other dips add
            // almost nothing there because they lie 26 nm or more away.
            File.WriteAllLines(curve, Enumerable.Range(290, 111).Select(nm =>
                nm + " " + (80 - Dips.Sum(d => 50 * Math.Exp(-Math.Pow((nm - d) / 1.5, 2)))).ToString(CultureInfo.InvariantCulture)));
            // Connecting blocks on Result, and the assert makes the whole collection fail at once
            // if the port cannot be opened.
            standIn = new StandIn(curve);
            Assert.True(RepositoryDevice.Instance.Connect(standIn.Port).Result);
        }

        /// <summary>
        /// Undoes the constructor in reverse order: the device connection first, then the StandIn,
        /// then the curve file.
        /// </summary>
        public void Dispose()
        {
            RepositoryDevice.Instance.Disconnect();
            standIn.Dispose();
            File.Delete(curve);
        }
    }

    /// <summary>
    /// xUnit builds one DippedInstrument for every test class in this collection, runs those tests
    /// one after another and disposes the fixture after the last one.
    /// </summary>
    [CollectionDefinition("Dipped instrument")]
    public class DippedInstrumentCollection : ICollectionFixture<DippedInstrument> { }

    [Collection("Dipped instrument")]
    public class VerificationTests
    {
        /// <summary>
        /// xUnit creates a fresh class instance per test, so each test starts with an empty message
        /// list.
        /// </summary>
        readonly List<string> messages = new List<string>();

        /// <summary>
        /// Runs an async void job of the app and waits until its loading state has been shown and closed and the view
        /// model's _isHandler is clear again: some jobs close loading before they store their result.
        /// </summary>
        void Run(object viewModel, Action job, ObservableField<(bool, string, bool, int)> loading)
        {
            bool shown = false, closed = false;
            // closed turns true only on a false that follows a true, so a leading "not loading"
            // change is ignored. The sequence false, true, false gives shown and then closed.
            Action<(bool, string, bool, int)> watch = l => { if (l.Item1) shown = true; else if (shown) closed = true; };
            loading.OnChanged += watch;
            job();
            // The timeout text carries shown and the messages so far, which tells whether the job
            // never started or stopped on a message.
            Jobs.Wait(() => closed && !AppHost.Field<bool>(viewModel, "_isHandler"), "the job (" + shown + ", " + string.Join("; ", messages) + ")");
            // Unsubscribing keeps later jobs on the same loading field from touching this call's
            // locals.
            loading.OnChanged -= watch;
        }

        /// <summary>
        /// WaveStart 290 and a step of 1 nm match the curve's grid, so index i is wavelength 290 +
        /// i.
        /// </summary>
        static VerificationSample Sample(string name, double criteria, List<float> spectrums) =>
            new VerificationSample { Name = name, JudgmentCriteria = criteria, Spectrums = spectrums, WaveStart = 290, WaveInterval = 1, WaveCount = spectrums.Count };

        /// <summary>A scheme with peaks 0.4 nm below the dips (±0.3 nm), one transmittance and one UPF sample of this instrument's spectrum.</summary>
        static VerificationScheme Scheme()
        {
            // One blocking measurement of the connected instrument. Both the transmittance and the
            // UPF samples use it as their reference, so the later measurements on the same
            // instrument fall within their criterion of 1.
            var measured = RepositoryDevice.Instance.Measure().Result.measureResult.Spectrums;
            return new VerificationScheme
            {
                Name = "波长标准",
                WavelengthVerificationConfig = new WavelengthVerificationConfig
                {
                    StandardPeaks = DippedInstrument.Dips.Select(d => d - 0.4).ToList(),
                    JudgmentCriterias = DippedInstrument.Dips.Select(_ => 0.3).ToList(),
                },
                TransmittanceVerificationConfig = new TransmittanceVerificationConfig { Samples = { Sample("透过率片", 1, measured) } },
                UPFVerificationConfig = new UPFVerificationConfig { Samples = { Sample("UPF片", 1, measured) } },
                BaselineVerificationConfig = new BaselineVerificationConfig { AvgTransmittanceCriteria = 1, RMSCriteria = 0.5 },
            };
        }

        /// <summary>
        /// Returns a column's cells as strings in row order, so they can be compared with string
        /// arrays.
        /// </summary>
        static string[] Column(DataTable table, string column) => table.Rows.Cast<DataRow>().Select(r => r[column].ToString()).ToArray();

        /// <summary>
        /// 验证方案管理: a scheme created through FormCreateVerificationScheme's view model (peaks through FormAddWavePark,
        /// samples calibrated and measured on the instrument through FormCreateVerificationSample's) is listed and kept in
        /// the settings folder; exported to *.schemes, deleted and imported back it returns whole.
        /// </summary>
        [Fact]
        public void SchemeCreateListExportDeleteImport()
        {
            var manager = new ViewModelVerificationSchemeManager { MessageAction = Jobs.Record(messages) };
            int tables = 0;
            // Counts replacements of the scheme list table, so the test can wait for the first
            // asynchronous load before it reads the row count.
            manager.UiState.OnPropertyChanged += name => { if (name == "SchemeListDataTable") tables++; };
            manager.LoadSchemeList();
            Jobs.Wait(() => tables == 1, "the scheme list");
            int before = manager.UiState.SchemeListDataTable.Rows.Count;

            var create = new ViewModelCreateVerificationScheme { MessageAction = Jobs.Record(messages) };
            create.ChangeName("方案A");
            foreach (var (peak, criteria) in new[] { ("334.6", "0.3"), ("360.6", "0.3") })
            {
                // The form gets create.AddWavePark as its callback, so confirming the form adds
                // the typed peak and criterion to the scheme being built.
                var add = Jobs.Build(() => new FormAddWavePark(create.AddWavePark));
                AppHost.Field<TextEdit>(add, "textEditWavePark").Text = peak;
                AppHost.Field<TextEdit>(add, "textEditJudgmentCriteria").Text = criteria;
                Jobs.Click(AppHost.Field<SimpleButton>(add, "simpleButtonSure"));
            }
            // Builds one sample for each target. The name "片" plus the method name keeps the two
            // samples apart.
            foreach (Action<VerificationSample> target in new Action<VerificationSample>[] { create.AddTransmittanceVerificationSample, create.AddUpfVerificationSample })
            {
                // DialogResult.Yes answers the calibration prompt, so calibration goes ahead
                // without a dialog.
                var sample = new ViewModelCreateVerificationSample(create.UiState.Standard) { MessageAction = Jobs.Record(messages, System.Windows.Forms.DialogResult.Yes) };
                Run(sample, sample.Calibration, sample.UiState.Loading);
                Run(sample, sample.Measure, sample.UiState.Loading);
                // 76.41% is the curve's mean over 111 points: each dip removes an area of
                // 50·1.5·√π ≈ 132.9, three dips remove 398.8, and 80 - 398.8/111 ≈ 76.41.
                Assert.Equal("76.41%", sample.UiState.DataTable.Rows[0]["AvgTrans"]);
                sample.ChangeName("片" + target.Method.Name);
                sample.ChangeJudgmentCriteria(1.5);
                Assert.True(sample.GetVerificationSample(target));
            }
            create.SetBaselineAvgTransmittanceCriteria(1);
            create.SetBaselineRMSCriteria(0.5);
            // The finished scheme goes to manager.AddScheme, which adds it to the list
            // asynchronously, hence the wait for one more row.
            Assert.True(create.CreateVerificationScheme(manager.AddScheme));
            Jobs.Wait(() => manager.UiState.SchemeListDataTable.Rows.Count == before + 1, "the new scheme in the list");
            // One calibration prompt per sample, both answered Yes.
            Assert.Equal(new[] { "请保持测量口对准空气，是否开始校准", "请保持测量口对准空气，是否开始校准" }, messages);
            messages.Clear();
            // The peak table now shows the new scheme's peaks, in the order they were entered.
            Assert.Equal(new[] { "334.6", "360.6" }, Column(manager.UiState.WavelengthDataTable, "WavePark"));
            // The new scheme is the last row, at the old row count.
            var scheme = manager.GetSelectScheme(before);
            Assert.Equal("方案A", scheme.Name);
            Assert.Contains(RepositoryCache.Instance.ReadVerificationSchemes().Result, s => s.ID == scheme.ID && s.UPFVerificationConfig.Samples.Count == 1);
            // The schemes are kept in VerificationSchemes.bin under the test settings folder.
            Assert.True(File.Exists(Path.Combine(AppHost.Settings, "VerificationSchemes.bin")));

            string file = Path.Combine(Path.GetTempPath(), "uvtm-" + Guid.NewGuid().ToString("N") + ".schemes");
            // Export, delete and import each finish asynchronously. The waits count messages or
            // rows rather than relying on the calls having returned.
            manager.ExportSelectScheme(file);
            Jobs.Wait(() => messages.Count == 1, "the export");
            manager.DeleteScheme(scheme);
            Jobs.Wait(() => manager.UiState.SchemeListDataTable.Rows.Count == before, "the delete");
            Assert.DoesNotContain(RepositoryCache.Instance.ReadVerificationSchemes().Result, s => s.ID == scheme.ID);
            manager.ImportSchemes(file);
            Jobs.Wait(() => messages.Count == 2, "the import");
            Assert.Equal(new[] { "导出成功", "导入成功" }, messages);
            // The imported scheme becomes the selected one and keeps its ID, name, peak count, RMS
            // criterion and sample spectrum.
            var back = manager.GetSelectScheme(manager.UiState.SelectedSchemeIndex);
            Assert.Equal((scheme.ID, "方案A", 2, 0.5), (back.ID, back.Name, back.WavelengthVerificationConfig.StandardPeaks.Count, back.BaselineVerificationConfig.RMSCriteria));
            Assert.Equal(scheme.TransmittanceVerificationConfig.Samples[0].Spectrums, back.TransmittanceVerificationConfig.Samples[0].Spectrums);
            File.Delete(file);
        }

        /// <summary>
        /// 仪器验证 on a scheme: calibrate; the wavelength measurement finds the dips 0.3–0.4 nm above the standard
        /// peaks (不合格 at ±0.3), the automatic offset (middle row) is -0.3 and applied they pass; transmittance, UPF and baseline measure
        /// against the scheme; 下载至仪器 writes A0 + offset into the instrument's sensor coefficients.
        /// </summary>
        [Fact]
        public void VerificationMeasuresAgainstSchemeAndDownloadsOffset()
        {
            var scheme = Scheme();
            var vm = new ViewModelInstrumentVerification { MessageAction = Jobs.Record(messages, System.Windows.Forms.DialogResult.Yes) };
            vm.LoadVerificationScheme(scheme);
            Run(vm, vm.Calibration, vm.UiState.Loading);
            // The dips are measured at 334.9, 360.9 and 387.0 against standard peaks of 334.6,
            // 360.6 and 386.6, giving differences of 0.3, 0.3 and 0.4. All three are judged 不合格 at
            // ±0.3.
            Run(vm, () => vm.WavelengthMeasure(null), vm.UiState.Loading);
            var wavelength = vm.UiState.WavelengthDataTable;
            Assert.Equal(new[] { "334.9", "360.9", "387.0" }, Column(wavelength, "MeasureWavePark"));
            Assert.Equal(new[] { "0.3", "0.3", "0.4" }, Column(wavelength, "DiffValue"));
            Assert.Equal(new[] { "不合格", "不合格", "不合格" }, Column(wavelength, "Result"));
            double offset = 0;
            // The offset comes from the middle row: 360.6 - 360.9 = -0.3.
            vm.AutoCalcWavelengthOffset(o => offset = o);
            Assert.Equal(-0.3, offset, 6);
            vm.SetWavelengthOffset(offset);
            // The offset shifts every measured peak by -0.3: 387.0 becomes 386.7, which is 0.1
            // from its standard, and the other two match exactly.
            Assert.Equal(new[] { "334.6", "360.6", "386.7" }, Column(vm.UiState.WavelengthDataTable, "MeasureWavePark"));
            Assert.Equal(new[] { "合格", "合格", "合格" }, Column(vm.UiState.WavelengthDataTable, "Result"));

            Run(vm, () => vm.TransmittanceMeasure(null), vm.UiState.Loading);
            Run(vm, () => vm.UpfMeasure(null), vm.UiState.Loading);
            Run(vm, () => vm.BaselineMeasure(null), vm.UiState.Loading);
            Assert.Equal("合格", vm.UiState.TransmittanceDataTable.Rows[0]["Result"]);
            Assert.Equal("合格", vm.UiState.UpfDataTable.Rows[0]["Result"]);
            // The baseline's mean is the curve's 76.41%, which fails the baseline criterion, while
            // both samples pass against their own spectrum.
            Assert.Equal(new[] { "76.41%", "不合格" }, new[] { vm.UiState.BaselineDataTable.Rows[0]["MeasureValue"], vm.UiState.BaselineDataTable.Rows[0]["Result"] });

            // A0 is read before the download, so the test can check the written value and restore
            // the shared instrument for the other tests.
            double a0 = RepositoryDevice.Instance.ReadSenorData().Result.senorData.A0;
            messages.Clear();
            vm.DownloadCofficient(offset);
            Jobs.Wait(() => messages.Count > 0, "the download");
            Assert.Equal(new[] { "设置成功" }, messages);
            var written = RepositoryDevice.Instance.ReadSenorData().Result.senorData;
            // The download writes A0 + offset into both A0 and REF_A0.
            Assert.Equal((a0 + offset, a0 + offset), (written.A0, written.REF_A0));
            written.A0 = written.REF_A0 = a0;
            RepositoryDevice.Instance.SetSenorData(written).Wait();
        }

        /// <summary>
        /// 平均测量 (FormAverageMeasure's view model, two measurements) fills all four checks; FormReportInfo stores the
        /// report header, which the next start reads back; XtraReportVerification carries header, device and every check's rows.
        /// </summary>
        [Fact]
        public void AverageMeasureReportInfoAndReport()
        {
            var scheme = Scheme();
            var vm = new ViewModelInstrumentVerification { MessageAction = Jobs.Record(messages, System.Windows.Forms.DialogResult.Yes) };
            vm.LoadVerificationScheme(scheme);
            // The average measurement is enabled only after calibration.
            Assert.False(vm.CheckWavelengthAverageMeasureEnable());
            Run(vm, vm.Calibration, vm.UiState.Loading);
            Assert.True(vm.CheckWavelengthAverageMeasureEnable());
            // The average view model works on the scheme's Standard.
            var average = new ViewModelAverageMeasure { Standard = scheme.Standard, MessageAction = Jobs.Record(messages) };
            Run(average, average.Measure, average.UiState.Loading);
            Run(average, average.Measure, average.UiState.Loading);
            Assert.True(average.UiState.IsEnableDone);
            // Two measurements give two rows and enable 完成.
            Assert.Equal(2, average.UiState.DataTableMultiple.Rows.Count);
            var result = average.GetAverageMeasureResult();
            bool wavelengthDone = false;
            // The wavelength result is stored asynchronously and reports through the callback, so
            // the test waits for it before moving on.
            vm.AddWavelengthMeasureResult(result, _ => wavelengthDone = true);
            Jobs.Wait(() => wavelengthDone, "the wavelength result");
            vm.AddTransmittanceMeasureResult(result);
            vm.AddUpfMeasureResult(result);
            vm.AddBaselineMeasureResult(result);
            // The two messages come from different jobs in no fixed order, so both lists are
            // sorted before they are compared.
            Assert.Equal(new[] { "请保持测量口对准空气，是否开始校准", "请先校准" }.OrderBy(m => m), messages.OrderBy(m => m));

            var info = Jobs.Build(() => new FormReportInfo());
            foreach (var (field, text) in new[] { ("textEditCompanyName", "检测中心"), ("textEditInstrumentName", "紫外透过率仪"), ("textEditInstrumentModel", "UPF660"),
                                                  ("textEditOperation", "张三"), ("textEditReview", "李四") })
                AppHost.Field<TextEdit>(info, field).Text = text;
            // Confirming the form stores the header in AppConfig. The title 验证报告 is not typed in
            // the loop above, yet it is expected in the stored header.
            Jobs.Click(AppHost.Field<SimpleButton>(info, "simpleButtonSure"));
            Assert.Equal(("检测中心", "验证报告", "李四"), (AppConfig.Instance.ReportInfo.Value.CorporateName, AppConfig.Instance.ReportInfo.Value.ReportTitle, AppConfig.Instance.ReportInfo.Value.Audit));
            // the next start reads it back from the stored settings
            var restarted = (AppConfig)Activator.CreateInstance(typeof(AppConfig), true);
            Assert.Equal(("检测中心", "李四"), (restarted.ReportInfo.Value.CorporateName, restarted.ReportInfo.Value.Audit));

            // One small bitmap serves all four chart parameters; only the report's texts are
            // checked.
            var chart = new Bitmap(40, 30);
            var texts = new List<string>();
            // Walks every control under a band depth-first, collecting each Text.
            void Collect(XRControl control) { texts.Add(control.Text); foreach (XRControl child in control.Controls) Collect(child); }
            foreach (XRControl band in new XtraReportVerification(scheme, AppConfig.Instance.ReportInfo.Value, vm.DeviceInfo, chart, chart, chart, chart).Bands) Collect(band);
            Assert.Contains("检测中心", texts);
            Assert.Contains("验证报告", texts);
            Assert.Contains("仪器序列号：SI-0001", texts);
            Assert.Contains("审核：李四", texts);
            foreach (var row in new[] { "透过率片", "UPF片", "基线平均值", "基线RMS", "测量值" }) Assert.Contains(row, texts);
            Assert.Equal(7, texts.Count(t => t == "不合格" || t == "合格"));          // 3 peaks, 1 + 1 samples, baseline average and RMS
        }
    }
}
