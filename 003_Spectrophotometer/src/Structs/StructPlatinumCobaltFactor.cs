using System.Runtime.InteropServices;

namespace Spectrophotometer.Structs
{
    /// <summary>
    /// 铂钴因子。No caller names its fields; the layout is a plain block of 26 floats (104 bytes),
    /// which travels as two 52-byte chunks of BB 29 frames.
    /// </summary>
    public struct StructPlatinumCobaltFactor
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 26)]
        public float[] Factor;
    }
}
