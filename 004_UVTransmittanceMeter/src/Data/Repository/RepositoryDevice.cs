/*
 * Provides one shared access point to the spectrophotometer over a serial port, tracking the port
 * in use and mirroring its connection state from the library's connection events. Measurement and
 * calibration go to the device unless IsMock is set, in which case they wait two seconds and
 * return generated data. The sample and result queries at the end return fixed values after a
 * short delay.
 */
using Spectrophotometer;
using Spectrophotometer.Entitys;
using Spectrophotometer.SerialPorts;
using System;
using System.IO.Ports;
using System.Linq;
using System.Threading.Tasks;
using UV_TransmittanceMeter.Data.Entity;

namespace UV_TransmittanceMeter.Data.Repository
{
    public class RepositoryDevice
    {
        /// <summary>
        /// Static, so switching it affects every later Measure and Calibration call.
        /// </summary>
        public static bool IsMock = false;

        private static readonly RepositoryDevice _instance = new RepositoryDevice();

        private readonly PDevice _device = new PDevice();
        /// <summary>
        /// Starts empty, so the first Connect() finds no remembered port and scans all ports;
        /// afterwards it holds the last port tried.
        /// </summary>
        private string _portName = "";
        private RepositoryDevice()
        {
            // Events arrive for any port name; only those for the current _portName update
            // IsConnected and reach ConnectionChange.
            DeviceEventHandler.ConnectChange += (connectName, connected) =>
            {
                if (connectName == _portName)
                {
                    IsConnected = connected;
                    ConnectionChange?.Invoke(connected);
                }
            };
        }
        #region 1.属性访问器
        public bool IsConnected { get; private set; }

        public event Action<bool> ConnectionChange;

        public DeviceInfo DeviceInfo => _device.Info;
        public static RepositoryDevice Instance => _instance;
        #endregion

        /// <summary>
        /// 连接仪器
        /// </summary>
        public async Task<bool> Connect()
        {
            var ports = SerialPort.GetPortNames();
            // A port remembered from an earlier connection is tried first, at 9600 baud, before
            // the others.
            if (ports.Contains(_portName))
            {
                if (await _device.Open(_portName, 9600)) return true;
                foreach (var port in ports)
                {
                    if (port == _portName) continue;

                    // _portName is set before Open, so connection events for the port being tried
                    // pass the filter in the constructor.
                    if (await _device.Open(_portName = port, 9600))
                        return true;
                }
            }
            // Reached when no remembered port is listed or the attempts above failed; it tries the
            // listed ports in order and returns on the first that opens.
            foreach (var port in ports)
            {
                if (await _device.Open(_portName = port, 9600))
                    return true;
            }
            return false;
        }

        public async Task<bool> Connect(string portName)
        {
            if (IsConnected)
            {
                Disconnect();
            }
            return await _device.Open(_portName = portName, 9600);
        }
        public void Disconnect()
        {
            _device.Close();
        }


        /// <summary>
        /// 测量光谱
        /// </summary>
        public async Task<(bool success, string message, UVTransmittanceMeterMeasureResult result)> Measure()
        {
            if (IsMock)
            {
                // Task.Run keeps the two-second sleep off the caller's thread.
                await Task.Run(() =>
                {
                    System.Threading.Thread.Sleep(2000);
                });
                // Mock output: 251 values from WaveStart 240 at step 1, each a whole number from 0
                // to 100, since Next excludes its upper bound 101.
                return (true, "", new UVTransmittanceMeterMeasureResult()
                {
                    WaveStart = 240,
                    WaveInterval = 1,
                    WaveCount = 251,
                    Spectrums = Enumerable.Range(0, 251).Select(i => (float)new Random().Next(0, 101)).ToList()
                });
            }
            else
            {
                // The measure command is sent first and the data read afterwards; success, message
                // and result come from the read.
                await _device.UVTransmittanceMeter.SendMeasureAsync();
                var cmd = await _device.UVTransmittanceMeter.ReadMeasureDataAsync();
                return (cmd.Success, cmd.Message, cmd.Result);
            }
        }


        /// <summary>
        /// 校准
        /// </summary>
        public async Task<(bool success, string message)> Calibration()
        {
            if (IsMock)
            {
                await Task.Run(() =>
                {
                    System.Threading.Thread.Sleep(2000);
                });
                return (true, "");
            }
            else
            {
                var cmd = await _device.UVTransmittanceMeter.SendCalibrationAsync();
                return (cmd.Success, cmd.Message);
            }
        }

        /// <summary>
        /// 获取样品结果数量
        /// </summary>
        public async Task<(bool success, string message, int count)> GetSampleResultCount()
        {
            // This and the three queries below do not check IsMock or use _device; they return
            // fixed results after sleeping on a pool thread.
            await Task.Run(() =>
            {
                System.Threading.Thread.Sleep(500);
            });

            return (true, "", 10);
        }
        /// <summary>
        /// 获取测量结果数量
        /// </summary>
        public async Task<(bool success, string message, int count)> GetMeasureResultCount()
        {
            await Task.Run(() =>
            {
                System.Threading.Thread.Sleep(500);
            });
            return (true, "", 4);
        }
        /// <summary>
        /// 获取样品结果
        /// </summary>
        public async Task<(bool success, string message, SampleResult result)> GetSampleResult(int index)
        {
            await Task.Run(() =>
            {
                System.Threading.Thread.Sleep(500);
            });
            // Index 0 gives the name 样品1; the result has a new GUID and an empty measurement list.
            return (true, "", new SampleResult() 
            {
                Name = $"样品{index + 1}", 
                CreateTime = DateTimeOffset.Now,
                Standard = EnumStandard.GBT_18830_2009
            });
        }
        /// <summary>
        /// 获取测量结果
        /// </summary>
        public async Task<(bool success, string message, MeasureResult result)> GetMeasureResult(int sampleIndex, int index)
        {
            await Task.Run(() =>
            {
                System.Threading.Thread.Sleep(1000);
            });
            // Index 2 gives the test name 测试3, and the spectrum is generated as in the mock
            // Measure.
            return (true, "", new MeasureResult()
            {
                TestName = $"测试{index + 1}",
                CreateTime = DateTimeOffset.Now,
                WaveStart = 240,
                WaveInterval = 1,
                WaveCount = 251,
                Spectrums = Enumerable.Range(0, 251).Select(i => (float)new Random().Next(0, 101)).ToList()
            });
        }
    }
}
