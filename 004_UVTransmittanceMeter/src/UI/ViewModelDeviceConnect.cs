/*
 * Holds the state a device-connection screen binds to: the serial port names found on the machine,
 * the connected device's info, and a loading indicator. Connecting and disconnecting are passed to
 * the device repository instance. A ConnectionChange handler registered in the constructor sets or
 * clears DeviceInfo, so the view learns whether a connection succeeded through UiState rather than
 * from Connect itself.
 */
using System;
using System.IO.Ports;
using UV_TransmittanceMeter.Data.Entity;
using UV_TransmittanceMeter.Data.Repository;
using UV_TransmittanceMeter.Domain;
using DeviceInfo = Spectrophotometer.Entitys.DeviceInfo;

namespace UV_TransmittanceMeter.UI
{
    public class ViewModelDeviceConnect
    {
        #region Observable

        public class UIState : ObservableState
        {
            private string[] _portNames;
            public string[] PortNames
            {
                get => _portNames;
                set => SetField(ref _portNames, value, nameof(PortNames));
            }

            private DeviceInfo _deviceInfo;
            public DeviceInfo DeviceInfo
            {
                get => _deviceInfo;
                set => SetField(ref _deviceInfo, value, nameof(DeviceInfo));
            }
            
            /// <summary>
            /// The tuple holds (shown, message, whether input is locked, timeout). It starts hidden
            /// with a timeout of 20, the same default that ShowLoading and CloseLoading use.
            /// </summary>
            public ObservableField<(bool isLoading, string msg, bool locked, int timeout)> Loading = 
                new ObservableField<(bool isLoading, string msg, bool locked, int timeout)>((false, null, false, 20));
        }
        
        #endregion
        
        #region Notification
        
        public MessageAction MessageAction { get; set; }

        #endregion

        #region Action

        private readonly RepositoryDevice _repositoryDevice;
        public UIState UiState = new UIState();
        
        public ViewModelDeviceConnect()
        {
            _repositoryDevice = RepositoryDevice.Instance;
            GetPortNames();
            // When the flag is true, the handler copies the repository's current DeviceInfo; when
            // it is false, it clears DeviceInfo. This covers connects and disconnects from any
            // caller, not only from this class.
            _repositoryDevice.ConnectionChange += isConnect =>
            {
                UiState.DeviceInfo = isConnect ? _repositoryDevice.DeviceInfo : null;
            };
        }
        
        /// <summary>
        /// This is async void, so callers cannot await it. The locked loading indicator stays up
        /// for the whole repository Connect call, and the outcome is reported only through the
        /// ConnectionChange handler.
        /// </summary>
        public async void Connect(string portName)
        {
            ShowLoading("正在连接...", true);
            await _repositoryDevice.Connect(portName);
            CloseLoading();
        }
        
        public void Disconnect()
        {
            _repositoryDevice.Disconnect();
        }

        public void GetPortNames()
        {
            // Lists the ports present at the moment of the call. It runs once in the constructor
            // and can be called again to rescan.
            UiState.PortNames = SerialPort.GetPortNames();
        }
        
        #endregion
        
        #region private
        
        private void ShowLoading(string msg = null, bool locked = false, int timeout = 20)
        {
            UiState.Loading.Value = (true, msg, locked, timeout);
        }

        private void CloseLoading()
        {
            UiState.Loading.Value = (false, "", false, 20);
        }

        #endregion
    }
}
