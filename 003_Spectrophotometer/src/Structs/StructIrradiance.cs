using System.Runtime.InteropServices;

namespace Spectrophotometer.Structs
{
    /// <summary>
    /// 辐照度校准系数
    /// </summary>
    public struct StructIrradiance
    {
        /// <summary>
        /// 版本
        /// </summary>
        public byte state;

        /// <summary>
        /// 一阶校准系数
        /// </summary>
        public float coef_a;

        /// <summary>
        /// 一阶校准系数
        /// </summary>
        public float coef_b;

        /// <summary>
        /// 一阶校准系数
        /// </summary>
        public float coef_c;

        /// <summary>
        /// 一阶校准系数
        /// </summary>
        public float coef_d;

        /// <summary>
        /// 常数项系数
        /// </summary>
        public float coef_const;

        /// <summary>
        /// 背景项校准系数
        /// </summary>
        public float b;

        /// <summary>
        /// 背景项校准系数
        /// </summary>
        public float k;

        /// <summary>
        /// switch_num has no comment; it stays a float between k and num.
        /// </summary>
        public float switch_num;

        /// <summary>
        /// 校准个数
        /// </summary>
        public byte num;

        /// <summary>
        /// 校准时的原始值
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public float[] raw;

        /// <summary>
        /// 校准时测量的标准值
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public float[] stu;//校准测量标准值

        /// <summary>
        /// 保留
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public float[] reserve; //保留
    }

}
