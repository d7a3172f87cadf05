/*
 * Abstract CmdBase command that returns a list of UV measurement results. Result has no
 * initializer, so it stays null until a subclass assigns it.
 */
using Spectrophotometer.CmdType;
using Spectrophotometer.Entitys;
using System.Collections.Generic;

namespace Spectrophotometer.Cmd.UVTransmittanceMeterCmd
{
    /// <summary>
    /// 读取测量结果数据命令的抽象类
    /// </summary>
    public abstract class ReadDataMeasureData : CmdBase
    {
        internal abstract void InitPackages();

        protected ReadDataMeasureData(DeviceInfo info) : base(info) { }

        public List<UVTransmittanceMeterMeasureResult> Result { get; protected set; }
    }
}
