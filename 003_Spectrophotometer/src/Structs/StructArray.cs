/*
 * Fifty floats held inline as a fixed-size array when marshaled.
 */
using System.Runtime.InteropServices;

namespace Spectrophotometer.Structs
{
    public struct StructArray
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public float[] Value;
    }
}
