/*
 * Raw gloss standardization readings as twelve integer fields. They cover the dark current and the
 * signal, from the main and the auxiliary channel, at each of the 20, 60 and 85 angles.
 */
namespace Spectrophotometer.Entitys
{
    public class GlossStandardizeRawData
    {
        public int MainDarkCurrent_20 { get; set; }
        public int MainDarkCurrent_60 { get; set; }
        public int MainDarkCurrent_85 { get; set; }
        public int AuxDarkCurrent_20 { get; set; }
        public int AuxDarkCurrent_60 { get; set; }
        public int AuxDarkCurrent_85 { get; set; }
        public int MainSignal_20 { get; set; }
        public int MainSignal_60 { get; set; }
        public int MainSignal_85 { get; set; }
        public int AuxSignal_20 { get; set; }
        public int AuxSignal_60 { get; set; }
        public int AuxSignal_85 { get; set; }
    }
}
