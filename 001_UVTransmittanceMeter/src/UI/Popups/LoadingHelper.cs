/*
 * One shared non-modal loading window lives in static fields. ShowLoading creates it, centred over
 * the owner, on the first call or after it was disposed; later calls only change the text, the
 * owner's enabled state and the auto-close countdown. CloseLoading, called directly or by the
 * timer, re-enables the owner and disposes the window so the next ShowLoading starts fresh.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Popups
{
    /// <summary>
    /// 加载提示：非模态显示在 owner 之上，立即返回；再次调用只更新提示文字。只在界面线程上调用。
    /// </summary>
    public static class LoadingHelper
    {
        private static Form _form;
        private static Label _label;
        private static Form _owner;
        /// <summary>
        /// A Windows Forms timer, so its Tick, and with it CloseLoading, runs on the UI thread that
        /// pumps messages.
        /// </summary>
        private static readonly Timer _timer = new Timer();

        static LoadingHelper()
        {
            _timer.Tick += (s, e) => CloseLoading();
        }

        /// <summary>
        /// 显示或更新加载提示。locked 为 true 时在提示关闭前禁用 owner；timeout（秒）内没有再次调用或关闭时自动关闭。
        /// state、flag1、flag2 由读取数据的窗体传入，这里不用。
        /// </summary>
        public static void ShowLoading(Form owner, string caption, string message, int timeout, bool locked, object state = null, bool flag1 = false, bool flag2 = false)
        {
            if (_form == null || _form.IsDisposed)
            {
                _label = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
                _form = new Form { FormBorderStyle = FormBorderStyle.FixedSingle, ControlBox = false, ShowInTaskbar = false, Size = new Size(280, 90),
                    StartPosition = FormStartPosition.Manual, Text = caption };
                _form.Controls.Add(_label);
                // The owner is captured only when the window is created. Later calls passing a
                // different owner still lock or unlock the first one.
                _owner = owner;
                if (owner != null)
                    _form.Location = new Point(owner.Left + (owner.Width - _form.Width) / 2, owner.Top + (owner.Height - _form.Height) / 2);
                _form.Show(owner);
            }
            _label.Text = message;
            if (_owner != null)
                _owner.Enabled = !locked;
            // Each call restarts the countdown, for example timeout 5 gives 5000 ms. A timeout of
            // 0 or less leaves the timer stopped, so the window stays until CloseLoading.
            _timer.Stop();
            if (timeout > 0)
            {
                _timer.Interval = timeout * 1000;
                _timer.Start();
            }
        }

        /// <summary>
        /// 关闭加载提示，恢复 owner。
        /// </summary>
        public static void CloseLoading()
        {
            _timer.Stop();
            if (_owner != null && !_owner.IsDisposed)
                _owner.Enabled = true;
            _owner = null;
            _form?.Close();
            _form?.Dispose();
            _form = null;
        }
    }
}
