/*
 * Holds the times of the black and white calibrations.
 */
using System;

namespace Spectrophotometer.Entitys
{
    public class CalibrationRecord
    {
        public DateTime BlackTime { get; set; }
        public DateTime WhiteTime { get; set; }
    }
}
