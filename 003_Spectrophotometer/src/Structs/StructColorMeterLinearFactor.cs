/*
 * Linear calibration coefficients for marshalling to or from a fixed binary layout: two header
 * bytes, then seven arrays of 8 doubles (Coefficient_A through Coefficient_b), then 8 floats in
 * SwitchNum. Field order and SizeConst values set every byte offset, so adding, removing or
 * reordering a field shifts the layout that readers and writers rely on.
 */
using System.Runtime.InteropServices;

namespace Spectrophotometer.Structs
{
    /// <summary>
    /// In a default instance every array field is null, so code that fills this struct must
    /// allocate each array first.
    /// </summary>
    public struct StructColorMeterLinearFactor
    {
        public byte flag1;

        public byte version; //版本号

        ///<summary>
        ///十个值， 0: 校准点数量; 1: SCI IntegrationTime  2: SCI IntegrationTime_H 3: SCI IntegrationTime_L 4 : SCE IntegrationTime   5 : SCE IntegrationTime_H  6 : SCE IntegrationTime_L  
        ///
        ///7     ：SectionalNum PH2-ZH-06++++04手持校正公式选择（阶段）
        ///
        ///8     ：SectionalNum1   PH2-ZH-06++++04 高段
        ///
        ///9    ： SectionalNum2      PH2-ZH-06++++04     低段
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public double[] Coefficient_A;

        /// <summary>
        /// Has the same shape as Coefficient_A: 8 doubles, 64 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public double[] Coefficient_B;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public double[] Coefficient_C;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public double[] Coefficient_D;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public double[] Coefficient_E;

        //22版本：9个值，0:校准点数量，1:积分时间低（SCI），2:积分时间高（SCI），3:灰度值（SCI），4:GK（SCI），5:积分时间低（SCE），6:积分时间高（SCE），7:灰度值（SCE），8:GK（SCE
        //23版本：9个值，0:校准点数量，1:积分时间低（SCI），2:积分时间高（SCI），3:AD值上限（SCI），4:GK（SCI），5:积分时间低（SCE），6:积分时间高（SCE），7:AD值上限（SCE），8:GK（SCE
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public double[] Coefficient_k;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public double[] Coefficient_b;

        /// <summary>
        /// 保留
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public float[] SwitchNum;//保留
    }
}
