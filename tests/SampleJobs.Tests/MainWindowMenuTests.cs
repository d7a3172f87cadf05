using System;
using System.Linq;
using System.Windows.Forms;
using App.Tests;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using Globalization;
using UV_TransmittanceMeter.App;
using UV_TransmittanceMeter.Data.Entity;
using UV_TransmittanceMeter.UI;
using Xunit;

namespace SampleJobs.Tests
{
    /// <summary>The main window's menus, driven as the user clicks them (the app started as Program.Main starts it).</summary>
    public class MainWindowMenuTests : IClassFixture<ConnectedInstrument>
    {
        /// <summary>
        /// Right-click 选择测试标准 and 设置→默认标准: each standard's item sets the selected sample's (or the default)
        /// standard and is the only one checked afterwards.
        /// </summary>
        [Fact]
        public void Standard_menus_check_the_chosen_standard()
        {
            AppHost.InMainWindow(form =>
            {
                var vm = AppHost.Field<ViewModelMain>(form, "_viewModel");
                try
                {
                    foreach (EnumStandard standard in Enum.GetValues(typeof(EnumStandard)))
                    {
                        foreach (var (prefix, current) in new (string, Func<EnumStandard>)[] {
                            ("barCheckItem", () => vm.GetSampleResultSelect().Standard), ("barCheckItemDef", () => AppConfig.Instance.DefaultStandard.Value) })
                        {
                            string name = prefix + (standard == EnumStandard.CUSTOM ? "CustomStandard" : standard.ToString());
                            AppHost.Click(AppHost.Field<BarCheckItem>(form, name));
                            Assert.Equal(standard, current());
                            var items = form.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                                .Where(f => f.FieldType == typeof(BarCheckItem) && f.Name.StartsWith(prefix) && (prefix == "barCheckItemDef") == f.Name.StartsWith("barCheckItemDef")
                                            && Enum.GetNames(typeof(EnumStandard)).Concat(new[] { "CustomStandard" }).Contains(f.Name.Substring(prefix.Length)));
                            Assert.Equal(new[] { name }, items.Where(f => ((BarCheckItem)f.GetValue(form)).Checked).Select(f => f.Name));
                        }
                    }
                }
                finally { vm.ChangeDefaultStandard(EnumStandard.GBT_18830_2009); }
            });
        }

        /// <summary>
        /// 窗口: unticking an item hides its dock panel and ticking shows it again; 语言: English and back to 中文
        /// change the window title, the menu captions and the Yes/No buttons of a question through the language files (the
        /// spectrum caption keeps the sample's name), and the next start of the program comes up in the language chosen before.
        /// </summary>
        [Fact]
        public void Window_menu_toggles_panels_and_language_menu_changes_captions()
        {
            string Captions(FormMain form) => string.Join("|", form.Text, AppHost.Field<BarSubItem>(form, "barSubItemFile").Caption,
                AppHost.Field<BarLargeButtonItem>(form, "barLargeButtonItemInputMeasureInfo").Caption, AppHost.Field<DockPanel>(form, "dockPanelSpectrumTrans").Text);
            try
            {
                AppHost.InMainWindow(form =>
                {
                    var vm = AppHost.Field<ViewModelMain>(form, "_viewModel");
                    var item = AppHost.Field<BarCheckItem>(form, "barCheckItemWindowSpectrumTrans");
                    var panel = AppHost.Field<DockPanel>(form, "dockPanelSpectrumTrans");
                    AppHost.Click(item);
                    Assert.Equal((DockVisibility.Hidden, false), (panel.Visibility, vm.UiState.IsShowWindowSpectrumTrans));
                    AppHost.Click(item);
                    Assert.Equal((DockVisibility.Visible, true), (panel.Visibility, vm.UiState.IsShowWindowSpectrumTrans));

                    Bench.Measure(vm);
                    AppHost.Click(AppHost.Field<BarCheckItem>(form, "barCheckItemChangeLanEn"));
                    Assert.Equal("UV Transmittance Meter|File|Enter Info|Spectral Transmittance-样品0001", Captions(form));
                    Assert.False(AppHost.Field<BarCheckItem>(form, "barCheckItemChangeLanZh").Checked);

                    string buttons = null;
                    var no = Bench.Answer(Bench.Message("Clear all data?"), f =>
                    {
                        buttons = string.Join("|", f.Controls.OfType<Button>().Select(b => b.Text));
                        f.Controls.OfType<Button>().Single(b => b.DialogResult == DialogResult.No).PerformClick();
                    });
                    AppHost.Click(AppHost.Field<BarLargeButtonItem>(form, "barLargeButtonItemClear"));
                    no.Wait();
                    Assert.Equal("Yes|No", buttons);
                });
                GlobalLanguage.Language = EnumLanguage.ZH;   // as in a new process: the start alone sets the language
                AppHost.InMainWindow(form =>
                {
                    Assert.Equal("UV Transmittance Meter|File|Enter Info|Spectral Transmittance-", Captions(form));
                    Assert.True(AppHost.Field<BarCheckItem>(form, "barCheckItemChangeLanEn").Checked);
                    AppHost.Click(AppHost.Field<BarCheckItem>(form, "barCheckItemChangeLanZh"));
                    Assert.Equal("紫外透过率仪|文件|输入信息|光谱透过率-", Captions(form));
                });
            }
            finally { AppConfig.Instance.Language.Value = GlobalLanguage.Language = EnumLanguage.ZH; }
        }
    }
}
