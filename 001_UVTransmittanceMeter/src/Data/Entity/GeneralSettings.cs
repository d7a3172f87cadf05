/*
 * Protobuf contract for persisted application settings: the current sample, operator and customer
 * text, the selected and printing standards, per-instrument calibration records, the board build,
 * the interface language, custom standard bands and report header text. The list and nested
 * objects are non-null when the object is constructed. The tag numbers, not the order of
 * declaration, decide each field's identity on the wire.
 */
using Globalization;
using Spectrophotometer;
using System.Collections.Generic;

namespace UV_TransmittanceMeter.Data.Entity
{
    /// <summary>
    /// Standard uses tag 6 while CustomerInfo, declared after it, uses tag 5, and no member uses
    /// tag 4; changing any tag breaks reading settings saved earlier.
    /// </summary>
    [ProtoBuf.ProtoContract()]
    public class GeneralSettings
    {
        /// <summary>
        /// 当前样品名称
        /// </summary>
        [ProtoBuf.ProtoMember(1)]
        public string SampleName { get; set; }

        /// <summary>
        /// 当前样品备注
        /// </summary>
        [ProtoBuf.ProtoMember(2)]
        public string SampleRemark { get; set; }

        /// <summary>
        /// 操作员
        /// </summary>
        [ProtoBuf.ProtoMember(3)]
        public string OperatorPerson { get; set; }

        /// <summary>
        /// 检测标准
        /// </summary>
        [ProtoBuf.ProtoMember(6)]
        public EnumStandard Standard { get; set; } = EnumStandard.GBT_18830_2009;

        /// <summary>
        /// 客户信息
        /// </summary>
        [ProtoBuf.ProtoMember(5)]
        public string CustomerInfo { get; set; }

        /// <summary>
        /// 仪器校准信息
        /// </summary>
        [ProtoBuf.ProtoMember(7)]
        public List<InstrumentCalibration> InstrumentCalibrations { get; set; } = new List<InstrumentCalibration>();

        /// <summary>
        /// 主板构建版本
        /// </summary>
        [ProtoBuf.ProtoMember(8)]
        public int Build { get; set; } = 1;

        /// <summary>
        /// 界面语言
        /// </summary>
        [ProtoBuf.ProtoMember(9)]
        public EnumLanguage Language { get; set; } = EnumLanguage.ZH_CN;

        /// <summary>
        /// 自定义标准配置
        /// </summary>
        [ProtoBuf.ProtoMember(10)]
        public CustomStandardConfig CustomStandardConfig { get; set; } = new CustomStandardConfig();

        /// <summary>
        /// 自定义报告标题模板
        /// </summary>
        [ProtoBuf.ProtoMember(11)]
        public ReportInfo ReportInfo { get; set; } = new ReportInfo();

        /// <summary>
        /// 打印标准
        /// </summary>
        [ProtoBuf.ProtoMember(12)]
        public EnumStandard DefaultStandard { get; set; } = EnumStandard.GBT_18830_2009;
    }
}
