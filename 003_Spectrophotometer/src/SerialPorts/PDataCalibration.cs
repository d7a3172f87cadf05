/*
 * Implements IDataCalibration by building one command per call with the stored device info,
 * preparing it with InitPackages and awaiting SendCmd on the shared serial helper, then returning
 * the sent command. These methods carry the Async suffix but follow the same steps as the other
 * serial wrappers.
 */
using Spectrophotometer.Cmd.DataCalibrationCmd;
using Spectrophotometer.Enums;
using Spectrophotometer.SerialPorts.PCmd.PDataCalibrationCmd;
using Spectrophotometer.Structs;

using System.Threading.Tasks;

namespace Spectrophotometer.SerialPorts
{
    public class PDataCalibration : IDataCalibration
    {
        private readonly SerialPortHelper serialPort;

        private Entitys.DeviceInfo Info;
        internal PDataCalibration(SerialPortHelper serialPort, Entitys.DeviceInfo Info)
        {
            this.serialPort = serialPort;
            this.Info = Info;
        }

        /// <summary>
        /// index goes to InitPackages unchanged, and it is not checked here against the total
        /// count.
        /// </summary>
        public async Task<ReadSingleFactor> ReadSingleFactorAsync(int index)
        {
            var cmd = new PReadSingleFactor(Info);
            cmd.InitPackages(index);
            await serialPort.SendCmd(cmd);
            return cmd;
        }

        public async Task<ReadTotalCount> ReadTotalCountAsync()
        {
            var cmd = new PReadTotalCount(Info);
            cmd.InitPackages();
            await serialPort.SendCmd(cmd);
            return cmd;
        }

        /// <summary>
        /// Takes no arguments, unlike SendDeleteSingleFactorAsync, which names one index.
        /// </summary>
        public async Task<SendDeleteAllFactor> SendDeleteAllFactorAsync()
        {
            var cmd = new PSendDeleteAllFactor(Info);
            cmd.InitPackages();
            await serialPort.SendCmd(cmd);
            return cmd;
        }

        public async Task<SendDeleteSingleFactor> SendDeleteSingleFactorAsync(int index)
        {
            var cmd = new PSendDeleteSingleFactor(Info)
            {
            };
            cmd.InitPackages(index);
            await serialPort.SendCmd(cmd);
            return cmd;
        }

        /// <summary>
        /// The context struct is passed whole to InitPackages.
        /// </summary>
        public async Task<SendDownloadSingleFactor> SendDownloadSingleFactorAsync(StructRefCal context)
        {
            var cmd = new PSendDownloadSingleFactor(Info)
            {
            };
            cmd.InitPackages(context);
            await serialPort.SendCmd(cmd);
            return cmd;

        }

        /// <summary>
        /// The measure mode is the only input, and it reaches the command only through
        /// InitPackages.
        /// </summary>
        public async Task<SendMeasure> SendMeasureAsync(EnumMeasureMode measureMode)
        {
            var cmd = new PSendMeasure(Info)
            {
            };
            cmd.InitPackages(measureMode);
            await serialPort.SendCmd(cmd);
            return cmd;
        }
    }
}
