/*
 * Turns one measurement into a display row. It formats the computed results as two-decimal strings
 * with % or nm units, adds the UVA/UVB ratio, and rebuilds the wavelength axis from the start
 * value, the interval and the point count.
 */
using System.Linq;
using UV_TransmittanceMeter.Data.Entity;
using UV_TransmittanceMeter.Tool;

namespace UV_TransmittanceMeter.Domain
{
    public class UserCaseCreateSingleMeasureResultItem
    {
        public static SingleMeasureResultItem Invoke(MeasureResult measureResult, int number, string sampleName)
        {
            // CalcResult must hold every key read below. For the axis, start 290, interval 1 and
            // count 3 give 290, 291 and 292.
            return new SingleMeasureResultItem
            {
                Number = number,
                SampleName = sampleName,
                TestName = measureResult.TestName,
                CreateTime = TimeFormat.ToStrTime(measureResult.CreateTime),
                UPF = measureResult.CalcResult["UPF"].ToString("F2"),
                AvgTransSpectrum = $"{measureResult.CalcResult["AvgTrans"]:0.00}%",
                UVA = $"{measureResult.CalcResult["UVA"]:0.00}%",
                UVB = $"{measureResult.CalcResult["UVB"]:0.00}%",
                UVAUVBRatio = $"{(measureResult.CalcResult["UVA"] / measureResult.CalcResult["UVB"]):0.00}",
                UVACut = $"{measureResult.CalcResult["UVACut"]:0.00}%",
                UVBCut = $"{measureResult.CalcResult["UVBCut"]:0.00}%",
                UVCut = $"{measureResult.CalcResult["UVCut"]:0.00}%",
                CriticalWavelength = $"{measureResult.CalcResult["CriticalWavelength"]:0.00}nm",
                Spectrums = measureResult.Spectrums,
                Wavelengths = Enumerable.Range(0, measureResult.WaveCount).Select((i) => (float)measureResult.WaveStart + measureResult.WaveInterval * i).ToList(),
            };
        }
    }
}
