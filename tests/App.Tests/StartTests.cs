using System.Collections;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using UV_TransmittanceMeter.UI;
using Xunit;

namespace App.Tests
{
    public class StartTests
    {
        /// <summary>
        /// Start: the main window loads with one new sample row selected, and without a device only connecting is
        /// offered (measure, calibrate, new sample, calibration setting and get data are off).
        /// </summary>
        [Fact]
        public void MainWindowStartsWithNewSampleAndNoDeviceMenuState()
        {
            AppHost.InMainWindow(form =>
            {
                Assert.Equal("紫外透过率仪", form.Text);
                var samples = (IList)AppHost.Field<GridControl>(form, "gridControlSample").DataSource;
                Assert.Equal(1, samples.Count);
                Assert.Equal(0, AppHost.Field<GridView>(form, "gridViewSample").FocusedRowHandle);

                Assert.Equal("设备未连接", AppHost.Field<BarStaticItem>(form, "barStaticItemConnectionStatus").Caption);
                var connect = AppHost.Field<BarLargeButtonItem>(form, "barLargeButtonItemConnect");
                Assert.True(connect.Enabled);
                Assert.Equal("连接设备", connect.Caption);
                foreach (var name in new[] { "barLargeButtonItemMeasure", "barLargeButtonItemCalibration", "barLargeButtonItemCreateSample",
                                             "barLargeButtonItemCalibrationSetting", "barLargeButtonItemGetDevcieData" })
                    Assert.False(AppHost.Field<BarLargeButtonItem>(form, name).Enabled, name);
            });
        }
    }
}
