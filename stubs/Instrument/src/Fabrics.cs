// Stand-in for the UV transmittance meter: the sample it "measures". A sample is a transmittance curve in
// percent over 290–400 nm at 1 nm steps (111 points), a named fabric or read from a file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace InstrumentStandIn
{
    internal static class Fabrics
    {
        public const int Start = 290, Count = 111;

        /// <summary>Named fabrics: T(%) as a function of the wavelength in nm.</summary>
        static readonly Dictionary<string, Func<double, double>> named = new Dictionary<string, Func<double, double>>
        {
            ["cotton"] = nm => 8 + 14 * Math.Pow((nm - Start) / 110.0, 1.3),            // light cotton, UPF about 8
            ["polyester"] = nm => 1.5 + 30 / (1 + Math.Exp(-(nm - 365) / 7.0)),        // blocks UVB, lets UVA pass
            ["uvcut"] = nm => 0.4 + 2.6 * (nm - Start) / 110.0,                        // UV-treated fabric, UPF 50+
            ["air"] = nm => 100,                                                       // nothing in the port
        };

        public static IEnumerable<string> Names => named.Keys;

        public static float[] Named(string name) =>
            Enumerable.Range(0, Count).Select(i => (float)Math.Round(named[name](Start + i), 3)).ToArray();

        /// <summary>A fabric name, or a file of lines "nm T" (interpolated onto 290–400) or of 111 plain values.</summary>
        public static float[] Load(string curve)
        {
            if (named.ContainsKey(curve)) return Named(curve);
            var rows = File.ReadAllLines(curve)
                .Select(l => l.Split(new[] { ' ', '\t', ',', ';' }, StringSplitOptions.RemoveEmptyEntries))
                .Where(p => p.Length > 0 && double.TryParse(p[0], NumberStyles.Float, CultureInfo.InvariantCulture, out _))
                .Select(p => p.Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToArray()).ToList();
            if (rows.All(r => r.Length == 1))
                return rows.Take(Count).Select(r => (float)r[0]).Concat(Enumerable.Repeat(0f, Math.Max(0, Count - rows.Count))).ToArray();
            var pts = rows.Where(r => r.Length >= 2).OrderBy(r => r[0]).ToList();
            return Enumerable.Range(0, Count).Select(i => (float)Interp(pts.Select(p => p[0]).ToArray(), pts.Select(p => p[1]).ToArray(), Start + i)).ToArray();
        }

        /// <summary>Linear interpolation in (xs, ys), held flat beyond the ends.</summary>
        public static double Interp(double[] xs, double[] ys, double x)
        {
            if (x <= xs[0]) return ys[0];
            for (int i = 1; i < xs.Length; i++)
                if (x <= xs[i]) return ys[i - 1] + (ys[i] - ys[i - 1]) * (x - xs[i - 1]) / (xs[i] - xs[i - 1]);
            return ys[ys.Length - 1];
        }

        /// <summary>The curve's T(%) at any wavelength (flat outside 290–400).</summary>
        public static double At(float[] curve, double nm)
        {
            double x = Math.Max(0, Math.Min(Count - 1, nm - Start));
            int i = Math.Min((int)x, Count - 2);
            return curve[i] + (curve[i + 1] - curve[i]) * (x - i);
        }
    }
}
