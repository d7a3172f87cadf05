/*
 * Defines the project file as a protobuf contract: header text, a creation time and a tree of
 * samples, each holding its measurements with the raw spectrum layout. Times are stored as strings
 * through TimeFormat. Computed results are not part of the file, so a MeasureResult rebuilt from
 * it has no CalcResult until Calculate runs. The ProtoMember numbers key each field in saved
 * files, so they must stay fixed.
 */
using ProtoBuf;
using System.Collections.Generic;
using System.Linq;
using UV_TransmittanceMeter.Tool;

namespace UV_TransmittanceMeter.Data.Entity
{
    /// <summary>
    /// 项目文件数据
    /// </summary>
    [ProtoContract]
    public class ProjectData
    {
        [ProtoContract]
        public class SampleData
        {
            [ProtoMember(1)]
            public string ID { get; set; }

            [ProtoMember(2)]
            public string Name { get; set; }

            [ProtoMember(3)]
            public string CreateTime { get; set; }

            /// <summary>
            /// The standard is stored as the enum's number.
            /// </summary>
            [ProtoMember(4)]
            public EnumStandard Standard { get; set; }

            /// <summary>
            /// Measurements of this sample, kept in the order of the source list.
            /// </summary>
            [ProtoMember(5)]
            public MeasureData[] MeasureDatas { get; set; }
        }

        [ProtoContract]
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
            /// <summary>
            /// Raw values, copied to an array when saving and back to a list when loaded into a
            /// MeasureResult.
            /// </summary>
            [ProtoMember(7)]
            public float[] Spectrums { get; set; }
        }

        [ProtoMember(1)]
        public string SampleRemark { get; set; }
        [ProtoMember(2)]
        public string OperatorPerson { get; set; }
        [ProtoMember(3)]
        public string CreateTime { get; set; }
        [ProtoMember(4)]
        public string CustomerInfo { get; set; }

        [ProtoMember(5)]
        public SampleData[] SampleDatas { get; set; }

        /// <summary>
        /// protobuf-net uses this constructor when reading a file.
        /// </summary>
        public ProjectData() { }
        /// <summary>
        /// Builds the file form of a project; the ID property of samples is not filled here, so it
        /// is saved empty.
        /// </summary>
        public ProjectData(MeasureInfo measureInfo, List<SampleResult> sampleResults)
        {
            SampleRemark = measureInfo.SampleRemark;
            OperatorPerson = measureInfo.OperatorPerson;
            CustomerInfo = measureInfo.CustomerInfo;
            CreateTime = TimeFormat.ToStrTime(measureInfo.CreateTime);
            // Each SampleResult becomes a SampleData and each of its MeasureResults a MeasureData;
            // ToArray fixes the order and copies every spectrum, so later edits to the results do
            // not alter the built data.
            SampleDatas = sampleResults.Select(sampleResult => new SampleData() 
            {
                Name = sampleResult.Name,
                CreateTime = TimeFormat.ToStrTime(sampleResult.CreateTime),
                Standard = sampleResult.Standard,
                MeasureDatas = sampleResult.MeasureResults.Select(measureResult => new MeasureData()
                {
                    ID = measureResult.ID,
                    TestName = measureResult.TestName,
                    CreateTime = TimeFormat.ToStrTime(measureResult.CreateTime),
                    WaveStart = measureResult.WaveStart,
                    WaveCount = measureResult.WaveCount,
                    WaveInterval = measureResult.WaveInterval,
                    Spectrums = measureResult.Spectrums.ToArray()
                }).ToArray()
            }).ToArray();
        }
    }
}
