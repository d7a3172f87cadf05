/*
 * Two fixed-layout records of per-wavelength coefficients. Both begin with the same six-byte
 * header: a state byte, a version byte, a ushort start wavelength, then count and interval bytes.
 * Eight coefficient arrays follow the header. StructColorMeterWaveFactor31 uses 31 floats per
 * array. StructColorMeterWaveFactor44 uses 44 entries per array, with A–D as doubles and E, k, b
 * and SwitchNum as floats.
 */
using System.Runtime.InteropServices;

namespace Spectrophotometer.Structs
{
    /// <summary>
    /// 多段校正因子 波长校准 PH2-ZH-06++++04
    /// </summary>
    public struct StructColorMeterWaveFactor31
    {
        public byte state;

        public byte version;//版本号

        /// <summary>
        /// This ushort sits at offset 2, after the two single bytes, so it stays 2-byte aligned.
        /// </summary>
        public ushort StateWvae;//起始波长

        /// <summary>
        /// Being a byte, it tops out at 255. The arrays below stay at their SizeConst length
        /// whatever value it holds.
        /// </summary>
        public byte WvaeNum;//波长总数

        public byte WvaeInterval;//波长间隔

        /// <summary>
        /// Each of the eight arrays here is 31 floats, 124 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31)]
        public float[] Coefficient_A;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31)]
        public float[] Coefficient_B;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31)]
        public float[] Coefficient_C;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31)]
        public float[] Coefficient_D;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31)]
        public float[] Coefficient_E;

        //22版本：为PH2-PGA-006++++02中的Gk系数，包含标准版主机SCI，SCE；测量样品和白板的值。总共4副；
        //23版本：为PH2-PGA-006++++02中的Gk系数，包含标准版主机SCI，SCE；测量样品和白板的值。总共4副；
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31)]
        public float[] Coefficient_k;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31)]
        public float[] Coefficient_b;

        /// <summary>
        /// 保留
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31)]
        public float[] SwitchNum;
    }
    /// <summary>
    /// Uses the same header as the 31-entry record, but every array is 44 entries long.
    /// </summary>
    public struct StructColorMeterWaveFactor44
    {
        public byte state;

        public byte version;//版本号

        public ushort StateWvae;//起始波长

        public byte WvaeNum;//波长总数

        public byte WvaeInterval;//波长间隔

        /// <summary>
        /// A–D are 8-byte doubles (352 bytes each), while E, k, b and SwitchNum below are 4-byte
        /// floats (176 bytes each).
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 44)]
        public double[] Coefficient_A;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 44)]
        public double[] Coefficient_B;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 44)]
        public double[] Coefficient_C;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 44)]
        public double[] Coefficient_D;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 44)]
        public float[] Coefficient_E;

        //22版本：为PH2-PGA-006++++02中的Gk系数，包含标准版主机SCI，SCE；测量样品和白板的值。总共4副；
        //23版本：为PH2-PGA-006++++02中的Gk系数，包含标准版主机SCI，SCE；测量样品和白板的值。总共4副；
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 44)]
        public float[] Coefficient_k;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 44)]
        public float[] Coefficient_b;

        /// <summary>
        /// 保留
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 44)]
        public float[] SwitchNum;
    }
}
