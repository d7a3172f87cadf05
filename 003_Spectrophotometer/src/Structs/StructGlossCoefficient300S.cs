/*
 * Gloss calibration record: two flag bytes, an int point count, then three 3-element StructArray
 * arrays named a, b and m, all marshalled inline.
 */
using System.Runtime.InteropServices;

namespace Spectrophotometer.Structs
{
    /// <summary>
    /// 微纳光泽度校准
    ///一点校准，只校准低阶，多点校准，系数按高阶计算存储，与低阶最后一个点重叠，即为校准点数减一
    /// </summary>
    public struct StructGlossCoefficient300S
    {
        /// <summary>
        /// 标志1
        /// </summary>
        public byte flag1;

        /// <summary>
        /// 标志2
        /// </summary>
        public byte flag2;

        //默认点数，一般为1
        public int CalNum;

        /// <summary>
        /// Each of a, b and m always holds exactly 3 entries inline, because CalNum does not size
        /// them.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.Struct)]
        public StructArray[] a;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.Struct)]
        public StructArray[] b;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.Struct)]
        public StructArray[] m;
    }
}
