/*
 * Defines the asynchronous command surface of the colorimeter module, which IDevice exposes
 * through its ColorMeter property. Each method returns a Task of the command type it is named
 * after, taken from the ColorMeterCmd namespace. Factors (linear, regress, wave factor 31 and 44)
 * and sensor data come in Read/Send pairs keyed by an EnumMeasureMode, and each Send variant
 * carries its matching struct as content. Lamp, measure and calibrate commands sit beside reads of
 * raw data and calibration data.
 */
using Spectrophotometer.Cmd.ColorMeterCmd;
using Spectrophotometer.Enums;
using Spectrophotometer.Structs;
using System.Threading.Tasks;

namespace Spectrophotometer
{
    public interface IColorMeter
    {
        Task<SendStandardizeMeasure> SendStandardizeMeasure(EnumMeasureMode mode);
        Task<SendStandardizeLamp> SendStandardizeLamp(bool isOpen);
        Task<SendStandardizeCalibrate> SendStandardizeCalibrate(EnumCaliberateType caliberateType);
        /// <summary>
        /// Raw data is selected by three independent choices: meter size, measure mode and signal
        /// or dark current.
        /// </summary>
        Task<ReadStandardizeRawData> ReadStandardizeRawData(EnumColorMeterType colorMeterType, EnumMeasureMode measureMode, EnumSignalType signalType);
        Task<ReadStandardizeLinearFactor> ReadStandardizeLinearFactor(EnumMeasureMode measureMode);
        Task<ReadStandardizeRegressFactor> ReadStandardizeRegressFactor(EnumMeasureMode measureMode);
        Task<ReadStandardizeWaveFactor31> ReadStandardizeWaveFactor31(EnumMeasureMode measureMode);
        Task<ReadStandardizeWaveFactor44> ReadStandardizeWaveFactor44(EnumMeasureMode measureMode);
        Task<SendStandardizeLinearFactor> SendStandardizeLinearFactor(EnumMeasureMode measureMode, StructColorMeterLinearFactor content);
        Task<SendStandardizeRegressFactor> SendStandardizeRegressFactor(EnumMeasureMode measureMode, StructColorMeterRegressFactor content);
        Task<SendStandardizeWaveFactor31> SendStandardizeWaveFactor31(EnumMeasureMode measureMode, StructColorMeterWaveFactor31 content);
        Task<SendStandardizeWaveFactor44> SendStandardizeWaveFactor44(EnumMeasureMode measureMode, StructColorMeterWaveFactor44 content);
        Task<SendStandardizeSensor> SendStandardizeSensor(EnumMeasureMode measureMode, StructColorMeterSensor content);
        Task<ReadStandardizeSensor> ReadStandardizeSensor(EnumMeasureMode measureMode);
        /// <summary>
        /// Calibration data has a plain form and a 44 form, matching the two wave factor sizes
        /// above.
        /// </summary>
        Task<ReadStandardizeCalibrationData> ReadStandardizeCalibrationData();
        Task<ReadStandardizeCalibrationData44> ReadStandardizeCalibrationData44();
        Task<ReadBlackWhiteCalibrationData> ReadBlackWhiteCalibrationData();
    }
}
