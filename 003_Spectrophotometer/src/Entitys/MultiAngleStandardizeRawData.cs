/*
 * Raw multi-angle standardization data. Six 256-element ushort arrays hold the secondary, Angle15
 * and Angle45 signal and dark current, and two 31-element float arrays hold the data for Angle15
 * and Angle45.
 */
using Spectrophotometer.Enums;

namespace Spectrophotometer.Entitys
{
    /// <summary>
    /// 多角度原始数据
    /// </summary>
    public class MultiAngleStandardizeRawData
    {
        public ushort[] SecondarySingal = new ushort[256];
        public ushort[] SecondaryDarkCurrent = new ushort[256];
        public ushort[] Angle15Signal = new ushort[256];
        public ushort[] Angle15DarkCurrent = new ushort[256];
        public ushort[] Angle45Signal = new ushort[256];
        public ushort[] Angle45DarkCurrent = new ushort[256];
        public float[] FDataAngle15 = new float[31];
        public float[] FDataAngle45 = new float[31];
    }
}
