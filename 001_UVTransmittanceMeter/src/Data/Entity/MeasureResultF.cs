/*
 * Describes a spectrum by an integer start, a float interval and a count, with the values kept in
 * a List<float> rather than an array.
 */
using System.Collections.Generic;

namespace UV_TransmittanceMeter.Data.Entity
{
    public class MeasureResultF
    {
        public int WaveCount { get; set; }
        public int WaveStart { get; set; }

        public float WaveInterval { get; set; }

        /// <summary>
        /// 追加数据不能使用AddRange，会改变数据模型为array类型，移动设备proto序列化解析会时出现长度数量字节数据
        /// 导致测试策略反序列化无法解析正常数据
        /// </summary>
        public List<float> Spectrums { get; set; } = new List<float>();

    }
}
