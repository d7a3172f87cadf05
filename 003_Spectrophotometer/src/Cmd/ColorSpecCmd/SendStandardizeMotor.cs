/*
 * Abstract CmdBase command that switches a motor, given an open flag and a motor type. Subclasses
 * build the packages, and no result is exposed.
 */
using Spectrophotometer.CmdType;
using Spectrophotometer.Entitys;
using Spectrophotometer.Enums;

namespace Spectrophotometer.Cmd.ColorSpecCmd
{
    /// <summary>
    /// 发送校正电机切换命令的抽象类
    /// </summary>
    public abstract class SendStandardizeMotor : CmdBase
    {
        internal abstract void InitPackages(bool isOpen, EnumMotorType motorType);
        /// <summary>
        /// At 500, this is the shortest default among the ColorSpec commands.
        /// </summary>
        internal override int Timeout { get; set; } = 500;

        public SendStandardizeMotor(DeviceInfo info) : base(info) { }
    }
}
