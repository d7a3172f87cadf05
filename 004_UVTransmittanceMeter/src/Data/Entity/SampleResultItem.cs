/*
 * Holds one sample row for display, with every computed figure already formatted as a string and
 * the spectrum kept as numbers.
 */
namespace UV_TransmittanceMeter.Data.Entity
{
    public class SampleResultItem
    {
        public int Number { get; set; }
        public string Name { get; set; }
        public string CreateTime { get; set; }
        public string Standard { get; set; }
        public string AvgTrans { get; set; }
        /// <summary>
        /// Unlike the other results, these two stay numeric arrays rather than text.
        /// </summary>
        public double[] TransSpectrum { get; set; }
        public double[] WaveLengths { get; set; }
        public string AvgUPF { get; set; }
        public string AvgUVA { get; set; }
        public string AvgUVB { get; set; }
        public string AvgUVACut { get; set; }
        public string AvgUVBCut { get; set; }
        public string AvgUVCut { get; set; }
        public string StdUVA { get; set; }
        public string StdUVB { get; set; }
        public string StdUPF { get; set; }
        public string RstdUPF { get; set; }
        public string UPFCalcValue { get; set; }
        public string UPFEvaluation { get; set; }
    }
}
