/*
 * Fixed-layout block of four 8-element ushort arrays, the SCI pair and then the SCE pair, which
 * comes to 64 bytes (4 × 8 × 2) when marshalled.
 */
using System.Runtime.InteropServices;

namespace Spectrophotometer.Structs
{
    public struct StructColorMeterCalibrationData44
    {

        //SCI数据存储
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public ushort[] MDIDATA;

        /// <summary>
        /// Directly follows MDIDATA and has the same 8-ushort shape.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public ushort[] RDIDATA;

        //SCE数据存储
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public ushort[] MDEDATA;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public ushort[] RDEDATA;
    }
}
