/*
 * Wraps one serial-port device object behind a process-wide singleton and turns each device
 * command into a tuple of success flag, message and payload. Connect and Disconnect do not set the
 * connection state. IsConnected is updated only by DeviceEventHandler's connect-change event,
 * filtered on the last port name tried, and the handler then raises ConnectionChange. IsMock can
 * fake measuring and calibrating. The two custom-wavelength methods chain six device steps, map
 * each pixel to a wavelength from the sensor coefficients, and hand both channels to
 * UseCaseCalcCustomWaveSpectrumData with the caller's start, count and interval.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Spectrophotometer;
using Spectrophotometer.Cmd.SensorCmd;
using Spectrophotometer.Cmd.UVTransmittanceMeterCmd;
using Spectrophotometer.Entitys;
using Spectrophotometer.Structs;
using Spectrophotometer.SerialPorts;
using Spectrophotometer.SerialPorts.PCmd.PUVTransmittanceMeterCmd;
using UV_TransmittanceMeter.Data.Entity;
using UV_TransmittanceMeter.Domain;
using UV_TransmittanceMeter.Tool;

namespace UV_TransmittanceMeter.Data.Repository
{
    /// <summary>
    /// 设备访问
    /// </summary>
    public class RepositoryDevice
    {
        /// <summary>
        /// 是否使用模拟数据（测试算法平滑程度使用）
        /// </summary>
        public static bool IsMock = false;

        /// <summary>
        /// 单例对象
        /// </summary>
        private static RepositoryDevice _instance = new RepositoryDevice();

        /// <summary>
        /// 设备对象
        /// </summary>
        private readonly PDevice _device = new Spectrophotometer.SerialPorts.PDevice();

        /// <summary>
        /// 当前连接的串口名
        /// </summary>
        private string _portName = "";

        /// <summary>
        /// 构造
        /// </summary>
        private RepositoryDevice()
        {
            // Subscribes once, when the singleton is built; the handler sees events for every
            // port, so it keeps only those whose name matches _portName, which Connect sets to
            // each port it tries.
            DeviceEventHandler.ConnectChange += (connectName, connected) =>
            {
                // An event for any port other than the one last tried is dropped, so IsConnected
                // and ConnectionChange follow only that port.
                if (connectName == _portName)
                {
                    //更新连接状态
                    IsConnected = connected;

                    //触发连接状态改变事件
                    ConnectionChange?.Invoke(connected);
                }
            };
        }

        /// <summary>
        /// 连接状态改变
        /// </summary>
        public event Action<bool> ConnectionChange;

        /// <summary>
        /// 设备信息
        /// </summary>
        public DeviceInfo DeviceInfo { get => _device.Info; }

        /// <summary>
        /// 设备型号
        /// </summary>
        public EnumDeviceType DeviceType { get => _device.Info.DeviceCode.ToEnumDeviceType(); }

        /// <summary>
        /// 单例对象
        /// </summary>
        public static RepositoryDevice Instance { get => _instance; }

        /// <summary>
        /// 是否已连接设备
        /// </summary>
        public bool IsConnected { get; private set; } = IsMock;

        /// <summary>
        /// 连接设备
        /// </summary>
        public async Task<bool> Connect()
        {
            //获取系统所有串口列表
            var portNames = System.IO.Ports.SerialPort.GetPortNames();

            //之前连接过的设备，存在串口列表中
            if (portNames.Contains(_portName))
            {
                //尝试连接
                if (await _device.Open(_portName, 9600))
                {
                    // The remembered port opened at 9600 baud, so no other port is probed.
                    return true;
                }

                //遍历串口列表，跳过之前的串口
                foreach (var portName in portNames)
                {
                    // The remembered port has just failed, so it is skipped; _portName is
                    // overwritten with each candidate before Open, so after a failure it holds the
                    // last port tried.
                    if (portName != _portName)
                    {
                        //尝试连接
                        if (await _device.Open(_portName = portName, 9600))
                        {
                            return true;
                        }
                    }
                }
            }

            //遍历串口列表
            foreach (var portName in portNames)
            {
                //尝试连接
                if (await _device.Open(_portName = portName, 9600))
                {
                    // This pass is reached when the remembered port is not in the list or the
                    // first pass found nothing; in the second case every port, including those
                    // already tried, is opened once more.
                    return true;
                }
            }
            // No port opened; _portName keeps the last name tried, or its previous value if the
            // system reports no ports.
            return false;
        }

        /// <summary>
        /// 连接设备
        /// </summary>
        public async Task<bool> Connect(string portName)
        {
            // IsConnected changes only through the connect-change event, so it may still be true
            // from an earlier port; the device is closed before the new port is opened.
            if (IsConnected)
            {
                Disconnect();
            }
            // _portName is set before Open so the event handler accepts the new port's status
            // change; the flag returned is Open's result, not IsConnected.
            return await _device.Open(_portName = portName, 9600);
        }

        /// <summary>
        /// 断开连接
        /// </summary>
        public void Disconnect() => _device.Close();

        /// <summary>
        /// 测量
        /// </summary>
        public async Task<(bool success, string message, UVTransmittanceMeterMeasureResult measureResult)> Measure()
        {
            // IsMock short-circuits only Measure and Calibration, and the other methods call the
            // device regardless; IsConnected took IsMock's value once, when the singleton was
            // built, so changing IsMock later does not change it.
            if (IsMock)
            {
                // Simulates a two-second measurement on a thread-pool thread so the caller's
                // thread is not blocked.
                await Task.Run(() => { System.Threading.Thread.Sleep(2000); });
                // Fake spectrum of 251 points from 240 at step 1, so the last point sits at 240 +
                // 250 × 1 = 490; each value is a random integer from 0 to 100, because Next's
                // upper bound is exclusive.
                return (true, "", new UVTransmittanceMeterMeasureResult
                {
                    WaveStart = 240,
                    WaveInterval = 1,
                    WaveCount = 251,
                    Spectrums = Enumerable.Range(0, 251).Select(i => (float)(new Random().Next(0, 101))).ToList()
                });
            }
            // The send's own result is not examined; success and message come only from the read
            // that follows.
            await _device.UVTransmittanceMeter.SendMeasureAsync();
            PReadMeasureData result = await _device.UVTransmittanceMeter.ReadMeasureDataAsync();
            return (result.Success, result.Message, result.Result);
        }

        /// <summary>
        /// 定制波长校准
        /// </summary>
        public async Task<(bool, string, (int waveStart, int waveCount, float waveInterval, List<float>))> CustomWavelengthCalibration(int waveStart, int waveCount, float waveInterval)
        {
            (int, int, float, List<float>) result = (waveStart, waveCount, waveInterval, new List<float>());

            //读取传感器参数
            ReadSensorCoefficient readSenorDataResult = await _device.Sensor.ReadSensorCoefficientAsync();
            // Each of the six device steps returns early on failure with that step's message, and
            // the tuple still holds the caller's start, count and interval and an empty list, so
            // later steps never run after a failure.
            if (!readSenorDataResult.Success)
            {
                return (false, readSenorDataResult.Message, result);
            }

            //指令测试传感器校准光谱
            SendCalibration sendCalibrationResult = await _device.UVTransmittanceMeter.SendCalibrationAsync();
            // Sent after the coefficients are read and before the four spectrum reads.
            if (!sendCalibrationResult.Success)
            {
                return (false, sendCalibrationResult.Message, result);
            }

            //读取主光电校准光谱
            PReadOriginData readOriginDataMainResult = await _device.UVTransmittanceMeter.ReadOriginDataAsync(true);
            // The true call feeds the main wavelength list and the main spectrum; the false call
            // below supplies the reference channel.
            if (!readOriginDataMainResult.Success)
            {
                return (false, readOriginDataMainResult.Message, result);
            }

            //读取参考光电校准光谱
            PReadOriginData readOriginDataRefResult = await _device.UVTransmittanceMeter.ReadOriginDataAsync(false);
            if (!readOriginDataRefResult.Success)
            {
                return (false, readOriginDataRefResult.Message, result);
            }

            //读取主光电暗校准光谱
            PReadDarkOriginData readDarkOriginDataMainResult = await _device.UVTransmittanceMeter.ReadDarkOriginDataAsync(true);
            // Dark spectra are read for both channels too and passed alongside the light spectra
            // to the calculation.
            if (!readDarkOriginDataMainResult.Success)
            {
                return (false, readDarkOriginDataMainResult.Message, result);
            }

            //读取参考光电暗校准光谱
            PReadDarkOriginData readDarkOriginDataRefResult = await _device.UVTransmittanceMeter.ReadDarkOriginDataAsync(false);
            if (!readDarkOriginDataRefResult.Success)
            {
                return (false, readDarkOriginDataRefResult.Message, result);
            }

            //构建主光电像素点与波长对应关系系数集
            double[] cofficientMain = new double[]
            {
                readSenorDataResult.SensorWaveLength.A0,
                readSenorDataResult.SensorWaveLength.B1,
                readSenorDataResult.SensorWaveLength.B2,
                readSenorDataResult.SensorWaveLength.B3,
                readSenorDataResult.SensorWaveLength.B4,
                readSenorDataResult.SensorWaveLength.B5,
            };

            //构建参考光电像素点与波长对应关系系数集
            double[] cofficientRef = new double[]
            {
                readSenorDataResult.SensorWaveLength.A0,
                readSenorDataResult.SensorWaveLength.B1,
                readSenorDataResult.SensorWaveLength.B2,
                readSenorDataResult.SensorWaveLength.B3,
                readSenorDataResult.SensorWaveLength.B4,
                readSenorDataResult.SensorWaveLength.B5,
            };

            // 构建波长序列
            List<double> waveDataListMain = Enumerable.Range(0, readOriginDataMainResult.Result.Length).Select(i => UseCaseWavelengthCalc.Invoke(cofficientMain, i)).ToList();
            // Both coefficient arrays hold the same six sensor values, A0 then B1 to B5, so the
            // two wavelength lists differ only in length when the channels return different pixel
            // counts; element i is UseCaseWavelengthCalc evaluated at pixel index i.
            List<double> waveDataListRef = Enumerable.Range(0, readOriginDataRefResult.Result.Length).Select(i => UseCaseWavelengthCalc.Invoke(cofficientRef, i)).ToList();

            //计算定制波长光谱序列
            List<float> wsl = UseCaseCalcCustomWaveSpectrumData.Invoke(
                waveStart,
                waveCount,
                (int)waveInterval,
                2,
                2,
                waveDataListMain.ToArray(),
                waveDataListRef.ToArray(),
                readOriginDataMainResult.Result.ToArray(),
                readOriginDataRefResult.Result.ToArray(),
                readDarkOriginDataMainResult.Result.ToArray(),
                readDarkOriginDataRefResult.Result.ToArray()).Select(i => (float)i).ToList();
            // The calculation got the interval truncated by (int), so 2.7 became 2 and 0.5 became
            // 0, while the tuple still reports the caller's float; the double results were
            // narrowed to float, and because result is a local value tuple this assignment changes
            // the copy returned next.
            result.Item4 = wsl;
            return (true, "", result);
        }

        /// <summary>
        /// 定制波长测量
        /// </summary>
        public async Task<(bool, string, (int waveStart, int waveCount, float waveInterval, List<float>))> CustomWavelengthMeasure(int waveStart, int waveCount, float waveInterval)
        {
            (int, int, float, List<float>) result = (waveStart, waveCount, waveInterval, new List<float>());

            //读取传感器参数
            ReadSensorCoefficient readSenorDataResult = await _device.Sensor.ReadSensorCoefficientAsync();
            // Same six-step chain and early returns as CustomWavelengthCalibration.
            if (!readSenorDataResult.Success)
            {
                return (false, readSenorDataResult.Message, result);
            }

            //指令测试传感器测量光谱
            SendMeasure sendMeasureResult = await _device.UVTransmittanceMeter.SendMeasureAsync();
            // A measure command replaces the calibration command, which is the only difference
            // from CustomWavelengthCalibration; the dark spectra are still read with the same
            // dark-data calls.
            if (!sendMeasureResult.Success)
            {
                return (false, sendMeasureResult.Message, result);
            }

            //读取主光电测量光谱
            PReadOriginData readOriginDataMainResult = await _device.UVTransmittanceMeter.ReadOriginDataAsync(true);
            if (!readOriginDataMainResult.Success)
            {
                return (false, readOriginDataMainResult.Message, result);
            }

            //读取参考光电测量光谱
            PReadOriginData readOriginDataRefResult = await _device.UVTransmittanceMeter.ReadOriginDataAsync(false);
            if (!readOriginDataRefResult.Success)
            {
                return (false, readOriginDataRefResult.Message, result);
            }

            //读取主光电暗校准光谱
            PReadDarkOriginData readDarkOriginDataMainResult = await _device.UVTransmittanceMeter.ReadDarkOriginDataAsync(true);
            if (!readDarkOriginDataMainResult.Success)
            {
                return (false, readDarkOriginDataMainResult.Message, result);
            }

            //读取参考光电暗校准光谱
            PReadDarkOriginData readDarkOriginDataRefResult = await _device.UVTransmittanceMeter.ReadDarkOriginDataAsync(false);
            if (!readDarkOriginDataRefResult.Success)
            {
                return (false, readDarkOriginDataRefResult.Message, result);
            }

            //构建主光电像素点与波长对应关系系数集
            double[] cofficientMain = new double[]
            {
                readSenorDataResult.SensorWaveLength.A0,
                readSenorDataResult.SensorWaveLength.B1,
                readSenorDataResult.SensorWaveLength.B2,
                readSenorDataResult.SensorWaveLength.B3,
                readSenorDataResult.SensorWaveLength.B4,
                readSenorDataResult.SensorWaveLength.B5,
            };

            //构建参考光电像素点与波长对应关系系数集
            double[] cofficientRef = new double[]
            {
                readSenorDataResult.SensorWaveLength.A0,
                readSenorDataResult.SensorWaveLength.B1,
                readSenorDataResult.SensorWaveLength.B2,
                readSenorDataResult.SensorWaveLength.B3,
                readSenorDataResult.SensorWaveLength.B4,
                readSenorDataResult.SensorWaveLength.B5,
            };

            // 构建波长序列
            List<double> waveDataListMain = Enumerable.Range(0, readOriginDataMainResult.Result.Length).Select(i => UseCaseWavelengthCalc.Invoke(cofficientMain, i)).ToList();
            List<double> waveDataListRef = Enumerable.Range(0, readOriginDataRefResult.Result.Length).Select(i => UseCaseWavelengthCalc.Invoke(cofficientRef, i)).ToList();

            //计算定制波长光谱序列
            List<float> wsl = UseCaseCalcCustomWaveSpectrumData.Invoke(
                waveStart,
                waveCount,
                (int)waveInterval,
                2,
                2,
                waveDataListMain.ToArray(),
                waveDataListRef.ToArray(),
                readOriginDataMainResult.Result.ToArray(),
                readOriginDataRefResult.Result.ToArray(),
                readDarkOriginDataMainResult.Result.ToArray(),
                readDarkOriginDataRefResult.Result.ToArray()).Select(i => (float)i).ToList();
            // As in the calibration variant, the interval was truncated to int for the
            // calculation, and the updated local tuple is what gets returned.
            result.Item4 = wsl;
            return (true, "", result);
        }

        /// <summary>
        /// 校准
        /// </summary>
        public async Task<(bool success, string message)> Calibration()
        {
            // Mock path: waits two seconds off the caller's thread and reports success without
            // contacting the device.
            if (IsMock)
            {
                await Task.Run(() => { System.Threading.Thread.Sleep(2000); });
                return (true, "");
            }
            // Unlike CustomWavelengthCalibration, this only sends the command and reads no
            // spectra.
            SendCalibration result = await _device.UVTransmittanceMeter.SendCalibrationAsync();
            return (result.Success, result.Message);
        }

        /// <summary>
        /// 设置波长偏移
        /// </summary>
        public async Task<(bool, string)> SetWavelengthOffset(double offset)
        {
            // The offset is forwarded unchanged, and this method does no range check.
            PSendWavelengthOffset result = await _device.UVTransmittanceMeter.SendWavelengthOffsetAsync(offset);
            return (result.Success, result.Message);
        }

        /// <summary>
        /// 读取数据目录
        /// </summary>
        public async Task<(bool, string, UVTransmittanceMeterDataDirectory)> ReadDataDirectory()
        {
            // Each method from here on makes one device call and returns its Success and Message,
            // plus any payload, as a tuple.
            PReadDataDirectory result = await _device.UVTransmittanceMeter.ReadDataDirectoryAsync();
            return (result.Success, result.Message, result.Result);
        }

        /// <summary>
        /// 读取数据概要
        /// </summary>
        public async Task<(bool, string, UVTransmittanceMeterDataOverview)> ReadDataOverview(int sampleIndex)
        {
            PReadDataOverview result = await _device.UVTransmittanceMeter.ReadDataOverviewAsync(sampleIndex);
            return (result.Success, result.Message, result.Result);
        }

        /// <summary>
        /// 读取测量数据
        /// </summary>
        public async Task<(bool, string, List<UVTransmittanceMeterMeasureResult>)> ReadDataMeasureData(int sampleIndex, int measureCount, int waveStart, int waveCount, int waveInterval)
        {
            // Forwards all five arguments unchanged and returns the device's list as it is.
            PReadDataMeasureData result = await _device.UVTransmittanceMeter.ReadDataMeasureDataAsync(sampleIndex, measureCount, waveStart, waveCount, waveInterval);
            return (result.Success, result.Message, result.Result);
        }

        /// <summary>
        /// 读取校准数据（主机）
        /// </summary>
        public async Task<(bool success, string message, double[] origin)> ReadOriginData(bool isMain)
        {
            // The custom-wavelength methods call the same device read with true and with false to
            // get their two channels; this returns the raw doubles for the channel the flag
            // selects.
            PReadOriginData result = await _device.UVTransmittanceMeter.ReadOriginDataAsync(isMain);
            return (result.Success, result.Message, result.Result);
        }

        /// <summary>
        /// 读取校准数据（从机）
        /// </summary>
        public async Task<(bool success, string message, double[] darkOrigin)> ReadDarkOriginData(bool isMain)
        {
            // Dark counterpart of ReadOriginData, with the channel selected by the same flag.
            PReadDarkOriginData result = await _device.UVTransmittanceMeter.ReadDarkOriginDataAsync(isMain);
            return (result.Success, result.Message, result.Result);
        }

        /// <summary>
        /// 获取传感器参数
        /// </summary>
        public async Task<(bool success, string message, StructSensorWaveLength senorData)> ReadSenorData()
        {
            // Returns the struct whose A0 and B1 to B5 values feed the pixel-to-wavelength mapping
            // in the custom-wavelength methods.
            ReadSensorCoefficient result = await _device.Sensor.ReadSensorCoefficientAsync();
            return (result.Success, result.Message, result.SensorWaveLength);
        }

        /// <summary>
        /// 设置传感器参数
        /// </summary>
        public async Task<(bool success, string message)> SetSenorData(StructSensorWaveLength senorData)
        {
            // Writes new coefficients to the sensor; the custom-wavelength methods call
            // ReadSensorCoefficientAsync first, so they use whatever the sensor reports at that
            // time.
            SendSensorCoefficient result = await _device.Sensor.SendSensorCoefficientAsync(senorData);
            return (result.Success, result.Message);
        }
    }
}
