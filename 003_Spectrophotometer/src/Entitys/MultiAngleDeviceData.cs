/*
 * Multi-angle device record that GetBytes flattens into bytes using BitConverter's machine byte
 * order. The constructor gives each of the six Spectrums15as and six Spectrums45as entries 31
 * points. With default array sizes the output is 972 bytes: 6 header bytes, an 18-byte name, eight
 * six-float arrays (192 bytes), Co (4 bytes), two spectrum groups as ushorts (744 bytes), then
 * RecordNum and UnixTime (8 bytes).
 */
using Spectrophotometer.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Spectrophotometer.Entitys
{
    public class MultiAngleDeviceData
    {
        public byte State { get; set; }
        public byte LightSourceAndAngle { get; set; }
        public byte AngleUsed15 { get; set; }
        public byte AngleUsed45 { get; set; }
        public byte EffectUsed { get; set; }
        public byte Reserved { get; set; }
        public string Name { get; set; }
        public float[] L_15as { get; set; } = new float[6];
        public float[] a_15as { get; set; } = new float[6];
        public float[] b_15as { get; set; } = new float[6];
        public float[] L_45as { get; set; } = new float[6];
        public float[] a_45as { get; set; } = new float[6];
        public float[] b_45as { get; set; } = new float[6];
        public float[] Sg { get; set; } = new float[6];
        public float[] Cv { get; set; } = new float[6];
        public float Co { get; set; }
        public float[][] Spectrums15as { get; set; } = new float[6][];
        public float[][] Spectrums45as { get; set; } = new float[6][];
        public uint RecordNum { get; set; }
        public uint UnixTime { get; set; }
        public MultiAngleDeviceData()
        {
            // Each spectrum is allocated with 31 points, so each group adds 6 × 31 × 2 = 372 bytes
            // to GetBytes. Arrays assigned later through the setters change that size.
            for (int i = 0; i < 6; i++)
            {
                Spectrums15as[i] = new float[31];
                Spectrums45as[i] = new float[31];
            }
        }

        public byte[] GetBytes()
        {
            List<byte> data = new List<byte>();
            data.AddRange(new byte[] { State, LightSourceAndAngle, AngleUsed15, AngleUsed45, EffectUsed, Reserved });
            // A null Name makes Encoding.UTF8.GetBytes throw an ArgumentNullException.
            var nameData = Encoding.UTF8.GetBytes(this.Name);
            byte[] nameData1 = new byte[18];
            // The name field is always exactly 18 bytes. A 20-byte UTF-8 name keeps only its first
            // 18 bytes, which can split a multibyte character, and a 5-byte name is followed by 13
            // zero bytes.
            Array.Copy(nameData, 0, nameData1, 0, nameData.Length > nameData1.Length ? nameData1.Length : nameData.Length);
            data.AddRange(nameData1);
            // The eight float arrays are written in a fixed order, L, a and b for the 15 group,
            // then L, a and b for the 45 group, then Sg and Cv, at 4 bytes per value.
            Array.ForEach(L_15as, x =>
            {
                data.AddRange(BitConverter.GetBytes(x));
            });
            Array.ForEach(a_15as, x =>
            {
                data.AddRange(BitConverter.GetBytes(x));
            });
            Array.ForEach(b_15as, x =>
            {
                data.AddRange(BitConverter.GetBytes(x));
            });
            Array.ForEach(L_45as, x =>
            {
                data.AddRange(BitConverter.GetBytes(x));
            });
            Array.ForEach(a_45as, x =>
            {
                data.AddRange(BitConverter.GetBytes(x));
            });
            Array.ForEach(b_45as, x =>
            {
                data.AddRange(BitConverter.GetBytes(x));
            });
            Array.ForEach(Sg, x =>
            {
                data.AddRange(BitConverter.GetBytes(x));
            });
            Array.ForEach(Cv, x =>
            {
                data.AddRange(BitConverter.GetBytes(x));
            });
            // Co is written as one 4-byte float between the Cv array and the spectra.
            data.AddRange(BitConverter.GetBytes(Co));
            Array.ForEach(Spectrums15as, spectrum =>
            {
                Array.ForEach(spectrum, v =>
                {
                    // Each spectral value is scaled by 100 and cast to a 2-byte ushort, and the
                    // cast drops the fraction: 45.678 becomes 4567.
                    data.AddRange(BitConverter.GetBytes((ushort)(v * 100)));
                });
            });
            Array.ForEach(Spectrums45as, spectrum =>
            {
                Array.ForEach(spectrum, v =>
                {
                    data.AddRange(BitConverter.GetBytes((ushort)(v * 100)));
                });
            });
            // RecordNum and UnixTime close the record as 4 bytes each.
            data.AddRange(BitConverter.GetBytes(this.RecordNum));
            data.AddRange(BitConverter.GetBytes(this.UnixTime));
            return data.ToArray();
        }
    }
}
