/*
 * Implements IColorSpec with the same pattern as the meter wrapper: each method creates a command
 * bound to the stored device info, fills it through InitPackages with its arguments, awaits
 * SendCmd on the shared serial helper and returns that same command. Pixel-count parameters
 * default to 256 and, like the timing values, are forwarded unchanged, with no range checks in
 * this class.
 */
using Spectrophotometer.Cmd.ColorSpecCmd;
using Spectrophotometer.Enums;
using Spectrophotometer.SerialPorts.PCmd.PColorSpecCmd;
using Spectrophotometer.Structs;

using System.Threading.Tasks;


namespace Spectrophotometer.SerialPorts
{
    public class PColorSpec : IColorSpec
    {
        /// <summary>
        /// Shared by every command this instance sends, and set once in the constructor.
        /// </summary>
        private readonly SerialPortHelper serialPort;
        /// <summary>
        /// Private property holding the device info that each command is created with.
        /// </summary>
        private Entitys.DeviceInfo Info { get; set; }
        /// <summary>
        /// Internal, so only code in the same assembly builds this wrapper.
        /// </summary>
        internal PColorSpec(SerialPortHelper serialPort, Entitys.DeviceInfo Info)
        {
            this.serialPort = serialPort;
            this.Info = Info;
        }
        public async Task<SendStandardizeLamp> SendStandardizeLamp(bool isOpen)
        {
            var cmd = new PSendStandardizeLamp(Info);
            cmd.InitPackages(isOpen);
            await serialPort.SendCmd(cmd);
            return cmd;
        }

        /// <summary>
        /// The on/off flag and the motor type go into one InitPackages call, so a single command
        /// carries both.
        /// </summary>
        public async Task<SendStandardizeMotor> SendStandardizeMotor(bool isOpen, EnumMotorType motorType)
        {
            var cmd = new PSendStandardizeMotor(Info);
            cmd.InitPackages(isOpen, motorType);
            await serialPort.SendCmd(cmd);
            return cmd;
        }

        /// <summary>
        /// sci_time and sce_time are passed in that order, and pixels is 256 unless the caller
        /// gives another value.
        /// </summary>
        public async Task<SendStandardizeMeasure> SendStandardizeMeasure(int sci_time, int sce_time, int pixels = 256)
        {
            var cmd = new PSendStandardizeMeasure(Info);
            cmd.InitPackages(sci_time, sce_time, pixels);
            await serialPort.SendCmd(cmd);
            return cmd;
        }

        /// <summary>
        /// Takes the same timing and pixel arguments as SendStandardizeMeasure, with the calibrate
        /// type placed first.
        /// </summary>
        public async Task<SendStandardizeCalibrate> SendStandardizeCalibrate(EnumCaliberateType type, int sci_time, int sce_time, int pixels = 256)
        {
            var cmd = new PSendStandardizeCalibrate(Info);
            cmd.InitPackages(type, sci_time, sce_time, pixels);
            await serialPort.SendCmd(cmd);
            return cmd;
        }

        public async Task<ReadStandardizeSensorWaveLengthAndLinearFactor> ReadStandardizeSensorWaveLengthAndLinearFactor()
        {
            var cmd = new PReadStandardizeSensorWaveLengthAndLinearFactor(Info);
            cmd.InitPackages();
            await serialPort.SendCmd(cmd);
            return cmd;
        }
        public async Task<ReadStandardizePolylineFactor> ReadStandardizePolylineFactor()
        {
            var cmd = new PReadStandardizePolylineFactor(Info);
            cmd.InitPackages();
            await serialPort.SendCmd(cmd);
            return cmd;
        }

        public async Task<SendStandardizePolylineFactor> SendStandardizePolylineFactor(StructPolylineFactor polylineFactor)
        {
            var cmd = new PSendStandardizePolylineFactor(Info);
            cmd.InitPackages(polylineFactor);
            await serialPort.SendCmd(cmd);
            return cmd;
        }

        /// <summary>
        /// The wavelength and the linear factor are sent together in one command, so both must be
        /// supplied on each call.
        /// </summary>
        public async Task<SendStandardizeSensorWaveLengthAndLinearFactor> SendStandardizeSensorWaveLengthAndLinearFactor(StructSensorWaveLength waveLength, StructLinearFactor linearFactor)
        {
            var cmd = new PSendStandardizeSensorWaveLengthAndLinearFactor(Info);
            cmd.InitPackages(waveLength, linearFactor);
            await serialPort.SendCmd(cmd);
            return cmd;
        }


        /// <summary>
        /// repetitiveType is forwarded to InitPackages and selects nothing in this class.
        /// </summary>
        public async Task<ReadStandardizeRepetitiveData> ReadStandardizeRepetitiveData(EnumRepetitiveType repetitiveType)
        {
            var cmd = new PReadStandardizeRepetitiveData(Info);
            cmd.InitPackages(repetitiveType);
            await serialPort.SendCmd(cmd);
            return cmd;
        }

        /// <summary>
        /// A caller that omits pixels gets 256, matching the measure and calibrate defaults.
        /// </summary>
        public async Task<ReadStandardizeRawData> ReadStandardizeRawData(int pixels = 256)
        {
            var cmd = new PReadStandardizeRawData(Info);
            cmd.InitPackages(pixels);
            await serialPort.SendCmd(cmd);
            return cmd;
        }

        /// <summary>
        /// Writing and reading the green data use separate command types: the write takes the
        /// content struct, and the read takes no arguments.
        /// </summary>
        public async Task<SendGreenData> SendGreenData(StructGreen content)
        {
            var cmd = new PSendGreenData(Info);
            cmd.InitPackages(content);
            await serialPort.SendCmd(cmd);
            return cmd;
        }

        public async Task<ReadGreenData> ReadGreenData()
        {
            var cmd = new PReadGreenData(Info);
            cmd.InitPackages();
            await serialPort.SendCmd(cmd);
            return cmd;
        }
    }
}
