namespace Spectrophotometer.Entitys
{
    /// <summary>
    /// USB控制器
    /// </summary>
    public class USBControllerDevice
    {
        /// <summary>
        /// VID USB\VID_2572
        /// </summary>
        public string Antecedent;
        /// <summary>
        /// PID USB\PID_0016
        /// </summary>
        public string Dependent;
    }
}
