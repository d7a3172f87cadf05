/*
 * Drives a ViewModelMain and two of its dialogs directly, without the main window, with the
 * instrument fixture connected so that measuring returns spectra. The steps depend on each other:
 * the measure info is applied through its form, two samples are measured, the selected one is
 * switched to CUSTOM, the custom UV window is changed and saved, and only then is CUSTOM
 * recalculated. AppConfig.Instance is shared with other tests, so the default standard and the
 * custom config are put back in the finally block.
 */
using System.Linq;
using System.Windows.Forms;
using App.Tests;
using DevExpress.XtraEditors;
using UV_TransmittanceMeter.App;
using UV_TransmittanceMeter.Data.Entity;
using UV_TransmittanceMeter.UI;
using Xunit;

namespace SampleJobs.Tests
{
    public class MeasureInfoAndStandardTests : IClassFixture<ConnectedInstrument>
    {
        /// <summary>
        /// 输入信息 (FormInputMeasureInfo → ChangeMeasureInfo, kept in the settings), the right-click standard of a
        /// measured sample (recalculated), the default standard for new samples, and 自定义标准设置 followed by
        /// ReCalculate(CUSTOM): only CUSTOM samples change.
        /// </summary>
        [Fact]
        public void MeasureInfo_standards_and_custom_recalculation()
        {
            var vm = new ViewModelMain();
            // The form gets the current MeasureInfo and ChangeMeasureInfo as its callback, so
            // Apply reaches the view model only through that callback; the asserts after the using
            // block check it.
            using (var form = new FormInputMeasureInfo(vm.UiState.MeasureInfo, vm.ChangeMeasureInfo))
            {
                form.Show();
                AppHost.Field<TextEdit>(form, "textEditOperatorPerson").Text = "张三";
                AppHost.Field<TextEdit>(form, "textEditCustomerInfo").Text = "客户A";
                AppHost.Field<SimpleButton>(form, "simpleButtonApply").PerformClick();
            }
            Assert.Equal(("张三", "客户A"), (vm.UiState.MeasureInfo.OperatorPerson, vm.UiState.MeasureInfo.CustomerInfo));
            // Only the operator is checked in the stored settings; the customer text is checked on
            // the view model alone.
            Assert.Equal("张三", AppConfig.Instance.OperatorPerson.Value);

            // The first sample gets two tests and the second gets one; the second is left
            // selected, so the standard change below applies to it.
            vm.CreateNewSample();
            Bench.Measure(vm, 2);
            vm.CreateNewSample();
            Bench.Measure(vm);
            var gbt = vm.UiState.MeasureResultItems[0].AvgTransSpectrum;
            vm.ChangeStandard(EnumStandard.CUSTOM);
            Assert.Equal(EnumStandard.CUSTOM, vm.GetSampleResultSelect().Standard);
            // The list item shows the standard's display text, not the enum name.
            Assert.Equal("自定义标准", vm.UiState.SampleResultItemSelect.Standard);

            using (var form = new FormCustomStandardSetting())
            {
                form.Show();
                // Raising the UV window start to 340 changes what a CUSTOM calculation covers, so
                // only the CUSTOM sample's values can move.
                AppHost.Field<SpinEdit>(form, "spinEditUpfMin").Value = 340;
                AppHost.Field<SimpleButton>(form, "simpleButtonSave").PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            // The spin edit's value is stored as UV_WaveStart in the saved custom config.
            Assert.Equal(340, AppConfig.Instance.CustomStandardConfig.Value.UV_WaveStart);
            vm.ChangeSampleResultItemSelectIndex(0);
            // This snapshot is taken from the first sample, which is not CUSTOM, so
            // ReCalculate(CUSTOM) must leave it equal.
            var first = vm.UiState.MeasureResultItems.Select(m => m.AvgTransSpectrum).ToList();
            vm.ReCalculate(EnumStandard.CUSTOM);
            Assert.Equal(first, vm.UiState.MeasureResultItems.Select(m => m.AvgTransSpectrum));
            vm.ChangeSampleResultItemSelectIndex(1);
            Assert.NotEqual(gbt, vm.UiState.MeasureResultItems[0].AvgTransSpectrum);

            // The finally block restores GB/T and a fresh custom config even if the assert fails,
            // because both live in the shared AppConfig.
            vm.ChangeDefaultStandard(EnumStandard.JIS_L_1925_2019);
            try
            {
                vm.CreateNewSample();
                Assert.Equal(EnumStandard.JIS_L_1925_2019, vm.GetSampleResultSelect().Standard);
            }
            finally
            {
                vm.ChangeDefaultStandard(EnumStandard.GBT_18830_2009);
                AppConfig.Instance.CustomStandardConfig.Value = new CustomStandardConfig();
            }
        }
    }
}
