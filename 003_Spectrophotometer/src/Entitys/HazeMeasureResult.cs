using Spectrophotometer.Enums;

namespace Spectrophotometer.Entitys
{
    /// <summary>
    /// 雾度透明度测量结果
    /// </summary>
    public class HazeMeasureResult
    {
        /// <summary>
        /// Type, light source and angle describe how the values below were measured.
        /// </summary>
        public EnumHazeMeasureType MeasureType { get; set; }
        public EnumHazeLightSource LightSource { get; set; }
        public EnumHazeAngle Angle { get; set; }
        /// <summary>
        /// 第一次总透射比
        /// </summary>
        public float T1 { get; set; }
        /// <summary>
        /// 第一次散射比
        /// </summary>
        public float T2 { get; set; }
        /// <summary>
        /// 第二次总透射比
        /// </summary>
        public float T3 { get; set; }
        /// <summary>
        /// 第二次散射比
        /// </summary>
        public float T4 { get; set; }
        /// <summary>
        /// 雾度
        /// </summary>
        public float Haze { get; set; }
        /// <summary>
        /// 透明度
        /// </summary>
        public float Tran { get; set; }
        /// <summary>
        /// 清晰度
        /// </summary>
        public float Clarity { get; set; }
        /// <summary>
        /// 原始雾度
        /// </summary>
        public float OriHaze { get; set; }
        /// <summary>
        /// 原始透明度
        /// </summary>
        public float OriTran { get; set; }
        /// <summary>
        /// 原始清晰度
        /// </summary>
        public float OriClarity { get; set; }
    }
}
