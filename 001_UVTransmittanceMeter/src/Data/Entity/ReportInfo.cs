using ProtoBuf;


namespace UV_TransmittanceMeter.Data.Entity
{
    /// <summary>
    /// Field numbers 1 to 7 make up the stored format; renumbering a member or reusing a number
    /// breaks settings that were saved earlier.
    /// </summary>
    [ProtoContract]
    public class ReportInfo
    {
        /// <summary>
        /// 单位名称
        /// </summary>
        [ProtoMember(1)]
        public string CorporateName { get; set; }

        /// <summary>
        /// 报告标题
        /// </summary>
        [ProtoMember(2)]
        public string ReportTitle{ get; set; }

        /// <summary>
        /// 设备名称
        /// </summary>
        [ProtoMember(3)]
        public string DeviceName { get; set; }

        /// <summary>
        /// 设备型号
        /// </summary>
        [ProtoMember(4)]
        public string DeviceModel { get; set; }

        /// <summary>
        /// 软件版本
        /// </summary>
        [ProtoMember(5)]
        public string SoftwareVersion { get; set; }

        /// <summary>
        /// 操作者
        /// </summary>
        [ProtoMember(6)]
        public string Operate { get; set; }

        /// <summary>
        /// 审核者
        /// </summary>
        [ProtoMember(7)]
        public string Audit { get; set; }
    }
}
