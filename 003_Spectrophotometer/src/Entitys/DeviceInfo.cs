using Spectrophotometer.Enums;

namespace Spectrophotometer.Entitys
{
    /// <summary>
    /// 设备信息类
    /// </summary>
    public class DeviceInfo
    {
        /// <summary>
        /// 连接类型
        /// </summary>
        public EnumConnectType ConnectType { get; set; }
        /// <summary>
        /// 连接名称
        /// </summary>
        public string ConnectName { get; set; }
        /// <summary>
        /// 串口波特率
        /// </summary>
        public int ConnectBaudRate { get; set; }
        /// <summary>
        /// 设备是否已连接
        /// </summary>
        public bool IsConnected { get; set; }
        /// <summary>
        /// 设备代号
        /// </summary>
        public int DeviceCode { get; set; }
        /// <summary>
        /// 设备内部代号
        /// </summary>
        public string InternalCode { get; set; }
        /// <summary>
        /// 显示型号
        /// </summary>
        public string DisplayModel { get; set; }
        /// <summary>
        /// 序列号
        /// </summary>
        public string SerialNumber { get; set; }
        /// <summary>
        /// 软件版本
        /// </summary>
        public string SoftwareVersion { get; set; }
        /// <summary>
        /// 硬件版本
        /// </summary>
        public string HardwareVersion { get; set; }
        /// <summary>
        /// 是否是原型机
        /// </summary>
        public bool IsPrototype { get; set; }
        /// <summary>
        /// 是否是中性灰
        /// </summary>
        public bool IsNeutral { get; set; }
    }
}
