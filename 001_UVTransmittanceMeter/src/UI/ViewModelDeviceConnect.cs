/*
 * Backs the device connection screen: it lists serial ports, starts and stops a connection through
 * the shared RepositoryDevice, and mirrors the connection state into UiState. The constructor
 * fills the port list, copies DeviceInfo if a device is already connected, and subscribes to
 * ConnectionChange. After that, connects and disconnects update DeviceInfo and IsNeedCalibration
 * with no further calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO.Ports;
using System.Linq;
using DevExpress.Utils.Extensions;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using Globalization;
using Spectrophotometer.Entitys;
using UV_TransmittanceMeter.App;
using UV_TransmittanceMeter.Data.Entity;
using UV_TransmittanceMeter.Data.Repository;
using UV_TransmittanceMeter.Tool;

namespace UV_TransmittanceMeter.UI
{
    public class ViewModelDeviceConnect
    {
        /// <summary>
        /// 是否需要矫正
        /// </summary>
        public bool IsNeedCalibration = false;

        /// <summary>
        /// MessageBox回调
        /// </summary>
        public MessageAction? MessageAction { get; set; }

        /// <summary>
        /// 仓库：设备仓库
        /// </summary>
        private RepositoryDevice _repositoryDevice = RepositoryDevice.Instance;

        /// <summary>
        /// UI状态
        /// </summary>
        public UIState UiState = new UIState();

        public ViewModelDeviceConnect()
        {
            // 获取串口列表并赋值
            GetPortNames();
            // 设置设备信息
            if (_repositoryDevice.IsConnected)
            {
                UiState.DeviceInfo = _repositoryDevice.DeviceInfo;
            }
            // 监听设备连接状态的变化
            _repositoryDevice.ConnectionChange += isConnect =>
            {
                // A connect sets IsNeedCalibration and shows the repository's current DeviceInfo,
                // while a disconnect clears both; a device already connected before construction
                // gets DeviceInfo from the check above but leaves the flag false.
                IsNeedCalibration = isConnect ? true : false;
                UiState.DeviceInfo = isConnect ? _repositoryDevice.DeviceInfo : null;
            };
        }

        /// <summary>
        /// 连接
        /// </summary>
        /// <param name="portName"></param>
        public async void Connect(string portName)
        {
            // The loading box goes up with its third flag set before the await and comes down
            // right after, whatever the result; only a failure adds a message, with the port name
            // appended.
            ShowLoading("正在连接...".ToMultiLanguage(), true);
            bool connected = await _repositoryDevice.Connect(portName);
            CloseLoading();
            if (!connected)
                MessageAction?.Invoke("连接失败".ToMultiLanguage() + "：" + portName);
        }

        /// <summary>
        /// 断开连接
        /// </summary>
        public void Disconnect()
        {
            _repositoryDevice.Disconnect();
        }

        /// <summary>
        /// 获取设备串口
        /// </summary>
        public void GetPortNames()
        {
            List<string> coms = new List<string>();
            // Duplicates are dropped while first-seen order is kept, so COM3, COM3, COM1 becomes
            // COM3, COM1.
            SerialPort.GetPortNames().ToList().ForEach(x =>
            {
                if (!coms.Contains(x))
                    coms.Add(x);
            });
            UiState.PortNames = coms.Select(x => x).ToArray();
        }

        #region 加载框
        private void ShowLoading(string? msg = null, bool locked = false, int timeout = 20)
        {
            UiState.Loading.Value = (true, msg, locked, timeout);
        }

        private void CloseLoading()
        {
            // Restores the initial values, except that the message becomes an empty string instead
            // of null.
            UiState.Loading.Value = (false, "", false, 20);
        }
        #endregion

        #region UI状态
        public class UIState : ObservableState
        {
            /// <summary>
            /// 加载框
            /// </summary>
            public ObservableField<(bool, string?, bool, int)> Loading = new ObservableField<(bool, string?, bool, int)>((false, null, false, 20));

            /// <summary>
            /// 串口集合
            /// </summary>
            private string[] _portNames;
            public string[] PortNames
            {
                get => _portNames;
                set => SetField(ref _portNames, value);
            }

            /// <summary>
            /// 设备信息
            /// </summary>
            private DeviceInfo _deviceInfo;
            public DeviceInfo DeviceInfo
            {
                get => _deviceInfo;
                set => SetField(ref _deviceInfo, value);
            }
        }
        #endregion
    }
}
