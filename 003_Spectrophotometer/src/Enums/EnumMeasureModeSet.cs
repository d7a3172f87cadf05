/*
 * Byte-sized mode set; SCI is 1 here, unlike 0 in EnumMeasureMode.
 */
namespace Spectrophotometer.Enums
{
    public enum EnumMeasureModeSet : byte
    {
        None = 0x00,
        SCI = 0x01,
        SCE = 0x02,
        /// <summary>
        /// The value 0x03 equals SCI and SCE combined bitwise.
        /// </summary>
        SCI_SCE = 0x03,
        M0 = 0x04,
        M1 = 0x05,
        M2 = 0x06,
        M3 = 0x07
    }
}
