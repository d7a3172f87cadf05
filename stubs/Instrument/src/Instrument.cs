// Stand-in for the UV transmittance meter: the instrument's state and its reply to every request frame of the
// SDK (003_Spectrophotometer). Replies have the length and header each command's Check expects; what a Send
// command writes is what the matching Read returns. Values are plausible, not measured.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace InstrumentStandIn
{
    /// <summary>
    /// Answers frames from state held in these fields. Written tables, factors and targets stay in
    /// memory and are read back, while readings are computed from the constructor's curve or are
    /// fixed numbers, unlike a real meter, which senses them.
    /// </summary>
    internal class Instrument
    {
        const int Pixels = 2048;
        readonly float[] curve;
        /// <summary>Chunked structs the SDK writes and reads back (device info, coefficients, factor tables…).</summary>
        readonly Dictionary<string, byte[]> tables = new Dictionary<string, byte[]>();
        readonly List<byte[]> refFactors = new List<byte[]>(), targets = new List<byte[]>();
        readonly List<byte> incoming = new List<byte>();
        readonly (string name, int standard, uint time, float[][] tests)[] records;
        float[] lastSpectrum = new float[Fabrics.Count];
        bool sampleIn, deductDark;
        int blackTime, whiteTime;
        double wavelengthOffset;
        byte uvMode, caliberCode = 1, method = 1, modeSet = 1, cameraTerminal;
        bool manualCaliber;
        float manualSize;

        public Instrument(float[] curve)
        {
            this.curve = curve;
            var info = new byte[168];
            info[0] = 1;
            Put(info, 2, BitConverter.GetBytes((ushort)31971));    // the app's UPF660 device code
            Text(info, 4, 30, "STAND-IN"); Text(info, 34, 30, "UPF660"); Text(info, 64, 30, "SI-0001");
            Text(info, 94, 30, "V1.0.0"); Text(info, 124, 30, "V1.0");
            info[154] = info[155] = info[156] = 1;                   // not a prototype, not neutral
            tables["devinfo"] = info;
            var sensor = new byte[200];                              // StructSensorWaveLength (176 B): λ = A0 + B1·pixel
            Text(sensor, 0, 20, "UVS-2048"); Text(sensor, 20, 30, "SN-0001"); Put(sensor, 52, BitConverter.GetBytes(2f));
            Put(sensor, 56, Doubles(180, 0.12, 0, 0, 0, 0));
            Text(sensor, 104, 20, "UVS-2048-REF"); Put(sensor, 124, BitConverter.GetBytes(2f));
            Put(sensor, 128, Doubles(180, 0.12, 0, 0, 0, 0));
            tables["sensor"] = sensor;
            tables["mawave"] = (byte[])sensor.Clone();
            float[][] Tests(string fabric, int n) => Enumerable.Range(0, n)
                .Select(t => Fabrics.Named(fabric).Select(v => (float)Math.Round(v * (1 + 0.01 * t), 3)).ToArray()).ToArray();
            // There are three fixed records built from the named fabrics, and measuring adds none.
            // Test t is the fabric curve scaled by 1 + 0.01·t, so test 2 of the cotton record
            // reads 2% higher than test 0.
            records = new[]
            {
                ("Cotton shirt", 0, 1714557600u, Tests("cotton", 2)),
                ("Polyester sportswear", 1, 1714644000u, Tests("polyester", 3)),
                ("UV-cut umbrella", 3, 1714730400u, Tests("uvcut", 1)),
            };
        }

        /// <summary>The reply to one request frame, or null when the frame is unknown.</summary>
        public byte[] Respond(byte[] q)
        {
            if (q.Length < 4) return null;
            byte[] r;
            switch (q[0])
            {
                case 0xBB: r = q[1] == 0x40 ? Uv(q) : General(q); break;
                case 0xAA: r = q[1] == 0x55 ? Sensor(q) : q[1] == 0x95 ? Haze(q) : AaOther(q); break;
                case 0x55:                                                         // gloss coefficients, 56 B at [3]
                    r = Echo(q, 3);
                    if (q[1] == 0x00) Store("gloss", q[2], q, 3, 56); else Load(r, "gloss", q[2], 3, 56);
                    break;
                case 0x12: r = Irradiance(q); break;
                case 0xCC: r = ColorMeter(q); break;
                case 0xCA: r = Ca(q); break;
                case 0x01: case 0x02: r = ColorSpec(q); break;
                case 0xC8: r = Echo(q, 4, 7); break;                               // upgrade packet taken, [4]=0
                case 0xC9: r = Echo(q, 4); break;
                case 0xA5: r = Echo(q, 2); break;                                  // DFU on/off
                default: return null;
            }
            if (r == null) return null;
            // Trailer as the request has it: [len-2]=FF and sum last, or sum then FF last (BB 19/25/27/2A/2B, A5), or sum only.
            int n = r.Length;
            if (q[q.Length - 2] == 0xFF) { r[n - 2] = 0xFF; r[n - 1] = Sum(r, n - 1); }
            else if (q[q.Length - 1] == 0xFF) { r[n - 2] = Sum(r, n - 2); r[n - 1] = 0xFF; }
            else r[n - 1] = Sum(r, n - 1);
            return r;
        }

        #region UV transmittance meter (BB 40)
        byte[] Uv(byte[] q)
        {
            var r = Echo(q, 3);
            switch (q[2])
            {
                // Nothing is sensed here. Both the black and the white times are stamped with the
                // host clock, and later measurements give the same values whether or not this ran.
                case 0x00:                                                         // calibrate: nothing in the port
                    blackTime = whiteTime = Now();
                    sampleIn = false;
                    r[6] = 1;
                    break;
                case 0x01:                                                         // measure the sample
                    lastSpectrum = Measure();
                    sampleIn = true;
                    r[6] = 1;
                    break;
                case 0x0B:                                                         // spectrum, 20 packets of 12 floats
                    int k = q[3];
                    r[3] = (byte)(k == 19 ? 0xFF : k);
                    if (k == 0) { Put(r, 5, BitConverter.GetBytes((short)Fabrics.Count)); r[7] = Fabrics.Start / 10; r[8] = 1; }
                    PutFloats(r, 10, lastSpectrum, 12 * k, 12);
                    break;
                case 0x20:                                                         // data directory
                    Put(r, 6, BitConverter.GetBytes((short)records.Length));
                    Put(r, 8, BitConverter.GetBytes((short)Fabrics.Start));
                    Put(r, 10, BitConverter.GetBytes((short)Fabrics.Count));
                    r[12] = 1;
                    break;
                case 0x2C:                                                         // record overview
                {
                    r = Echo(q, 5);
                    int i = BitConverter.ToInt16(q, 3);
                    if (i < 0 || i >= records.Length) break;
                    var rec = records[i];
                    r[8] = (byte)rec.tests.Length;
                    Put(r, 9, Encoding.ASCII.GetBytes(rec.name.PadRight(20).Substring(0, 20)));
                    r[30] = (byte)rec.standard;
                    Put(r, 34, BitConverter.GetBytes(rec.time));
                    break;
                }
                case 0x21:                                                         // record data, 52 B per packet
                {
                    r = Echo(q, 6);
                    var data = RecordBytes(BitConverter.ToInt16(q, 3));
                    for (int j = 0; j < 52 && 52 * q[5] + j < data.Length; j++) r[6 + j] = data[52 * q[5] + j];
                    break;
                }
                case 0x22: case 0x23:                                              // raw origin / dark, 26 u16 per packet
                {
                    r = Echo(q, 5);
                    var data = Origin(q[3] == 1, q[2] == 0x23);
                    for (int j = 0; j < 26 && 26 * q[4] + j < Pixels; j++) Put(r, 5 + 2 * j, BitConverter.GetBytes(data[26 * q[4] + j]));
                    break;
                }
                case 0x24:                                                         // sensor data: four doubles
                    Put(r, 4, tables["sensor"].Skip(q[3] == 1 ? 56 : 128).Take(32).ToArray());
                    break;
                case 0x30:                                                         // wavelength offset
                    wavelengthOffset = BitConverter.ToDouble(q, 3);
                    break;
                default: return null;
            }
            return r;
        }

        /// <summary>
        /// The reading is the constructor's curve sampled at each wavelength minus the offset
        /// written by BB 40 30. With an offset of 2, the first point reads the curve at 288 nm,
        /// which At holds at its 290 nm value.
        /// </summary>
        float[] Measure() => Enumerable.Range(0, Fabrics.Count)
            .Select(i => (float)Math.Round(Fabrics.At(curve, Fabrics.Start + i - wavelengthOffset), 3)).ToArray();

        /// <summary>A stored record as the device lays it out: test m at 1040·m (its own 20 packets of 52 B), start wavelength at +2, floats from +4.</summary>
        byte[] RecordBytes(int index)
        {
            if (index < 0 || index >= records.Length) return new byte[0];
            var tests = records[index].tests;
            var data = new byte[1040 * tests.Length];
            for (int m = 0; m < tests.Length; m++)
            {
                Put(data, 1040 * m, BitConverter.GetBytes((short)m));
                Put(data, 1040 * m + 2, BitConverter.GetBytes((short)Fabrics.Start));
                PutFloats(data, 1040 * m + 4, tests[m], 0, tests[m].Length);
            }
            return data;
        }

        /// <summary>2048 raw counts of the main or reference channel: dark + lamp × (sample's T when one is in).</summary>
        ushort[] Origin(bool main, bool dark)
        {
            var c = tables["sensor"];
            var coef = Enumerable.Range(0, 6).Select(i => BitConverter.ToDouble(c, 56 + 8 * i)).ToArray();
            // Counts are synthesized, not read from a detector: a repeating dark pattern plus a
            // lamp peaking near 345 nm. The curve scales them only on the main channel while a
            // sample is in.
            return Enumerable.Range(0, Pixels).Select(p =>
            {
                double nm = coef.Select((a, e) => a * Math.Pow(p + 1, e)).Sum();
                double d = main ? 180 + p * 7 % 13 : 160 + p * 5 % 11;
                double lamp = 1500 + 42000 * Math.Exp(-Math.Pow((nm - 345) / 75, 2));
                double t = main && sampleIn ? Fabrics.At(curve, nm) / 100 : 1;
                return (ushort)Math.Round(dark ? d : d + lamp * t);
            }).ToArray();
        }
        #endregion

        #region Device commands (BB xx), data calibration (BB 23), multi-angle (BB 01/21/30)
        byte[] General(byte[] q)
        {
            var r = Echo(q, 3);
            switch (q[1])
            {
                case 0x1A: r = Echo(q, 4); Load(r, "devinfo", q[3], 6, 52); break;    // device info, 52 B at [6]
                case 0x1B: if (q[3] != 0xFF) Store("devinfo", q[3], q, 6, 52); break;
                case 0x10: case 0x11:                                                // multi-angle black / white calibration
                case 0x12:                                                           // black (0x10) / white calibration
                    if ((q[1] == 0x12 ? q[2] : q[1]) == 0x10) blackTime = Now(); else whiteTime = Now();
                    sampleIn = false;
                    r[6] = 1;
                    break;
                case 0x13:                                                           // calibration record
                    Put(r, 5, BitConverter.GetBytes(blackTime));
                    Put(r, 9, BitConverter.GetBytes(whiteTime));
                    Put(r, 13, Encoding.ASCII.GetBytes("check"));
                    break;
                case 0x14: return Spectrum(q, 0x14, Measure());                    // measure (SCI/SCE alike)
                case 0x16:                                                           // device settings
                    uvMode = q[3];
                    manualCaliber = q[4] == 1;
                    if (manualCaliber) manualSize = BitConverter.ToSingle(q, 5);
                    method = q[9];
                    modeSet = q[10];
                    r = Echo(q, 11);
                    break;
                case 0x17:
                    Put(r, 6, BitConverter.GetBytes((short)(method << 9 | uvMode << 6 | (manualCaliber ? 0 : caliberCode))));
                    Put(r, 12, Floats(25f, 45f, manualSize));
                    r[32] = modeSet;
                    break;
                case 0x19:                                                           // factory settings
                    uvMode = 0; manualCaliber = false; manualSize = 0; method = 1; modeSet = 1; wavelengthOffset = 0;
                    r[3] = 1;
                    break;
                case 0x25: r[2] = 0; break;                                          // idle
                case 0x27: case 0x2A: break;
                case 0x29:                                                           // platinum-cobalt factor, 52 B at [6]
                    // Read and write share BB 29 00 idx: a packet with data is a write, an empty one a read.
                    r = Echo(q, 4);
                    if (q[3] != 0xFF && q.Skip(6).Take(52).Any(b => b != 0)) Store("ptco", q[3], q, 6, 52);
                    else if (q[3] != 0xFF) Load(r, "ptco", q[3], 6, 52);
                    break;
                case 0x2B:                                                           // camera parameters
                    if (q[2] == 1) cameraTerminal = q[3]; else r[3] = cameraTerminal;
                    break;
                case 0x2C:                                                           // green data, 54 B at [4]
                    r = Echo(q, 4);
                    if (q[2] == 0 && q[3] != 0xFF) Store("green", q[3], q, 4, 54); else if (q[2] == 1) Load(r, "green", q[3], 4, 54);
                    break;
                case 0xF1: Put(r, 4, new byte[] { 0, 0, 0x35, 0x31, 0x47, 0x11, 0x20, 0x24, 0x00, 0x5A, 0x00, 0x43 }); break;
                case 0x23: return DataCalibration(q);
                case 0x01: return MultiAngleMeasure(q);
                case 0x21: return MultiAngleRecords(q);
                case 0x30: return MultiAngleStandardize(q);
                default: return null;
            }
            return r;
        }

        /// <summary>Measure-and-read shape (BB 14, BB 23): [2]=05 measure frame, [2]=06 packets of 12 floats at [7], FF last.</summary>
        byte[] Spectrum(byte[] q, byte cmd, float[] values)
        {
            var r = Echo(q, 3);
            int start = cmd == 0x14 ? Fabrics.Start : 360, interval = cmd == 0x14 ? 1 : 10;
            if (q[2] == 0x05)
            {
                if (cmd == 0x14) { lastSpectrum = values; sampleIn = true; }
                r[3] = 0;
                r[4] = cmd == 0x14 ? q[4] : (byte)1;
                r[5] = (byte)(start / 10); r[6] = (byte)values.Length; r[7] = (byte)interval; r[8] = uvMode;
                if (cmd == 0x23) { Put(r, 9, BitConverter.GetBytes((short)3000)); Put(r, 11, Floats(25f, 45f)); }
                return r;
            }
            if (q[2] != 0x06) return null;
            r = Echo(q, 7);
            int last = (values.Length + 11) / 12 - 1;
            if (cmd == 0x23) r[4] = (byte)(q[4] == 0 ? 1 : 0);                   // this family answers 1 = SCI, 0 = SCE
            r[6] = (byte)(q[6] >= last ? 0xFF : q[6]);
            PutFloats(r, 7, values, 12 * q[6], 12);
            return r;
        }

        byte[] DataCalibration(byte[] q)
        {
            var r = Echo(q, 3);
            switch (q[2])
            {
                case 0x00: Put(r, 3, BitConverter.GetBytes((short)refFactors.Count)); break;
                case 0x01:                                                           // one factor, 50 B at [7], [6]=FF last
                {
                    r = Echo(q, 7);
                    int i = BitConverter.ToInt16(q, 3), k = q[6];
                    if (i < 0 || i >= refFactors.Count) { r[5] = 1; break; }
                    var f = refFactors[i];
                    int last = (f.Length + 49) / 50 - 1;
                    r[6] = (byte)(k >= last ? 0xFF : k);
                    for (int j = 0; j < 50 && 50 * k + j < f.Length; j++) r[7 + j] = f[50 * k + j];
                    break;
                }
                case 0x02: refFactors.Clear(); r[3] = 0; break;
                case 0x03:
                {
                    int i = BitConverter.ToInt32(q, 3);
                    if (i >= 0 && i < refFactors.Count) refFactors.RemoveAt(i); else r[5] = 1;
                    break;
                }
                case 0x04:                                                           // download: 50 B at [7], [6]=FF last
                    incoming.AddRange(q.Skip(7).Take(50));
                    if (q[6] == 0xFF) { refFactors.Add(incoming.ToArray()); incoming.Clear(); }
                    break;
                case 0x05: case 0x06:
                    return Spectrum(q, 0x23, Enumerable.Range(0, 31).Select(i => 40f + i).ToArray());
                default: return null;
            }
            return r;
        }

        /// <summary>
        /// Multi-angle readings are fixed ramps or fixed floats and depend on no sample,
        /// calibration or target.
        /// </summary>
        byte[] MultiAngleMeasure(byte[] q)
        {
            var r = Echo(q, 3);
            byte c = q[2];
            if (c == 0x08 || c == 0x09 || c == 0x0A) r[2] = 9;                        // measure all / Co / Sg-Cv done
            else if ((c & 0xF0) == 0x10 || (c & 0xF0) == 0x20)                        // SCI (1x) / SCE (2x) packets, 12 floats at [6]
            {
                r = Echo(q, 4);
                PutFloats(r, 6, Enumerable.Range(0, 48).Select(i => (c < 0x20 ? 35f : 33f) + i * 0.5f).ToArray(), 12 * (c & 0x0F), 12);
            }
            else if (c >= 0x30 && c <= 0x32) Put(r, 6, Floats(1.2f, 2.3f, 3.4f, 4.5f, 5.6f, 6.7f));
            else { r[2] = 9; r[3] = c; r[4] = 40; r[5] = 31; }                       // measure frame: 400 nm, 31 points
            return r;
        }

        byte[] MultiAngleRecords(byte[] q)
        {
            var r = Echo(q, 3);
            int t = BitConverter.ToUInt16(q, 3);
            switch (q[2])
            {
                case 0x00: Put(r, 3, BitConverter.GetBytes((short)targets.Count)); break;
                case 0x01:                                                           // target, 50 B at [7]
                    r = Echo(q, 7);
                    if (t >= targets.Count) { r[5] = 2; break; }
                    Put(r, 7, targets[t].Skip(50 * q[6]).Take(50).ToArray());
                    break;
                case 0x02: if (t < targets.Count) targets.RemoveAt(t); else r[5] = 2; break;
                case 0x04: targets.Clear(); break;
                case 0x05: r[5] = (byte)(t < targets.Count ? 0 : 2); break;          // no samples under a target
                case 0x06: case 0x08: r = Echo(q, 9); r[7] = (byte)(t < targets.Count ? 3 : 2); break;
                case 0x07: r[5] = (byte)(t < targets.Count ? 0 : 2); break;
                case 0x0A:                                                           // download a target, 50 B at [7]
                    incoming.AddRange(q.Skip(7).Take(50));
                    if (q[6] == 0xFF) { if (targets.Count < 100) targets.Add(incoming.Take(1000).ToArray()); else r[3] = 2; incoming.Clear(); }
                    break;
                default: return null;
            }
            return r;
        }

        byte[] MultiAngleStandardize(byte[] q)
        {
            var r = Echo(q, 4);
            switch (q[2])
            {
                case 0x03: case 0x05: r[4] = 0; break;
                case 0x04: r = Echo(q, 7); Put(r, 7, Enumerable.Range(0, 24).SelectMany(i => BitConverter.GetBytes((ushort)(1000 + i))).ToArray()); break;
                case 0x07: case 0x08:                                                // wavelength / coefficient, 48 B at [7]
                    string key = q[2] == 0x07 ? "mawave" : "macoef" + q[6];
                    r = Echo(q, 7);
                    if (q[3] == 1) { r[4] = 0; if (q[5] != 0xFF) Store(key, q[5], q, 7, 48); }
                    else Load(r, key, q[5], 7, 48);
                    break;
                default: return null;
            }
            return r;
        }
        #endregion

        #region Sensor (AA 55), haze (AA 95), gloss and spectro tables (AA xx), irradiance (12 07)
        byte[] Sensor(byte[] q)
        {
            var r = Echo(q, 6);
            switch (q[4])
            {
                case 0x01: r[5] = 2; Put(r, 6, BitConverter.GetBytes((ushort)Pixels)); Put(r, 8, BitConverter.GetBytes((ushort)Pixels)); break;
                case 0x08:                                                           // coefficients, 50 B at [8]
                    int k = BitConverter.ToUInt16(q, 6);
                    if (q[5] == 1) { r = Echo(q, 8); Load(r, "sensor", k, 8, 50); }
                    else if (k != 0xFFFF) Store("sensor", k, q, 8, 50);
                    break;
                case 0x04: case 0x06: r[5] = 1; deductDark = q[4] == 0x04 && q[6] == 1; break;
                case 0x05: case 0x07:                                                // channel q[5], 25 u16 per packet at [8]
                {
                    r = Echo(q, 8);
                    var signal = Origin(q[5] == 0, q[4] == 0x07);
                    var dark = Origin(q[5] == 0, true);
                    int p0 = 25 * BitConverter.ToUInt16(q, 6);
                    for (int j = 0; j < 25 && p0 + j < Pixels; j++)
                        Put(r, 8 + 2 * j, BitConverter.GetBytes((ushort)(signal[p0 + j] - (deductDark && q[4] == 0x05 ? dark[p0 + j] : 0))));
                    break;
                }
                default: return null;
            }
            return r;
        }

        byte[] Haze(byte[] q)
        {
            var r = Echo(q, 6);
            // Tran is the curve's mean rounded to 2 places, and every other haze value below is a
            // fixed number.
            float tran = (float)Math.Round(curve.Average(), 2);
            switch (q[2])
            {
                case 0x00: r[6] = 1; Put(r, 7, Floats(100f, 0.35f)); break;
                case 0x01: Put(r, 6, Floats(100f, tran, 1.6f, 0.9f, 1.8f, tran, 98.5f, 1.8f, tran, 98.5f)); break;
                case 0x02: r[3] = 0; Put(r, 4, Floats(52000f, 51000f, 120f, 118f, 48000f, 47000f, 121f, 119f)); break;
                case 0x03:                                                           // coefficient per caliber, 50 B at [7]
                    string key = $"haze{q[5]}";                                  // the write does not carry the type
                    r = Echo(q, 7);
                    if (q[3] == 1) { if (q[6] != 0xFF) Store(key, q[6], q, 7, 50); }
                    else Load(r, key, q[6], 7, 50);
                    break;
                default: return null;
            }
            return r;
        }

        /// <summary>AA frames that are not sensor or haze; the request's length tells gloss (38), tables (60) and downloads (55).</summary>
        byte[] AaOther(byte[] q)
        {
            var r = Echo(q, 4);
            if (q.Length == 55) return Echo(q, 6);                                   // font / image / image config packet
            if (q[1] == 0x08) { Load(r, "cs" + q[2], q[3], 6, 52); return r; }       // spectro factor tables, 52 B at [6]
            if (q[1] == 0x07) { if (q[3] != 0xFF) Store("cs" + q[2], q[3], q, 6, 52); return Echo(q, 3); }
            if (q.Length == 60 && q[1] == 0x01 && q[3] == 0x09)                      // gloss raw data
                Put(r, 4, Enumerable.Range(0, 12).SelectMany(i => BitConverter.GetBytes(i < 6 ? 100 + i : 40000 + 1000 * i)).ToArray());
            else if (q[1] == 0x01 && (q[3] == 0x03 || q[3] == 0x08)) Put(r, 4, Floats(12.3f, 45.6f, 78.9f, 12.5f, 45.9f, 79.2f));
            else if (q[1] == 0x01 && q[3] == 0x04) r[4] = 1;                         // gloss calibrated
            else if (q[1] == 0x03 && q[2] == 0x00) r[3] = 2;                         // gloss standards
            else if (q[1] == 0x03 && q[2] == 0x01) Put(r, 5, Floats(92.1f, 93.5f, 99.6f));
            else if (q[1] == 0x03 && q[2] == 0x02) r[4] = 3;                         // gloss samples under a standard
            else if (q[1] == 0x03 && q[2] == 0x03) Put(r, 17, Floats(10.5f, 40.2f, 70.8f));
            else if (q[1] != 0x01 && q[1] != 0x03) return null;
            return r;
        }

        byte[] Irradiance(byte[] q)
        {
            var r = Echo(q, 5);
            if (q[1] != 0x07) return null;
            switch (q[2])
            {
                case 0x00: r = Echo(q, 3); Put(r, 7, Floats(1.25f, 1234f)); break;
                case 0x01: if (q[4] != 0xFF) Store("irr", q[4], q, 7, 50); r[6] = 0; break;
                case 0x02: Load(r, "irr", q[4], 7, 50); r[6] = 0; break;
                default: return null;
            }
            return r;
        }
        #endregion

        #region Colorimeter (CC, CA) and spectro (01/02)
        /// <summary>
        /// Colorimeter readings are fixed numbers, the same on every call. Only the factor tables
        /// written with 05 and 06 change what is read back.
        /// </summary>
        byte[] ColorMeter(byte[] q)
        {
            var r = Echo(q, 4);
            switch (q[1])
            {
                case 0x01: r = Echo(q, 3); Put(r, 4, Floats(310f, 420f, 515f, 580f, 610f, 655f, 700f, 720f, 41.2f, 43.4f, 47.5f)); break;
                case 0x02: Put(r, 4, Enumerable.Range(0, 16).SelectMany(i => BitConverter.GetBytes((short)(2000 + 100 * i))).ToArray()); break;
                case 0x05: case 0x06:                                                // factor tables, 48 B at [4]; even = write, odd = read
                    string key = $"cm{q[1]}-{q[2] | 1}";
                    if ((q[2] & 1) == 0) { if (q[3] != 0xFF) Store(key, q[3], q, 4, 48); }
                    else Load(r, key, q[3], 4, 48);
                    break;
                case 0x07: case 0x09: r = Echo(q, 3); break;                         // calibrate, lamp
                case 0x10: r = Echo(q, 3); Load(r, "cc10", q[2], 3, 49); break;      // calibration data
                default: return null;
            }
            return r;
        }

        byte[] Ca(byte[] q)
        {
            var r = Echo(q, 4);
            switch (q[1])
            {
                case 0x30: Load(r, "ca30", q[3], 4, 48); break;
                case 0x31: if (q[2] >= 2) { r = Echo(q, 2); r[2] = 0xFF; } else Load(r, "ca31-" + q[2], q[3], 4, 48); break;  // two boards
                case 0x32: Load(r, "ca32-" + q[2], q[3], 4, 48); break;
                case 0x00: case 0x03: case 0x35: r = Echo(q, 7); break;              // program / image / language packets
                case 0x36: break;
                default: return null;
            }
            return r;
        }

        /// <summary>
        /// Spectro counts and floats are patterns built from the type and record numbers, not from
        /// the sample.
        /// </summary>
        byte[] ColorSpec(byte[] q)
        {
            var r = Echo(q, 3);
            if (q[0] == 0x01) return r;                                              // lamp, motor
            if (q[1] == 0x00) { r[3] = 0; return r; }                                // measure / calibrate started
            if (q[1] != 0x01) return null;
            r = Echo(q, 4);
            int t = q[2], rec = q[3];
            if (t < 6) Put(r, 4, Enumerable.Range(0, 16).SelectMany(i => BitConverter.GetBytes((ushort)(1000 + 100 * t + 16 * rec + i))).ToArray());
            else Put(r, 4, Floats(Enumerable.Range(0, 8).Select(i => (t == 6 ? 50f : 48f) + 8 * rec + i).ToArray()));
            return r;
        }
        #endregion

        #region Shapes
        static byte[] Echo(byte[] q, int count, int length = 0)
        {
            var r = new byte[length > 0 ? length : q.Length];
            Array.Copy(q, r, Math.Min(count, r.Length));
            return r;
        }

        void Store(string key, int index, byte[] q, int at, int size)
        {
            tables.TryGetValue(key, out var t);
            t = t ?? new byte[0];
            if (t.Length < (index + 1) * size) Array.Resize(ref t, (index + 1) * size);
            Array.Copy(q, at, t, index * size, size);
            tables[key] = t;
        }

        void Load(byte[] r, string key, int index, int at, int size)
        {
            tables.TryGetValue(key, out var t);
            for (int i = 0; t != null && i < size && index * size + i < t.Length; i++) r[at + i] = t[index * size + i];
        }

        static byte Sum(byte[] b, int count)
        {
            byte s = 0;
            for (int i = 0; i < count; i++) s += b[i];
            return s;
        }

        static void Put(byte[] r, int at, byte[] v) => Array.Copy(v, 0, r, at, v.Length);
        static void Text(byte[] r, int at, int size, string s) => Put(r, at, Encoding.ASCII.GetBytes(s).Take(size).ToArray());
        static byte[] Floats(params float[] v) => v.SelectMany(BitConverter.GetBytes).ToArray();
        static byte[] Doubles(params double[] v) => v.SelectMany(BitConverter.GetBytes).ToArray();
        static void PutFloats(byte[] r, int at, float[] v, int from, int count)
        {
            for (int i = 0; i < count && from + i < v.Length; i++) Put(r, at + 4 * i, BitConverter.GetBytes(v[from + i]));
        }
        static int Now() => (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        #endregion
    }
}
