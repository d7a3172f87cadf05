/*
 * Root abstraction of one instrument. Open takes a connection name and baud rate and reports
 * success as a bool, and Close ends the session. Module interfaces (color meter, spectral, haze,
 * gloss, sensor, irradiance, UV transmittance, multi-angle, data calibration) are exposed as
 * read-only properties. Shared commands for device info, settings, chip serial, calibration
 * records, working status, factory restore, camera parameters and firmware, image, font and
 * language uploads return typed command objects.
 */
using Spectrophotometer.Cmd;
using Spectrophotometer.Entitys;
using Spectrophotometer.Enums;
using Spectrophotometer.Interface;
using Spectrophotometer.Models.Structs;
using Spectrophotometer.Structs;
using System.Threading.Tasks;

namespace Spectrophotometer
{
    public interface IDevice
    {
        /// <summary>
        /// 仪器信息
        /// </summary>
        DeviceInfo Info { get; set; }

        #region 基础
        /// <summary>
        /// A baud rate of 9600 is used when the caller omits it.
        /// </summary>
        Task<bool> Open(string connectName, int baudRate = 9600);
        void Close();
        #endregion

        #region 通用模块
        IColorMeter ColorMeter { get; }
        IColorSpec ColorSpec { get; }
        IHaze Haze { get; }
        IDataCalibration DataCalibration { get; }
        IGloss Gloss { get; }
        ISensor Sensor { get; }
        IIrradiance Irradiance { get; }
        IUVTransmittanceMeter UVTransmittanceMeter { get; }
        #endregion

        #region 多角度    
        IMultiAngle MultiAngle { get; }
        #endregion

        #region 通用命令
        /// <summary>
        /// Generic over SendMeasure subclasses, but the result is typed as the base SendMeasure.
        /// </summary>
        Task<SendMeasure> SendMeasure<T>(EnumMeasureMode mode) where T : SendMeasure;
        Task<SendCalibration> SendCalibration(EnumCaliberateType type);

        Task<ReadDeviceInfo> ReadDeviceInfo();
        Task<SendDeviceInfo> SendDeviceInfo(StructDeviceInfo data);
        Task<SendDeviceDFU> SendDeviceDFU(bool isOpen);

        Task<ReadDeviceSetting> ReadDeviceSetting();
        Task<SendDeviceSetting> SendDeviceSetting(DeviceSetting data);

        Task<ReadChipSN> ReadChipSN();

        Task<ReadCalibrationRecord> ReadCalibrationRecord();

        /// <summary>
        /// The status read maps onto EnumInstrumentWorkingStatus values: Idle or AutoCalibration.
        /// </summary>
        Task<ReadInstrumentWorkingStatus> ReadInstrumentWorkingStatus();
        Task<SendAutoCalibration> SendAutoCalibration(bool isOpen);
        Task<SendPlatinumCobaltFactor> SendPlatinumCobaltFactor(StructPlatinumCobaltFactor platinumCobaltFactor);
        Task<ReadPlatinumCobaltFactor> ReadPlatinumCobaltFactor();
        Task<SendRestoreFactory> SendRestoreFactory();
        Task<SendPaddleSwitch> SendPaddleSwitch(bool isOpen);
        Task<RendCameraParameters> RendCameraParameters();
        Task<SendCameraParameters> SendCameraParameters(EnumCameraTerminalType terminalType);
        /// <summary>
        /// Upgrade calls take the whole image as a byte array plus an explicit timeout; the 32 and
        /// 58 variants share one result type.
        /// </summary>
        Task<SendUpgradeFirmware> SendUpgradeFirmware(byte[] data, int timeout);
        Task<SendUpgradeProgram> SendUpgradeProgram32(byte[] data, int timeout);
        Task<SendUpgradeProgram> SendUpgradeProgram58(byte[] data, int timeout);
        /// <summary>
        /// The resource uploads below return the base CmdType.CmdBase rather than a specific
        /// command type.
        /// </summary>
        Task<CmdType.CmdBase> SendFontLibraryAsync(int id, byte[] data);
        Task<CmdType.CmdBase> SendMultiImageAsync(int id, byte[] data);
        Task<CmdType.CmdBase> SendImageAsync(byte[] data);
        Task<CmdType.CmdBase> SendImageConfigAsync(StructImageConfig content);
        Task<CmdType.CmdBase> SendLanguageFileAsync(int id, byte[] data);
        Task<CmdType.CmdBase> SendLanguageLengthAsync(int id, byte[] data);
        #endregion
    }
}
