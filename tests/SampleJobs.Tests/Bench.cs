using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using App.Tests;
using DevExpress.XtraBars;
using Spectrophotometer.Tests;
using UV_TransmittanceMeter.Data.Repository;
using UV_TransmittanceMeter.UI;
using Xunit;

namespace SampleJobs.Tests
{
    /// <summary>
    /// The instrument stand-in (curve "cotton") connected through the app's RepositoryDevice, as 连接设备 does,
    /// so that ViewModelMain.Measure reads real stand-in spectra. Settings go to AppHost's temp folder.
    /// </summary>
    public sealed class ConnectedInstrument : IDisposable
    {
        readonly StandIn standIn;

        public ConnectedInstrument()
        {
            Assert.NotNull(AppHost.Settings);
            standIn = new StandIn();
            Assert.True(RepositoryDevice.Instance.Connect(standIn.Port).Result);
        }

        public void Dispose()
        {
            RepositoryDevice.Instance.Disconnect();
            standIn.Dispose();
        }
    }

    static class Bench
    {
        /// <summary>A fresh temp folder for a test's files.</summary>
        public static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "uvtm-samplejobs-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>操作→测试样品 on the selected sample, count times: ViewModelMain.Measure (async void) run off any
        /// synchronisation context, waiting until its test row appears.</summary>
        public static void Measure(ViewModelMain vm, int count = 1)
        {
            for (int i = 0; i < count; i++)
            {
                int before = vm.UiState.MeasureResultItems.Count;
                Task.Run(() => vm.Measure()).Wait();
                for (int waited = 0; vm.UiState.MeasureResultItems.Count == before; waited += 50)
                {
                    Assert.True(waited < 20000, "no measurement arrived");
                    if (Application.MessageLoop) Application.DoEvents();
                    Thread.Sleep(50);
                }
            }
        }

        /// <summary>Clicks a bar item as the user does (BarCheckItem toggles first).</summary>
        public static void Click(BarItem item) =>
            typeof(BarItem).GetMethod("PerformClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(item, null);

        /// <summary>Answers the next modal window that matches (a message box by its text, or a form by type) from
        /// another thread: act runs on the window's thread. Start it before the click that opens the window.</summary>
        public static Task Answer(Func<Form, bool> match, Action<Form> act) => Task.Run(() =>
        {
            for (int waited = 0; waited < 30000; waited += 50)
            {
                Thread.Sleep(50);
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.IsHandleCreated && match(f));
                if (form != null) { form.Invoke(new Action(() => act(form))); return; }
            }
            throw new TimeoutException("no window to answer");
        });

        /// <summary>A message box whose text contains text.</summary>
        public static Func<Form, bool> Message(string text) => f => f.Controls.OfType<Label>().Any(l => l.Text.Contains(text));
    }
}
