/*
 * Defines the persisted general settings as a protobuf contract; stored data is keyed by the
 * ProtoMember numbers, so they must not change.
 */
using ProtoBuf;

namespace UV_TransmittanceMeter.Data.Entity
{
    /// <summary>
    /// 一些软件的基本设置
    /// </summary>
    [ProtoContract]
    public class GeneralSettings
    {
        [ProtoMember(1)]
        public string SampleName { get; set; }
        [ProtoMember(2)]
        public string SampleRemark { get; set; }
        [ProtoMember(3)]
        public string OperatorPerson { get; set; }
        [ProtoMember(5)]
        public string CustomerInfo { get; set; }
        [ProtoMember(6)]
        public EnumStandard Standard { get; set; } = EnumStandard.GBT_18830_2009;
    }
}
