/*
 * Fifteen ushorts held inline as a fixed-size array when marshaled.
 */
using System.Runtime.InteropServices;

namespace Spectrophotometer.Structs
{
    public struct StrArray
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 15)]
        public ushort[] Value;
    }
}
