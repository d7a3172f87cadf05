/*
 * Spectral reflectance values as a float array with a decimal offset.
 */
namespace Spectrophotometer.Entitys
{
    /// <summary>
    /// 分光反射率
    /// </summary>
    public class Reflectivitys
    {
        public decimal OffsetValue { get; set; }

        public float[] Reflectivity { get; set; }
    }
}
