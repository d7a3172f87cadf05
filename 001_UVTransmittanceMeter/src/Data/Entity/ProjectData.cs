/*
 * Defines the protobuf-net layout used to store a project: project details, its samples and each
 * sample's measurements, with all times kept as strings. The constructor flattens a MeasureInfo
 * and its SampleResult list into this layout. MeasureResult's MeasureData constructor turns stored
 * measurements back into live objects.
 */
using System.Collections.Generic;
using System.Linq;
using ProtoBuf;
using UV_TransmittanceMeter.Tool;
#nullable disable

namespace UV_TransmittanceMeter.Data.Entity
{
    [ProtoContract()]
    public class ProjectData
    {
        [ProtoMember(1)]
        public string SampleRemark { get; set; }
        [ProtoMember(2)]
        public string OperatorPerson { get; set; }
        [ProtoMember(3)]
        public string CreateTime { get; set; }
        [ProtoMember(4)]
        public string CustomerInfo { get; set; }
        /// <summary>
        /// Tag numbers, not declaration order, identify fields in the encoded data. DeviceCode
        /// therefore keeps tag 6, and no tag may be renumbered or reused without breaking existing
        /// project data.
        /// </summary>
        [ProtoMember(6)]
        public int DeviceCode { get; set; }

        /// <summary>
        /// Starts as an empty array, so a new object has no null collection.
        /// </summary>
        [ProtoMember(5)]
        public SampleData[] SampleDatas { get; set; } = new SampleData[0];

        public ProjectData() { }
        public ProjectData(MeasureInfo measureInfo, List<SampleResult> sampleResults)
        {
            SampleRemark = measureInfo.SampleRemark;
            OperatorPerson = measureInfo.OperatorPerson;
            CustomerInfo = measureInfo.CustomerInfo;
            // TimeFormat.ToStrTime turns each DateTimeOffset into the stored string;
            // TimeFormat.ToDateTimeOffset reads it back.
            CreateTime = TimeFormat.ToStrTime(measureInfo.CreateTime); 
            DeviceCode = measureInfo.DeviceCode;
            // Each sample keeps its name, time and standard. Each measurement keeps its ID, test
            // name, time, wave start, count and interval, plus an array copy of its spectrum.
            SampleDatas = sampleResults.Select(sampleResult => new SampleData
            {
                Name = sampleResult.Name,
                CreateTime = TimeFormat.ToStrTime(sampleResult.CreateTime),
                Standard = sampleResult.Standard,
                MeasureDatas = sampleResult.MeasureResults.Select(measureResult => new MeasureData
                {
                    ID = measureResult.ID,
                    TestName = measureResult.TestName,
                    CreateTime = TimeFormat.ToStrTime(measureResult.CreateTime),
                    WaveStart = measureResult.WaveStart,
                    WaveCount = measureResult.WaveCount,
                    WaveInterval = measureResult.WaveInterval,
                    Spectrums = measureResult.Spectrums.ToArray(),
                }).ToArray(),
            }).ToArray();
        }

        [ProtoContract()]
        public class SampleData
        {
            [ProtoMember(1)]
            public string ID { get; set; }
            [ProtoMember(2)]
            public string Name { get; set; }
            [ProtoMember(3)]
            public string CreateTime { get; set; }
            [ProtoMember(4)]
            public EnumStandard Standard { get; set; }
            [ProtoMember(5)]
            public MeasureData[] MeasureDatas { get; set; } = new MeasureData[0];
        }

        /// <summary>
        /// There is no field for calculated results, so they have to be computed again through
        /// MeasureResult.Calculate after loading.
        /// </summary>
        [ProtoContract()]
        public class MeasureData
        {
            [ProtoMember(1)]
            public string ID { get; set; }
            [ProtoMember(2)]
            public string TestName { get; set; }
            [ProtoMember(3)]
            public string CreateTime { get; set; }
            [ProtoMember(4)]
            public int WaveCount { get; set; }
            [ProtoMember(5)]
            public int WaveStart { get; set; }
            [ProtoMember(6)]
            public int WaveInterval { get; set; }
            [ProtoMember(7)]
            public float[] Spectrums { get; set; }
        }
    }
}
