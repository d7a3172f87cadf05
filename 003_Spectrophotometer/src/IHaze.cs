/*
 * Haze module commands, exposed as IDevice.Haze. Measure and calibrate each pick a standard or
 * type, a light source (A, C, D65) and a 2° or 10° angle. Coefficients are read and written per
 * standardize type and an integer caliber.
 */
using Spectrophotometer.Cmd.HazeCmd;
using Spectrophotometer.Enums;
using Spectrophotometer.Structs;
using System.Threading.Tasks;

namespace Spectrophotometer
{
    public interface IHaze
    {
        Task<ReadRawData> ReadRawDataAsync();
        Task<ReadStandardizeCoefficient> ReadStandardizeCoefficientAsync(EnumHazeStandardizeType standardizeType, int caliber);
        Task<SendCalibration> SendCalibrationAsync(EnumHazeCalibrationType calibrationType, EnumHazeLightSource lightSource, EnumHazeAngle angle);
        Task<SendMeasure> SendMeasureAsync(EnumHazeMeasureType measureType, EnumHazeLightSource lightSource, EnumHazeAngle angle);
        Task<SendStandardizeCoefficient> SendStandardizeCoefficientAsync(StructHazeCoefficient coefficient, int caliber);
    }
}
