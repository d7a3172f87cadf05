/*
 * Turns one transmittance spectrum, sampled at a wavelength step of 1, into UV protection figures,
 * and combines the figures from several spectra into statistics and a rating. The constructor
 * checks the sampling and builds the wavelength axis. For the chosen standard it then sets the
 * UVA, UVB and UV band limits and resamples that standard's K1 and K2 weight tables onto the axis.
 * ToDictionary reads that shared state to compute one sample's UPF, band averages and cuts. The
 * static members work on lists of per-sample results: ToStatisticallValue gives means, deviations
 * and a K3-adjusted UPF value, and GetUPFEvaluation maps a UPF or UV figure to the standard's
 * label.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UV_TransmittanceMeter.Data.Entity;

namespace UV_TransmittanceMeter.Tool
{
    public class Calculate
    {
        /// <summary>
        /// Band limits are inclusive at both ends and are set only in the constructor. UVA and UVB
        /// share 315, so a sample there counts in both band averages.
        /// </summary>
        public double UVA_WaveStart { get; private set; }
        public double UVA_WaveEnd { get; private set; }

        public double UVB_WaveStart { get; private set; }
        public double UVB_WaveEnd { get; private set; }

        public double UV_WaveStart { get; private set; }
        public double UV_WaveEnd { get; private set; }

        /// <summary>
        /// Holds one weight per entry of WaveLengths, taken from the standard's table at the
        /// nearest tabulated wavelength, so CalcUPF can index it with the same i as the spectrum.
        /// </summary>
        public double[] UPF_K1 { get; private set; }
        public double[] UPF_K2 { get; private set; }
        public Dictionary<int, double> UPF_K3 { get; private set; }

        public EnumStandard Standard { get; private set; }

        /// <summary>
        /// WaveInterval is always 1 after construction, because the constructor rejects any other
        /// value.
        /// </summary>
        public int WaveStart { get; private set; }
        public int WaveInterval { get; private set; }
        public int WaveCount { get; private set; }

        /// <summary>
        /// Transmittance values, treated as percentages: CalcUPF divides them by 100 and the cut
        /// methods subtract them from 100.
        /// </summary>
        public List<float> Spectrum { get; private set; }
        public List<float> WaveLengths { get; private set; }

        /// <summary>
        /// Spectrum[i] belongs to wavelength waveStart + i. The default standard is GBT_18830_2009.
        /// </summary>
        public Calculate(int waveStart, int waveInterval, int waveCount, List<float> spectrum, EnumStandard standard = EnumStandard.GBT_18830_2009)
        {
            // This check runs before the count check, so a bad interval reports
            // NotSupportedException even when the counts also differ. A null spectrum passes this
            // check and fails on its Count below.
            if (waveInterval != 1)
            {
                throw new NotSupportedException("waveInterval must be 1");
            }

            if (waveCount != spectrum.Count)
            {
                throw new ArgumentException($"{nameof(waveCount)} must be equal to {nameof(spectrum)}.{nameof(spectrum.Count)}");
            }

            WaveStart = waveStart;
            WaveInterval = waveInterval;
            WaveCount = waveCount;
            // The caller's list is stored, not copied, so changing it afterwards changes what
            // ToDictionary returns.
            Spectrum = spectrum;
            // Example: waveStart 280 with waveCount 3 gives 280, 281, 282. WaveLengths must be
            // built before the switch because Fitting reads it.
            WaveLengths = Enumerable.Range(0, WaveCount).Select(i => waveStart + (float)i * waveInterval).ToList();
            Standard = standard;

            // Any enum value without a case here throws NotImplementedException, so every
            // constructed instance has band limits and weights set.
            switch (standard)
            {
                case EnumStandard.GBT_18830_2009:
                    UVA_WaveStart = 315;
                    UVA_WaveEnd = 400;
                    UVB_WaveStart = 280;
                    UVB_WaveEnd = 315;
                    UV_WaveStart = 280;
                    UV_WaveEnd = 400;
                    UPF_K1 = Fitting(Const.GBT_18830_2009_K1);
                    UPF_K2 = Fitting(Const.GBT_18830_2009_K2);
                    UPF_K3 = Const.GBT_18830_2009_K3;
                    break;
                case EnumStandard.JIS_L_1925_2019:
                    UVA_WaveStart = 315;
                    UVA_WaveEnd = 400;
                    UVB_WaveStart = 280;
                    UVB_WaveEnd = 315;
                    // For this standard the UV band, and so the UPF sum, starts at 290 while UVB
                    // still starts at 280.
                    UV_WaveStart = 290;
                    UV_WaveEnd = 400;
                    UPF_K1 = Fitting(Const.JIS_L_1925_2019_K1);
                    UPF_K2 = Fitting(Const.JIS_L_1925_2019_K2);
                    UPF_K3 = Const.JIS_L_1925_2019_K3;
                    break;
                case EnumStandard.DIN_EN_13758_1_2007:
                    UVA_WaveStart = 315;
                    UVA_WaveEnd = 400;
                    UVB_WaveStart = 290;
                    UVB_WaveEnd = 315;
                    UV_WaveStart = 290;
                    UV_WaveEnd = 400;
                    UPF_K1 = Fitting(Const.DIN_EN_13758_1_2007_K1);
                    UPF_K2 = Fitting(Const.DIN_EN_13758_1_2007_K2);
                    UPF_K3 = Const.DIN_EN_13758_1_2007_K3;
                    break;
                case EnumStandard.BS_EN_13758_1_2002:
                    UVA_WaveStart = 315;
                    UVA_WaveEnd = 400;
                    UVB_WaveStart = 280;
                    UVB_WaveEnd = 315;
                    UV_WaveStart = 290;
                    UV_WaveEnd = 400;
                    UPF_K1 = Fitting(Const.BS_EN_13758_1_2002_K1);
                    UPF_K2 = Fitting(Const.BS_EN_13758_1_2002_K2);
                    UPF_K3 = Const.BS_EN_13758_1_2002_K3;
                    break;
                case EnumStandard.AS_NZS_4399_2017:
                    UVA_WaveStart = 315;
                    UVA_WaveEnd = 400;
                    UVB_WaveStart = 280;
                    UVB_WaveEnd = 315;
                    UV_WaveStart = 280;
                    UV_WaveEnd = 400;
                    UPF_K1 = Fitting(Const.AS_NZS_4399_2017_K1);
                    UPF_K2 = Fitting(Const.AS_NZS_4399_2017_K2);
                    UPF_K3 = Const.AS_NZS_4399_2017_K3;
                    break;
                case EnumStandard.AS_4399_2020:
                    UVA_WaveStart = 315;
                    UVA_WaveEnd = 400;
                    UVB_WaveStart = 290;
                    UVB_WaveEnd = 315;
                    UV_WaveStart = 290;
                    UV_WaveEnd = 400;
                    UPF_K1 = Fitting(Const.AS_4399_2020_K1);
                    UPF_K2 = Fitting(Const.AS_4399_2020_K2);
                    UPF_K3 = Const.AS_4399_2020_K3;
                    break;
                case EnumStandard.ATTCC_TM_183_2020:
                    UVA_WaveStart = 315;
                    UVA_WaveEnd = 400;
                    UVB_WaveStart = 280;
                    UVB_WaveEnd = 315;
                    UV_WaveStart = 280;
                    UV_WaveEnd = 400;
                    UPF_K1 = Fitting(Const.ATTCC_TM_183_2020_K1);
                    UPF_K2 = Fitting(Const.ATTCC_TM_183_2020_K2);
                    UPF_K3 = Const.ATTCC_TM_183_2020_K3;
                    break;
                case EnumStandard.ASTM_D6603_2012:
                    UVA_WaveStart = 315;
                    UVA_WaveEnd = 400;
                    UVB_WaveStart = 280;
                    UVB_WaveEnd = 315;
                    UV_WaveStart = 280;
                    UV_WaveEnd = 400;
                    UPF_K1 = Fitting(Const.ASTM_D6603_2012_K1);
                    UPF_K2 = Fitting(Const.ASTM_D6603_2012_K2);
                    UPF_K3 = Const.ASTM_D6603_2012_K3;
                    break;
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Computes every figure afresh on each call from the stored spectrum. If no sample falls
        /// inside a band, the matching Calc method throws ArgumentException; UPF is evaluated first
        /// in this initializer.
        /// </summary>
        public Dictionary<string, double> ToDictionary()
        {
            return new Dictionary<string, double>
            {
                ["UPF"] = CalcUPF(Spectrum, WaveLengths),
                ["AvgTrans"] = Spectrum.Average(),
                ["UVA"] = CalcUVA(Spectrum, WaveLengths),
                ["UVB"] = CalcUVB(Spectrum, WaveLengths),
                ["UVACut"] = CalcUVACut(Spectrum, WaveLengths),
                ["UVBCut"] = CalcUVBCut(Spectrum, WaveLengths),
                ["UV"] = CalcUV(Spectrum, WaveLengths),
                ["UVCut"] = CalcUVCut(Spectrum, WaveLengths),
            };
        }

        /// <summary>
        /// Resamples a sparse table onto the measured axis. For each wavelength the value of the
        /// closest key is used, without interpolation.
        /// </summary>
        private double[] Fitting(Dictionary<double, double> k)
        {
            return WaveLengths.Select(wave => FindNearestWavelengthValue(k, wave)).ToArray();
        }

        /// <summary>
        /// Sorts all entries by distance to the wavelength and returns the closest one's value.
        /// Example: keys 280 and 285 with wavelength 283 give distances 3 and 2, so the value at
        /// 285 is chosen. On a tie OrderBy keeps enumeration order, so the earlier entry wins. An
        /// empty table throws InvalidOperationException from First.
        /// </summary>
        private double FindNearestWavelengthValue(Dictionary<double, double> dict, double waveLength)
        {
            return dict.Select(k => new KeyValuePair<double, double>(Math.Abs(k.Key - waveLength), k.Value)).OrderBy(v => v.Key).First().Value;
        }

        /// <summary>
        /// Returns the plain mean of the transmittance samples whose wavelength lies within the UVA
        /// limits. CalcUVB and CalcUV follow the same pattern with their own limits.
        /// </summary>
        private double CalcUVA(List<float> spectrum, List<float> waveLengths)
        {
            int found = 0;
            double value = 0;
            for (int i = 0; i < spectrum.Count; i++)
            {
                if (waveLengths[i] >= UVA_WaveStart && waveLengths[i] <= UVA_WaveEnd)
                {
                    value += spectrum[i];
                    found++;
                }
            }

            // Guards the division below; with no sample in range the mean would be 0/0.
            if (found == 0)
            {
                throw new ArgumentException("Not find allow wave data");
            }
            return value / found;
        }

        /// <summary>
        /// Gives the blocked share as the complement of the mean transmittance. Example: a mean of
        /// 7.5 gives a cut of 92.5.
        /// </summary>
        private double CalcUVACut(List<float> spectrum, List<float> waveLengths)
        {
            return 100 - CalcUVA(spectrum, waveLengths);
        }

        private double CalcUVB(List<float> spectrum, List<float> waveLengths)
        {
            int found = 0;
            double value = 0;
            for (int i = 0; i < spectrum.Count; i++)
            {
                if (waveLengths[i] >= UVB_WaveStart && waveLengths[i] <= UVB_WaveEnd)
                {
                    value += spectrum[i];
                    found++;
                }
            }

            if (found == 0)
            {
                throw new ArgumentException("Not find allow wave data");
            }
            return value / found;
        }

        private double CalcUVBCut(List<float> spectrum, List<float> waveLengths)
        {
            return 100 - CalcUVB(spectrum, waveLengths);
        }

        private double CalcUV(List<float> spectrum, List<float> waveLengths)
        {
            int found = 0;
            double value = 0;
            for (int i = 0; i < spectrum.Count; i++)
            {
                if (waveLengths[i] >= UV_WaveStart && waveLengths[i] <= UV_WaveEnd)
                {
                    value += spectrum[i];
                    found++;
                }
            }

            if (found == 0)
            {
                throw new ArgumentException("Not find allow wave data");
            }
            return value / found;
        }

        private double CalcUVCut(List<float> spectrum, List<float> waveLengths)
        {
            return 100 - CalcUV(spectrum, waveLengths);
        }

        /// <summary>
        /// Returns the ratio of the K1·K2 sum over the UV band to the same sum weighted by the
        /// transmitted fraction, with each term scaled by WaveInterval. Example: two in-band
        /// samples with K1·K2 of 1 and 2 and transmittance 10 and 20 give 3 / (0.1 + 0.4) = 6.
        /// </summary>
        private double CalcUPF(List<float> spectrum, List<float> waveLengths)
        {
            var k1 = UPF_K1;
            var k2 = UPF_K2;

            int found = 0;
            double eavg = 0, eavgEs = 0;
            for (int i = 0; i < WaveCount; i++)
            {
                var wave = waveLengths[i];
                // Uses the UV band limits rather than the UVA or UVB ones, so the summed range
                // depends on the standard.
                if (wave >= UV_WaveStart && wave <= UV_WaveEnd)
                {
                    // k1 and k2 line up with spectrum because Fitting built them with one entry
                    // per wavelength, in the same order.
                    eavg += (k1[i] * k2[i]) * WaveInterval;
                    eavgEs += (k1[i] * k2[i] * spectrum[i] / 100) * WaveInterval;
                    found++;
                }
            }

            if (found == 0)
            {
                throw new ArgumentException("Not find allow wave data");
            }
            // Lower in-band transmittance shrinks the denominator and so raises the UPF.
            return eavg / eavgEs;
        }

        /// <summary>
        /// Sample standard deviation with the n−1 divisor. An empty list throws from Average, and a
        /// single value gives 0/0, which yields NaN.
        /// </summary>
        private static double CalcStd(List<double> values)
        {
            double avgValue = values.Average();

            return Math.Sqrt(values.Sum(v => Math.Pow(v - avgValue, 2)) / (values.Count - 1));
        }

        /// <summary>
        /// Relative standard deviation in percent: a std of 5 with a mean of 50 gives 10.
        /// </summary>
        private static double CalcRstd(List<double> values)
        {
            double std = CalcStd(values);
            double avg = values.Average();

            return std / avg * 100;
        }

        /// <summary>
        /// Every listed standard uses the same formula: the mean minus k times std over the square
        /// root of the count, with k looked up by measurement count in that standard's K3 table.
        /// Example: mean 50, std 4, four values and k 2 give 50 − 2·4/2 = 46.
        /// </summary>
        private static double CalcUPFValue(List<double> upfList, EnumStandard standard)
        {
            switch (standard)
            {
                case EnumStandard.GBT_18830_2009:
                    {
                        double k = FindNearestK3(Const.GBT_18830_2009_K3, upfList.Count);

                        double std = CalcStd(upfList);
                        return upfList.Average() - k * std / Math.Sqrt(upfList.Count);
                    }
                case EnumStandard.JIS_L_1925_2019:
                    {
                        double k = FindNearestK3(Const.JIS_L_1925_2019_K3, upfList.Count);

                        double std = CalcStd(upfList);
                        return upfList.Average() - k * std / Math.Sqrt(upfList.Count);
                    }
                case EnumStandard.DIN_EN_13758_1_2007:
                    {
                        double k = FindNearestK3(Const.DIN_EN_13758_1_2007_K3, upfList.Count);

                        double std = CalcStd(upfList);
                        return upfList.Average() - k * std / Math.Sqrt(upfList.Count);
                    }
                case EnumStandard.BS_EN_13758_1_2002:
                    {
                        double k = FindNearestK3(Const.BS_EN_13758_1_2002_K3, upfList.Count);

                        double std = CalcStd(upfList);
                        return upfList.Average() - k * std / Math.Sqrt(upfList.Count);
                    }
                case EnumStandard.AS_NZS_4399_2017:
                    {
                        double k = FindNearestK3(Const.AS_NZS_4399_2017_K3, upfList.Count);

                        double std = CalcStd(upfList);
                        return upfList.Average() - k * std / Math.Sqrt(upfList.Count);
                    }
                case EnumStandard.AS_4399_2020:
                    {
                        double k = FindNearestK3(Const.AS_4399_2020_K3, upfList.Count);

                        double std = CalcStd(upfList);
                        return upfList.Average() - k * std / Math.Sqrt(upfList.Count);
                    }
                case EnumStandard.ATTCC_TM_183_2020:
                    {
                        double k = FindNearestK3(Const.ATTCC_TM_183_2020_K3, upfList.Count);

                        double std = CalcStd(upfList);
                        return upfList.Average() - k * std / Math.Sqrt(upfList.Count);
                    }
                case EnumStandard.ASTM_D6603_2012:
                    {
                        double k = FindNearestK3(Const.ASTM_D6603_2012_K3, upfList.Count);

                        double std = CalcStd(upfList);
                        return upfList.Average() - k * std / Math.Sqrt(upfList.Count);
                    }
                // Unlisted standards give NaN here instead of throwing, unlike the constructor.
                default:
                    return double.NaN;
            }
        }

        /// <summary>
        /// Uses the same nearest-key lookup as FindNearestWavelengthValue, but the key is the
        /// number of measurements. A count between table keys uses the closest key.
        /// </summary>
        private static double FindNearestK3(Dictionary<int, double> k3, int times)
        {
            return k3.Select(k => new KeyValuePair<double, double>(Math.Abs(k.Key - times), k.Value)).ToArray().OrderBy(v => v.Key).First().Value;
        }

        /// <summary>
        /// Each list holds one value per measured sample. Every list must be non-empty because
        /// Average throws on an empty sequence, and a list of one value gives NaN deviations.
        /// </summary>
        public static Dictionary<string, double> ToStatisticallValue(EnumStandard standard, List<double> upfList, List<double> uvaList, List<double> uvbList, List<double> uvaCutList, List<double> uvbCutList, List<double> uvList, List<double> uvCutList, List<double> avgTransSpectrumList)
        {
            return new Dictionary<string, double>()
            {
                ["AvgUVA"] = uvaList.Average(),
                ["AvgUVB"] = uvbList.Average(),
                ["AvgUPF"] = upfList.Average(),
                ["AvgUV"] = uvList.Average(),
                ["AvgUVCut"] = uvCutList.Average(),
                ["AvgUVACut"] = uvaCutList.Average(),
                ["AvgUVBCut"] = uvbCutList.Average(),
                ["StdUVA"] = CalcStd(uvaList),
                ["StdUVB"] = CalcStd(uvbList),
                ["StdUPF"] = CalcStd(upfList),
                ["RstdUPF"] = CalcRstd(upfList),
                ["UPFValue"] = CalcUPFValue(upfList, standard),
                ["AvgTrans"] = avgTransSpectrumList.Average(),
            };
        }

        /// <summary>
        /// Chooses a label from fixed thresholds per standard. The AS/NZS cases rate by the uv
        /// argument, and every other case rates by upf. A NaN input fails every comparison and so
        /// lands in each case's last branch.
        /// </summary>
        public static string GetUPFEvaluation(double upf, double uv, EnumStandard standard)
        {
            switch (standard)
            {
                case EnumStandard.GBT_18830_2009:
                    // Example: 45 gives "UPF40+", while exactly 40 and anything below gets an
                    // empty label.
                    if (upf > 50)
                    {
                        return "UPF50+";
                    }
                    else if (upf > 40 && upf <= 50)
                    {
                        return "UPF40+";
                    }
                    else
                    {
                        return "";
                    }
                case EnumStandard.JIS_L_1925_2019:
                    // Uses bands of 5 with the upper bound inclusive: 50 gives "UPF45" and 50.1
                    // gives "UPF50".
                    if (upf > 55)
                    {
                        return "UPF50+";
                    }
                    else if (upf > 50 && upf <= 55)
                    {
                        return "UPF50";
                    }
                    else if (upf > 45 && upf <= 50)
                    {
                        return "UPF45";
                    }
                    else if (upf > 40 && upf <= 45)
                    {
                        return "UPF40";
                    }
                    else if (upf > 35 && upf <= 40)
                    {
                        return "UPF35";
                    }
                    else if (upf > 30 && upf <= 35)
                    {
                        return "UPF30";
                    }
                    else if (upf > 25 && upf <= 30)
                    {
                        return "UPF25";
                    }
                    else if (upf > 20 && upf <= 25)
                    {
                        return "UPF20";
                    }
                    else if (upf > 15 && upf <= 20)
                    {
                        return "UPF15";
                    }
                    else
                    {
                        // This is the fallback label for any value of 15 or below.
                        return "UPF适用外";
                    }
                case EnumStandard.DIN_EN_13758_1_2007:
                case EnumStandard.BS_EN_13758_1_2002:
                    // Both EN versions share one rule: only a value above 50 gets a label.
                    if (upf > 50)
                    {
                        return "UPF>50";
                    }
                    else
                    {
                        return "";
                    }
                case EnumStandard.AS_NZS_4399_2017:
                case EnumStandard.AS_4399_2020:
                    // Here a lower UV gives a better label: 2 gives "50,50+", 3.3 gives "30", 6.7
                    // gives "15", and anything above 6.7 gets none.
                    if (uv <= 2)
                    {
                        return "50,50+";
                    }
                    else if (uv > 2 && uv <= 3.3)
                    {
                        return "30";
                    }
                    else if (uv > 3.3 && uv <= 6.7)
                    {
                        return "15";
                    }
                    else
                    {
                        return "";
                    }
                case EnumStandard.ATTCC_TM_183_2020:
                case EnumStandard.ASTM_D6603_2012:
                    // Lower bounds are inclusive here, so exactly 40 is "Excellent" and exactly 15
                    // is "Good".
                    if (upf >= 40)
                    {
                        return "Excellent";
                    }
                    else if (upf >= 25 && upf < 40)
                    {
                        return "Very Good";
                    }
                    else if (upf >= 15 && upf < 25)
                    {
                        return "Good";
                    }
                    else
                    {
                        return "";
                    }
                // Unknown standards get an empty label rather than an exception.
                default:
                    return "";
            }
        }
    }
}
