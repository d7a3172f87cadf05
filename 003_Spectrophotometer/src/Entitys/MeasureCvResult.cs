/*
 * Six float Cv results, one for each angle suffix from N45 to 80. The count matches the
 * six-element Cv array in MultiAngleDeviceData.
 */
namespace Spectrophotometer.Entitys
{
    /// <summary>
    /// 色差乙量值
    /// </summary>
    public class MeasureCvResult
    {
        public float Result15AsN45 { get; set; }
        public float Result15AsN30 { get; set; }
        public float Result15AsN15 { get; set; }
        public float Result15As15 { get; set; }
        public float Result15As45 { get; set; }
        public float Result15As80 { get; set; }
    }
}
