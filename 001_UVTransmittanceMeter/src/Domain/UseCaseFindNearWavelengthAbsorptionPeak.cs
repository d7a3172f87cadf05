/*
 * Finds absorption valleys in a transmittance spectrum and returns the wavelength of the valley
 * nearest the target. Valley indices are mapped through the parallel wavelength array.
 */
using System;
using System.Linq;
using UV_TransmittanceMeter.Tool;

namespace UV_TransmittanceMeter.Domain
{
    /// <summary>
    /// 查找给定波长附近的吸收波峰波长值
    /// </summary>
    public class UseCaseFindNearWavelengthAbsorptionPeak
    {
        /// <param name="targetWavelength">目标波长</param>
        /// <param name="wavelengths">波长列表</param>
        /// <param name="spectrum">透射率 Transmittance Data</param>
        public static double Invoke(double targetWavelength, double[] wavelengths, double[] spectrum)
        {
            // The arrays must be parallel, because each valley index is looked up in wavelengths.
            if (wavelengths.Length != spectrum.Length)
            {
                throw new Exception("wavelengths.Length != spectrum.Length");
            }

            var peaks = AbsorptionValleyFinder.FindValleys(spectrum.Select((v) => (float)v).ToArray(), 100, 10, 1, int.MaxValue);
            var peakWavelengths = peaks.Select((index) => wavelengths[index]).ToList();

            // For example, with valleys at 295 and 306 and a target of 300, the result is 295.
            // Ties keep the earlier valley, and no valleys gives 0.
            return peakWavelengths.OrderBy((wavelength) => Math.Abs(wavelength - targetWavelength)).FirstOrDefault();
        }
    }
}
