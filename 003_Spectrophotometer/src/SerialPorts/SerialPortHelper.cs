/*
 * Runs a request/reply protocol over one serial port. serialPort_DataReceived appends incoming
 * bytes to receiveDatas under olock; on Mono a polling loop drives that handler. SendCmd writes
 * each frame in a command's SendPackages and spins until the command's Check accepts the buffer.
 * It then crops ReceiveLength bytes off the front and passes them to Handle. waitReply limits the
 * port to one command at a time, and while it is false the receive handler looks for frames the
 * device sends unasked: a click or a measurement.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO.Ports;
using System.Linq;
using System.Threading.Tasks;
using Spectrophotometer.CmdType;
using Spectrophotometer.Enums;
using Spectrophotometer.Entitys;
using Spectrophotometer.SerialPorts.PCmd;
using Spectrophotometer.CmdSerialPort;
using Spectrophotometer.Models.Tools;

namespace Spectrophotometer.SerialPorts
{
    /// <summary>
    /// 串口通讯
    /// </summary>
    internal class SerialPortHelper
    {
        ///<summary>设备信息</summary>
        public DeviceInfo info;

        ///<summary>串口</summary>
        private SerialPort serialPort = null;
        ///<summary>串口接收计时器</summary>
        private Stopwatch stopwatch_DataReceived = new Stopwatch();
        ///<summary>串口接收数据</summary>
        private List<byte> receiveDatas = new List<byte>();
        ///<summary>是否等待回复</summary>
        private bool waitReply = false;
        ///<summary>等待回复计时器</summary>
        private Stopwatch stopwatch_WaitForResponse = new Stopwatch();
        ///<summary>数据锁</summary>
        private object olock = new object();
        ///<summary>Mono 读取循环的标记：Open 新建，Close 清除</summary>
        private object readLoop;

        /// <summary>
        /// Only stores the device info; no port exists until Open, so SendCmd before then fails
        /// with NotConnected.
        /// </summary>
        public SerialPortHelper(DeviceInfo deviceInfo)
        {
            this.info = deviceInfo;
        }

        /// <summary>
        /// 打开串口
        /// </summary>
        /// <param name="portName">端口名称</param>
        /// <param name="baudRate">波特率</param>
        /// <returns></returns>
        public bool Open(string portName, int baudRate)
        {
            try
            {
                // No parity and 8 data bits, with stop bits left at the SerialPort default. The
                // 500 ms write timeout is what SendAndWaitForResponse turns into a Timeout error.
                serialPort = new SerialPort(portName, baudRate, Parity.None, 8)
                {
                    ReadTimeout = 500,
                    WriteTimeout = 500,
                };
                serialPort.Open();
            }
            catch (Exception)
            {
                // Close also disposes the half-built port and raises the disconnect event if the
                // device was marked connected; the caller only sees false.
                Close();
                return false;
            }
            serialPort.DataReceived += serialPort_DataReceived;
            serialPort.ErrorReceived += SerialPort_ErrorReceived;
            // Mono never raises DataReceived: poll the port and call the same handler until Close; a ReOpen
            // closes the port for a moment (BytesToRead then throws) and the same loop reads on.
            if (Type.GetType("Mono.Runtime") != null)
            {
                var port = serialPort;
                // Each Open makes a new token. A loop from an earlier Open sees readLoop changed
                // and exits, and Close ends the current loop by setting readLoop to null.
                var loop = readLoop = new object();
                Task.Run(async () =>
                {
                    while (readLoop == loop)
                    {
                        // After a read the loop goes round again at once to drain bursts, and it
                        // only sleeps 10 ms when nothing is waiting. Exceptions, such as from a
                        // briefly closed port, are swallowed so that polling continues.
                        try { if (port.BytesToRead > 0) { serialPort_DataReceived(port, null); continue; } }
                        catch (Exception) { }
                        await Task.Delay(10);
                    }
                });
            }
            return true;
        }

        /// <summary>
        /// 串口是否打开
        /// </summary>
        /// <returns></returns>
        public bool IsOpen()
        {
            return serialPort?.IsOpen ?? false;
        }

        /// <summary>
        /// 重新打开
        /// </summary>
        public void ReOpen()
        {
            try
            {
                // Any failure is swallowed, including a port that was never opened and is still
                // null. The connect event is raised only after a successful reopen when info is
                // set.
                if (serialPort.IsOpen)
                {
                    serialPort.Close();
                }
                serialPort.Open();
                if (info != null)
                {
                    DeviceEventHandler.OnConnectChange(info.ConnectName, true);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 关闭串口
        /// </summary>
        /// <exception cref="Exception"></exception>
        public void Close()
        {
            // Cleared before closing so the Mono polling loop stops even if closing throws.
            readLoop = null;
            try
            {
                if (serialPort != null)
                {
                    serialPort.Close();
                    serialPort.Dispose();
                }
            }
            catch (Exception e)
            {
                // The finally block still runs, so the device is marked disconnected even when
                // this exception propagates.
                throw new Exception("Failed to close the serial port", e);
            }
            finally
            {
                if (info != null)
                {
                    var islink = info.IsConnected;
                    info.IsConnected = false;
                    // The event fires only on a change from connected to disconnected, so repeated
                    // Close calls raise it at most once.
                    if (islink)
                    {
                        DeviceEventHandler.OnConnectChange(info.ConnectName, false);
                    }
                }
            }
        }

        /// <summary>
        /// 发送指令
        /// </summary>
        /// <param name="cmd"></param>
        public async Task SendCmd(CmdBase cmd)
        {
            // A command arriving while another waits for its reply is rejected, not queued; the
            // caller must retry.
            if (waitReply)
            {
                cmd.Success = false;
                cmd.ErrorCode = EnumErrorCode.Executing;
                cmd.Message = "Instruction execution in progress";
                return;
            }
            if (serialPort == null || !serialPort.IsOpen)
            {
                this.Close();
                cmd.Success = false;
                cmd.ErrorCode = EnumErrorCode.NotConnected;
                cmd.Message = "Serial port not opened or closed";
                return;
            }
            // Set before the exchange starts so the receive handler stops treating incoming bytes
            // as unsolicited device frames.
            waitReply = true;
            await Task.Run(() =>
            {
                // Each pass sends the frame at SendIndex. A Handle that queues another frame, as
                // the paged platinum-cobalt read does, keeps the loop going until the command
                // stops reporting IsSend or fails.
                while (cmd.IsSend && cmd.Success)
                {
                    var data = cmd.SendPackages[cmd.SendIndex];
                    var buf = SendAndWaitForResponse(cmd, data, cmd.Timeout, cmd.Attempt);
                    // A null or short reply ends the loop; SendAndWaitForResponse has already
                    // recorded the error on the command.
                    if (buf?.Length >= cmd.ReceiveLength)
                    {
                        // SendIndex is advanced before Handle runs, so a frame that Handle appends
                        // is exactly the next one sent.
                        cmd.SendIndex++;
                        try { cmd.Handle(buf); }
                        catch (Exception)
                        {
                            cmd.Success = false;
                            cmd.ErrorCode = EnumErrorCode.ParseError;
                            cmd.Message = "Parse error";
                        }
                    }
                    else break;
                }
            });
            waitReply = false;
        }

        /// <summary>
        /// 发送数据并且等待回复
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="data">发送数据</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="attempt">尝试次数</param>
        /// <returns></returns>
        private byte[] SendAndWaitForResponse(CmdBase cmd, byte[] data, int timeout = 6000, int attempt = 3)
        {
            if (serialPort == null || !serialPort.IsOpen)
            {
                this.Close();
                cmd.Success = false;
                cmd.ErrorCode = EnumErrorCode.NotConnected;
                cmd.Message = "Serial port not opened or closed";
                return default(byte[]);
            }
            try
            {
                serialPort.Write(data, 0, data.Length);
            }
            catch (TimeoutException)
            {
                cmd.Success = false;
                cmd.ErrorCode = EnumErrorCode.Timeout;
                cmd.Message = "Communication timeout";
                return default(byte[]);
            }
            catch (Exception)
            {
                cmd.Success = false;
                cmd.ErrorCode = EnumErrorCode.SendError;
                cmd.Message = "Send failure";
                return default(byte[]);
            }
            // The wait checks Check under olock in a tight loop without sleeping, until the
            // command's Timeout in milliseconds has passed.
            stopwatch_WaitForResponse.Restart();
            do
            {
                bool resp;
                lock (olock)
                {
                    resp = cmd.Check(receiveDatas);
                }
                if (resp)
                {
                    // CropBytes takes ReceiveLength bytes from the front of the buffer, or returns
                    // null if fewer are left.
                    return CropBytes(cmd);
                }
            } while (stopwatch_WaitForResponse.ElapsedMilliseconds <= timeout);
            stopwatch_WaitForResponse.Stop();
            if (attempt > 1)
            {
                // Each retry rewrites the same frame without clearing the buffer. With the
                // defaults of 6000 ms and 3 attempts, a silent device costs three writes and about
                // 18 s before the Timeout error.
                return SendAndWaitForResponse(cmd, data, timeout, attempt -= 1);
            }
            cmd.Success = false;
            cmd.ErrorCode = EnumErrorCode.Timeout;
            cmd.Message = "Sending data timeout";
            return default(byte[]);
        }

        /// <summary>
        /// 截取数据
        /// </summary>
        /// <param name="cmd"></param>
        /// <returns></returns>
        private byte[] CropBytes(CmdBase cmd)
        {
            var result = default(List<byte>);
            lock (olock)
            {
                // Bytes are only taken from the front, so a reply must start at index 0. Stray
                // bytes are dropped only by the receive handler's one-second gap rule.
                if (receiveDatas.Count >= cmd.ReceiveLength)
                {
                    result = receiveDatas.GetRange(0, cmd.ReceiveLength);
                    receiveDatas.RemoveRange(0, cmd.ReceiveLength);
                }
            }
            return result?.ToArray();
        }

        /// <summary>串口发生错误</summary>
        private void SerialPort_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
        {
            // Buffer overflow, overrun and parity errors close the port, so the next SendCmd fails
            // with NotConnected.
            if (e.EventType == SerialError.RXOver || e.EventType == SerialError.Overrun || e.EventType == SerialError.RXParity)
            {
                this.Close();
            }
        }

        /// <summary>收到发送的指令</summary>
        private async void serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // The Mono polling loop calls this with the port as sender and null event args, so
            // only sender is used.
            var port = (SerialPort)sender;
            var length = port.BytesToRead;
            if (length > 0)
            {
                //收取数据
                var recBuff = new byte[length];
                port.Read(recBuff, 0, length);
                lock (olock)
                {
                    //数据超过1秒无反应则移除
                    if (stopwatch_DataReceived.ElapsedMilliseconds > 1000)
                    {
                        receiveDatas.Clear();
                    }
                    stopwatch_DataReceived.Restart();
                    receiveDatas.AddRange(recBuff);
                }
                //如果不是等待回复，则可能仪器发送来的信息
                if (!waitReply)
                {
                    //判断是否为设备点击指令
                    var readClick = new PReadDeviceClick(null);
                    // Both candidate commands are built on every idle receive. The click check
                    // comes first and uses a command with no device info, because only its Check
                    // and ReceiveLength are used.
                    var cmd_measure = new PSendMeasure(info);
                    if (readClick.Check(receiveDatas))
                    {
                        var result = CropBytes(readClick);
                        if (result?.Length > 0)
                        {
                            DeviceEventHandler.OnClick(info.ConnectName, null);
                        }
                    }
                    else if (cmd_measure.Check(receiveDatas))
                    {
                        var result = CropBytes(cmd_measure);
                        if (result?.Length >= cmd_measure.ReceiveLength)
                        {
                            cmd_measure.Handle(result);
                            // After the pushed frame is parsed, the same command is sent as a
                            // normal request, and its Result is read once that exchange ends.
                            // OnClick fires only if spectrums is not empty.
                            await SendCmd(cmd_measure);
                            var measureResult = cmd_measure.Result;
                            if (measureResult.spectrums.Count > 0)
                            {
                                DeviceEventHandler.OnClick(info.ConnectName, measureResult);
                            }
                        }
                    }
                }
            }
        }
    }
}
