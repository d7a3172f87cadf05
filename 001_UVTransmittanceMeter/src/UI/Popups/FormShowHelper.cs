/*
 * Modal popups built in code. ShowMessage makes a fresh Form holding a wrapped label and one
 * button per requested DialogResult. When called off the owner's thread, it re-invokes itself
 * there. ShowDialog instead shows a caller-built form on the calling thread and disposes it
 * afterwards. Under Mono, ShowDialog installs DialogContext and turns off
 * WindowsFormsSynchronizationContext.AutoInstall while the dialog is open, then restores both in
 * finally, so later code on that thread sees its original context again.
 */
global using Popups; // 有几个窗体不写 using 就用 Popups 里的类

using System;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;
using Globalization;

namespace Popups
{
    /// <summary>
    /// 弹窗帮助类：消息框和对话框都以模态方式显示，返回用户的选择。
    /// </summary>
    public static class FormShowHelper
    {
        /// <summary>
        /// 模态消息框，返回点击的按钮。buttons 为空时只有“确定”；delay 大于 0 时，过 delay 毫秒以第一个按钮关闭。
        /// 指定 owner 时在 owner 的线程上显示。
        /// </summary>
        public static DialogResult ShowMessage(string content, string title = null, DialogResult[] buttons = null, int delay = 0, Form owner = null)
        {
            if (owner != null && owner.InvokeRequired)
                return (DialogResult)owner.Invoke(new Func<DialogResult>(() => ShowMessage(content, title, buttons, delay, owner)));
            // Null or empty becomes a single OK button, so buttons[0] and the First() call below
            // always have something to find.
            buttons = buttons == null || buttons.Length == 0 ? new[] { DialogResult.OK } : buttons;
            using (var form = new Form { Text = string.IsNullOrEmpty(title) ? "提示".ToMultiLanguage() : title, FormBorderStyle = FormBorderStyle.FixedDialog,
                MaximizeBox = false, MinimizeBox = false, ShowInTaskbar = false, StartPosition = owner == null ? FormStartPosition.CenterScreen : FormStartPosition.CenterParent })
            using (var timer = new Timer { Interval = Math.Max(delay, 1) })
            {
                var label = new Label { Text = content, MaximumSize = new Size(400, 0), Location = new Point(16, 20) };
                form.Controls.Add(label);
                Size textSize = label.GetPreferredSize(new Size(400, 0));
                label.Size = textSize; // 换行后的大小（Mono 的 AutoSize 只留一行）
                // The width fits the wrapped text plus 16 px margins each side, or the button row
                // at 86 px per button plus 24, whichever is wider; for example, three buttons need
                // 3*86+24 = 282.
                int width = Math.Max(textSize.Width + 32, buttons.Length * 86 + 24);
                form.ClientSize = new Size(width, textSize.Height + 80);
                for (int i = 0; i < buttons.Length; i++)
                {
                    var button = new Button { Text = ButtonText(buttons[i]), DialogResult = buttons[i], Size = new Size(78, 26) };
                    // Buttons are right-aligned in the given order: with two buttons and width
                    // 200, button 0 sits at x = 200-172-4 = 24 and button 1 at x = 110, both 40 px
                    // above the bottom.
                    button.Location = new Point(width - (buttons.Length - i) * 86 - 4, form.ClientSize.Height - 40);
                    form.Controls.Add(button);
                }
                // The label is not a Button, so First() returns the first button added. Enter
                // therefore picks buttons[0], the same result the timer chooses.
                form.AcceptButton = form.Controls.OfType<Button>().First();
                // The timer exists even when delay is 0, but it is only started here. Math.Max
                // keeps its Interval at 1 or more, because a Forms timer rejects 0.
                if (delay > 0)
                {
                    // Setting DialogResult on a modal form closes it, so after delay ms ShowDialog
                    // returns buttons[0]. The timer is stopped first so it fires only once.
                    timer.Tick += (s, e) => { timer.Stop(); form.DialogResult = buttons[0]; };
                    timer.Start();
                }
                return owner == null ? form.ShowDialog() : form.ShowDialog(owner);
            }
        }

        /// <summary>
        /// 在调用线程上模态显示窗体（不转到界面线程：后台任务中调用时，界面线程可能正在等待它），关闭后释放窗体。
        /// 指定 style 时先设置边框样式。
        /// </summary>
        public static DialogResult ShowDialog(Form form, FormBorderStyle? style = null)
        {
            using (form)
            {
                if (style.HasValue)
                {
                    form.FormBorderStyle = style.Value;
                    form.MaximizeBox = false;
                    form.MinimizeBox = false;
                }
                form.StartPosition = FormStartPosition.CenterScreen;
                // On runtimes without the Mono.Runtime type, the dialog is shown directly and none
                // of the context swapping below happens.
                if (Type.GetType("Mono.Runtime") == null)
                    return form.ShowDialog();
                // Mono 的 WindowsFormsSynchronizationContext 把 Post 都送到第一个界面线程，它可能正等着这个对话框：打开期间
                // 本线程 Post 的工作交给对话框自己；Mono 每建一个控件都会装回它的上下文，所以打开期间不自动装。
                var context = SynchronizationContext.Current;
                bool autoInstall = WindowsFormsSynchronizationContext.AutoInstall;
                WindowsFormsSynchronizationContext.AutoInstall = false;
                SynchronizationContext.SetSynchronizationContext(new DialogContext(form, context));
                try { return form.ShowDialog(); }
                finally
                {
                    WindowsFormsSynchronizationContext.AutoInstall = autoInstall;
                    SynchronizationContext.SetSynchronizationContext(context);
                }
            }
        }

        /// <summary>对话框的同步上下文：Post 到对话框的线程；窗口句柄已不在（关闭后）时交给原来的上下文。</summary>
        private class DialogContext : SynchronizationContext
        {
            private readonly Form _form;
            private readonly SynchronizationContext _previous;

            /// <summary>
            /// A null previous context falls back to a plain SynchronizationContext, whose Post
            /// queues the work to the thread pool.
            /// </summary>
            public DialogContext(Form form, SynchronizationContext previous) { _form = form; _previous = previous ?? new SynchronizationContext(); }

            public override void Post(SendOrPostCallback d, object state)
            {
                // BeginInvoke throws InvalidOperationException when the form has no window handle,
                // so posts made before the dialog shows or after it closes still run elsewhere
                // instead of being lost.
                try { _form.BeginInvoke(d, state); }
                catch (InvalidOperationException) { _previous.Post(d, state); }
            }
        }

        private static string ButtonText(DialogResult result)
        {
            switch (result)
            {
                case DialogResult.OK: return "确定".ToMultiLanguage();
                case DialogResult.Cancel: return "取消".ToMultiLanguage();
                case DialogResult.Yes: return "是".ToMultiLanguage();
                case DialogResult.No: return "否".ToMultiLanguage();
                // Other results, such as Abort or Retry, show their enum name untranslated.
                default: return result.ToString();
            }
        }
    }
}
