using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using App.Tests;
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
        /// synchronisation context, waiting until its test row appears and the job has ended (a click before then is
        /// ignored).</summary>
        public static void Measure(ViewModelMain vm, int count = 1)
        {
            for (int i = 0; i < count; i++)
            {
                int before = vm.UiState.MeasureResultItems.Count;
                if (Application.MessageLoop) vm.Measure(); else Task.Run(() => vm.Measure()).Wait();
                for (int waited = 0; vm.UiState.MeasureResultItems.Count == before || AppHost.Field<bool>(vm, "_isHandler"); waited += 50)
                {
                    Assert.True(waited < 20000, "no measurement arrived");
                    if (Application.MessageLoop) Application.DoEvents();
                    Thread.Sleep(50);
                }
            }
        }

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
            throw new TimeoutException("no window to answer; open: " + string.Join(", ", Application.OpenForms.Cast<Form>()
                .Select(f => f.GetType().Name + " " + string.Join("/", f.Controls.OfType<Label>().Select(l => l.Text)))));
        });

        /// <summary>Fills in the next file dialog (Mono's save/open dialog) with path and accepts it.</summary>
        public static Task FileDialog(string path) => Answer(f => f.GetType().Name == "DialogForm", f =>
        {
            var controls = All(f).ToList();
            controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            controls.OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
        });

        /// <summary>Closes the next message box containing text (with its first button); the task gives its whole text.</summary>
        public static Task<string> Dismiss(string text)
        {
            string shown = null;
            return Answer(Message(text), f =>
            {
                shown = string.Join("", f.Controls.OfType<Label>().Select(l => l.Text));
                f.Controls.OfType<Button>().First().PerformClick();
            }).ContinueWith(t => { t.Wait(); return shown; });
        }

        /// <summary>Keeps the calling UI thread's messages flowing until task ends (for async void handlers).</summary>
        public static void Pump(Task task)
        {
            while (!task.IsCompleted) { Application.DoEvents(); Thread.Sleep(20); }
            task.Wait();
        }

        static System.Collections.Generic.IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

        /// <summary>A message box whose text contains text.</summary>
        public static Func<Form, bool> Message(string text) => f => f.Controls.OfType<Label>().Any(l => l.Text.Contains(text));
    }
}
