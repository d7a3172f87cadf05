namespace Spectrophotometer.Enums
{
    public enum EnumGlossCalibrationType
    {
        /// <summary>
        /// Air calibration is 0 and calibration against the standard plate is 1.
        /// </summary>
        Air = 0,
        Template = 1,
        /// <summary>Both calibrations (wire value 2).</summary>
        All = 2
    }
}
