/*
 * Reads and stores the calibration interval, in seconds, for the connected instrument in the
 * shared application config, keyed by the device serial number. The constructor loads a matching
 * entry's interval into UiState. Apply always updates UiState, but writes to the config only while
 * a device is connected, either updating the matching entry or adding a new one.
 */
using System.Collections.Generic;
using UV_TransmittanceMeter.App;
using UV_TransmittanceMeter.Data;
using UV_TransmittanceMeter.Data.Entity;
using UV_TransmittanceMeter.Data.Repository;

namespace UV_TransmittanceMeter.UI
{
    public class ViewModelCalibrationSetting
    {
        /// <summary>
        /// 设备管理
        /// </summary>
        private readonly RepositoryDevice _repositoryDevice = RepositoryDevice.Instance;

        /// <summary>
        /// 配置管理
        /// </summary>
        private readonly AppConfig _appConfig = AppConfig.Instance;

        public readonly UIState UiState = new UIState();

        public ViewModelCalibrationSetting()
        {
            if (_repositoryDevice.IsConnected)
            {
                var index = _appConfig.InstrumentCalibrations.Value.FindIndex(x => x.SerialNumber == _repositoryDevice.DeviceInfo.SerialNumber);
                if (index >= 0)
                {
                    // The stored interval is cast to int. When no entry matches, or no device is
                    // connected, the field keeps its initial value of 0.
                    UiState.CalibrationIntervalTime.Value = (int)_appConfig.InstrumentCalibrations.Value[index].CalibrationIntervalSecond;
                }
            }
        }

        /// <summary>
        /// 应用校准设置
        /// </summary>
        /// <param name="seconds"></param>
        public void Apply(int seconds)
        {
            // UiState changes even when the device is disconnected. The view then shows the new
            // value although nothing is saved to the config.
            UiState.CalibrationIntervalTime.Value = seconds;
            if (_repositoryDevice.IsConnected)
            {
                var index = _appConfig.InstrumentCalibrations.Value.FindIndex(x => x.SerialNumber == _repositoryDevice.DeviceInfo.SerialNumber);
                if (index >= 0)
                {
                    _appConfig.InstrumentCalibrations.Value[index].CalibrationIntervalSecond = seconds;
                }
                else
                {
                    _appConfig.InstrumentCalibrations.Value.Add(new InstrumentCalibration
                    {
                        SerialNumber = _repositoryDevice.DeviceInfo.SerialNumber,
                        CalibrationIntervalSecond = seconds
                    });
                }
                // Assigns a copy of the list back to Value so that InstrumentCalibrations gets a
                // new reference. Editing an item or adding one in place does not replace Value
                // itself.
                _appConfig.InstrumentCalibrations.Value = new List<InstrumentCalibration>(_appConfig.InstrumentCalibrations.Value);
            }
        }

        public class UIState
        {
            public ObservableField<int> CalibrationIntervalTime = new ObservableField<int>(0);
        }
    }
}
