/*
 * Regression calibration factors: a flag byte, then 8 inline groups of 31 floats each, 248 floats
 * in all.
 */
using System.Runtime.InteropServices;

namespace Spectrophotometer.Structs
{
    /// <summary>
    /// 多点校准 回归系数 PH2-ZH-06++++04
    /// </summary>
    public struct StructColorMeterRegressFactor
    {
        public byte flag1;//0x01:有线性校准系数，0x11:回归校准系数

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8, ArraySubType = UnmanagedType.Struct)]
        public StructColorMeterRegressFactorValue[] coefficient;
    }

    /// <summary>
    /// Wraps a fixed 31-float array so it can be nested by value in the coefficient array.
    /// </summary>
    public struct StructColorMeterRegressFactorValue
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31, ArraySubType = UnmanagedType.Struct)]
        public float[] Value;
    }
}
