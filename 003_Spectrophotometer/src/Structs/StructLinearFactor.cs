using System.Runtime.InteropServices;

namespace Spectrophotometer.Structs
{
    /// <summary>
    /// 线性校准系数
    /// </summary>
    public struct StructLinearFactor
    {
        /// <summary>
        /// 标志位，表示该块存储的内容类型，方便后面的操作读取数据
        /// </summary>
        public byte flag1;

        /// <summary>
        /// 标志位，表示该块存储的内容类型，方便后面的操作读取数据
        /// </summary>
        public byte flag2;


        #region 线性值 保存积分时间

        /// <summary>
        ///  线性校准时SCI的积分时间共享一个，16个波长都相同
        /// </summary>
        public int SCI_IntegrationTime;

        /// <summary>
        ///  适用于微纳微纳音色仪 
        /// </summary>
        public int SCI_IntegrationTime_H;

        /// <summary>
        /// 适用于CS-600 
        /// </summary>
        public int SCI_IntegrationTime_L;

        /// <summary>
        /// 线性校准时SCE的积分时间共享一个，16个波长都相同
        /// </summary>
        public int SCE_IntegrationTime;

        /// <summary>
        /// 适用于微纳微纳音色仪 
        /// </summary>
        public int SCE_IntegrationTime_H;

        /// <summary>
        /// 适用于CS-600 
        /// </summary>
        public int SCE_IntegrationTime_L;
        #endregion

        /// <summary>
        ///  SCI通道的线性校准参数，最多支持40个波长
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 41)]
        public float[] SCI_A;

        /// <summary>
        ///  适用于微纳微纳音色仪 
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 41)]
        public float[] SCI_B;

        /// <summary>
        /// 适用于CS-600 
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 41)]
        public float[] SCI_C;

        /// <summary>
        /// 适用于微纳音色仪 串口版
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 41)]
        public float[] SCI_D;

        /// <summary>
        /// 适用于CS-630 
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 41)]
        public float[] SCI_E;

        /// <summary>
        /// 适用于CS-600、CS-260A；CS-630，CS-6903N，CS-6603N，CS-660，微纳音色仪(MS-3400，MS-7000)的白板校准和测试样品校准
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 41)]
        public float[] SCI_GK;

        /// <summary>
        ///  适用于微纳音色仪 串口，上一次代码里更新GK值时候。仍然使用的是旧值。k不能使用实际的k值。
        ///  k值与GK值共用。这个特殊处理是为了修改GK时，不用重新校准，兼容性。否则推送不了在线配置。
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 41)]
        public float[] SCI_k;

        /// <summary>
        /// 适用于微纳音色仪 
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 41)]
        public float[] SCI_b;

        /// <summary>
        /// SCE通道的线性校准参数，最多支持40个波长
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 41)]
        public float[] SCE_A;

        /// <summary>
        ///  适用于微纳微纳音色仪 
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 41)]
        public float[] SCE_B;

        /// <summary>
        /// 适用于CS-600 
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 41)]
        public float[] SCE_C;

        /// <summary>
        /// 适用于微纳音色仪 串口版
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 41)]
        public float[] SCE_D;

        /// <summary>
        /// 适用于CS-630 
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 41)]
        public float[] SCE_E;

        /// <summary>
        /// 适用于CS-600、CS-260A；CS-630，CS-6903N，CS-6603N，CS-660，微纳音色仪(MS-3400，MS-7000)的白板校准和测试样品校准
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 41)]
        public float[] SCE_GK;

        /// <summary>
        /// 适用于微纳音色仪 串口，上一次代码里更新GK值时候。仍然使用的是旧值。k不能使用实际的k值。
        ///  k值与GK值共用。这个特殊处理是为了修改GK时，不用重新校准，兼容性。否则推送不了在线配置
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 41)]
        public float[] SCE_k;

        /// <summary>
        /// 适用于微纳音色仪 
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 41)]
        public float[] SCE_b;
    }

}
