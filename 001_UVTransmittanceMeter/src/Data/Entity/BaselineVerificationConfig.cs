/*
 * Holds the two pass limits for baseline verification, each defaulting to 0.05, plus a measurement
 * result that is kept only in memory.
 */
using Globalization;
using Spectrophotometer;

namespace UV_TransmittanceMeter.Data.Entity
{
    public class BaselineVerificationConfig
    {
        /// <summary>
        /// 平均透过率指标限 默认5%
        /// </summary>
        public double AvgTransmittanceCriteria { get; set; } = 0.05;

        public MeasureResult MeasureResult { get; set; }   

        /// <summary>
        /// Returning false keeps MeasureResult out of any serializer that honours the
        /// ShouldSerialize pattern.
        /// </summary>
        public bool ShouldSerializeMeasureResult()
        {
            return false;
        }

        /// <summary>
        /// 直线性指标限
        /// </summary>
        public double RMSCriteria { get; set; } = 0.05;

    }

}
