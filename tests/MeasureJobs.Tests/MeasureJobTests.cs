using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using App.Tests;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using Spectrophotometer.Tests;
using UV_TransmittanceMeter.App;
using UV_TransmittanceMeter.Data.Entity;
using UV_TransmittanceMeter.UI;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace MeasureJobs.Tests
{
    /// <summary>
    /// One run of the program for all job tests: Mono's WinForms posts every await continuation to the first UI
    /// thread of the process, so a second Program.Main in the same process would never resume them. Each test
    /// runs its job on the window's thread while the run idles in a message loop.
    /// </summary>
    public sealed class AppRun : IDisposable
    {
        readonly Thread thread;
        readonly string url = Environment.GetEnvironmentVariable("UVTM_SERVER_URL");
        FormMain form;
        volatile bool stop;
        Exception error;

        public AppRun()
        {
            Environment.SetEnvironmentVariable("UVTM_SERVER_URL", AppHost.ClosedServerUrl());
            var ready = new ManualResetEventSlim();
            thread = new Thread(() =>
            {
                try { AppHost.RunProgram<FormMain>(f => { form = f; ready.Set(); Idle(); }); }
                catch (Exception e) { error = e; }
                ready.Set();
            });
            thread.Start();
            ready.Wait();
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>
        /// Keeps the window's thread in a modal message loop (an invisible dialog) until Dispose: Mono's timers do
        /// not fire in a modal loop nested inside Application.DoEvents, and the job tests answer dialogs by timers.
        /// </summary>
        void Idle()
        {
            using (var idle = new IdleForm())
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) => { if (stop) idle.Close(); };
                timer.Start();
                idle.ShowDialog();
            }
        }

        class IdleForm : Form
        {
            public IdleForm()
            {
                FormBorderStyle = FormBorderStyle.None;
                ShowInTaskbar = false;
                StartPosition = FormStartPosition.Manual;
                Bounds = new System.Drawing.Rectangle(-100, -100, 1, 1);
            }
        }

        /// <summary>Runs job on the main window's thread with the window and its view model.</summary>
        public void Run(Action<FormMain, ViewModelMain> job)
        {
            Exception failed = null;
            form.Invoke(new Action(() =>
            {
                var main = AppHost.Field<ViewModelMain>(form, "_viewModel");
                try { job(form, main); }
                catch (Exception e) { failed = e; }
                finally { main.Disconnect(); }
            }));
            if (failed != null) ExceptionDispatchInfo.Capture(failed).Throw();
        }

        public void Dispose()
        {
            stop = true;
            thread.Join();
            Environment.SetEnvironmentVariable("UVTM_SERVER_URL", url);
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }
    }

    public class MeasureJobTests : IClassFixture<AppRun>
    {
        readonly AppRun app;

        public MeasureJobTests(AppRun app) => this.app = app;

        /// <summary>Lets the window's message loop run (the view models' awaits resume on it) until done() or the timeout.</summary>
        static void Pump(Func<bool> done, int timeoutMs = 20000)
        {
            var watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < timeoutMs) { Application.DoEvents(); Thread.Sleep(10); }
            Assert.True(done(), "timed out");
        }

        /// <summary>Runs act on the next shown window of exactly type T that matches (a modal dialog the next click opens), from a UI-thread timer.</summary>
        static Timer WhenShown<T>(Action<T> act, Func<T, bool> match = null) where T : Form
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var shown = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.GetType() == typeof(T) && f.Visible && (match?.Invoke(f) ?? true));
                if (shown == null) return;
                timer.Dispose();
                act(shown);
            };
            timer.Start();
            return timer;
        }

        /// <summary>Answers the next message box (a plain form with buttons, unlike the loading box) with the given button; text gives its text once shown.</summary>
        static Timer Answer(DialogResult button, out Func<string> text)
        {
            string shown = null;
            text = () => shown;
            return WhenShown<Form>(box => { shown = box.Controls.OfType<Label>().First().Text; box.DialogResult = button; }, box => box.Controls.OfType<Button>().Any());
        }

        static T Item<T>(FormMain form, string name) where T : BarItem => AppHost.Field<T>(form, name);

        /// <summary>
        /// 操作→连接设备 as a user does it: clicks the port's row in FormDeviceConnect, clicks 连接, lets check look at
        /// the dialog and closes it. Returns the failure message when no instrument answers, else answers the
        /// calibration prompt that follows a connection with calibrate (yes: the timer then has nothing to ask).
        /// </summary>
        static string Connect(FormMain form, string port, Action<FormDeviceConnect> check = null, DialogResult calibrate = DialogResult.Yes)
        {
            string failure = null;
            WhenShown<FormDeviceConnect>(dialog =>
            {
                var ports = AppHost.Field<ViewModelDeviceConnect>(dialog, "_viewModel").UiState.PortNames;
                var grid = AppHost.Field<GridControl>(dialog, "gridControlSerialPort");
                AppHost.Field<SimpleButton>(dialog, "simpleButtonRefresh").Focus();   // the grid does not hold the focus
                var cell = grid.GetCellDisplayRectangle(0, Array.IndexOf(ports, port), false);
                foreach (var press in new[] { "OnMouseDown", "OnMouseUp" })
                    grid.GetType().GetMethod(press, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Left, 1, cell.X + 2, cell.Y + 2, 0) });
                var answer = Answer(DialogResult.OK, out var message);
                AppHost.Field<SimpleButton>(dialog, "simpleButtonConnect").PerformClick();
                Pump(() => AppHost.Field<PanelControl>(dialog, "panelControlDeviceInfo").Visible || message() != null, 30000);
                answer.Dispose();
                failure = message();
                check?.Invoke(dialog);
                dialog.Close();
            });
            AppHost.Click(Item<BarItem>(form, "barLargeButtonItemConnect"));
            if (failure == null)
            {
                Answer(calibrate, out var prompt);
                var main = AppHost.Field<ViewModelMain>(form, "_viewModel");
                Pump(() => prompt() != null && !AppHost.Field<bool>(main, "_isHandler"));
            }
            return failure;
        }

        /// <summary>
        /// Connect: the dialog lists the stand-in's port and shows model, serial number and versions; the entered remark
        /// stays; the status bar turns to connected and the UPF660's standards are offered; the button then disconnects.
        /// A port without an instrument shows the failure. Another instrument, listed too, need not take the first row from it.
        /// </summary>
        [Fact]
        public void ConnectShowsDeviceAndSecondClickDisconnects()
        {
            using (var standIn = new StandIn())
            using (new StandIn())
                app.Run((form, main) =>
                {
                    main.ChangeMeasureInfo(new MeasureInfo { SampleRemark = "备注A" });
                    Connect(form, standIn.Port, dialog =>
                    {
                        Assert.Equal(new[] { standIn.Port, "UPF660", "SI-0001", "V1.0.0", "V1.0" },
                            new[] { "PortName", "Model", "SerialNumber", "SoftwareVersion", "HardwareVersion" }.Select(n => AppHost.Field<LabelControl>(dialog, "labelControl" + n).Text));
                    });
                    Assert.Equal(("备注A", "备注A"), (main.UiState.MeasureInfo.SampleRemark, AppConfig.Instance.SampleRemark.Value));
                    Assert.Equal("设备已连接", Item<BarStaticItem>(form, "barStaticItemConnectionStatus").Caption);
                    Assert.Equal("SN：SI-0001", Item<BarStaticItem>(form, "barStaticItemSerialNumber").Caption);
                    Assert.True(Item<BarCheckItem>(form, "barCheckItemJIS_L_1925_2019").Enabled);
                    Assert.True(Item<BarItem>(form, "barLargeButtonItemMeasure").Enabled);

                    AppHost.Click(Item<BarItem>(form, "barLargeButtonItemConnect"));
                    Assert.Equal("设备未连接", Item<BarStaticItem>(form, "barStaticItemConnectionStatus").Caption);
                    Assert.False(Item<BarItem>(form, "barLargeButtonItemMeasure").Enabled);

                    standIn.StopInstrument();
                    Assert.Equal("连接失败：" + standIn.Port, Connect(form, standIn.Port));
                    Assert.False(main.UiState.DeviceConnected);
                });
        }

        /// <summary>
        /// Calibration: connecting asks for it (air in the port); confirmed, the time is stored under the serial number.
        /// 校准设置 sets that instrument's interval, and once it has passed the timer asks again.
        /// </summary>
        [Fact]
        public void CalibrationStoresTimePerSerialAndIntervalDrivesThePrompt()
        {
            using (var standIn = new StandIn("air"))
                app.Run((form, main) =>
                {
                    var before = DateTimeOffset.Now.AddSeconds(-1);
                    Connect(form, standIn.Port);
                    Func<InstrumentCalibration> stored = () => AppConfig.Instance.InstrumentCalibrations.Value.SingleOrDefault(c => c.SerialNumber == "SI-0001");
                    Pump(() => stored()?.LastCalibrationTime >= before);
                    Assert.False(main.CheckCalibration());

                    WhenShown<FormCalibrationSetting>(dialog =>
                    {
                        AppHost.Field<TimeSpanEdit>(dialog, "timeSpanEdit").EditValue = TimeSpan.FromHours(3);
                        AppHost.Field<SimpleButton>(dialog, "simpleButtonApply").PerformClick();
                    });
                    AppHost.Click(Item<BarItem>(form, "barLargeButtonItemCalibrationSetting"));
                    Assert.Equal(3 * 3600, stored().CalibrationIntervalSecond);

                    stored().LastCalibrationTime = DateTimeOffset.Now.AddHours(-3);
                    Answer(DialogResult.Yes, out var prompt);
                    AppHost.Field<Timer>(form, "timerCheckCalibrationTime").Interval = 100;
                    Pump(() => prompt() != null && !main.CheckCalibration());
                    Assert.Equal("请保持测量口对准空气，是否开始校准", prompt());
                    AppHost.Field<Timer>(form, "timerCheckCalibrationTime").Interval = 10000;
                });
        }
    

        /// <summary>
        /// New sample and measure: each 测试样品 adds a test row with the results, the sample's statistics and rating
        /// and the chart follow; a second fabric (another stand-in curve) gives another UPF.
        /// </summary>
        [Fact]
        public void MeasureAddsRowsStatisticsAndChartPerSample()
        {
            string Measure(FormMain form, ViewModelMain main, string curve, int times)
            {
                using (var standIn = new StandIn(curve))
                {
                    Connect(form, standIn.Port);
                    AppHost.Click(Item<BarItem>(form, "barLargeButtonItemCreateSample"));
                    for (int i = 1; i <= times; i++)
                    {
                        AppHost.Click(Item<BarItem>(form, "barLargeButtonItemMeasure"));
                        Pump(() => main.UiState.MeasureResultItems.Count == i);
                    }
                    main.Disconnect();
                }
                var row = main.UiState.MeasureResultItems.Last();
                Assert.All(new[] { row.UPF, row.AvgTransSpectrum, row.UVA, row.UVB, row.UVAUVBRatio, row.CriticalWavelength }, v => Assert.Matches(@"^\d+\.\d\d(%|nm)?$", v));
                Assert.Equal(times, AppHost.Field<ChartControl>(form, "chartControlTransSpectrum").Series.Count);
                Assert.Equal(times, ((System.Collections.IList)AppHost.Field<GridControl>(form, "gridControlMultiple").DataSource).Count);
                var sample = main.UiState.SampleResultItemSelect;
                Assert.Equal(row.UPF, sample.AvgUPF);
                return sample.UPFEvaluation;
            }

            app.Run((form, main) =>
            {
                Assert.Equal("UPF10", Measure(form, main, "cotton", 2));
                var cotton = main.UiState.SampleResultItemSelect;
                Assert.Equal(("0.00%", cotton.AvgUPF), (cotton.StdUPF, cotton.UPFCalcValue));
                Assert.Equal("UPF42", Measure(form, main, "polyester", 2));
                Assert.NotEqual(cotton.AvgUPF, main.UiState.SampleResultItemSelect.AvgUPF);
            });
        }

        /// <summary>
        /// Get data: 刷新 reads the instrument's stored records with progress, the ticked ones come in as samples
        /// with their tests; a second 刷新 while reading stops it.
        /// </summary>
        [Fact]
        public void GetDataReadsRecordsAddsTickedOnesAndStops()
        {
            using (var standIn = new StandIn())
                app.Run((form, main) =>
                {
                    Connect(form, standIn.Port);
                    var progress = new List<string>();
                    int before = main.UiState.SampleResultItems.Count, readAgain = 0;
                    WhenShown<FormGetDeviceData>(dialog =>
                    {
                        var model = AppHost.Field<ViewModelGetDeviceData>(dialog, "_viewModel");
                        model.UiState.Loading.OnChanged += loading => progress.Add(loading.msg);
                        var refresh = AppHost.Field<SimpleButton>(dialog, "simpleButtonRefresh");
                        refresh.PerformClick();
                        Pump(() => !model.UiState.IsReading.Value);
                        var grid = AppHost.Field<GridControl>(dialog, "gridControlSample");
                        Assert.Equal(3, grid.Rows.Count);
                        grid.Rows[0].Cells[0].Value = grid.Rows[2].Cells[0].Value = true;
                        AppHost.Field<SimpleButton>(dialog, "simpleButtonCallOut").PerformClick();
                    });
                    AppHost.Click(Item<BarItem>(form, "barLargeButtonItemGetDevcieData"));
                    Assert.Contains("正在获取样品记录3/3", progress);
                    var added = main.UiState.SampleResultItems.Skip(before).ToList();
                    Assert.Equal(new[] { "Cotton shirt", "UV-cut umbrella" }, added.Select(s => s.Name.Trim()));
                    Assert.Equal(new[] { "UPF9", "0" }, added.Select(s => s.UPFEvaluation));

                    WhenShown<FormGetDeviceData>(dialog =>
                    {
                        var model = AppHost.Field<ViewModelGetDeviceData>(dialog, "_viewModel");
                        var refresh = AppHost.Field<SimpleButton>(dialog, "simpleButtonRefresh");
                        refresh.PerformClick();
                        refresh.PerformClick();
                        Pump(() => !model.UiState.IsReading.Value);
                        readAgain = model.UiState.SampleResultItems.Value.Count;
                        dialog.Close();
                    });
                    AppHost.Click(Item<BarItem>(form, "barLargeButtonItemGetDevcieData"));
                    Assert.InRange(readAgain, 0, 2);
                });
        }
    }
}
