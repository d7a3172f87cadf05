/*
 * Sends gloss-meter commands through the serial port and DeviceInfo that PDevice passes in, so it
 * shares the connection with every other helper. Each method builds a gloss command bound to Info,
 * packs its arguments with InitPackages, awaits SendCmd and returns that same command object. The
 * caller reads the result from that object.
 */
using Spectrophotometer.Cmd.GlossCmd;
using Spectrophotometer.Entitys;
using Spectrophotometer.Enums;
using Spectrophotometer.SerialPorts.PCmd.PGlossCmd;
using System.Threading.Tasks;

namespace Spectrophotometer.SerialPorts
{
    public class PGloss : IGloss
    {
        #region - 测量属性及方法 -
        readonly SerialPortHelper serialPort;
        DeviceInfo Info;
        /// <summary>
        /// The constructor is internal, so only code in this assembly, such as PDevice, can create
        /// the helper. Both arguments are stored as given, with no checks.
        /// </summary>
        internal PGloss(SerialPortHelper serialPort, DeviceInfo Info)
        {
            this.serialPort = serialPort;
            this.Info = Info;
        }

        /// <summary>
        /// 读取光泽度单个标板
        /// <para>index:标板索引</para>
        /// </summary>
        public async Task<ReadSingleSandard> ReadSingleSandardAsync(int index)
        {
            // index is passed unchanged to the command as the standard board to read.
            PReadSingleSandard d = new PReadSingleSandard(Info);
            d.InitPackages(index);
            await serialPort.SendCmd(d);
            return d;
        }
        /// <summary>
        /// 读取光泽度计算系数
        /// <para>T:泛型</para>
        /// </summary>
        public async Task<ReadStandardizeCoefficient<T>> ReadStandardizeCoefficientAsync<T>() where T : struct
        {
            // The caller chooses the coefficient layout of the result through T, which must be a
            // value type. The read itself is packed with a fixed 0.
            PReadStandardizeCoefficient<T> d = new PReadStandardizeCoefficient<T>(Info);
            d.InitPackages(0);
            await serialPort.SendCmd(d);
            return d;
        }
        /// <summary>
        /// 读取光泽度标准器原始数据
        /// </summary>
        public async Task<ReadStandardizeRawData> ReadStandardizeRawDataAsync()
        {
            PReadStandardizeRawData d = new PReadStandardizeRawData(Info);
            d.InitPackages();
            await serialPort.SendCmd(d);
            return d;
        }
        /// <summary>
        /// 读取光泽度标准板数量
        /// </summary>
        public async Task<ReadStandardsCount> ReadStandardsCountAsync()
        {
            PReadStandardsCount d = new PReadStandardsCount(Info);
            d.InitPackages();
            await serialPort.SendCmd(d);
            return d;
        }
        /// <summary>
        /// 发送光泽度校准
        /// <para>calibrationType:光泽度校准数据类型</para>
        /// </summary>
        public async Task<SendCalibration> SendCalibrationAsync(EnumGlossCalibrationType calibrationType)
        {
            // This resolves to the PSendCalibration in the gloss command namespace, which takes an
            // EnumGlossCalibrationType. It is separate from the device-level calibration command
            // that PDevice sends.
            PSendCalibration d = new PSendCalibration(Info);
            d.InitPackages(calibrationType);
            await serialPort.SendCmd(d);
            return d;
        }
        /// <summary>
        /// 发送光泽度测量
        /// </summary>
        public async Task<SendMeasure> SendMeasureAsync()
        {
            // The measurement takes no arguments; InitPackages is called with none.
            PSendMeasure d = new PSendMeasure(Info);
            d.InitPackages();
            await serialPort.SendCmd(d);
            return d;
        }
        /// <summary>
        /// 发送光泽度计算系数
        /// <para>content:光泽度计算系数</para>
        /// </summary>
        public async Task<SendStandardizeCoefficient> SendStandardizeCoefficientAsync<T>(T content) where T : struct
        {
            // T only lets any struct be passed in. The command type built here is not generic,
            // unlike the one in ReadStandardizeCoefficientAsync.
            PSendStandardizeCoefficient d = new PSendStandardizeCoefficient(Info);
            d.InitPackages(content);
            await serialPort.SendCmd(d);
            return d;
        }
        /// <summary>
        /// 发送标准器测量
        /// </summary>
        public async Task<SendStandardizeMeasure> SendStandardizeMeasureAsync()
        {
            PSendStandardizeMeasure d = new PSendStandardizeMeasure(Info);
            d.InitPackages();
            await serialPort.SendCmd(d);
            return d;
        }
        /// <summary>
        /// 读取光泽度单个样品数据
        /// </summary>
        public async Task<ReadSingleSample> ReadSingleSampleAsync(int standardIndex, int sampelIndex)
        {
            // Both indexes go into one command, in the order standardIndex, then sampelIndex.
            PReadSingleSample d = new PReadSingleSample(Info);
            d.InitPackages(standardIndex, sampelIndex);
            await serialPort.SendCmd(d);
            return d;
        }
        /// <summary>
        /// 读取光泽度样品数量
        /// </summary>
        public async Task<ReadSamplesCount> ReadSamplesCountAsync(int standardIndex)
        {
            // standardIndex is the only value packed into this count request.
            PReadSamplesCount d = new PReadSamplesCount(Info);
            d.InitPackages(standardIndex);
            await serialPort.SendCmd(d);
            return d;
        }
        #endregion
    }
}
