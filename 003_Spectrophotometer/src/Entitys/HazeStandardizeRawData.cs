/*
 * Raw haze standardization readings from two passes. Each pass holds the main and auxiliary signal
 * and the main and auxiliary dark current, all as floats.
 */
namespace Spectrophotometer.Entitys
{
    public class HazeStandardizeRawData
    {
        public float MainSingal1 { get; set; }
        public float AuxiliarySignal1 { get; set; }
        public float MainDarkCurrent1 { get; set; }
        public float AuxiliaryDarkCurrent1 { get; set; }
        public float MainSingal2 { get; set; }
        public float AuxiliarySignal2 { get; set; }
        public float MainDarkCurrent2 { get; set; }
        public float AuxiliaryDarkCurrent2 { get; set; }
    }
}
