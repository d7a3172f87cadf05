/*
 * Models instrument settings by kind. Each concrete class passes a fixed setting type and version
 * to the abstract base, which stores them in read-only fields. The caliber class holds calibration
 * point ranges, preview position, internal white range, pitches and motor parameters. The fixed
 * wavelength class holds a wavelength list, and the wavelength info class holds identifiers,
 * binning, band layout and wavelength-to-pixel pairs.
 */
using System;
using System.Collections.Generic;
using WebAPI.Enums;

namespace WebAPI.Tables
{
    /// <summary>
    /// Cannot be instantiated directly; every settings object is one of the subclasses, with its
    /// type already set.
    /// </summary>
    public abstract class DeviceSetting
    {
        /// <summary>
        /// Set once in the constructor by the subclass; identifies which settings class an instance
        /// belongs to.
        /// </summary>
        public readonly EnumDeviceSettingType Type;

        /// <summary>
        /// Every subclass here passes 1.
        /// </summary>
        public readonly int VersionCode;

        /// <summary>
        /// Protected, so only subclasses can create instances and choose the type.
        /// </summary>
        protected DeviceSetting(EnumDeviceSettingType type, int versionCode)
        {
            Type = type;
            VersionCode = versionCode;
        }
    }

    public class DeviceSettingCaliberInfo : DeviceSetting
    {
        /// <summary>
        /// Parameterless and fixes the type and version, so the object can be created without
        /// arguments and then filled through its properties.
        /// </summary>
        public DeviceSettingCaliberInfo() : base(EnumDeviceSettingType.CaliberInfo, 1) { }
        /// <summary>
        /// 自定义光谱校准点集合
        /// </summary>
        public List<CustomCaliber> CustomeCalibers { get; set; }

        public float PreviewPositionX { get; set; }
        public float PreviewPositionY { get; set; }
        public float PreviewPositionZ { get; set; }

        /// <summary>
        /// Black 光谱校准点
        /// </summary>
        public CustomCaliber BlackCaliber { get; set; }
        /// <summary>
        /// White 光谱校准点
        /// </summary>
        public CustomCaliber WhiteCaliber { get; set; }
        /// <summary>
        /// Calibraion 光谱校准点
        /// </summary>
        public CustomCaliber CalibrationCaliber { get; set; }
        /// <summary>
        /// Verify 光谱校准点
        /// </summary>
        public CustomCaliber VerifyCaliber { get; set; }


        public float InternalWhiteStart { get; set; }
        public float InternalWhiteEnd { get; set; }

        public float PixelPitch { get; set; }
        public float Pitch { get; set; }

        public short MotorDelay { get; set; }
        public char MotorDirection { get; set; }
        public short MotorSubdivision { get; set; }
        public short MotorMeasureSpeed { get; set; }
        public short MotorRestSpeed { get; set; }
        public short MotorZeroSpeed { get; set; }
        public short MotorOutZeroSpeed { get; set; }
        public short MotorAcceleration { get; set; }
        public short MotorDeceleration { get; set; }
        public float MotorMaxSpeed { get; set; }
    }

    /// <summary>
    /// 光谱校准点
    /// </summary>
    public class CustomCaliber
    {
        /// <summary>
        /// 光谱点名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Each calibration point is stored as a start and an end coordinate triple.
        /// </summary>
        public float StartX { get; set; }
        public float StartY { get; set; }
        public float StartZ { get; set; }
        public float EndX { get; set; }
        public float EndY { get; set; }
        public float EndZ { get; set; }
    }

    public class DeviceSettingFixedWaveLength : DeviceSetting
    {
        /// <summary>
        /// Follows the same pattern, with type FixedWaveLengthInfo and version 1.
        /// </summary>
        public DeviceSettingFixedWaveLength() : base(EnumDeviceSettingType.FixedWaveLengthInfo, 1) { }
        /// <summary>
        /// Fixed_波段矩阵缩减处理
        /// </summary>
        public List<float> FixedWaveLengths { get; set; }
    }

    public class DeviceSettingWaveLengthInfo : DeviceSetting
    {
        /// <summary>
        /// Follows the same pattern, with type WaveLengthInfo and version 1.
        /// </summary>
        public DeviceSettingWaveLengthInfo() : base(EnumDeviceSettingType.WaveLengthInfo, 1) { }
        /// <summary>
        /// CameraSN
        /// </summary>
        public string CameraSn { get; set; }
        /// <summary>
        /// 仪器SN
        /// </summary>
        public string InstrumentSn { get; set; }
        /// <summary>
        /// 像素合并方式
        /// </summary>
        public char Binning { get; set; }
        /// <summary>
        /// 采样波段
        /// </summary>
        public int Bands { get; set; }
        public float A { get; set; }
        public float B { get; set; }
        public float C { get; set; }
        public float D { get; set; }
        public float E { get; set; }
        public float R2 { get; set; }
        /// <summary>
        /// Each entry pairs a wavelength with a pixel position.
        /// </summary>
        public List<FitItem> FitItems { get; set; }
        public Byte ReverseX { get; set; }
        public Byte ReverseY { get; set; }
        /// <summary>
        /// Unsigned 16-bit, so each holds a value from 0 to 65535.
        /// </summary>
        public UInt16 BandStart { get; set; }
        public UInt16 BandNumber { get; set; }
    }

    public class FitItem
    {
        /// <summary>
        /// 波长
        /// </summary>
        public float WaveLength { get; set; }
        /// <summary>
        /// 像素
        /// </summary>
        public float Pixel { get; set; }
    }
}
