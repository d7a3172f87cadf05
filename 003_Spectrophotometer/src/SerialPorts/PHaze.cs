/*
 * Drives haze commands over the serial port and DeviceInfo shared with PDevice and the other
 * helpers. Each method builds a haze command bound to Info, packs its enum or struct arguments,
 * awaits SendCmd and returns that command. Success and results are read from the returned object.
 */
using Spectrophotometer.Cmd.HazeCmd;
using Spectrophotometer.Entitys;
using Spectrophotometer.Enums;
using Spectrophotometer.SerialPorts.PCmd.PHazeCmd;
using Spectrophotometer.Structs;
using System.Threading.Tasks;

namespace Spectrophotometer.SerialPorts
{
    public class PHaze : IHaze
    {
        #region - 雾度属性及方法 -

        readonly SerialPortHelper serialPort;
        DeviceInfo Info;
        /// <summary>
        /// Internal, so only code in this assembly, such as PDevice, can create it. The port and
        /// Info are stored as given.
        /// </summary>
        internal PHaze(SerialPortHelper serialPort, DeviceInfo Info)
        {
            this.serialPort = serialPort;
            this.Info = Info;
        }
        /// <summary>
        /// 读取雾度原始数据
        /// </summary>
        public async Task<ReadRawData> ReadRawDataAsync()
        {
            PReadRawData d = new PReadRawData(Info);
            d.InitPackages();
            await serialPort.SendCmd(d);
            return d;
        }
        /// <summary>
        /// 读取雾度计算系数
        /// </summary>
        public async Task<ReadStandardizeCoefficient> ReadStandardizeCoefficientAsync(EnumHazeStandardizeType standardizeType, int caliber)
        {
            PReadStandardizeCoefficient d = new PReadStandardizeCoefficient(Info);
            // The third packed value is fixed at 0, so callers choose only the standardize type
            // and the caliber.
            d.InitPackages(standardizeType, caliber, 0);
            await serialPort.SendCmd(d);
            return d;
        }
        /// <summary>
        /// 发送雾度校准
        /// </summary>
        public async Task<SendCalibration> SendCalibrationAsync(EnumHazeCalibrationType calibrationType, EnumHazeLightSource lightSource, EnumHazeAngle angle)
        {
            PSendCalibration d = new PSendCalibration(Info);
            // Calibration and measurement take the same light source and angle enums, packed after
            // the operation type in the same order.
            d.InitPackages(calibrationType, lightSource, angle);
            await serialPort.SendCmd(d);
            return d;
        }
        /// <summary>
        /// 发送雾度测量
        /// </summary>
        public async Task<SendMeasure> SendMeasureAsync(EnumHazeMeasureType measureType, EnumHazeLightSource lightSource, EnumHazeAngle angle)
        {
            PSendMeasure d = new PSendMeasure(Info);
            d.InitPackages(measureType, lightSource, angle);
            await serialPort.SendCmd(d);
            return d;
        }
        /// <summary>
        /// 发送雾度计算系数
        /// </summary>
        public async Task<SendStandardizeCoefficient> SendStandardizeCoefficientAsync(StructHazeCoefficient coefficient, int caliber)
        {
            PSendStandardizeCoefficient d = new PSendStandardizeCoefficient(Info);
            // caliber is packed alongside the coefficient, matching the caliber argument of
            // ReadStandardizeCoefficientAsync.
            d.InitPackages(coefficient, caliber);
            await serialPort.SendCmd(d);
            return d;
        }

        #endregion
    }
}
