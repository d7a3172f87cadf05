using System;

namespace Spectrophotometer.Entitys
{
    /// <summary>
    /// 紫外透光率文件信息结构
    /// </summary>
    public class UVTransmittanceMeterDataOverview
    {
        /// <summary>
        /// 样品名称
        /// </summary>
        public string SmapleName { get; set; }

        /// <summary>
        /// 测量次数
        /// </summary>
        public int TestCount { get; set; }

        /// <summary>
        /// 标准代号
        /// </summary>
        public int StandardCode { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTimeOffset CreateTime { get; set; }
    }
}
