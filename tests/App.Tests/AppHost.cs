using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using UV_TransmittanceMeter.Data.Repository;
using Xunit;

namespace App.Tests
{
    /// <summary>
    /// Runs the app as Program.Main does (its own STA thread and message loop; the display comes from xvfb-run).
    /// The app keeps its settings under HOME/UV-TransmittanceMeter/Setting; Mono reads HOME once per process, so
    /// RepositoryCache's two settings files are pointed at a temp folder here instead. Touch AppHost (e.g. read
    /// AppHost.Settings) before anything creates the app's AppConfig.
    /// </summary>
    public static class AppHost
    {
        public static readonly string Settings = Path.Combine(Path.GetTempPath(), "uvtm-settings-" + Guid.NewGuid().ToString("N"));

        static AppHost()
        {
            Directory.CreateDirectory(Settings);
            foreach (var (field, file) in new[] { ("_generalSettingsFilePath", "GeneralSettings.bin"), ("_verificationSchemesFilePath", "VerificationSchemes.bin") })
                typeof(RepositoryCache).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(RepositoryCache.Instance, Path.Combine(Settings, file));
        }

        /// <summary>A 127.0.0.1 URL nothing listens on: web calls fail at once instead of reaching a coded host.</summary>
        public static string ClosedServerUrl()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return $"http://127.0.0.1:{port}/";
        }

        /// <summary>
        /// Calls Program.Main on an STA thread, waits until its first window of type TForm is shown, runs check on
        /// that window's thread, closes it and waits for Main to return. Exceptions from either thread are rethrown.
        /// </summary>
        public static void RunProgram<TForm>(Action<TForm> check, int timeoutMs = 60000) where TForm : Form
        {
            Exception error = null;
            var main = typeof(UV_TransmittanceMeter.UI.FormMain).Assembly.GetType("UV_TransmittanceMeter.Program")
                .GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
            var thread = new Thread(() =>
            {
                try { main.Invoke(null, null); }
                catch (Exception e) { error = e is TargetInvocationException t ? t.InnerException : e; }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();

            TForm form = null;
            for (int waited = 0; form == null && error == null && waited < timeoutMs; waited += 100)
            {
                Thread.Sleep(100);
                form = Application.OpenForms.OfType<TForm>().FirstOrDefault(f => f.IsHandleCreated && f.Visible);
            }
            if (form != null)
            {
                form.Invoke(new Action(() =>
                {
                    // Mono's WinForms keeps one invoke target per app domain, made on the first UI thread: a later
                    // program run in the same domain makes its own, or the app's awaits never resume. A hidden control
                    // as Mono makes it, not the window, which may close before the program's last await.
                    var marshal = new Control();
                    _ = marshal.Handle;
                    typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.Static | BindingFlags.NonPublic)?.SetValue(null, marshal);
                    try { check(form); }
                    catch (Exception e) { error = e; }
                    finally { form.Close(); }
                }));
            }
            Assert.True(thread.Join(timeoutMs), "the program did not end after its window closed");
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
            Assert.NotNull(form);
        }

        /// <summary>RunProgram on the main window with the server URL closed.</summary>
        public static void InMainWindow(Action<UV_TransmittanceMeter.UI.FormMain> check)
        {
            string url = Environment.GetEnvironmentVariable("UVTM_SERVER_URL");
            Environment.SetEnvironmentVariable("UVTM_SERVER_URL", ClosedServerUrl());
            try { RunProgram(check); }
            finally { Environment.SetEnvironmentVariable("UVTM_SERVER_URL", url); }
        }

        /// <summary>A private field of a form (its designer's controls and view model).</summary>
        public static T Field<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);

        /// <summary>Clicks a bar item as the user does (BarCheckItem toggles first).</summary>
        public static void Click(DevExpress.XtraBars.BarItem item) =>
            typeof(DevExpress.XtraBars.BarItem).GetMethod("PerformClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(item, null);
    }
}
