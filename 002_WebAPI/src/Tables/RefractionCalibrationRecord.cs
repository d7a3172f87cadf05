namespace WebAPI.Tables
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// 折射率定标记录表模型
    /// </summary>
    public class RefractionCalibrationRecord
    {
        /// <summary>
        /// 自增UID
        /// </summary>
        public string uid { get; set; }
        /// <summary>
        /// 仪器UID
        /// </summary>
        public string device_id { get; set; }
        /// <summary>
        /// 传感器通道UID
        /// </summary>
        public string sensor_channel_id { get; set; }
        /// <summary>
        /// 采集数据
        /// </summary>
        public string collection_data_id { get; set; }
        /// <summary>
        /// 定标摘要数据
        /// </summary>
        public SummaryData summary_data { get; set; }
        /// <summary>
        /// 定标结果状态，0-失败 1-成功 2-待定标  3-成功(清空指纹)
        /// </summary>
        public int result_state { get; set; }
        /// <summary>
        /// 定标数据类型
        /// </summary>
        public int data_type { get; set; } = 20;
        /// <summary>
        /// 客户端下载时间
        /// </summary>
        public DateTime download_time { get; set; }
        /// <summary>
        /// 定标数据详情
        /// 折射率定标数据详情
        /// </summary>
        public RefractionCalibrationRecordDetail detail_data { get; set; }
        /// <summary>
        /// 拟合曲线系数，主要用于暗反射率
        /// 传线数据，参考规：https://pro.w3school.com.cn/echarts/echarts_charts_line_simple.html
        /// </summary>
        public CoefficientDataDetail coefficient_data { get; set; }
        /// <summary>
        /// 动态数据，json，自定义内容
        /// </summary>
        public string other_data { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime created_at { get; set; } = DateTime.Now;
        /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime updated_at { get; set; } = DateTime.Now;
        /// <summary>
        /// 创建人(用户id)
        /// </summary>
        public string create_user_id { get; set; }
    }

    /// <summary>
    /// 摘要
    /// </summary>
    public class SummaryData
    {
        /// <summary>
        /// 定标时测量温度，对于暗反射率，需要此温度，其他方法不需要温度
        /// </summary>
        public float Temperature { get; set; }
    }

    /// <summary>
    /// 详情
    /// </summary>
    public class RefractionCalibrationRecordDetail
    {
        /// <summary>
        /// 本次下载列表
        /// </summary>
        public List<CalibrationRecordDownloadDetail> DownloadDetails { get; set; }
    }

    /// <summary>
    /// 拟合曲线系数，主要用于暗反射率
    /// </summary>
    public class CoefficientDataDetail
    {
        /// <summary>
        /// 坐标裸数据集合
        /// </summary>
        public List<RefractionCalibrationRecordRawdata> Rawdata { get; set; }
    }

    /// <summary>
    /// 折射率定标记录裸数据集合
    /// </summary>
    public class RefractionCalibrationRecordRawdata
    {
        /// <summary>
        /// 定标过程 X值，像元，单位nm
        /// </summary>
        public int PixelPosition { get; set; }
        /// <summary>
        /// 全浓度折射率
        /// </summary>
        public float Refraction { get; set; }
    }

    /// <summary>
    /// 本次下载列表
    /// </summary>
    public class CalibrationRecordDownloadDetail
    {
        /// <summary>
        /// 下载类型
        /// 1-低浓度 2-高浓度
        /// </summary>
        public int DownloadType { get; set; }
        /// <summary>
        /// 下载时间
        /// </summary>
        public DateTime DownloadTime { get; set; }
        /// <summary>
        /// 漫反射统计设备UID
        /// </summary>
        public string DeviceUid { get; set; }
        /// <summary>
        /// 漫反射统计设备内部编号
        /// </summary>
        public string InternalNumber { get; set; }
        /// <summary>
        /// 漫反射统计设备序列号
        /// </summary>
        public string SerialNumber { get; set; }
        /// <summary>
        /// 漫反射统计设备芯片SN
        /// </summary>
        public string ChipSn { get; set; }
        /// <summary>
        /// 漫反射统计设备机器码
        /// </summary>
        public int DeviceCode { get; set; }
    }
}
