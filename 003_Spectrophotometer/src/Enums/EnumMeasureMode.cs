/*
 * Measure modes SCI, SCE and both, with implicit values 0, 1, 2.
 */
namespace Spectrophotometer.Enums
{
    public enum EnumMeasureMode
    {
        SCI,
        SCE,
        SCI_SCE
    }
}
