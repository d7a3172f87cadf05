namespace Spectrophotometer.Enums
{
    /// <summary>
    /// Value = 6 × aperture group + index, for the 15° and 45° groups. Example: Angle45as25 = 6 + 2
    /// = 8.
    /// </summary>
    public enum EnumMultiAngleMeasureMode
    {
        /// <summary>
        /// ±15°（-45°）
        /// </summary>
        Angle15asMinus45 = 0,

        /// <summary>
        /// ±15°（-30°）
        /// </summary>
        Angle15asMinus30 = 1,

        /// <summary>
        /// ±15°（-15°）
        /// </summary>
        Angle15asMinus15 = 2,

        /// <summary>
        /// ±15°（15°）
        /// </summary>
        Angle15as15 = 3,

        /// <summary>
        /// ±15°（45°）
        /// </summary>
        Angle15as45 = 4,

        /// <summary>
        /// ±15°（80°）
        /// </summary>
        Angle15as80 = 5,

        /// <summary>
        /// ±45°（-15°）
        /// </summary>
        Angle45asMinus15 = 6,

        /// <summary>
        /// ±45°（15°）
        /// </summary>
        Angle45as15 = 7,

        /// <summary>
        /// ±45°（25°）
        /// </summary>
        Angle45as25 = 8,

        /// <summary>
        /// ±45°（45°）
        /// </summary>
        Angle45as45 = 9,

        /// <summary>
        /// ±45°（75°）
        /// </summary>
        Angle45as75 = 10,

        /// <summary>
        /// ±45°（110°）
        /// </summary>
        Angle45as110 = 11
    }
}
