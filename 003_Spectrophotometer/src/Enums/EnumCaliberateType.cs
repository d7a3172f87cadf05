/*
 * Calibration kinds White and Black, with explicit values 0x11 and 0x10.
 */
namespace Spectrophotometer.Enums
{
    public enum EnumCaliberateType
    {
        White = 0x11,
        Black = 0x10,
    }
}
