/*
 * Exposes the UV transmittance meter's commands as async methods over one SerialPortHelper. Unlike
 * PSensor, every parameter here goes to the command's constructor, and no InitPackages call is
 * made before SendCmd. Each method returns the command, from which success, error code and parsed
 * data are read.
 */
using Spectrophotometer.Entitys;
using Spectrophotometer.Interface;
using Spectrophotometer.SerialPorts.PCmd.PUVTransmittanceMeterCmd;
using System.Threading.Tasks;

namespace Spectrophotometer.SerialPorts
{
    /// <summary>
    /// UV透光率仪
    /// </summary>
    public class PUVTransmittanceMeter : IUVTransmittanceMeter
    {
        private readonly SerialPortHelper serialPort;
        /// <summary>
        /// Readonly; set once by the constructor and passed to every command.
        /// </summary>
        private readonly DeviceInfo info;

        internal PUVTransmittanceMeter(SerialPortHelper serialPort, DeviceInfo info)
        {
            this.serialPort = serialPort;
            this.info = info;
        }

        /// <summary>
        /// 读取数据目录
        /// </summary>
        public async Task<PReadDataDirectory> ReadDataDirectoryAsync()
        {
            var cmd = new PReadDataDirectory(info);
            await this.serialPort.SendCmd(cmd);
            return cmd;
        }

        /// <summary>
        /// 读取数据测量数据
        /// </summary>
        /// <param name="sampleIndex"></param>
        /// <param name="measureCount"></param>
        /// <param name="waveStart"></param>
        /// <param name="waveCount"></param>
        /// <param name="waveInterval"></param>
        public async Task<PReadDataMeasureData> ReadDataMeasureDataAsync(int sampleIndex, int measureCount, int waveStart, int waveCount, int waveInterval)
        {
            // These five integers pick the sample and the wavelength range to fetch. None is
            // validated here, so for example a waveCount of 0 or a negative sampleIndex reaches
            // the command unchanged.
            var cmd = new PReadDataMeasureData(info, sampleIndex, measureCount, waveStart, waveCount, waveInterval);
            await this.serialPort.SendCmd(cmd);
            return cmd;
        }

        /// <summary>
        /// 读取数据总览
        /// </summary>
        public async Task<PReadDataOverview> ReadDataOverviewAsync(int sampleIndex)
        {
            // sampleIndex is not checked against the directory before the request is sent.
            var cmd = new PReadDataOverview(info, sampleIndex);
            await this.serialPort.SendCmd(cmd);
            return cmd;
        }

        /// <summary>
        /// 读取测量数据
        /// </summary>
        public async Task<PReadMeasureData> ReadMeasureDataAsync()
        {
            var cmd = new PReadMeasureData(info);
            await this.serialPort.SendCmd(cmd);
            return cmd;
        }

        /// <summary>
        /// 读取暗电流原始数据
        /// </summary>
        /// <param name="isMain"></param>
        public async Task<PReadDarkOriginData> ReadDarkOriginDataAsync(bool isMain)
        {
            // isMain goes to the constructor in the same way for each of the three raw reads
            // (dark, origin and sensor).
            var cmd = new PReadDarkOriginData(info, isMain);
            await this.serialPort.SendCmd(cmd);
            return cmd;
        }

        /// <summary>
        /// 读取原始数据
        /// </summary>
        public async Task<PReadOriginData> ReadOriginDataAsync(bool isMain)
        {
            var cmd = new PReadOriginData(info, isMain);
            await this.serialPort.SendCmd(cmd);
            return cmd;
        }

        /// <summary>
        /// 读取传感器数据
        /// </summary>
        public async Task<PReadSensorData> ReadSensorDataAsync(bool isMain)
        {
            var cmd = new PReadSensorData(info, isMain);
            await this.serialPort.SendCmd(cmd);
            return cmd;
        }

        /// <summary>
        /// 发送校准
        /// </summary>
        /// <returns></returns>
        public async Task<Cmd.UVTransmittanceMeterCmd.SendCalibration> SendCalibrationAsync()
        {
            // PSendCalibration is what gets built, but it is returned through the
            // Cmd.UVTransmittanceMeterCmd type.
            var cmd = new PSendCalibration(info);
            await this.serialPort.SendCmd(cmd);
            // A failed send still returns the command, with Success false and an ErrorCode such as
            // Timeout or NotConnected.
            return cmd;
        }

        /// <summary>
        /// 发送测量
        /// </summary>
        /// <returns></returns>
        public async Task<Cmd.UVTransmittanceMeterCmd.SendMeasure> SendMeasureAsync()
        {
            var cmd = new PSendMeasure(info);
            await this.serialPort.SendCmd(cmd);
            return cmd;
        }

        /// <summary>
        /// The offset is passed on as a double; no conversion or range check happens here.
        /// </summary>
        public async Task<PSendWavelengthOffset> SendWavelengthOffsetAsync(double offset)
        {
            var cmd = new PSendWavelengthOffset(info, offset);
            await serialPort.SendCmd(cmd);
            return cmd;
        }
    }
}
