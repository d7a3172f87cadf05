using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using App.Tests;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using NPOI.SS.UserModel;
using UV_TransmittanceMeter.UI;
using Xunit;

namespace SampleJobs.Tests
{
    public class ExportTests : IClassFixture<ConnectedInstrument>
    {
        /// <summary>ReportHelper appends Assets\font\SIMHEI.TTF to the program folder, which ends in a separator for the
        /// app; the test AppDomain's base folder (given by the xunit runner) does not, so it gets one here.</summary>
        static ExportTests()
        {
            var setup = (AppDomainSetup)typeof(AppDomain).GetProperty("SetupInformationNoCopy", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(AppDomain.CurrentDomain);
            setup.ApplicationBase = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "/";
        }

        /// <summary>
        /// 导出 with two measured tests, each through its menu item and the file dialog: the chart as png/jpg/bmp (titled),
        /// the spectra to .xls/.xlsx, PDF of all samples and of the current sample (CJK font), and the UPF report preview.
        /// </summary>
        [Fact]
        public void Exports_image_excel_pdf_and_upf_report()
        {
            string dir = Bench.TempDir();
            try
            {
                AppHost.InMainWindow(form =>
                {
                    var vm = AppHost.Field<ViewModelMain>(form, "_viewModel");
                    Bench.Measure(vm, 2);
                    string Export(string item, string file)
                    {
                        string path = Path.Combine(dir, file);
                        var dialog = Bench.FileDialog(path);
                        var message = Bench.Dismiss("保存");
                        AppHost.Click(AppHost.Field<BarButtonItem>(form, item));
                        dialog.Wait();
                        Bench.Pump(message);
                        Assert.Equal("保存成功", message.Result);
                        return path;
                    }

                    var chart = AppHost.Field<ChartControl>(form, "chartControlTransSpectrum");
                    foreach (var (ext, format) in new[] { ("png", ImageFormat.Png), ("jpg", ImageFormat.Jpeg), ("bmp", ImageFormat.Bmp) })
                        using (var image = Image.FromFile(Export("barButtonItemExportImage", "chart." + ext)))
                            Assert.Equal((format.Guid, chart.Width, chart.Height + 50), (image.RawFormat.Guid, image.Width, image.Height));

                    foreach (var ext in new[] { "xls", "xlsx" })
                        using (var workbook = WorkbookFactory.Create(Export("barButtonItemExportTransSpectrumExcel", "spectra." + ext)))
                        {
                            ISheet sheet = workbook.GetSheetAt(0);
                            Assert.Equal(new[] { "波长", "测试0001", "测试0002" }, sheet.GetRow(0).Cells.Select(c => c.StringCellValue));
                            Assert.Equal(vm.UiState.MeasureResultItems[1].Spectrums[0], sheet.GetRow(1).GetCell(2).NumericCellValue, 3);
                            Assert.Equal(vm.UiState.MeasureResultItems[0].Spectrums.Count, sheet.LastRowNum);
                        }

                    // The PDF's text as a reader gets it (poppler's pdftotext): Latin letters and digits need the font too.
                    var sample = vm.UiState.SampleResultItemSelect;
                    foreach (var item in new[] { "barButtonItemExportPDFAll", "barButtonItemExportPDFCurrent" })
                    {
                        string path = Export(item, item + ".pdf");
                        string pdf = Encoding.ASCII.GetString(File.ReadAllBytes(path));
                        Assert.StartsWith("%PDF", pdf);
                        Assert.Matches("/FontFile2", pdf);
                        var pdftotext = Process.Start(new ProcessStartInfo("pdftotext", $"\"{path}\" -") { UseShellExecute = false, RedirectStandardOutput = true });
                        string text = pdftotext.StandardOutput.ReadToEnd();
                        pdftotext.WaitForExit();
                        Assert.Contains(sample.Name, text);
                        Assert.Contains(sample.AvgUPF, text);
                        Assert.Contains($"{vm.UiState.MeasureInfo.CreateTime:yyyy-MM-dd}", text);   // the test time, the info table's last cell
                    }

                    string pages = null;
                    var preview = Bench.Answer(f => f.Controls.OfType<ToolStrip>().Any(), f =>
                    {
                        pages = f.Controls.OfType<ToolStrip>().Single().Items.OfType<ToolStripLabel>().Single().Text;
                        f.Close();
                    });
                    AppHost.Click(AppHost.Field<BarButtonItem>(form, "barButtonItemExportUPFReport"));
                    preview.Wait();
                    Assert.Matches(@"^[1-9]\d* page\(s\)$", pages);
                });
            }
            finally { Directory.Delete(dir, true); }
        }
    }
}
