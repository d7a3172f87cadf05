/*
 * Sensor module commands: channel count, wavelength coefficients, and signal or dark-current
 * measurement over chosen pixels.
 */
using Spectrophotometer.Cmd.SensorCmd;
using Spectrophotometer.Structs;
using System.Threading.Tasks;

namespace Spectrophotometer
{
    public interface ISensor
    {
        Task<ReadChannelCount> ReadChannelCountAsync();
        Task<ReadSensorCoefficient> ReadSensorCoefficientAsync();
        /// <summary>
        /// Both measurements take the pixel list, a uint integral time and a ushort accumulation
        /// count.
        /// </summary>
        Task<SendMeasureDarkCurrent> SendMeasureDarkCurrentAsync(ushort[] pixels, uint integralTime, ushort accumulationTimes);
        Task<SendSensorCoefficient> SendSensorCoefficientAsync(StructSensorWaveLength coefficient);
        Task<SendSensorMeasure> SendSensorMeasureAsync(ushort[] pixels, bool isDeductDarkcurrent, uint integralTime, ushort accumulationTimes);
    }
}
