/*
 * Polyline calibration factors in a fixed marshalled layout. A small header comes first: two flag
 * bytes, three ushort wavelength settings and a segment-count byte. Then come an SCI block and an
 * SCE block of identical shape, each holding a 45-float switch array and two 45-element
 * Cal_Para_PolyLine_Values arrays, STD and CS. Every array stays at 45 entries whatever Wave_Num
 * or Num contain.
 */
using System.Runtime.InteropServices;

namespace Spectrophotometer.Structs
{
    /// <summary>
    /// 折线系数
    /// </summary>
    public struct StructPolylineFactor
    {
        /// <summary>
        /// Reordering or resizing any header field shifts the offset of both blocks that follow.
        /// </summary>
        public byte flag1;

        /// <summary>
        /// Num is a single byte, so it cannot exceed 255. The arrays it relates to hold 45 entries
        /// each.
        /// </summary>
        public byte flag2;

        /// <summary>
        /// 起始波长
        /// </summary>
        public ushort Start_Wave;

        /// <summary>
        /// 波长数据
        /// </summary>
        public ushort Wave_Num;

        /// <summary>
        /// 波长间隔
        /// </summary>
        public ushort Wave_Interval;

        /// <summary>
        /// 折线段数
        /// </summary>
        public byte Num;




        //**************************************SCI段开始*******************************

        /// <summary>
        /// 标准段
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 45)]
        public float[] SCI_Switch;

        /// <summary>
        /// 标准段
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 45, ArraySubType = UnmanagedType.Struct)]
        public Cal_Para_PolyLine_Values[] SCI_STD;

        /// <summary>
        /// 测量段
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 45, ArraySubType = UnmanagedType.Struct)]
        public Cal_Para_PolyLine_Values[] SCI_CS;

        //**************************************SCI段结束*******************************


        //**************************************SCE段开始*******************************

        /// <summary>
        /// 标准段
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 45)]
        public float[] SCE_Switch;

        /// <summary>
        /// 标准段
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 45, ArraySubType = UnmanagedType.Struct)]
        public Cal_Para_PolyLine_Values[] SCE_STD;

        /// <summary>
        /// 测量段
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 45, ArraySubType = UnmanagedType.Struct)]
        public Cal_Para_PolyLine_Values[] SCE_CS;

        //**************************************SCE段结束*******************************
    }


}
