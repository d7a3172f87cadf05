/*
 * Wraps the transmission spectrometer's commands as async calls over one SerialPortHelper. Each
 * method creates the P-prefixed command, queues its request frame with InitPackages, awaits
 * SendCmd and returns the command as its Cmd.SensorCmd type. Results and failures are read from
 * the returned object. A call made while the helper is waiting on another reply returns at once
 * with ErrorCode Executing.
 */
using Spectrophotometer.Entitys;
using Spectrophotometer.Interface;
using Spectrophotometer.SerialPorts.PCmd.PSensorCmd;
using Spectrophotometer.Structs;
using System.Threading.Tasks;

namespace Spectrophotometer.SerialPorts
{
    /// <summary>
    /// 投射式光谱测试仪
    /// </summary>
    public class PSensor : ISensor
    {
        /// <summary>
        /// All five methods go through this helper, which runs one command at a time.
        /// </summary>
        private readonly SerialPortHelper serialPort;
        private DeviceInfo Info;

        internal PSensor(SerialPortHelper serialPort, DeviceInfo Info)
        {
            this.serialPort = serialPort;
            this.Info = Info;
        }

        /// <summary>
        /// 读取通道数
        /// </summary>
        /// <returns></returns>
        public async Task<Cmd.SensorCmd.ReadChannelCount> ReadChannelCountAsync()
        {
            // Callers receive the Cmd.SensorCmd type, so code using ISensor does not depend on the
            // P class.
            var cmd = new PReadChannelCount(Info);
            cmd.InitPackages();
            await this.serialPort.SendCmd(cmd);
            return cmd;
        }

        /// <summary>
        /// 读取波长系数
        /// </summary>
        /// <returns></returns>
        public async Task<Cmd.SensorCmd.ReadSensorCoefficient> ReadSensorCoefficientAsync()
        {
            var cmd = new PReadSensorCoefficient(Info);
            cmd.InitPackages();
            await this.serialPort.SendCmd(cmd);
            return cmd;
        }

        /// <summary>
        /// 发送暗电流测量
        /// </summary>
        /// <param name="pixels"></param>
        /// <param name="integralTime"></param>
        /// <param name="accumulationTimes"></param>
        /// <returns></returns>
        public async Task<Cmd.SensorCmd.SendMeasureDarkCurrent> SendMeasureDarkCurrentAsync(ushort[] pixels, uint integralTime, ushort accumulationTimes)
        {
            var cmd = new PSendMeasureDarkCurrent(Info);
            // pixels, integralTime and accumulationTimes all go to InitPackages; the pixels array
            // is not checked for null or length here.
            cmd.InitPackages(pixels, integralTime, accumulationTimes);
            await this.serialPort.SendCmd(cmd);
            return cmd;
        }

        /// <summary>
        /// 发送波长系数
        /// </summary>
        /// <param name="coefficient"></param>
        /// <returns></returns>
        public async Task<Cmd.SensorCmd.SendSensorCoefficient> SendSensorCoefficientAsync(StructSensorWaveLength coefficient)
        {
            var cmd = new PSendSensorCoefficient(Info);
            cmd.InitPackages(coefficient);
            await this.serialPort.SendCmd(cmd);
            return cmd;
        }

        /// <summary>
        /// 发送测量
        /// </summary>
        /// <param name="pixels"></param>
        /// <param name="isDeductDarkcurrent"></param>
        /// <param name="integralTime"></param>
        /// <param name="accumulationTimes"></param>
        /// <returns></returns>
        public async Task<Cmd.SensorCmd.SendSensorMeasure> SendSensorMeasureAsync(ushort[] pixels, bool isDeductDarkcurrent, uint integralTime, ushort accumulationTimes)
        {
            var cmd = new PSendSensorMeasure(Info);
            // Takes the same parameters as the dark-current command, plus isDeductDarkcurrent, and
            // passes them all unchanged to InitPackages.
            cmd.InitPackages(pixels, isDeductDarkcurrent, integralTime, accumulationTimes);
            await this.serialPort.SendCmd(cmd);
            return cmd;
        }
    }
}
