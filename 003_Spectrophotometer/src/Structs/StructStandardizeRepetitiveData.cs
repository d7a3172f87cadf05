/*
 * Repeat-measurement record: a state byte, three 100-float arrays (DataXL, DataYa, DataZb), then
 * two float maxima, one for SCI and one for SCE.
 */
using System.Runtime.InteropServices;

namespace Spectrophotometer.Structs
{
    /// <summary>
    /// 标准色板重复校准（拉丝）
    /// </summary>
    public struct StructStandardizeRepetitiveData
    {
        /// <summary>
        /// 状态
        /// </summary>
        public byte State;

        /// <summary>
        /// Each of the three arrays is 100 floats, 400 bytes, whatever number of readings is
        /// actually stored.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
        public float[] DataXL;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
        public float[] DataYa;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
        public float[] DataZb;

        /// <summary>
        /// SCI 100次中最大SCI
        /// </summary>
        public float MAXRSDSCI;

        /// <summary>
        /// SCE 100次中最大SCE
        /// </summary>
        public float MAXRSDSCE;
    }
}
