using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using UV_TransmittanceMeter.Data.Entity;
using App.Tests;
using Xunit;

namespace VerificationJobs.Tests
{
    /// <summary>Waiting for the app's async void jobs, recording its messages, and answering its modal windows.</summary>
    public static class Jobs
    {
        public static void Wait(Func<bool> done, string what, int timeoutMs = 30000)
        {
            for (int waited = 0; !done(); waited += 50)
            {
                Assert.True(waited < timeoutMs, "timed out waiting for " + what);
                Thread.Sleep(50);
            }
        }

        /// <summary>A MessageAction that records each message and answers with answer (the first offered button when null).</summary>
        public static MessageAction Record(List<string> messages, DialogResult? answer = null) => (content, title, buttons, delay) =>
        {
            lock (messages) messages.Add(content);
            return answer ?? (buttons == null || buttons.Length == 0 ? DialogResult.OK : buttons[0]);
        };

        /// <summary>
        /// Waits for a shown window of type T (other than those in skip) and runs answer on its thread; the window the app
        /// opened modally is then expected to be closed by answer (or by the app).
        /// </summary>
        public static T Answer<T>(Action<T> answer, Func<T, bool> match = null, int timeoutMs = 30000) where T : Form
        {
            T form = null;
            Wait(() => (form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && f.IsHandleCreated && (match == null || match(f)))) != null,
                 typeof(T).Name, timeoutMs);
            form.Invoke(answer, form);
            return form;
        }

        /// <summary>The text of a message window (FormShowHelper.ShowMessage, over owner when given), and closes it with its first button.</summary>
        public static string AnswerMessage(int timeoutMs = 30000, Form owner = null)
        {
            string text = null;
            Answer<Form>(f =>
            {
                text = string.Join("\n", f.Controls.OfType<Label>().Select(l => l.Text));
                f.Controls.OfType<Button>().First().PerformClick();
            }, f => f.GetType() == typeof(Form) && f.Controls.OfType<Button>().Any() && (owner == null || f.Owner == owner), timeoutMs);
            return text;
        }

        /// <summary>Clicks a control that is no button (a hyperlink label), as the mouse does.</summary>
        public static void Click(Control control) =>
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });

        /// <summary>
        /// Builds a form off the message loop and keeps the calling thread's synchronisation context: WinForms would
        /// install its own there, and the app's async void jobs would then wait for a loop that never runs.
        /// </summary>
        public static T Build<T>(Func<T> create) where T : Form
        {
            var context = SynchronizationContext.Current;
            try { return create(); }
            finally { SynchronizationContext.SetSynchronizationContext(context); }
        }
    }
}
