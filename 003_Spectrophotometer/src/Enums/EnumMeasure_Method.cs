namespace Spectrophotometer.Enums
{
    //Measure_Method
    public enum EnumMeasure_Method
    {
        /// <summary>
        /// 测量方式：反射
        /// </summary>
        Reflect = 0,
        /// <summary>
        /// 测量方式：透射
        /// </summary>
        Transmission = 1
    }
}
