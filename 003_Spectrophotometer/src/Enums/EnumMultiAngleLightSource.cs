namespace Spectrophotometer.Enums
{
    /// <summary>
    /// Numbering starts at 1, not 0, so a default(enum) value matches no light source.
    /// </summary>
    public enum EnumMultiAngleLightSource
    {
        /// <summary>
        /// 黄色
        /// </summary>
        LightSource1 = 1,
        /// <summary>
        /// 蓝色
        /// </summary>
        LightSource2 = 2,
        /// <summary>
        /// 白色
        /// </summary>
        LightSource3 = 3,
        /// <summary>
        /// 绿色
        /// </summary>
        LightSource4 = 4,
        /// <summary>
        /// 橙色
        /// </summary>
        LightSource5 = 5,
        /// <summary>
        /// 浅蓝
        /// </summary>
        LightSource6 = 6,
        /// <summary>
        /// 红色
        /// </summary>
        LightSource7 = 7,
    }
}
