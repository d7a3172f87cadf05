/*
 * Multi-angle module commands, exposed as IDevice.MultiAngle. Stored results form two levels:
 * targets by index, and samples by index under a target, with counts, reads and deletes at each
 * level. Measurements pick one of seven light sources and a measure mode. Standardize commands
 * also take integral time and current as shorts. Coefficients are keyed by one of twelve
 * EnumMultiAngleMeasureMode values, grouped under ±15° and ±45°.
 */
using Spectrophotometer.Enums;
using Spectrophotometer.Structs;
using Spectrophotometer.Entitys;
using Spectrophotometer.SerialPorts.PCmd.PMultiAngle;
using System.Threading.Tasks;

namespace Spectrophotometer
{
    public interface IMultiAngle
    {
        Task<SendMeasure> SendMeasureAsync(EnumMultiAngleLightSource lightSource, EnumMeasureMode mode);
        /// <summary>
        /// All-effect, Co and SgCv measurements each have their own result reads below.
        /// </summary>
        Task<SendMeasureAllEffect> SendMeasureAllEffectAsync();
        Task<SendMeasureCo> SendMeasureCoAsync();
        Task<SendMeasureSgCv> SendMeasureSgCvAsync();
        Task<ReadMeasureDataSg> ReadMeasureDataSgAsync();
        Task<ReadMeasureDataCv> ReadMeasureDataCvAsync();
        Task<ReadMeasureDataCo> ReadMeasureDataCoAsync();
        Task<ReadTargetCount> ReadTargetCountAsync();
        Task<ReadTarget> ReadTargetAsync(int targetIndex);
        Task<SendDeleteAllTarget> SendDeleteAllTargetAsync();
        Task<SendDeleteTarget> SendDeleteTargetAsync(int targetIndex);
        Task<ReadSampleCount> ReadSampleCountAsync(int targetIndex);
        Task<ReadSample> ReadSampleAsync(int targetIndex, int sampleIndex);
        Task<SendDeleteAllSample> SendDeleteAllSampleAsync(int targetIndex);
        Task<SendDeleteSample> SendDeleteSampleAsync(int targetIndex, int sampleIndex);
        Task<SendDownload> SendDownloadAsync(MultiAngleDeviceData deviceData);
        Task<SendCalibration> SendCalibrationAsync(EnumCaliberateType caliberateType);

        Task<SendStandardizeMeasure> SendStandardizeMeasureAsync(EnumMultiAngleLightSource lightSource, short integralTime, short current);
        Task<SendStandardizeCalibration> SendStandardizeCalibrationAsync(EnumCaliberateType caliberateType, EnumMultiAngleLightSource lightSource, short integralTime, short current);
        Task<SendWaveLength> SendWaveLengthAsync(StructSensorWaveLength waveLength);
        Task<SendStandardizeCoefficient> SendStandardizeCoefficientAsync(StructMultiAngleCoefficient coefficient, EnumMultiAngleMeasureMode mode);
        /// <summary>
        /// Raw data is chosen per light source and sensor: the 15°, 45°, or both.
        /// </summary>
        Task<ReadStandardizeRawData> ReadStandardizeRawDataAsync(EnumMultiAngleLightSource lightSource, EnumMultiAngleSensorAngle sensorAngle);
        Task<ReadWaveLength> ReadWaveLengthAsync();

        Task<ReadStandardizeCoefficient> ReadStandardizeCoefficientAsync(EnumMultiAngleMeasureMode mode);
    }
}
