/*
 * Protobuf contract holding three standard selections and the start and end wavelengths of three
 * bands. The standards all default to GBT_18830_2009, and the bands default to UVA 315–400, UVB
 * 290–315 and UV 290–400, so UV spans the other two.
 */
using ProtoBuf;
using Spectrophotometer;

namespace UV_TransmittanceMeter.Data.Entity
{
    [ProtoContract]
    public class CustomStandardConfig
    {
        /// <summary>
        /// Tags 1 to 9 identify the fields on the wire, so renumbering any of them breaks data
        /// saved earlier.
        /// </summary>
        [ProtoMember(1)]
        public EnumStandard K1 { get; set; } = EnumStandard.GBT_18830_2009;

        [ProtoMember(2)]
        public EnumStandard K2 { get; set; } = EnumStandard.GBT_18830_2009;

        [ProtoMember(3)]
        public EnumStandard K3 { get; set; } = EnumStandard.GBT_18830_2009;
        [ProtoMember(4)]
        public double UVA_WaveStart { get; set; } = 315;

        [ProtoMember(5)]
        public double UVA_WaveEnd { get; set; } = 400;


        [ProtoMember(6)]
        public double UVB_WaveStart { get; set; } = 290;

        [ProtoMember(7)]
        public double UVB_WaveEnd { get; set; } = 315;


        [ProtoMember(8)]
        public double UV_WaveStart { get; set; } = 290;


        [ProtoMember(9)]
        public double UV_WaveEnd { get; set; } = 400;
      

    }
}
