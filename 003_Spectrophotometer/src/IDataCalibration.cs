/*
 * Manages an index-addressed store of calibration factors, exposed as IDevice.DataCalibration:
 * count, read one, delete one or all, download a StructRefCal, and measure in a chosen mode.
 */
using Spectrophotometer.Cmd.DataCalibrationCmd;
using Spectrophotometer.Enums;
using Spectrophotometer.Structs;
using System.Threading.Tasks;

namespace Spectrophotometer
{
    public interface IDataCalibration
    {
        Task<ReadSingleFactor> ReadSingleFactorAsync(int index);
        Task<ReadTotalCount> ReadTotalCountAsync();
        Task<SendDeleteAllFactor> SendDeleteAllFactorAsync();
        Task<SendDeleteSingleFactor> SendDeleteSingleFactorAsync(int index);
        Task<SendDownloadSingleFactor> SendDownloadSingleFactorAsync(StructRefCal context);
        Task<SendMeasure> SendMeasureAsync(EnumMeasureMode measureMode);
    }
}
