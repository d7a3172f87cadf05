/*
 * Carries the header details of one measurement: sample remark, operator, time, customer and
 * device code. A new measurement is stamped with the current time, or the details are filled from
 * a ProjectData record.
 */
using System;
using UV_TransmittanceMeter.Tool;

namespace UV_TransmittanceMeter.Data.Entity
{
    /// <summary>
    /// 测量信息
    /// </summary>
    public class MeasureInfo
    {
        /// <summary>
        /// 样品备注
        /// </summary>
        public string SampleRemark { get; set; }

        /// <summary>
        /// 检测人员
        /// </summary>
        public string OperatorPerson { get; set; }

        /// <summary>
        /// 测量时间
        /// </summary>
        public DateTimeOffset CreateTime { get; set; }

        /// <summary>
        /// 客户信息
        /// </summary>
        public string CustomerInfo { get; set; }

        /// <summary>
        /// 设备型号
        /// </summary>
        public int DeviceCode { get; set; } 

        public MeasureInfo()
        {
            CreateTime = DateTimeOffset.Now;
        }

        /// <summary>
        /// CreateTime from ProjectData goes through the Tool ToDateTimeOffset extension; the other
        /// four values are assigned as they are.
        /// </summary>
        public MeasureInfo(ProjectData projectData)
        {
            SampleRemark = projectData.SampleRemark;
            OperatorPerson = projectData.OperatorPerson;
            CreateTime = projectData.CreateTime.ToDateTimeOffset();
            CustomerInfo = projectData.CustomerInfo;
            DeviceCode = projectData.DeviceCode;
        }
    }
}
