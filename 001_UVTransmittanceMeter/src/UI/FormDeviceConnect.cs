/*
 * Lets the user pick a serial port from a grid, connect to it or disconnect through the view
 * model, and view the connected device's details. The buttons only call the view model. The form
 * redraws itself from the view model's `UiState` events: a port-list change rebuilds the grid, and
 * a device-info change shows or hides the details panel. Loading changes are forwarded to the
 * loading overlay. After the form closes, the calibration callback runs if the view model asks for
 * it.
 */
using Globalization;
using Popups;
using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;

namespace UV_TransmittanceMeter.UI
{
    public partial class FormDeviceConnect : BaseForm
    {
        /// <summary>
        /// Callback given by the caller. It runs only after the form closes and only when
        /// `IsNeedCalibration` is true. It may be null, so the call is guarded.
        /// </summary>
        private Action _onCalibration = null;
        private readonly ViewModelDeviceConnect _viewModel = new ViewModelDeviceConnect();
        public FormDeviceConnect(Action onCalibration)
        {
            InitializeComponent();
            _onCalibration = onCalibration;
        }

        protected override void InitView()
        {
            base.InitView();

            Text = "设备连接".ToMultiLanguage();
            InitGrid();
           
            // The details panel is the same size as the client area (467x377), so showing it
            // covers the port grid and the connect and refresh buttons.
            this.panelControlDeviceInfo.Visible = _viewModel.UiState.DeviceInfo !=null;
            if (_viewModel.UiState.DeviceInfo != null)
            {
                this.labelControlPortName.Text = _viewModel.UiState.DeviceInfo.ConnectName;
                this.labelControlModel.Text = _viewModel.UiState.DeviceInfo.DisplayModel;
                this.labelControlSerialNumber.Text = _viewModel.UiState.DeviceInfo.SerialNumber;
                this.labelControlSoftwareVersion.Text = _viewModel.UiState.DeviceInfo.SoftwareVersion;
                this.labelControlHardwareVersion.Text = _viewModel.UiState.DeviceInfo.HardwareVersion;                
            }

            this.labelControlPortNameTitle.Text = "串口名称".ToMultiLanguage();
            this.labelControlModelTitle.Text = "型号".ToMultiLanguage();
            this.labelControlSerialNumberTitle.Text = "序列号".ToMultiLanguage();
            this.labelControlSoftwareVersionTitle.Text = "软件版本".ToMultiLanguage();
            this.labelControlHardwareVersionTitle.Text = "硬件版本".ToMultiLanguage();
            this.simpleButtonConnect.Text = "连接".ToMultiLanguage();
            this.simpleButtonDisconnect.Text = "断开连接".ToMultiLanguage();
            this.simpleButtonRefresh.Text = "刷新".ToMultiLanguage();
            this.groupControlUsbPorts.Text = "USB串口".ToMultiLanguage();
        }

        protected override void InitData()
        {
            base.InitData();

            // Lets the view model show a message box owned by this form and get back its result.
            _viewModel.MessageAction = (content, title, buttons, delay) =>
           {
               return FormShowHelper.ShowMessage(content, title, buttons, delay, this);
           };

            // Item1 chooses whether to show or close the overlay, and Items 2, 4 and 3 go to
            // `ShowLoading` in that order. `Invoke` runs the update on the UI thread, whichever
            // thread raised the event.
            _viewModel.UiState.Loading.OnChanged += (loading) =>
            {
                this.Invoke(new Action(() =>
                {
                    if (loading.Item1)
                    {
                        LoadingHelper.ShowLoading(this, "", loading.Item2, loading.Item4, loading.Item3);
                    }
                    else
                    {
                        LoadingHelper.CloseLoading( );
                    }
                }));
            };

            _viewModel.UiState.OnPropertyChanged += (propertyName) =>
             {
                 // Null or empty names are ignored, and names not listed below fall through the
                 // switch with no effect.
                 if (String.IsNullOrEmpty(propertyName))
                 {
                     return;
                 }

                 switch (propertyName)
                 {
                     case nameof(_viewModel.UiState.PortNames):
                         {
                             InitGrid();                            
                         }
                         break;
                     case nameof(_viewModel.UiState.DeviceInfo):
                         {
                             this.panelControlDeviceInfo.Visible = _viewModel.UiState.DeviceInfo != null;
                             // When `DeviceInfo` becomes null, the panel is hidden and the labels
                             // keep their last values.
                             if (_viewModel.UiState.DeviceInfo != null)
                             {
                                 this.labelControlPortName.Text = _viewModel.UiState.DeviceInfo.ConnectName;
                                 this.labelControlModel.Text = _viewModel.UiState.DeviceInfo.DisplayModel;
                                 this.labelControlSerialNumber.Text = _viewModel.UiState.DeviceInfo.SerialNumber;
                                 this.labelControlSoftwareVersion.Text = _viewModel.UiState.DeviceInfo.SoftwareVersion;
                                 this.labelControlHardwareVersion.Text = _viewModel.UiState.DeviceInfo.HardwareVersion;
                             }
                         }
                         break;
                 }
             };
        }

        private void SimpleButtonRefresh_Click(object sender, EventArgs e)
        {
            _viewModel.GetPortNames();
        }

        private void SimpleButtonConnect_Click(object sender, EventArgs e)
        {
            // The focused row handle is used as an index into `PortNames`. This works because the
            // grid rows are built in the same order and sorting is turned off. For example, with
            // three ports and handle 2, the third port is used. A negative handle means no row is
            // focused, for instance when the grid is empty.
            var rowHandle = this.gridViewSerialPort.FocusedRowHandle;
            if (_viewModel.UiState.PortNames == null || rowHandle < 0 || rowHandle >= _viewModel.UiState.PortNames.Count())
            {
                return;
            }
            var portName = _viewModel.UiState.PortNames[rowHandle];
            _viewModel.Connect(portName);
        }

        private void SimpleButtonDisconnect_Click(object sender, EventArgs e)
        {
            _viewModel.Disconnect();
        }

        /// <summary>
        /// 初始化 串口gridControl
        /// </summary>
        private void InitGrid()
        {
            // The table has a single string column, whose header is the translated port-name
            // title.
            DataTable dt = new DataTable("PortNames");
            dt.Columns.Add("串口名称".ToMultiLanguage(), typeof(string));

            // With no port list, this returns before `DataSource` is set, so the grid keeps
            // whatever it showed before.
            if (_viewModel.UiState.PortNames == null)
            {
                return;
            }

            foreach (var portName in _viewModel.UiState.PortNames)
            {
                dt.Rows.Add(new object[] { portName });
            }

            gridControlSerialPort.DataSource = dt;
        }

        /// <summary>
        /// Waits 500 ms after the close before calling the calibration callback. Being `async
        /// void`, it does not hold up the close itself.
        /// </summary>
        private async void FormDeviceConnect_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            if (_viewModel.IsNeedCalibration)
            {
                await Task.Delay(500);
                _onCalibration?.Invoke();
            }
        }
    }
}
