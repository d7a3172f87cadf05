using Spectrophotometer.Entitys;
using Spectrophotometer.Enums;
using System.Collections.Generic;

namespace Spectrophotometer.CmdType
{
    /// <summary>
    /// 指令基类：SerialPortHelper 依次发送 SendPackages，每个回复先经 Check 匹配，再以 ReceiveLength 字节交给 Handle。
    /// </summary>
    public abstract class CmdBase
    {
        /// <param name="info">设备信息，可为 null（连接握手时设备尚未识别）；指令本身不使用它。</param>
        protected CmdBase(DeviceInfo info) { }

        /// <summary>执行是否成功；SendCmd 只在其为 true 时继续发送</summary>
        public bool Success { get; internal set; } = true;
        /// <summary>错误码</summary>
        public EnumErrorCode ErrorCode { get; internal set; }
        /// <summary>错误信息</summary>
        public string Message { get; internal set; }

        /// <summary>每包等待回复的超时（毫秒）</summary>
        internal virtual int Timeout { get; set; }
        /// <summary>每包的发送次数</summary>
        internal int Attempt { get; set; } = 3;
        /// <summary>接收包长度</summary>
        internal abstract int ReceiveLength { get; }
        /// <summary>发送包长度</summary>
        internal abstract int SendLength { get; }
        /// <summary>待发送的包；多包读取时 Handle 会追加下一包</summary>
        internal List<byte[]> SendPackages { get; } = new List<byte[]>();
        /// <summary>下一个要发送的包序号</summary>
        internal int SendIndex { get; set; }
        /// <summary>是否还有包要发送</summary>
        internal bool IsSend => SendIndex < SendPackages.Count;
        /// <summary>多包回复累积的数据</summary>
        internal List<byte> ReceivedData { get; } = new List<byte>();

        /// <summary>检查接收缓冲区是否以本指令的回复开头</summary>
        internal abstract bool Check(List<byte> buf);
        /// <summary>处理一个回复（长度为 ReceiveLength）</summary>
        internal abstract void Handle(byte[] buf);
    }
}
