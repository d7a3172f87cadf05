/*
 * Reads and writes the uniformity coefficient and starts uniformity measurements, over the serial
 * port and DeviceInfo passed in by PDevice. Each method builds the command bound to Info, packs
 * it, awaits SendCmd and returns the command itself.
 */
using Spectrophotometer.Cmd;
using Spectrophotometer.Entitys;
using Spectrophotometer.SerialPorts.PCmd.PIrradianceCmd;
using Spectrophotometer.Structs;
using System.Threading.Tasks;
using ReadIrradianceCoefficient = Spectrophotometer.SerialPorts.PCmd.PIrradianceCmd.ReadIrradianceCoefficient;
using SendIrradianceCoefficient = Spectrophotometer.SerialPorts.PCmd.PIrradianceCmd.SendIrradianceCoefficient;
using SendIrradianceMeasure = Spectrophotometer.SerialPorts.PCmd.PIrradianceCmd.SendIrradianceMeasure;

namespace Spectrophotometer.SerialPorts
{
    public class PIrradiance : IIrradiance
    {
        #region - 照度属性及方法 -
        readonly SerialPortHelper serialPort;
        DeviceInfo Info;
        internal PIrradiance(SerialPortHelper serialPort, DeviceInfo Info)
        {
            this.serialPort = serialPort;
            this.Info = Info;
        }
        /// <summary>
        /// 读取均匀度系数
        /// </summary>
        public async Task<ReadIrradianceCoefficient> ReadIrradianceCoefficientAsync()
        {
            ReadIrradianceCoefficient d = new ReadIrradianceCoefficient(Info);
            // The read is packed with a fixed argument of 0; callers pass nothing.
            d.InitPackages(0);
            await serialPort.SendCmd(d);
            return d;
        }
        /// <summary>
        /// 发送均匀度系数
        /// </summary>
        public async Task<SendIrradianceCoefficient> SendIrradianceCoefficientAsync(StructIrradiance coefficient)
        {
            SendIrradianceCoefficient d = new SendIrradianceCoefficient(Info);
            // The coefficient struct is packed as a whole into the command before sending.
            d.InitPackages(coefficient);
            await serialPort.SendCmd(d);
            return d;
        }
        /// <summary>
        /// 发送均匀度测量
        /// </summary>
        public async Task<SendIrradianceMeasure> SendIrradianceMeasureAsync()
        {
            SendIrradianceMeasure d = new SendIrradianceMeasure(Info);
            d.InitPackages();
            await serialPort.SendCmd(d);
            return d;
        }
        #endregion
    }
}
