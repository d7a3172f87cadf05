/*
 * Gloss module commands, exposed as IDevice.Gloss. Samples are addressed under a standard index,
 * so a sample count or single sample needs the standard first. Coefficients are read and written
 * generically over any struct type, so the caller chooses the layout on both sides.
 */
using Spectrophotometer.Cmd.GlossCmd;
using Spectrophotometer.Enums;
using System.Threading.Tasks;

namespace Spectrophotometer
{
    public interface IGloss
    {
        Task<ReadSingleSandard> ReadSingleSandardAsync(int index);
        Task<ReadStandardizeCoefficient<T>> ReadStandardizeCoefficientAsync<T>() where T : struct;
        Task<ReadStandardizeRawData> ReadStandardizeRawDataAsync();
        Task<ReadStandardsCount> ReadStandardsCountAsync();
        /// <summary>
        /// The calibration type picks air, template, or both (value 2).
        /// </summary>
        Task<SendCalibration> SendCalibrationAsync(EnumGlossCalibrationType calibrationType);
        Task<SendMeasure> SendMeasureAsync();
        Task<SendStandardizeCoefficient> SendStandardizeCoefficientAsync<T>(T content) where T : struct;
        Task<SendStandardizeMeasure> SendStandardizeMeasureAsync();
        Task<ReadSingleSample> ReadSingleSampleAsync(int standardIndex, int sampelIndex);
        Task<ReadSamplesCount> ReadSamplesCountAsync(int standardIndex);
    }
}
