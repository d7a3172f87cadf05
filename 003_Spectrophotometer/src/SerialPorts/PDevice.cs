/*
 * Talks to the instrument over one serial port and exposes it as an IDevice. The constructor
 * builds one SerialPortHelper and one DeviceInfo and hands both to each feature helper (color,
 * haze, gloss, irradiance and the rest), so all of them send through the same port and see the
 * same connection state. Open probes the device with a read-device-info command and copies the
 * reply into that shared DeviceInfo. Each command method builds a command bound to Info, packs its
 * arguments with InitPackages, awaits SendCmd and returns the command, so the caller reads the
 * outcome from it. SendDeviceDFU also waits and then reopens the port.
 */
using Spectrophotometer.Cmd;
using Spectrophotometer.CmdSerialPort;
using Spectrophotometer.Entitys;
using Spectrophotometer.Enums;
using Spectrophotometer.Models.Tools;
using Spectrophotometer.SerialPorts.PCmd;
using Spectrophotometer.SerialPorts.PCmd.PDownloadResources;
using Spectrophotometer.Structs;
using System.Threading.Tasks;

namespace Spectrophotometer.SerialPorts
{
    /// <summary>
    /// Owns the port. The feature helpers only keep a reference to it, so what is done to the port
    /// here affects all of them.
    /// </summary>
    public class PDevice : IDevice
    {
        #region - 串口属性及方法 -

        /// <summary>
        /// This is the one port shared by this class and every helper built in the constructor. It
        /// is readonly, so the instance never changes, while Open, Close and ReOpen change its
        /// state.
        /// </summary>
        readonly SerialPortHelper serialPort;
        /// <summary>
        /// The helpers are held as concrete types, and the properties below expose only their
        /// interfaces.
        /// </summary>
        PColorMeter colorMeter;
        PColorSpec colorSpec;
        PHaze haze;
        PDataCalibration dataCalibration;
        PGloss gloss;
        PSensor sensor;
        PIrradiance irradiance;
        PMultiAngle multiAngle;
        PUVTransmittanceMeter uvTransmittanceMeter;
        /// <summary>
        /// Holds the instrument's connection state and identity. The same object goes to the port
        /// helper and to each feature helper, so values written by Open are visible to all of them.
        /// Assigning a new object through this setter later leaves those helpers holding the old
        /// one.
        /// </summary>
        public DeviceInfo Info { get; set; }
        public IColorMeter ColorMeter => colorMeter;
        public IColorSpec ColorSpec => colorSpec;
        public IHaze Haze => haze;
        public IDataCalibration DataCalibration => dataCalibration;
        public IGloss Gloss => gloss;
        public ISensor Sensor => sensor;
        public IIrradiance Irradiance => irradiance;
        public IMultiAngle MultiAngle => multiAngle;
        public Interface.IUVTransmittanceMeter UVTransmittanceMeter => uvTransmittanceMeter;
        public PDevice()
        {
            // Info has no initializer, so it is still null here and this line always creates a
            // fresh DeviceInfo.
            Info = Info ?? new DeviceInfo();
            // The port is created before the helpers because each helper constructor takes it.
            serialPort = new SerialPortHelper(Info);
            colorSpec = new PColorSpec(serialPort, Info);
            colorMeter = new PColorMeter(serialPort, Info);
            haze = new PHaze(serialPort, Info);
            dataCalibration = new PDataCalibration(serialPort, Info);
            gloss = new PGloss(serialPort, Info);
            sensor = new PSensor(serialPort, Info);
            irradiance = new PIrradiance(serialPort, Info);
            multiAngle = new PMultiAngle(serialPort, Info);
            this.uvTransmittanceMeter = new PUVTransmittanceMeter(serialPort, Info);
        }

        /// <summary>
        /// Closes the single shared port, so it affects every feature interface at once.
        /// </summary>
        public void Close()
        {
            serialPort.Close();
        }

        /// <summary>
        /// Returns true when the device is already marked connected or when the identity probe
        /// succeeds. Returns false when the port cannot be opened or the probe does not succeed.
        /// baudRate defaults to 9600 when omitted.
        /// </summary>
        public async Task<bool> Open(string connectName, int baudRate = 9600)
        {
            // The && short-circuits, so a device already marked connected does not have its port
            // opened a second time.
            if (!Info.IsConnected && serialPort.Open(connectName, baudRate))//确保没有连接过
            {
                // The probe is built without the shared DeviceInfo; its reply is copied into Info
                // field by field below.
                PReadDeviceInfo cmd = new PReadDeviceInfo(null);
                cmd.InitPackages();
                await serialPort.SendCmd(cmd);
                // On success each identity field is filled from the reply, and the byte-array
                // fields are turned into strings through CmdHelper.Bytes2String.
                if (cmd.Success)
                {
                    Info.IsConnected = true;
                    Info.DeviceCode = cmd.Result.DeviceCode;
                    Info.ConnectType = EnumConnectType.USB;
                    Info.ConnectName = connectName;
                    Info.ConnectBaudRate = baudRate;
                    Info.DisplayModel = CmdHelper.Bytes2String(cmd.Result.InstrumentModel);
                    Info.HardwareVersion = CmdHelper.Bytes2String(cmd.Result.HardwareVersion);
                    Info.InternalCode = CmdHelper.Bytes2String(cmd.Result.OriginalNum);
                    // For both flags, a reply value of 0 maps to true and any other value maps to
                    // false.
                    Info.IsNeutral = cmd.Result.NeutralFlag == 0;
                    Info.IsPrototype = cmd.Result.PrototypeFlag == 0;
                    Info.SerialNumber = CmdHelper.Bytes2String(cmd.Result.InstrumentSerial);
                    Info.SoftwareVersion = CmdHelper.Bytes2String(cmd.Result.SoftwareVersion);
                }
                else
                {
                    // On failure the port is closed again and the identity fields are cleared, so
                    // Info keeps no values from an earlier device. ConnectName still records the
                    // name that was tried, and ConnectType stays USB.
                    serialPort.Close();
                    Info.IsConnected = false;
                    Info.DeviceCode = 0;
                    Info.ConnectType = EnumConnectType.USB;
                    Info.DisplayModel = null;
                    Info.HardwareVersion = null;
                    Info.InternalCode = null;
                    Info.IsNeutral = false;
                    Info.IsPrototype = false;
                    Info.ConnectName = connectName;
                    Info.SerialNumber = string.Empty;
                    Info.SoftwareVersion = null;
                }
                // This sets IsConnected from the probe result in both branches before listeners
                // are notified.
                Info.IsConnected = cmd.Success;
                // The event fires only when the port itself opened. A port that fails to open, or
                // a device already marked connected, raises no event.
                DeviceEventHandler.OnConnectChange(connectName, cmd.Success);
            }

            return Info.IsConnected;
        }
        /// <summary>
        /// 发送设备信息SendDeviceInformation
        /// </summary>
        public async Task<SendDeviceInfo> SendDeviceInfo(Models.Structs.StructDeviceInfo data)
        {
            // The command is bound to the shared Info, packed from data, sent over the shared port
            // and returned, so the caller checks its result on the returned object.
            PSendDeviceInfo d = new PSendDeviceInfo(Info);
            d.InitPackages(data);
            await serialPort.SendCmd(d);
            return d;
        }
        /// <summary>
        /// 读取设备信息ReadDeviceInformation
        /// </summary>
        public async Task<ReadDeviceInfo> ReadDeviceInfo()
        {
            PReadDeviceInfo d = new PReadDeviceInfo(Info);
            d.InitPackages();
            await serialPort.SendCmd(d);
            return d;
        }
        /// <summary>
        /// 发送发送校准SendCalibration
        /// </summary>
        public async Task<SendCalibration> SendCalibration(EnumCaliberateType type)
        {
            PSendCalibration d = new PSendCalibration(Info);
            d.InitPackages(type);
            await serialPort.SendCmd(d);
            return d;
        }
        /// <summary>
        /// 发送测量数据SendMeasure
        /// </summary>
        public async Task<SendMeasure> SendMeasure<T>(EnumMeasureMode mode) where T : SendMeasure
        {
            PSendMeasure d = new PSendMeasure(Info);
            d.InitPackages(mode);
            await serialPort.SendCmd(d);
            return d;
        }
        /// <summary>
        /// 发送设备DFU模式
        /// </summary>
        public async Task<SendDeviceDFU> SendDeviceDFU(bool isOpen)
        {
            // The method returns only after the 6000 ms wait and the port reopen, so it takes at
            // least six seconds even if SendCmd completes at once. The returned command reflects
            // what SendCmd produced before the reopen.
            PSendDeviceDFU d = new PSendDeviceDFU(Info);
            d.InitPackages(isOpen);
            await serialPort.SendCmd(d);

            // 串口模式切换需要一定时间，主动等待后再开启串口
            await Task.Delay(6000);

            // 关闭串口后再打开串口
            serialPort.ReOpen();
            return d;
        }
        /// <summary>
        /// 读取设备设置 - 不同设备设置值不相同
        /// </summary>
        public async Task<ReadDeviceSetting> ReadDeviceSetting()
        {
            PReadDeviceSetting d = new PReadDeviceSetting(Info);
            d.InitPackages();
            await serialPort.SendCmd(d);
            return d;
        }
        /// <summary>
        /// 发送设备设置 - 不同设备设置值不相同
        /// </summary>
        public async Task<SendDeviceSetting> SendDeviceSetting(DeviceSetting data)
        {
            PSendDeviceSetting d = new PSendDeviceSetting(Info);
            d.InitPackages(data);
            await serialPort.SendCmd(d);
            return d;
        }
        /// <summary>
        /// 读取主控芯片序列号
        /// </summary>
        public async Task<ReadChipSN> ReadChipSN()
        {
            PReadChipSN d = new PReadChipSN(Info);
            d.InitPackages();
            await serialPort.SendCmd(d);
            return d;
        }
        /// <summary>
        /// 读取校准记录
        /// </summary>
        public async Task<ReadCalibrationRecord> ReadCalibrationRecord()
        {
            PReadCalibrationRecord d = new PReadCalibrationRecord(Info);
            d.InitPackages();
            await serialPort.SendCmd(d);
            return d;
        }
        /// <summary>
        /// 读取当前工作状态
        /// </summary>
        public async Task<ReadInstrumentWorkingStatus> ReadInstrumentWorkingStatus()
        {
            PReadInstrumentWorkingStatus d = new PReadInstrumentWorkingStatus(Info);
            d.InitPackages();
            await serialPort.SendCmd(d);
            return d;
        }
        /// <summary>
        /// 发送自动校准状态
        /// </summary>
        public async Task<SendAutoCalibration> SendAutoCalibration(bool isOpen)
        {
            PSendAutoCalibration d = new PSendAutoCalibration(Info);
            d.InitPackages(isOpen);
            await serialPort.SendCmd(d);
            return d;
        }
        /// <summary>
        /// 发送铂钴因子
        /// </summary>
        /// <param name="platinumCobaltFactor">铂钴因子</param>
        public async Task<SendPlatinumCobaltFactor> SendPlatinumCobaltFactor(StructPlatinumCobaltFactor platinumCobaltFactor)
        {
            PSendPlatinumCobaltFactor d = new PSendPlatinumCobaltFactor(Info);
            d.InitPackages(platinumCobaltFactor);
            await serialPort.SendCmd(d);
            return d;
        }
        /// <summary>
        /// 获取铂钴因子
        /// </summary>
        public async Task<ReadPlatinumCobaltFactor> ReadPlatinumCobaltFactor()
        {
            PReadPlatinumCobaltFactor d = new PReadPlatinumCobaltFactor(Info);
            // The read is packed with a fixed argument of 0; no caller value reaches the command.
            d.InitPackages(0);
            await serialPort.SendCmd(d);
            return d;
        }
        /// <summary>
        /// 恢复出厂设置
        /// </summary>
        public async Task<SendRestoreFactory> SendRestoreFactory()
        {
            PSendRestoreFactory d = new PSendRestoreFactory(Info);
            d.InitPackages();
            await serialPort.SendCmd(d);
            return d;
        }
        /// <summary>
        /// 发送拨片开关
        /// </summary>
        public async Task<SendPaddleSwitch> SendPaddleSwitch(bool isOpen)
        {
            PSendPaddleSwitch d = new PSendPaddleSwitch(Info);
            d.InitPackages(isOpen);
            await serialPort.SendCmd(d);
            return d;
        }
        /// <summary>
        /// 读取相机参数
        /// </summary>
        public async Task<RendCameraParameters> RendCameraParameters()
        {
            PRendCameraParameters d = new PRendCameraParameters(Info);
            d.InitPackages();
            await serialPort.SendCmd(d);
            return d;
        }
        /// <summary>
        /// 发送相机参数
        /// </summary>
        public async Task<SendCameraParameters> SendCameraParameters(EnumCameraTerminalType terminalType)
        {
            PSendCameraParameters d = new PSendCameraParameters(Info);
            d.InitPackages(terminalType);
            await serialPort.SendCmd(d);
            return d;
        }
        /// <summary>
        /// 发送升级设备（发送固件）
        /// </summary>
        public async Task<SendUpgradeFirmware> SendUpgradeFirmware(byte[] data, int timeout)
        {
            // timeout goes to the command together with the firmware bytes rather than to SendCmd,
            // so the command object carries its own wait limit.
            PSendUpgradeFirmware d = new PSendUpgradeFirmware(Info);
            d.InitPackages(data, timeout);
            await serialPort.SendCmd(d);
            return d;
        }
        /// <summary>
        /// 发送升级程序32字节模式
        /// </summary>
        public async Task<SendUpgradeProgram> SendUpgradeProgram32(byte[] data, int timeout)
        {
            // Works like SendUpgradeFirmware but is packed by the 32-byte-mode command class. It
            // shares the SendUpgradeProgram return type with SendUpgradeProgram58.
            PSendUpgradeProgram32 d = new PSendUpgradeProgram32(Info);
            d.InitPackages(data, timeout);
            await serialPort.SendCmd(d);
            return d;
        }
        /// <summary>
        /// 发送升级程序58模式
        /// </summary>
        public async Task<SendUpgradeProgram> SendUpgradeProgram58(byte[] data, int timeout)
        {
            // Same flow as SendUpgradeProgram32, with only the command class that packs data and
            // timeout changed.
            PSendUpgradeProgram58 d = new PSendUpgradeProgram58(Info);
            d.InitPackages(data, timeout);
            await serialPort.SendCmd(d);
            return d;
        }
        /// <summary>
        /// 发送字库文件
        /// </summary>
        public async Task<CmdType.CmdBase> SendFontLibraryAsync(int id, byte[] data)
        {
            // id and data are packed into one command. The resource downloads return the general
            // CmdType.CmdBase rather than a specific result type.
            PSendFontLibrary d = new PSendFontLibrary(Info);
            d.InitPackages(id, data);
            await serialPort.SendCmd(d);
            return d;
        }
        /// <summary>
        /// 发送多面复合图片
        /// </summary>
        public async Task<CmdType.CmdBase> SendMultiImageAsync(int id, byte[] data)
        {
            PSendMultiImage d = new PSendMultiImage(Info);
            d.InitPackages(id, data);
            await serialPort.SendCmd(d);
            return d;
        }
        /// <summary>
        /// 发送单面复合图片
        /// </summary>
        public async Task<CmdType.CmdBase> SendImageAsync(byte[] data)
        {
            PSendImage d = new PSendImage(Info);
            d.InitPackages(data);
            await serialPort.SendCmd(d);
            return d;
        }
        /// <summary>
        /// 发送图片信息 
        /// </summary>
        public async Task<CmdType.CmdBase> SendImageConfigAsync(StructImageConfig content)
        {
            // The image settings struct is packed as a whole; no image bytes travel with this
            // command.
            PSendImageConfig d = new PSendImageConfig(Info);
            d.InitPackages(content);
            await serialPort.SendCmd(d);
            return d;
        }

        /// <summary>
        /// Has the same id and data shape as the font and image downloads, packed by the
        /// language-file command class.
        /// </summary>
        public async Task<CmdType.CmdBase> SendLanguageFileAsync(int id, byte[] data)
        {
            PSendLanguageFile d = new PSendLanguageFile(Info);
            d.InitPackages(id, data);
            await serialPort.SendCmd(d);
            return d;
        }

        public async Task<CmdType.CmdBase> SendLanguageLengthAsync(int id, byte[] data)
        {
            // This also takes the full data bytes; the language-length command class decides what
            // it packs from them.
            PSendLanguageLength d = new PSendLanguageLength(Info);
            d.InitPackages(id, data);
            await serialPort.SendCmd(d);
            return d;
        }
        #endregion
    }
}
