/*
 * Abstract command derived from CmdType.CmdStruct that writes device information, with a timeout
 * of 2000. It keeps a models-namespace StructDeviceInfo in the internal field Result.
 */
using Spectrophotometer.Entitys;
using Spectrophotometer.Models.Structs;
using Spectrophotometer.Structs;

namespace Spectrophotometer.Cmd
{
    /// <summary>
    /// 写入设备信息
    /// </summary>
    public abstract class SendDeviceInfo : CmdType.CmdStruct
    {
        internal override int Timeout { get; set; } = 2000;

        public SendDeviceInfo(DeviceInfo info) : base(info) { }

        internal Spectrophotometer.Models.Structs.StructDeviceInfo Result;
    }
}
