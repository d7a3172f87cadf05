/*
 * A row for the list of per-sample statistics. Every value is a ready-made display string except
 * TransSpectrum and WaveLengths, which carry number arrays.
 */
#nullable disable

namespace UV_TransmittanceMeter.Data.Entity
{
    /// <summary>
    /// 样本的统计数据的列表项
    /// </summary>
    public class SampleResultItem
    {
        public int Number { get; set; }
        public string Name { get; set; }
        public string CreateTime { get; set; }
        public string Standard { get; set; }
        /// <summary>
        /// Because these statistics are strings, sorting or further arithmetic on them needs
        /// parsing first.
        /// </summary>
        public string AvgTrans { get; set; }
        public double[] TransSpectrum { get; set; }
        public double[] WaveLengths { get; set; }
        public string AvgUPF { get; set; }
        public string AvgUVA { get; set; }
        public string AvgUVB { get; set; }
        public string AvgUVACut { get; set; }
        public string AvgUVBCut { get; set; }
        public string AvgUVCut { get; set; }
        public string StdUPF { get; set; }
        public string StdUVA { get; set; }
        public string StdUVB { get; set; }
        public string RstdUPF { get; set; }
        public string RstdUVA { get; set; }
        public string RstdUVB { get; set; }
        public string UPFCalcValue { get; set; }
        public string UPFEvaluation { get; set; }
    }
}
