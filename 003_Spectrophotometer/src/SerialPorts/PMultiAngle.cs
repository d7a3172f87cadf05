/*
 * Exposes the multi-angle reflectometer's operations as async methods over one SerialPortHelper
 * and DeviceInfo given at construction. Each method creates the matching command object, fills its
 * request where parameters are needed, awaits SendCmd and returns that same command. Success,
 * error code, message and parsed data are read from the returned object, because SendCmd records
 * failures on the command rather than throwing. Calls must not overlap: SendCmd rejects a command
 * while a previous one is still waiting for its reply.
 */
using Spectrophotometer.Entitys;
using Spectrophotometer.Enums;
using Spectrophotometer.Structs;
using System.Threading.Tasks;
using Spectrophotometer.SerialPorts.PCmd.PMultiAngle;

namespace Spectrophotometer.SerialPorts
{
    /// <summary>
    /// 多角度反射仪
    /// </summary>
    public class PMultiAngle : IMultiAngle
    {
        /// <summary>
        /// Every command goes through this port wrapper. Its waitReply flag makes it reject a
        /// command sent while another is still waiting for a reply.
        /// </summary>
        private readonly SerialPortHelper serialPort;
        /// <summary>
        /// Passed to each command's constructor and not changed here.
        /// </summary>
        private DeviceInfo Info;

        /// <summary>
        /// Internal, so instances are only created inside this assembly, with a helper already
        /// built for the device.
        /// </summary>
        internal PMultiAngle(SerialPortHelper serialPort, DeviceInfo Info)
        {
            this.serialPort = serialPort;
            this.Info = Info;
        }

        /// <summary>
        /// 读取光源标准化修正系数
        /// </summary>
        public async Task<ReadStandardizeCoefficient> ReadStandardizeCoefficientAsync(EnumMultiAngleMeasureMode mode)
        {
            // The empty initializer sets no properties; the request frame is built only by the
            // InitPackages call below.
            var cmd = new ReadStandardizeCoefficient(Info)
            {
            };
            // SendCmd takes the frame at SendPackages[SendIndex], so the request must be queued
            // before sending.
            cmd.InitPackages(mode);
            await serialPort.SendCmd(cmd);
            // The command is returned whether or not it succeeded. A busy port, closed port,
            // timeout or parse failure is recorded in Success, ErrorCode and Message instead of
            // being thrown, so check those before reading the data.
            return cmd;
        }

        /// <summary>
        /// 读取光源标准化原始数据
        /// </summary>
        /// <param name="lightSource"></param>
        /// <param name="sensorAngle"></param>
        /// <returns></returns>
        public async Task<ReadStandardizeRawData> ReadStandardizeRawDataAsync(EnumMultiAngleLightSource lightSource, EnumMultiAngleSensorAngle sensorAngle)
        {
            var cmd = new ReadStandardizeRawData(Info)
            {
            };
            // Both the light source and the sensor angle go to InitPackages, which builds the
            // request from them.
            cmd.InitPackages(lightSource, sensorAngle);
            await serialPort.SendCmd(cmd);
            return cmd;
        }

        /// <summary>
        /// 读取波长信息
        /// </summary>
        public async Task<ReadWaveLength> ReadWaveLengthAsync()
        {
            var cmd = new ReadWaveLength(Info)
            {
            };
            // Unlike the argument-free commands further down, this one queues its frame with an
            // explicit InitPackages call.
            cmd.InitPackages();
            await serialPort.SendCmd(cmd);
            return cmd;
        }

        /// <summary>
        /// 发送校准
        /// </summary>
        public async Task<SendCalibration> SendCalibrationAsync(EnumCaliberateType caliberateType)
        {
            // A new command object is made on each call, so the ErrorCode and data from an earlier
            // calibration never carry over.
            var cmd = new SendCalibration(Info);
            cmd.InitPackages(caliberateType);
            await serialPort.SendCmd(cmd);
            return cmd;
        }

        /// <summary>
        /// 测量
        /// </summary>
        /// <param name="lightSource"></param>
        /// <param name="mode"></param>
        public async Task<SendMeasure> SendMeasureAsync(EnumMultiAngleLightSource lightSource, EnumMeasureMode mode)
        {
            var cmd = new SendMeasure(Info);
            // SendMeasure here resolves to the PCmd.PMultiAngle class through the using directive.
            // It is not the PSendMeasure that SerialPortHelper checks incoming frames against.
            cmd.InitPackages(lightSource, mode);
            await serialPort.SendCmd(cmd);
            return cmd;
        }


        /// <summary>
        /// The three measurement reads (Sg, Cv, Co) send their commands as constructed, with no
        /// InitPackages call or parameters here.
        /// </summary>
        public async Task<ReadMeasureDataSg> ReadMeasureDataSgAsync()
        {
            var cmd = new ReadMeasureDataSg(Info);
            await serialPort.SendCmd(cmd);
            return cmd;
        }

        public async Task<ReadMeasureDataCv> ReadMeasureDataCvAsync()
        {
            var cmd = new ReadMeasureDataCv(Info);
            await serialPort.SendCmd(cmd);
            return cmd;
        }

        public async Task<ReadMeasureDataCo> ReadMeasureDataCoAsync()
        {
            var cmd = new ReadMeasureDataCo(Info);
            await serialPort.SendCmd(cmd);
            return cmd;
        }

        /// <summary>
        /// 发送测量影响全部
        /// </summary>
        public async Task<SendMeasureAllEffect> SendMeasureAllEffectAsync()
        {
            // Takes no parameters; the returned command holds whatever its Handle parsed from the
            // reply.
            var cmd = new SendMeasureAllEffect(Info);
            await serialPort.SendCmd(cmd);
            return cmd;
        }

        /// <summary>
        /// 发送测量影响全部-铂钴
        /// </summary>
        public async Task<SendMeasureCo> SendMeasureCoAsync()
        {
            var cmd = new SendMeasureCo(Info);
            await serialPort.SendCmd(cmd);
            return cmd;
        }

        /// <summary>
        /// 发送测量影响全部-光泽、彩色
        /// </summary>
        public async Task<SendMeasureSgCv> SendMeasureSgCvAsync()
        {
            var cmd = new SendMeasureSgCv(Info);
            await serialPort.SendCmd(cmd);
            return cmd;
        }

        /// <summary>
        /// 发送光源标准化定标
        /// </summary>
        public async Task<SendStandardizeCalibration> SendStandardizeCalibrationAsync(EnumCaliberateType caliberateType, EnumMultiAngleLightSource lightSource, short integralTime, short current)
        {
            // integralTime and current are short values; InitPackages receives them unchanged,
            // together with the calibration type and light source.
            var cmd = new SendStandardizeCalibration(Info);
            cmd.InitPackages(caliberateType, lightSource, integralTime, current);
            await serialPort.SendCmd(cmd);
            return cmd;
        }

        /// <summary>
        /// 发送光源标准化修正系数
        /// </summary>
        /// <param name="coefficient"></param>
        /// <param name="mode"></param>
        public async Task<SendStandardizeCoefficient> SendStandardizeCoefficientAsync(StructMultiAngleCoefficient coefficient, EnumMultiAngleMeasureMode mode)
        {
            // InitPackages may queue more than one frame. SendCmd keeps sending from SendPackages
            // for as long as the command reports IsSend and has not failed.
            var cmd = new SendStandardizeCoefficient(Info);
            cmd.InitPackages(coefficient, mode);
            await serialPort.SendCmd(cmd);
            return cmd;
        }

        /// <summary>
        /// 发送光源标准化测量
        /// </summary>
        public async Task<SendStandardizeMeasure> SendStandardizeMeasureAsync(EnumMultiAngleLightSource lightSource, short integralTime, short current)
        {
            var cmd = new SendStandardizeMeasure(Info);
            cmd.InitPackages(lightSource, integralTime, current);
            await serialPort.SendCmd(cmd);
            return cmd;
        }

        /// <summary>
        /// 发送波长信息
        /// </summary>
        public async Task<SendWaveLength> SendWaveLengthAsync(StructSensorWaveLength waveLength)
        {
            // Takes the same StructSensorWaveLength type as PSensor.SendSensorCoefficientAsync,
            // but sends it through the multi-angle SendWaveLength command.
            var cmd = new SendWaveLength(Info);
            cmd.InitPackages(waveLength);
            await serialPort.SendCmd(cmd);
            return cmd;
        }

        /// <summary>
        /// 读取目标数量
        /// </summary>
        /// <returns></returns>
        public async Task<ReadTargetCount> ReadTargetCountAsync()
        {
            var cmd = new ReadTargetCount(Info);
            await serialPort.SendCmd(cmd);
            return cmd;
        }

        /// <summary>
        /// 读取目标
        /// </summary>
        /// <param name="targetIndex"></param>
        /// <returns></returns>
        public async Task<ReadTarget> ReadTargetAsync(int targetIndex)
        {
            // Target and sample commands take their indexes through the constructor rather than
            // InitPackages. The indexes are not range-checked here, so a value outside what
            // ReadTargetCountAsync or ReadSampleCountAsync reported reaches the command unchanged.
            var cmd = new ReadTarget(Info, targetIndex);
            await serialPort.SendCmd(cmd);
            return cmd;
        }

        /// <summary>
        /// 发送删除所有目标
        /// </summary>
        /// <returns></returns>
        public async Task<SendDeleteAllTarget> SendDeleteAllTargetAsync()
        {
            var cmd = new SendDeleteAllTarget(Info);
            await serialPort.SendCmd(cmd);
            return cmd;
        }

        /// <summary>
        /// 发送删除目标
        /// </summary>
        /// <param name="targetIndex"></param>
        /// <returns></returns>
        public async Task<SendDeleteTarget> SendDeleteTargetAsync(int targetIndex)
        {
            var cmd = new SendDeleteTarget(Info, targetIndex);
            await serialPort.SendCmd(cmd);
            return cmd;
        }

        /// <summary>
        /// 读取试样数量
        /// </summary>
        /// <param name="targetIndex"></param>
        /// <returns></returns>
        public async Task<ReadSampleCount> ReadSampleCountAsync(int targetIndex)
        {
            var cmd = new ReadSampleCount(Info, targetIndex);
            await serialPort.SendCmd(cmd);
            return cmd;
        }

        /// <summary>
        /// 读取试样
        /// </summary>
        /// <param name="targetIndex"></param>
        /// <param name="sampleIndex"></param>
        /// <returns></returns>
        public async Task<ReadSample> ReadSampleAsync(int targetIndex, int sampleIndex)
        {
            var cmd = new ReadSample(Info, targetIndex, sampleIndex);
            await serialPort.SendCmd(cmd);
            return cmd;
        }

        /// <summary>
        /// 发送删除所有试样
        /// </summary>
        /// <param name="targetIndex"></param>
        /// <returns></returns>
        public async Task<SendDeleteAllSample> SendDeleteAllSampleAsync(int targetIndex)
        {
            var cmd = new SendDeleteAllSample(Info, targetIndex);
            await serialPort.SendCmd(cmd);
            return cmd;
        }

        /// <summary>
        /// 发送删除试样
        /// </summary>
        /// <param name="targetIndex"></param>
        /// <param name="sampleIndex"></param>
        /// <returns></returns>
        public async Task<SendDeleteSample> SendDeleteSampleAsync(int targetIndex, int sampleIndex)
        {
            var cmd = new SendDeleteSample(Info, targetIndex, sampleIndex);
            await serialPort.SendCmd(cmd);
            return cmd;
        }


        /// <summary>
        /// 发送目标和试样下载
        /// </summary>
        /// <param name="deviceData"></param>
        /// <returns></returns>
        public async Task<SendDownload> SendDownloadAsync(MultiAngleDeviceData deviceData)
        {
            // The whole MultiAngleDeviceData object goes to the constructor. SendCmd then sends
            // frames from SendPackages one after another while the command reports IsSend, so a
            // download needing several frames needs no extra calls here.
            var cmd = new SendDownload(Info, deviceData);
            await serialPort.SendCmd(cmd);
            return cmd;
        }
    }
}
