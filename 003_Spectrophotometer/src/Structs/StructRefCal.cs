using System;
using System.Runtime.InteropServices;

namespace Spectrophotometer.Structs
{
    /// <summary>
    /// Three sbyte wave fields cap each at -128..127, and the 23-byte name buffer holds a timestamp
    /// text such as 2022-03-05 08:10:11.
    /// </summary>
    public struct StructRefCal
    {
        /// <summary>
        /// 采集表状态 0x00：未测量  0x01：已测量  0x02：已修正  0X03：被覆盖  0XFF：已上位机校准 0xBB：电脑端校正
        /// </summary>
        public byte state;

        /// <summary>
        /// 校准模式 0x00：白板校准  0x01-0x0F:预留系数   0x10：光泽度校准  0xFF：系统校准
        /// 只读存储设备
        /// </summary>
        public byte Mode;

        /// <summary>
        /// 起始波长
        /// </summary>
        public sbyte StartWave;

        /// <summary>
        /// 波长间隔
        /// </summary>
        public sbyte WaveLength;

        /// <summary>
        /// 波长配置数量
        /// </summary>
        public sbyte NumberWave;

        /// <summary>
        /// 测量时间 2022-03-05 08:10:11
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 23)]
        public byte[] name;

        /// <summary>
        /// 版本号 V1.6
        /// </summary>
        public byte Version;

        /// <summary>
        /// 光源角度，0x00：无（默认值） 0xdf（223）：疝气灯 0x9c（156）：45度标准主机 0xca（202）：反射大样品
        /// 只读存储设备
        /// </summary>
        public byte LightAngle;

        //--------------------------------------------------------------

        /// <summary>
        /// SCE光泽度的白板L
        /// </summary>
        public float ML;

        /// <summary>
        /// SCE光泽度的白板A
        /// </summary>
        public float Ma;

        /// <summary>
        /// SCE光泽度的白板B
        /// </summary>
        public float Mb;

        /// <summary>
        /// SCE光泽度的反射白板L
        /// </summary>
        public float SL;

        /// <summary>
        /// SCE光泽度的反射白板A
        /// </summary>
        public float Sa;

        /// <summary>
        /// SCE光泽度的反射白板B
        /// </summary>
        public float Sb;

        //-----------------------------光泽加载参数--------------------

        ///<summary>
        ///参考值和修正值
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 43)]
        public UInt16[] DataMeasure;  //0x50改成16位

        /// <summary>
        ///参考值和修正值
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 43)]
        public UInt16[] DataStandard; //0x10EF

        /// <summary>
        /// 光泽白板修正时用的温湿度值,
        /// </summary>
        public int time;
    }
}
