/*
 * Irradiance module: trigger a measurement, and read or write its StructIrradiance coefficient.
 */
using Spectrophotometer.SerialPorts.PCmd.PIrradianceCmd;
using Spectrophotometer.Structs;
using System.Threading.Tasks;

namespace Spectrophotometer
{
    public interface IIrradiance
    {
        Task<SendIrradianceMeasure> SendIrradianceMeasureAsync();
        Task<SendIrradianceCoefficient> SendIrradianceCoefficientAsync(StructIrradiance coefficient);
        Task<ReadIrradianceCoefficient> ReadIrradianceCoefficientAsync();
    }
}
