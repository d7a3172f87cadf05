namespace Spectrophotometer.Enums
{
    /// <summary>
    /// Implicit values 0 to 3. Inserting a member would shift the codes after it.
    /// </summary>
    public enum EnumHazeMeasureType
    {
        /// <summary>
        /// 雾度 ASTM 标准
        /// </summary>
        ASTM,
        /// <summary>
        /// 雾度 ISO 标准
        /// </summary>
        ISO_1,
        /// <summary>
        /// 雾度 ISO 标准 光迹法
        /// </summary>
        ISO_2,
        /// <summary>
        /// 透明度标定
        /// </summary>
        Clarity
    }
}
