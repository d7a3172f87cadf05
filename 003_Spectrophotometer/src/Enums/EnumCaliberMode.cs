/*
 * Two calibration modes, Auto and Manual, fixed at 0 and 1.
 */
namespace Spectrophotometer.Enums
{
    //Standardize_Type
    public enum EnumCaliberMode
    {
        Auto = 0,
        Manual = 1
    }
}
