using System.Runtime.InteropServices;

namespace Spectrophotometer.Structs
{
    /// <summary>
    /// 传感器波长校准
    /// </summary>
    public struct StructSensorWaveLength
    {
        #region "PGA芯片波长系数"
        /// <summary>
        /// 波长区间名称 "sci"
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public byte[] Name;

        /// <summary>
        /// 数组意义
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public byte[] SerialNum;

        /// <summary>
        ///  波段波长补偿
        /// </summary>
        public float Bokuan;

        /// <summary>
        /// 常量系数
        /// </summary>
        public double A0;

        /// <summary>
        /// 一次项系数 
        /// </summary>
        public double B1;

        /// <summary>
        /// 二次项系数
        /// </summary>
        public double B2;

        /// <summary>
        /// 三次项系数
        /// </summary>
        public double B3;

        /// <summary>
        /// 四次项系数
        /// </summary>
        public double B4;

        /// <summary>
        /// 五次项系数
        /// </summary>
        public double B5;
        #endregion



        #region "MCS系列的LED波长系数"
        /// <summary>
        /// LED 80A波长区间名称 "REF_e_t"
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public byte[] REF_Name;

        /// <summary>
        ///  波段波长补偿
        /// </summary>
        public float REF_Bokuan;

        /// <summary>
        /// LED 80A常量系数
        /// </summary>
        public double REF_A0;

        /// <summary>
        /// LED 80A一次项系数 
        /// </summary>
        public double REF_B1;

        /// <summary>
        /// LED 80A二次项系数
        /// </summary>
        public double REF_B2;

        /// <summary>
        /// LED 80A三次项系数
        /// </summary>
        public double REF_B3;

        /// <summary>
        /// LED 80A四次项系数
        /// </summary>
        public double REF_B4;

        /// <summary>
        /// LED 80A五次项系数
        /// </summary>
        public double REF_B5;
        #endregion
    }
}
