/*
 * Checks two app rules. The first is the band validation in ViewModelCustomStandardSetting.Save;
 * the second is the main window's unsaved-data question on 新建 and 打开. Each modal window is
 * answered by a Bench.Answer task that is started before the click opening it, because the click
 * does not return while the window is open. Shared settings and the temp folder are restored or
 * deleted in finally blocks.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using App.Tests;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using UV_TransmittanceMeter.App;
using UV_TransmittanceMeter.UI;
using Xunit;

namespace SampleJobs.Tests
{
    public class RuleTests
    {
        /// <summary>Custom standard: each band's start above its end is refused with its message and nothing is stored;
        /// an equal start and end passes.</summary>
        [Theory]
        [InlineData(400, 315, 290, 315, 290, 400, "UVA波段范围最大值必须大于UVA波段最小值")]
        [InlineData(315, 400, 316, 315, 290, 400, "UVB波段范围最大值必须大于UVB波段最小值")]
        [InlineData(315, 400, 290, 315, 401, 400, "UV波段范围最大值必须大于UV波段最小值")]
        [InlineData(315, 315, 290, 290, 400, 400, "")]
        public void Custom_standard_band_ranges(double uvaStart, double uvaEnd, double uvbStart, double uvbEnd, double uvStart, double uvEnd, string message)
        {
            Assert.NotNull(AppHost.Settings);
            // The stored config is kept so it can be compared after Save and then put back.
            var stored = AppConfig.Instance.CustomStandardConfig.Value;
            var vm = new ViewModelCustomStandardSetting();
            (vm.UiState.UVA_WaveStart, vm.UiState.UVA_WaveEnd, vm.UiState.UVB_WaveStart, vm.UiState.UVB_WaveEnd, vm.UiState.UV_WaveStart, vm.UiState.UV_WaveEnd)
                = (uvaStart, uvaEnd, uvbStart, uvbEnd, uvStart, uvEnd);
            try
            {
                // Save returns an empty string on success. Otherwise it returns the first refused
                // band's message; for example, the row with UVB start 316 and end 315 gets the UVB
                // message.
                Assert.Equal(message, vm.Save());
                // A stored config different from the one kept means Save stored a new one, which
                // must happen exactly when no message came back.
                Assert.Equal(message == "", stored != AppConfig.Instance.CustomStandardConfig.Value);
            }
            finally { AppConfig.Instance.CustomStandardConfig.Value = stored; }
        }

        /// <summary>
        /// 是否保存当前数据？ on 新建 and 打开 with unsaved samples: Cancel keeps everything; No starts new data (after 输入信息);
        /// Yes saves to the project's file first. With saved data 新建 asks nothing.
        /// </summary>
        [Fact]
        public void Unsaved_data_prompt_on_new_and_open()
        {
            // Nothing writes this file until the Yes branch; the No branch asserts that it is
            // still absent.
            string dir = Bench.TempDir(), file = Path.Combine(dir, "p.project");
            try
            {
                AppHost.InMainWindow(form =>
                {
                    var vm = AppHost.Field<ViewModelMain>(form, "_viewModel");
                    var createNew = AppHost.Field<BarLargeButtonItem>(form, "barLargeButtonItemCreateNew");
                    // A name is read from the selected sample, so Names selects each sample in
                    // turn and leaves the last one selected.
                    string[] Names() => Enumerable.Range(0, vm.UiState.SampleResultItems.Count).Select(i => { vm.ChangeSampleResultItemSelectIndex(i); return vm.GetSampleResultSelect().Name; }).ToArray();
                    Task Info(string person) => Bench.Answer(f => f is FormInputMeasureInfo, f =>
                    {
                        AppHost.Field<TextEdit>(f, "textEditOperatorPerson").Text = person;
                        AppHost.Field<SimpleButton>(f, "simpleButtonApply").PerformClick();
                    });

                    // The first 新建 has nothing unsaved, so the only window it opens is the measure
                    // info form.
                    var info = Info("甲");
                    AppHost.Click(createNew);
                    info.Wait();
                    Assert.Equal("甲", vm.UiState.MeasureInfo.OperatorPerson);

                    vm.CreateNewSample();
                    // The data is marked unsaved so that the next 新建 and 打开 ask first.
                    vm.ChangeSavedState(false);
                    foreach (var item in new[] { createNew, AppHost.Field<BarLargeButtonItem>(form, "barLargeButtonItemOpenData") })
                    {
                        var cancel = Bench.Answer(Bench.Message("是否保存当前数据？"), f => f.Controls.OfType<Button>().Single(b => b.DialogResult == DialogResult.Cancel).PerformClick());
                        AppHost.Click(item);
                        cancel.Wait();
                        Assert.Equal(new[] { "样品0001", "样品0002" }, Names());
                    }

                    // Both answers are queued before the click: No closes the question, and the
                    // info form that follows is filled with 乙.
                    var no = Bench.Answer(Bench.Message("是否保存当前数据？"), f => f.Controls.OfType<Button>().Single(b => b.DialogResult == DialogResult.No).PerformClick());
                    info = Info("乙");
                    AppHost.Click(createNew);
                    Assert.True(no.Wait(5000) && info.Wait(5000));
                    Assert.Equal(("乙", true), (vm.UiState.MeasureInfo.OperatorPerson, vm.UiState.IsSaved));
                    Assert.Equal(new[] { "样品0001" }, Names());
                    // Answering No starts new data without saving anything.
                    Assert.False(File.Exists(file));

                    // This gives Yes a file to save to; the test answers no file dialog.
                    vm.UiState.ProjectFileName = file;
                    // Renaming makes the data unsaved again after the No branch left IsSaved true,
                    // so 新建 asks once more.
                    vm.RenameSelectSampleResultItem("未保存");
                    var yes = Bench.Answer(Bench.Message("是否保存当前数据？"), f => f.Controls.OfType<Button>().Single(b => b.DialogResult == DialogResult.Yes).PerformClick());
                    var saved = Bench.Dismiss("保存成功");
                    info = Info("丙");
                    AppHost.Click(createNew);
                    // The UI thread is kept pumping while the save message and the info form come
                    // and go.
                    Bench.Pump(info);
                    Assert.Equal("保存成功", saved.Result);
                    Assert.True(File.Exists(file));
                    // After saving, the new data starts with no project file.
                    Assert.Equal(("丙", null), (vm.UiState.MeasureInfo.OperatorPerson, vm.UiState.ProjectFileName));
                });
            }
            finally { Directory.Delete(dir, true); }
        }
    }
}
