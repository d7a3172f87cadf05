/*
 * Device identity record laid out for marshaling as a fixed block. Five text-like fields are fixed
 * 30-byte inline arrays, so each array must hold exactly 30 elements to marshal. With no
 * StructLayout attribute, the struct gets default sequential layout and packing, which can insert
 * padding after the single-byte fields.
 */
using System.Runtime.InteropServices;

namespace Spectrophotometer.Models.Structs
{
    public struct StructDeviceInfo
    {
        public byte Flag;	                        //标志位
        public ushort DeviceCode;	                //设备编号
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public byte[] OriginalNum;	                //原厂码
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public byte[] InstrumentModel;	            //仪器型号
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public byte[] InstrumentSerial;	            //仪器序列号
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public byte[] SoftwareVersion;	            //软件版本
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public byte[] HardwareVersion;	            //硬件版本
        public byte ModelDisplayFlag;	            //机型显示标志
        public byte PrototypeFlag;	                //样机标识
        public byte NeutralFlag;	                //中性标识
        public ushort LimitTimes;	                //限制次数
        /// <summary>
        /// Camera start coordinates, followed by two reserved ushorts kept for layout.
        /// </summary>
        public ushort Camera_Xstart;
        public ushort Camera_Ystart;
        public ushort reserve3;
        public ushort reserve4;
    }
}
