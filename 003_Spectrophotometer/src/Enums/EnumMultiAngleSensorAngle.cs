namespace Spectrophotometer.Enums
{
    /// <summary>
    /// 2 selects both sensors at once rather than a third sensor.
    /// </summary>
    public enum EnumMultiAngleSensorAngle
    {
        /// <summary>
        /// 15°方向传感器
        /// </summary>
        Angle15 = 0,
        /// <summary>
        /// 45°方向传感器
        /// </summary>
        Angle45 = 1,
        /// <summary>
        /// 45°和15°方向传感器
        /// </summary>
        Angle15AndAngle45 = 2
    }
}
