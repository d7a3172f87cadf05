/*
 * Implements IColorMeter by turning each device request into a command object and sending it over
 * one shared serial helper. Every method follows the same three steps: it builds a new command
 * bound to the stored device info, calls InitPackages with the method's arguments, then awaits the
 * helper's SendCmd. The same command object is returned, typed as its base command class, so
 * whatever SendCmd leaves on it reaches the caller. The helper and the device info are set once in
 * the constructor and read by every method, and no other state changes between calls.
 */
using Spectrophotometer.Cmd.ColorMeterCmd;
using Spectrophotometer.Enums;
using Spectrophotometer.SerialPorts.PCmd.PColorMeterCmd;
using Spectrophotometer.Structs;

using System.Threading.Tasks;

namespace Spectrophotometer.SerialPorts
{
    public class PColorMeter : IColorMeter
    {

        /// <summary>
        /// The one helper that carries every command of this instance; it is readonly, so it cannot
        /// be swapped after construction.
        /// </summary>
        private readonly SerialPortHelper serialPort;

        /// <summary>
        /// Device info handed to each new command's constructor; it is assigned only in the
        /// constructor here.
        /// </summary>
        private Entitys.DeviceInfo Info;
        /// <summary>
        /// Internal, so instances come only from code in the same assembly, which supplies the
        /// helper and the device info.
        /// </summary>
        internal PColorMeter(SerialPortHelper serialPort, Entitys.DeviceInfo Info)
        {
            this.serialPort = serialPort;
            this.Info = Info;
        }

        /// <summary>
        /// Each call makes a fresh command, so no result from an earlier call is reused.
        /// </summary>
        public async Task<ReadBlackWhiteCalibrationData> ReadBlackWhiteCalibrationData()
        {
            var cmd = new PReadBlackWhiteCalibrationData(Info);
            // Packages are built before SendCmd so the command is complete when it is handed to
            // the helper.
            cmd.InitPackages();
            await serialPort.SendCmd(cmd);
            // Returns the sent command itself, typed as ReadBlackWhiteCalibrationData.
            return cmd;
        }

        public async Task<ReadStandardizeCalibrationData> ReadStandardizeCalibrationData()
        {
            var cmd = new PReadStandardizeCalibrationData(Info);
            cmd.InitPackages();
            await serialPort.SendCmd(cmd);
            return cmd;
        }

        public async Task<ReadStandardizeCalibrationData44> ReadStandardizeCalibrationData44()
        {
            var cmd = new PReadStandardizeCalibrationData44(Info);
            cmd.InitPackages();
            await serialPort.SendCmd(cmd);
            return cmd;
        }
        
        /// <summary>
        /// The measure mode goes only to InitPackages, not to the command's constructor, and the
        /// same split holds for every mode-taking method below.
        /// </summary>
        public async Task<ReadStandardizeLinearFactor> ReadStandardizeLinearFactor(EnumMeasureMode measureMode)
        {
            var cmd = new PReadStandardizeLinearFactor(Info);
            cmd.InitPackages(measureMode);
            await serialPort.SendCmd(cmd);
            return cmd;
        }

        /// <summary>
        /// Chooses between two command classes by meter type, and both are returned as
        /// ReadStandardizeRawData.
        /// </summary>
        public async Task<ReadStandardizeRawData> ReadStandardizeRawData(EnumColorMeterType colorMeterType, EnumMeasureMode measureMode, EnumSignalType signalType)
        {
            // Only Large picks the large command, and every other EnumColorMeterType value falls
            // to the small one.
            if(colorMeterType == EnumColorMeterType.Large)
            {
                var cmd = new PReadStandardizeRawDataLarge(Info);
                // InitPackages takes the signal type before the measure mode, which is the reverse
                // of this method's parameter order.
                cmd.InitPackages(signalType, measureMode);
                await serialPort.SendCmd(cmd);
                return cmd;
            }
            else
            {
                // Same steps as the Large branch, but with the small-meter command.
                var cmd = new PReadStandardizeRawDataSmall(Info);
                cmd.InitPackages(signalType, measureMode);
                await serialPort.SendCmd(cmd);
                return cmd;
            }
        }

        public async Task<ReadStandardizeRegressFactor> ReadStandardizeRegressFactor(EnumMeasureMode measureMode)
        {
            var cmd = new PReadStandardizeRegressFactor(Info);
            cmd.InitPackages(measureMode);
            await serialPort.SendCmd(cmd);
            return cmd;
        }

        public async Task<ReadStandardizeSensor> ReadStandardizeSensor(EnumMeasureMode measureMode)
        {
            var cmd = new PReadStandardizeSensor(Info);
            cmd.InitPackages(measureMode);
            await serialPort.SendCmd(cmd);
            return cmd;
        }

        public async Task<ReadStandardizeWaveFactor31> ReadStandardizeWaveFactor31(EnumMeasureMode measureMode)
        {
            var cmd = new PReadStandardizeWaveFactor31(Info);
            cmd.InitPackages(measureMode);
            await serialPort.SendCmd(cmd);
            return cmd;
        }

        public async Task<ReadStandardizeWaveFactor44> ReadStandardizeWaveFactor44(EnumMeasureMode measureMode)
        {
            var cmd = new PReadStandardizeWaveFactor44(Info);
            cmd.InitPackages(measureMode);
            await serialPort.SendCmd(cmd);
            return cmd;
        }

        /// <summary>
        /// The calibrate type is forwarded unchanged, and its value is not checked here.
        /// </summary>
        public async Task<SendStandardizeCalibrate> SendStandardizeCalibrate(EnumCaliberateType caliberateType)
        {
            var cmd = new PSendStandardizeCalibrate(Info);
            cmd.InitPackages(caliberateType);
            await serialPort.SendCmd(cmd);
            return cmd;
        }

        /// <summary>
        /// isOpen is forwarded as is, so one method covers both switching on and switching off.
        /// </summary>
        public async Task<SendStandardizeLamp> SendStandardizeLamp(bool isOpen)
        {
            var cmd = new PSendStandardizeLamp(Info);
            cmd.InitPackages(isOpen);
            await serialPort.SendCmd(cmd);
            return cmd;
        }

        /// <summary>
        /// The content struct goes to InitPackages together with the mode, and any validation or
        /// encoding of it is left to the command.
        /// </summary>
        public async Task<SendStandardizeLinearFactor> SendStandardizeLinearFactor(EnumMeasureMode measureMode, StructColorMeterLinearFactor content)
        {
            var cmd = new PSendStandardizeLinearFactor(Info);
            cmd.InitPackages(measureMode, content);
            await serialPort.SendCmd(cmd);
            return cmd;
        }

        public async Task<SendStandardizeMeasure> SendStandardizeMeasure(EnumMeasureMode mode)
        {
            var cmd = new PSendStandardizeMeasure(Info);
            cmd.InitPackages(mode);
            await serialPort.SendCmd(cmd);
            return cmd;
        }

        /// <summary>
        /// Same shape as SendStandardizeLinearFactor, but it takes the regress-factor struct and
        /// its own command type.
        /// </summary>
        public async Task<SendStandardizeRegressFactor> SendStandardizeRegressFactor(EnumMeasureMode measureMode, StructColorMeterRegressFactor content)
        {
            var cmd = new PSendStandardizeRegressFactor(Info);
            cmd.InitPackages(measureMode, content);
            await serialPort.SendCmd(cmd);
            return cmd;
        }



        public async Task<SendStandardizeSensor> SendStandardizeSensor(EnumMeasureMode measureMode, StructColorMeterSensor content)
        {
            var cmd = new PSendStandardizeSensor(Info);
            cmd.InitPackages(measureMode, content);
            await serialPort.SendCmd(cmd);
            return cmd;
        }

        public async Task<SendStandardizeWaveFactor31> SendStandardizeWaveFactor31(EnumMeasureMode measureMode, StructColorMeterWaveFactor31 content)
        {
            var cmd = new PSendStandardizeWaveFactor31(Info);
            cmd.InitPackages(measureMode, content);
            await serialPort.SendCmd(cmd);
            return cmd;
        }

        /// <summary>
        /// WaveFactor31 and WaveFactor44 use separate command and struct types, and each method
        /// accepts only its own struct, so the caller picks the method that matches the struct it
        /// holds.
        /// </summary>
        public async Task<SendStandardizeWaveFactor44> SendStandardizeWaveFactor44(EnumMeasureMode measureMode, StructColorMeterWaveFactor44 content)
        {
            var cmd = new PSendStandardizeWaveFactor44(Info);
            cmd.InitPackages(measureMode, content);
            await serialPort.SendCmd(cmd);
            return cmd;
        }
    }
}
