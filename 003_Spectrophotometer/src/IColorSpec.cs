/*
 * Defines the asynchronous command surface of the spectral module, exposed as IDevice.ColorSpec.
 * Lamp and motor are switched on or off, and the motor call names which motor through
 * EnumMotorType. Measure and calibrate take separate SCI and SCE times. Polyline factors, sensor
 * wavelength with linear factor, and green data each come in Read/Send pairs of typed structs.
 */
using Spectrophotometer.Cmd.ColorSpecCmd;
using Spectrophotometer.Enums;
using Spectrophotometer.Structs;
using System.Threading.Tasks;

namespace Spectrophotometer
{
    public interface IColorSpec
    {
        Task<SendStandardizeLamp> SendStandardizeLamp(bool isOpen);
        Task<SendStandardizeMotor> SendStandardizeMotor(bool isOpen, EnumMotorType motorType);
        /// <summary>
        /// Pixels defaults to 256 when omitted, as in SendStandardizeCalibrate and
        /// ReadStandardizeRawData.
        /// </summary>
        Task<SendStandardizeMeasure> SendStandardizeMeasure(int sci_time, int sce_time, int pixels = 256);
        Task<SendStandardizeCalibrate> SendStandardizeCalibrate(EnumCaliberateType type, int sci_time, int sce_time, int pixels = 256);
        Task<ReadStandardizeSensorWaveLengthAndLinearFactor> ReadStandardizeSensorWaveLengthAndLinearFactor();
        Task<ReadStandardizePolylineFactor> ReadStandardizePolylineFactor();
        Task<SendStandardizePolylineFactor> SendStandardizePolylineFactor(StructPolylineFactor polylineFactor);
        /// <summary>
        /// Wavelength and linear factor are written together in one command, mirroring the combined
        /// read.
        /// </summary>
        Task<SendStandardizeSensorWaveLengthAndLinearFactor> SendStandardizeSensorWaveLengthAndLinearFactor(StructSensorWaveLength waveLength, StructLinearFactor linearFactor);
        Task<ReadStandardizeRepetitiveData> ReadStandardizeRepetitiveData(EnumRepetitiveType repetitiveType);
        Task<ReadStandardizeRawData> ReadStandardizeRawData(int pixels = 256);
        Task<ReadGreenData> ReadGreenData();
        Task<SendGreenData> SendGreenData(StructGreen content);
    }
}
