/*
 * UV transmittance meter commands, exposed as IDevice.UVTransmittanceMeter. Results mix Cmd types
 * (measure, calibrate) with PCmd types for everything else.
 */
using Spectrophotometer.Cmd.UVTransmittanceMeterCmd;
using Spectrophotometer.SerialPorts.PCmd.PUVTransmittanceMeterCmd;
using System.Threading.Tasks;

namespace Spectrophotometer.Interface
{
    public interface IUVTransmittanceMeter
    {
        Task<PSendWavelengthOffset> SendWavelengthOffsetAsync(double offset);
        Task<SendMeasure> SendMeasureAsync();
        Task<PReadMeasureData> ReadMeasureDataAsync();
        Task<SendCalibration> SendCalibrationAsync();
        Task<PReadDataDirectory> ReadDataDirectoryAsync();
        /// <summary>
        /// Stored data is reached by sample index; the detailed read also takes a measure count and
        /// wavelength start, count and interval.
        /// </summary>
        Task<PReadDataOverview> ReadDataOverviewAsync(int sampleIndex);
        Task<PReadDataMeasureData> ReadDataMeasureDataAsync(int sampleIndex, int measureCount, int waveStart, int waveCount, int waveInterval);
        /// <summary>
        /// The isMain flag selects which source each origin, dark and sensor read returns.
        /// </summary>
        Task<PReadOriginData> ReadOriginDataAsync(bool isMain);
        Task<PReadDarkOriginData> ReadDarkOriginDataAsync(bool isMain);
        Task<PReadSensorData> ReadSensorDataAsync(bool isMain);
    }
}
