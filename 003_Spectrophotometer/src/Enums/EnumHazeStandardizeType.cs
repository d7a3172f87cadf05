/*
 * Haze standardize kinds; ASTM_Haze is 0, the others count up to 4.
 */
namespace Spectrophotometer.Enums
{
    public enum EnumHazeStandardizeType
    {
        ASTM_Haze = 0,
        ISO_Haze,
        ASTM_Tran,
        ISO_Tran,
        Clarity
    }
}
