using System.Runtime.InteropServices;

namespace Spectrophotometer.Structs
{
    /// <summary>
    /// 配置表21：传感器参数
    /// </summary>
    public struct StructColorMeterSensor
    {
        /// <summary>
        /// 状态
        /// </summary>
        public char state;

        /// <summary>
        /// 版本
        /// </summary>
        public char version;

        /// <summary>
        /// PH2-ZH-056
        /// </summary>
        public float LED_Current;

        /// <summary>
        /// 主传感器增益，只有低八位用
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public ushort[] MainGain;

        /// <summary>
        /// 参考传感器增益，只有低八位用
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public ushort[] RefGain;

        /// <summary>
        /// 积分时间
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public ushort[] ATIME;

        /// <summary>
        /// 积分时间
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public ushort[] ASTEP;
    }
}
