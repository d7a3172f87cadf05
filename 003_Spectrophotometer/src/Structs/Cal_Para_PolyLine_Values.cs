/*
 * Fifteen floats held inline as a fixed-size array when marshaled.
 */
using System.Runtime.InteropServices;

namespace Spectrophotometer.Structs
{
    public struct Cal_Para_PolyLine_Values
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 15, ArraySubType = UnmanagedType.Struct)]
        public float[] Value;
    }
}
