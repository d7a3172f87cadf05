/*
 * Carries the project-level header of a measurement session, either started now or rebuilt from a
 * loaded ProjectData, where times are kept as strings and converted through TimeFormat.
 */
using System;
using UV_TransmittanceMeter.Tool;

namespace UV_TransmittanceMeter.Data.Entity
{
    public class MeasureInfo
    {
        public string SampleRemark { get; set; }
        public string OperatorPerson { get; set; }
        public DateTimeOffset CreateTime { get; set; }
        public string CustomerInfo { get; set; }

        public MeasureInfo()
        {
            // A new session is stamped with the current local time.
            CreateTime = DateTimeOffset.Now;
        }
        public MeasureInfo(ProjectData projectData)
        {
            SampleRemark = projectData.SampleRemark;
            OperatorPerson = projectData.OperatorPerson;
            CreateTime = TimeFormat.ToDateTimeOffset(projectData.CreateTime);
            CustomerInfo = projectData.CustomerInfo;
        }
    }
}
