/*
 * Protobuf record of one instrument's last calibration. The time is stored as a string and exposed
 * as a DateTimeOffset through Tool extensions, and an interval in seconds decides validity.
 */
using ProtoBuf;
using Spectrophotometer;
using System;
using UV_TransmittanceMeter.Tool;

namespace UV_TransmittanceMeter.Data.Entity
{
    [ProtoContract]
    public class InstrumentCalibration
    {
        [ProtoMember(1)]
        public string SerialNumber { get; set; }
        [ProtoMember(2)]
        public string LastCalibrationTimeStr { get; set; }

        public DateTimeOffset LastCalibrationTime
        {
            get => LastCalibrationTimeStr.ToDateTimeOffset();
            set => LastCalibrationTimeStr = value.ToStrTime();
        }

        /// <summary>
        /// 校准间隔时间 单位秒
        /// </summary>
        [ProtoMember(3)]
        public long CalibrationIntervalSecond { get; set; } = 7200;

        /// <summary>
        /// Valid while last time plus interval is later than now; with the 7200-second default, a
        /// calibration done at 10:00 expires at 12:00.
        /// </summary>
        public bool IsValid() => LastCalibrationTime.AddSeconds(CalibrationIntervalSecond) > DateTimeOffset.Now;
    }
}
