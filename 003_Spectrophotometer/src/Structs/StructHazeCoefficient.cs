using System.Runtime.InteropServices;

namespace Spectrophotometer.Structs
{
    /// <summary>
    /// 雾度校准系数
    /// </summary>
    public struct StructHazeCoefficient
    {
        /// <summary>
        /// 标志1
        /// </summary>
        public byte flag1;

        /// <summary>
        /// 标志2
        /// </summary>
        public byte flag2;

        /// <summary>
        /// 模式
        /// </summary>
        public byte Mode;

        /// <summary>
        /// 光阑
        /// </summary>
        public byte Aperture;

        /// <summary>
        /// ID,用作哪一组参数
        /// </summary>
        public int ID;

        /// <summary>
        /// 积分时间
        /// </summary>
        public uint IntegrationTime;

        /// <summary>
        /// 积分时间低（微纳雾度）
        /// </summary>
        public uint IntegrationTime1;

        /// <summary>
        /// 校准点数
        /// </summary>
        public int Num;

        /// <summary>
        /// 标准值
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public float[] STD_Data;

        /// <summary>
        /// 原始数据
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public float[] RAW_Data;

        /// <summary>
        /// k值(一点校准值)
        /// </summary>
        public float k;

        /// <summary>
        /// b值(一点校准值)
        /// </summary>
        public float b;

        /// <summary>
        /// 多点校准系数值
        /// </summary>
        public float A;

        /// <summary>
        /// 多点校准系数值
        /// </summary>
        public float B;

        /// <summary>
        /// 多点校准系数值
        /// </summary>
        public float C;

        /// <summary>
        /// 多点校准系数值
        /// </summary>
        public float D;

        /// <summary>
        /// 多点校准系数值
        /// </summary>
        public float E;
    }

}
