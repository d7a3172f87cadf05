namespace Spectrophotometer.Entitys
{
    /// <summary>
    /// 光泽度量值
    /// </summary>
    public class MeasureSgResult
    {
        /// <summary>
        /// Six values per angle, in the same order as MeasureCvResult.
        /// </summary>
        public float Result15AsN45 { get; set; }
        public float Result15AsN30 { get; set; }
        public float Result15AsN15 { get; set; }
        public float Result15As15 { get; set; }
        public float Result15As45 { get; set; }
        public float Result15As80 { get; set; }
    }
}
