/*
 * Motor selector: FocalLength is 0x00 and MeasureMode is 0x01.
 */
namespace Spectrophotometer.Enums
{
    public enum EnumMotorType
    {
        FocalLength = 0x00,
        MeasureMode = 0x01
    }
}
