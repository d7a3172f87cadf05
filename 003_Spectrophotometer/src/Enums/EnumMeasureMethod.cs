using System.ComponentModel;

namespace Spectrophotometer.Enums
{
    /// <summary>
    /// 枚举-测量方式
    /// </summary>
    public enum EnumMeasureMethod
    {
        /// <summary>
        /// 反射
        /// </summary>
        [Description("反射")]
        Reflect,
        /// <summary>
        /// 透射
        /// </summary>
        [Description("透射")]
        Transmission
    }
}
