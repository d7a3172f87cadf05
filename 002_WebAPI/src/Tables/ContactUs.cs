using System.Collections.Generic;
using Newtonsoft.Json;
using WebAPI.Enums;

namespace WebAPI.Tables
{
    /// <summary>
    /// Json.NET opt-out mode: every public property below is serialized by name.
    /// </summary>
    [JsonObject]
    public class ContactUs
    {
        /// <summary>
        /// 问题类型
        /// 1-应用程序问题
        /// 2-采集仪问题
        /// 0-需求建议
        /// </summary>
        public FeedbackTypeEnum FeedbackType { get; set; }
        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName { get; set; }
        /// <summary>
        /// 用户联系方式
        /// Email或者电话等信息
        /// </summary>
        public string UserContactInfo { get; set; }
        /// <summary>
        /// 触发位置
        /// 单条光谱\多条光谱\单个分析\多个分析\光谱矩阵
        /// </summary>
        public string LogAddress { get; set; }

        /// <summary>
        /// 触发位置
        /// 周期，对应RecurrenceType枚举
        /// </summary>
        public RecurrenceTypeEnum RecurrenceType { get; set; }
        /// <summary>
        /// 稳定重现步骤
        /// </summary>
        public string RepeatStep { get; set; }
        /// <summary>
        /// 问题描述
        /// </summary>
        public string ErrorDescription { get; set; }
        /// <summary>
        /// 附件名称
        /// </summary>
        public List<string> FileName { get; set; }
        /// <summary>
        /// 需求标题
        /// </summary>
        public string RequirementHeading { get; set; }
        /// <summary>
        /// 功能描述
        /// </summary>
        public string FunctionDescription { get; set; }
        /// <summary>
        /// 用户单位
        /// </summary>
        public string CompanyName { get; set; }
        /// <summary>
        /// 应用场景
        /// </summary>
        public string UsageScenario { get; set; }
        /// <summary>
        /// 意向产品
        /// </summary>
        public string IntendedProduct { get; set; }
        /// <summary>
        /// 行业范畴
        /// </summary>
        public string BusinessScope { get; set; }
        /// <summary>
        /// 需求规格
        /// </summary>
        public string RequirementSpecification { get; set; }
    }
}
