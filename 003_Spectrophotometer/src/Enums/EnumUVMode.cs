namespace Spectrophotometer.Enums
{
    /// <summary>
    /// UV模式
    /// </summary>
    public enum EnumUVMode
    {
        /// <summary>
        /// 光学360nm
        /// </summary>
        UV = 0,
        /// <summary>
        /// 光学400nm
        /// </summary>
        UV400 = 1,
        /// <summary>
        /// 光学420nm
        /// </summary>
        UV420 = 2,
        /// <summary>
        /// 光学460nm
        /// </summary>
        UV460 = 3
    }
}
