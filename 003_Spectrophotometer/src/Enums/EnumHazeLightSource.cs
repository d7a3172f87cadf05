namespace Spectrophotometer.Enums
{
    /// <summary>
    /// Implicit values: A is 0, C is 1, D65 is 2.
    /// </summary>
    public enum EnumHazeLightSource
    {
        /// <summary>
        /// A 光源
        /// </summary>
        A,
        /// <summary>
        /// C 光源
        /// </summary>
        C,
        /// <summary>
        /// D65 光源
        /// </summary>
        D65
    }
}
