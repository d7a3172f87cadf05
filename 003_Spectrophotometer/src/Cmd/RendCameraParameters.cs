/*
 * Abstract parameterless command that reads the camera settings. Derived classes report in
 * ExistCamera whether a camera is present, and in TerminalType where it is wired on the bench.
 * Both setters are protected, and the timeout is 1000.
 */
using Spectrophotometer.Entitys;
using Spectrophotometer.Enums;

namespace Spectrophotometer.Cmd
{
    /// <summary>
    /// 读取摄像头设置
    /// </summary>
    public abstract class RendCameraParameters : CmdType.CmdNoPara
    {
        internal override int Timeout { get; set; } = 1000;

        protected RendCameraParameters(DeviceInfo info) : base(info) { }

        /// <summary>
        /// 有无摄像头
        /// </summary>
        public bool ExistCamera { get; protected set; }

        /// <summary>
        /// 台面接线位置
        /// </summary>
        public EnumCameraTerminalType TerminalType { get; protected set; }
    }
}
