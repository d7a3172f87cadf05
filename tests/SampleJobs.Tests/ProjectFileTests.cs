/*
 * Drives one ViewModelMain through renaming and deleting samples and tests, saves the project
 * twice, and opens the first file in a second view model to compare them. It then clears and
 * restarts that copy. Saving and opening run on pool threads; the test waits for a callback or
 * polls the view model's state.
 */
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using UV_TransmittanceMeter.Data.Entity;
using UV_TransmittanceMeter.UI;
using Xunit;

namespace SampleJobs.Tests
{
    public class ProjectFileTests : IClassFixture<ConnectedInstrument>
    {
        /// <summary>
        /// Runs SaveData on a pool thread with the TaskCompletionSource as its callback, and fails
        /// if no true result arrives within 10 s.
        /// </summary>
        static void Save(ViewModelMain vm, string file)
        {
            var done = new TaskCompletionSource<bool>();
            Task.Run(() => vm.SaveData(file, done.SetResult));
            Assert.True(done.Task.Wait(10000) && done.Task.Result, "save " + file);
        }

        /// <summary>
        /// Flattens each sample row into one string so that Assert.Equal can compare two separate
        /// view models by content.
        /// </summary>
        static string[] Samples(ViewModelMain vm) => vm.UiState.SampleResultItems.Select(s => $"{s.Name} {s.Standard} {s.AvgUPF} {s.AvgUVA}").ToArray();

        static string[] Tests(ViewModelMain vm) => vm.UiState.MeasureResultItems.Select(m => $"{m.TestName} {m.UPF} {m.UVB} {m.CriticalWavelength}").ToArray();

        /// <summary>
        /// Rename and delete of a sample and of a test row, 文件→保存 / 另存为 (*.project, protobuf), 打开 in a fresh main view
        /// model (same samples, standards, tests, results and test IDs), then 清除数据 and 新建. After a sample is deleted,
        /// and with nothing selected, delete and rename act on what is left or do nothing.
        /// </summary>
        [Fact]
        public void Rename_delete_save_open_clear_and_new()
        {
            var vm = new ViewModelMain();
            vm.CreateNewSample();
            Bench.Measure(vm, 3);
            vm.ChangeStandard(EnumStandard.JIS_L_1925_2019);
            vm.CreateNewSample();
            Bench.Measure(vm);

            vm.ChangeSampleResultItemSelectIndex(0);
            vm.RenameSelectSampleResultItem("棉布");
            // The first sample holds three tests here; removing index 1 leaves the first and the
            // third, so the renamed row sits beside 测试0003.
            vm.ChangeMeasureResultItemSelectIndex(1);
            vm.RemoveSelectMeasureResultItem();
            vm.ChangeMeasureResultItemSelectIndex(0);
            vm.RenameSelectMeasureResultItem("第一次");
            Assert.Equal(new[] { "第一次", "测试0003" }, vm.UiState.MeasureResultItems.Select(m => m.TestName));
            Assert.False(vm.UiState.IsSaved);

            string dir = Bench.TempDir(), file = Path.Combine(dir, "a.project"), copy = Path.Combine(dir, "b.project");
            Save(vm, file);
            // The second save under another name makes b.project the current file, while a.project
            // is the one opened below.
            Save(vm, copy);
            Assert.True(vm.UiState.IsSaved);
            Assert.Equal(copy, vm.UiState.ProjectFileName);

            var opened = new ViewModelMain();
            Task.Run(() => opened.OpenData(file));
            // OpenData returns nothing to the caller, so this polls every 50 ms until the file
            // name and saved flag show it has finished.
            for (int i = 0; i < 200 && opened.UiState.ProjectFileName != file || !opened.UiState.IsSaved; i++) Task.Delay(50).Wait();
            Assert.Equal(Samples(vm), Samples(opened));
            // CreateTime is compared to the second through the "s" format.
            Assert.Equal(vm.UiState.MeasureInfo.CreateTime.ToString("s"), opened.UiState.MeasureInfo.CreateTime.ToString("s"));
            // Tests reads the selected sample's rows, so the first sample is selected to match the
            // source view model.
            opened.ChangeSampleResultItemSelectIndex(0);
            Assert.Equal(Tests(vm), Tests(opened));
            Assert.Equal(vm.GetSampleResultSelect().MeasureResults.Select(m => m.ID), opened.GetSampleResultSelect().MeasureResults.Select(m => m.ID));

            opened.RemoveSelectSampleResultItem();
            Assert.Equal(new[] { "样品0002" }, opened.UiState.SampleResultItems.Select(s => s.Name));
            opened.RemoveSelectMeasureResultItem();   // the removed sample had its second test selected
            Assert.Empty(opened.UiState.MeasureResultItems);
            // With no test left, and after ClearAllSampleResult below with no sample left, each
            // rename must be a harmless no-op.
            opened.RenameSelectMeasureResultItem("无");
            opened.ClearAllSampleResult();
            Assert.Empty(opened.UiState.SampleResultItems);
            opened.RenameSelectSampleResultItem("无");
            Assert.False(opened.UiState.IsSaved);
            // CreateNewData starts over with one default sample and no project file.
            opened.CreateNewData();
            Assert.Single(opened.UiState.SampleResultItems);
            Assert.Equal("样品0001", opened.GetSampleResultSelect().Name);
            Assert.Null(opened.UiState.ProjectFileName);
            Directory.Delete(dir, true);
        }
    }
}
