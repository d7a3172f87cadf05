using System.Runtime.InteropServices;

namespace Spectrophotometer.Structs
{
    /// <summary>
    /// 黑白校准数据（拉丝）
    /// </summary>
    public struct StructBlackWhiteCalibrationData
    {
        // SCE+SCI 白板数据存数据 该位表示存储校准数据的状态 0x00:未校准 0x01：已经校准
        char state;

        //SCI 模式白板数据存储0度
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public ushort[] WMDIDATA;

        //SCI去反射白板数据存储0度
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public ushort[] WRDIDATA;

        //SCI模式白板背景板数据存储0度
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public ushort[] WMBDIDATA;

        //SCI去反射白板背景板数据存储0度
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public ushort[] WRBDIDATA;

        //SCE模式白板数据存储 45度
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public ushort[] WMDEDATA;

        //SCE去反射白板数据存储 45度
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public ushort[] WRDEDATA;

        //SCE模式白板背景板数据存储 45度
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public ushort[] WMBDEDATA;

        //SCE去反射白板背景板数据存储 45度
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public ushort[] WRBDEDATA;

        //SCI 模式黑板数据存储0度
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public ushort[] BMDIDATA;

        //SCI去反射黑板数据存储0度
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public ushort[] BRDIDATA;

        //SCI模式黑板背景板数据存储0度
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public ushort[] BMBDIDATA;

        //SCI去反射黑板背景板数据存储0度
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public ushort[] BRBDIDATA;

        //SCE模式黑板数据存储45度
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public ushort[] BMDEDATA;

        //SCE去反射黑板数据存储45度
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public ushort[] BRDEDATA;

        //SCE模式黑板背景板数据存储45度
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public ushort[] BMBDEDATA;

        //SCE去反射黑板背景板数据存储45度
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public ushort[] BRBDEDATA;
    }
}
