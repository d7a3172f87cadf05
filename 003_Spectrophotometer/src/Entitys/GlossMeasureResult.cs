/*
 * Gloss measurement result at the 20, 60 and 85 angles, each paired with an Ori-prefixed float
 * counterpart.
 */
namespace Spectrophotometer.Entitys
{
    /// <summary>
    /// 光泽度测量结果
    /// </summary>
    public class GlossMeasureResult
    {
        public float Gloss_20 { get; set; }
        public float Gloss_60 { get; set; }
        public float Gloss_85 { get; set; }
        public float OriGloss_20 { get; set; }
        public float OriGloss_60 { get; set; }
        public float OriGloss_85 { get; set; }
    }
}
