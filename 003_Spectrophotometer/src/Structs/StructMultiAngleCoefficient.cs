using System.Runtime.InteropServices;

namespace Spectrophotometer.Structs
{
    /// <summary>
    /// 多角度校准
    /// </summary>
    public struct StructMultiAngleCoefficient
    {
        /// <summary>
        /// flag1 and flag2 lead the layout, ahead of the ushort currents.
        /// </summary>
        public byte flag1;

        public byte flag2;


        /// <summary>
        /// Current1 and Current2 are 16-bit; values above 65535 cannot be stored.
        /// </summary>
        public ushort Current1;

        /// <summary>
        /// Current2 comes right after Current1; together the two take four bytes.
        /// </summary>
        public ushort Current2;

        /// <summary>
        /// 只读存储设备
        /// </summary>
        public ushort IntegralTime;


        /// <summary>
        /// 启始波长
        /// </summary>
        public ushort StartWave;

        /// <summary>
        /// 波长数目
        /// </summary>
        public byte WaveNum;

        /// <summary>
        /// 波长间隔
        /// </summary>
        public byte WaveInterval;

        /// <summary>
        /// 波长偏移误差
        /// </summary>
        public float WaveOffset;

        /// <summary>
        /// 每角度校准点个数
        /// </summary>
        public byte Num;


        /// <summary>
        /// 波段开始值,W1
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31)]
        public ushort[] Switch;

        /// <summary>
        /// 原始值AD：RAW
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31, ArraySubType = UnmanagedType.Struct)]
        public StrArray[] RAW;


        /// <summary>
        /// 标准值AD：STD
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31, ArraySubType = UnmanagedType.Struct)]
        public StrArray[] STD;




        //每个波长 0X76 开始
        /// <summary>
        /// B(2)
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31)]
        public float[] B2;

        /// <summary>
        /// B(1)
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31)]
        public float[] B1;

        /// <summary>
        /// A(0)
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31)]
        public float[] A0;
    }
}
