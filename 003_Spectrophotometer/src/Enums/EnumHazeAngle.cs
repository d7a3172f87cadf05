namespace Spectrophotometer.Enums
{
    /// <summary>
    /// 0 selects the 2° observer and 1 selects the 10° observer.
    /// </summary>
    public enum EnumHazeAngle
    {
        /// <summary>
        /// 2度
        /// </summary>
        TwoDegree = 0,
        /// <summary>
        /// 10度
        /// </summary>
        TenDegree = 1
    }
}
