/*
 * Fixed-layout calibration record. It holds seven single-byte settings, the LabXYZ_SCI and
 * LabXYZ_SCE float triples, and two 43-entry UInt16 arrays. Temperature, humidity and a 32-bit
 * time close the record.
 */
using System;
using System.Runtime.InteropServices;

namespace Spectrophotometer.Structs
{
    public struct StructGreen
    {
        public byte state;   // 新增，表示校准状态（0=未校准，1=已校准等）

        public byte Version;

        public byte lightsource;

        public byte SciSceMode;

        public byte UV;

        public byte Aperture;

        public byte LabXyzRefModle;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public float[] LabXYZ_SCI;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public float[] LabXYZ_SCE;

        /// <summary>
        /// RefSCI and RefSCE are each 43 UInt16 values, 86 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 43)]
        public UInt16[] RefSCI;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 43)]
        public UInt16[] RefSCE;

        public float Temp;

        public float Humi;

        public UInt32 time;
    }
}
