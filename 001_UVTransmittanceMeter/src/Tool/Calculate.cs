/*
 * Turns one measured transmittance spectrum into UV protection figures, and combines repeated
 * measurements into test-level statistics and rating labels. The constructor checks the sample
 * grid, floors the spectrum and builds the wavelength axis. It then loads band limits and
 * per-wavelength weight arrays for the chosen standard, lined up index for index with the
 * spectrum. ToDictionary runs each per-spectrum metric over that shared state. The static
 * ToStatisticallValue and GetUPFEvaluation work on lists of earlier results and need no instance.
 * Band filters treat both limits as inclusive, and a band with no samples raises
 * ArgumentException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UV_TransmittanceMeter.App;
using UV_TransmittanceMeter.Data.Entity;

namespace UV_TransmittanceMeter.Tool
{
    public class Calculate
    {
        /// <summary>
        /// Band limits are on the same scale as WaveLengths and are set once in the constructor.
        /// Every band filter compares inclusively, so a sample at 315 falls in both UVA and UVB for
        /// the built-in standards.
        /// </summary>
        public double UVA_WaveStart { get; private set; }
        public double UVA_WaveEnd { get; private set; }
        public double UVB_WaveStart { get; private set; }
        public double UVB_WaveEnd { get; private set; }
        public double UV_WaveStart { get; private set; }
        public double UV_WaveEnd { get; private set; }
        /// <summary>
        /// Weight arrays of length WaveCount, where element i belongs to WaveLengths[i]. CalcUPF
        /// multiplies K1 and K2 pairwise, so both must stay aligned with Spectrum.
        /// </summary>
        public double[] UPF_K1 { get; private set; }
        public double[] UPF_K2 { get; private set; }
        /// <summary>
        /// A table keyed by an integer count, taken straight from the selected constant table with
        /// no fitting onto the wavelength grid.
        /// </summary>
        public Dictionary<int, double> UPF_K3 { get; private set; }

        public EnumStandard Standard { get; private set; }

        /// <summary>
        /// 開始波長
        /// </summary>
        public int WaveStart { get; private set; }
        /// <summary>
        /// 波長間隔
        /// </summary>
        public float WaveInterval { get; private set; }
        /// <summary>
        /// 波長數
        /// </summary>
        public int WaveCount { get; private set; }
        /// <summary>
        /// 原始透過率採樣資料
        /// </summary>
        public List<float> SpectrumOrigin { get; private set; }
        /// <summary>
        /// 透過率採樣資料
        /// </summary>
        public List<float> Spectrum { get; private set; }
        /// <summary>
        /// 波長
        /// </summary>
        public List<float> WaveLengths { get; private set; }

        public Calculate(int waveStart, float waveInterval, int waveCount, List<float> spectrum, EnumStandard standard = EnumStandard.GBT_18830_2009)
        {
            // Only a step of exactly 1 is accepted; a value such as 0.5 or 2 throws before any
            // property is set.
            if (waveInterval != 1)
            {
                throw new NotSupportedException("waveInterval must be 1");
            }

            // The count must match the data so that index i of Spectrum, WaveLengths and the K
            // arrays all refer to the same wavelength. A null spectrum fails here with
            // NullReferenceException.
            if (waveCount != spectrum.Count)
            {
                throw new ArgumentException("waveCount must be equal to spectrum.Count");
            }


            WaveStart = waveStart;
            WaveInterval = waveInterval;
            WaveCount = waveCount;
            // SpectrumOrigin holds the caller's own list with its values unfloored; every metric
            // reads Spectrum instead.
            SpectrumOrigin = spectrum;
            // Floors each sample at 0.05 so no transmittance is zero or negative: -2 and 0 both
            // become 0.05, while 12.3 stays. This bounds the UPF ratio and keeps absorbance
            // finite.
            Spectrum = spectrum.Select(v => Math.Max(v, 0.05f)).ToList();
            // Builds the axis as waveStart + i * interval; for example, waveStart 280 with
            // waveCount 121 gives 280, 281, ..., 400. This must run before the switch, because
            // Fitting reads WaveLengths.
            WaveLengths = Enumerable.Range(0, WaveCount).Select(i => (float)(waveStart + i * waveInterval)).ToList();
            this.Standard = standard;
            // Each built-in standard fixes its band limits and fits its two weight tables onto the
            // axis; several editions share one set of tables.
            switch (standard)
            {
                case EnumStandard.GBT_18830_2009:
                    UVA_WaveStart = 315;
                    UVA_WaveEnd = 400;
                    UVB_WaveStart = 290;
                    UVB_WaveEnd = 315;
                    UV_WaveStart = 290;
                    UV_WaveEnd = 400;
                    UPF_K1 = Fitting(Const.GBT_18830_2009_K1);
                    UPF_K2 = Fitting(Const.GBT_18830_2009_K2);
                    UPF_K3 = Const.GBT_18830_2009_K3;
                    break;
                // Here UVB starts at 280 but the UV band, which drives UPF and the UV averages,
                // starts at 290.
                case EnumStandard.JIS_L_1925_2019:
                    UVA_WaveStart = 315;
                    UVA_WaveEnd = 400;
                    UVB_WaveStart = 280;
                    UVB_WaveEnd = 315;
                    UV_WaveStart = 290;
                    UV_WaveEnd = 400;
                    UPF_K1 = Fitting(Const.JIS_L_1925_2019_K1);
                    UPF_K2 = Fitting(Const.JIS_L_1925_2019_K2);
                    UPF_K3 = Const.JIS_L_1925_2019_K3;
                    break;
                case EnumStandard.BS_EN_13758_1_2001:
                case EnumStandard.BS_EN_13758_1_2002:
                case EnumStandard.BS_EN_13758_1_2006:
                case EnumStandard.BS_EN_13758_1_2007:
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
                // AATCC and ASTM widen the UV band to 280, so UPF and the UV means take in samples
                // from 280 upward.
                case EnumStandard.AATCC_TM_183_2020:
                    UVA_WaveStart = 315;
                    UVA_WaveEnd = 400;
                    UVB_WaveStart = 280;
                    UVB_WaveEnd = 315;
                    UV_WaveStart = 280;
                    UV_WaveEnd = 400;
                    UPF_K1 = Fitting(Const.AATCC_TM_183_2020_K1);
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
                // CUSTOM takes band limits from the user configuration, while its K1, K2 and K3
                // entries name another standard whose tables are borrowed. A K entry that is
                // itself CUSTOM throws NotImplementedException from the Get helpers.
                case EnumStandard.CUSTOM:
                    var userStandard = AppConfig.Instance.CustomStandardConfig.Value;
                    UVA_WaveStart = userStandard.UVA_WaveStart;
                    UVA_WaveEnd = userStandard.UVA_WaveEnd;
                    UVB_WaveStart = userStandard.UVB_WaveStart;
                    UVB_WaveEnd = userStandard.UVB_WaveEnd;
                    UV_WaveStart = userStandard.UV_WaveStart;
                    UV_WaveEnd = userStandard.UV_WaveEnd;
                    UPF_K1 = GetK1(userStandard.K1);
                    UPF_K2 = GetK2(userStandard.K2);
                    UPF_K3 = GetK3(userStandard.K3);
                    break;
                // Any other value stops construction.
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Recomputes every metric from the floored Spectrum on each call. CalcUPF runs first, so
        /// an empty UV band shows up as its ArgumentException before the other metrics run.
        /// </summary>
        public Dictionary<string, double> ToDictionary()
        {
            return new Dictionary<string, double>()
            {
                { "UPF", CalcUPF(Spectrum, WaveLengths) },
                { "AvgTrans", CalcAvgUVTrans(Spectrum, WaveLengths)},
                { "UVA", CalcUVA(Spectrum, WaveLengths) },
                { "UVB", CalcUVB(Spectrum, WaveLengths) },
                { "UVACut", CalcUVACut(Spectrum, WaveLengths) },
                { "UVBCut", CalcUVBCut(Spectrum, WaveLengths) },
                { "UV", CalcUV(Spectrum, WaveLengths) },
                { "UVCut", CalcUVCut(Spectrum, WaveLengths) },
                {"CriticalWavelength", CalcCriticalWavelength(Spectrum,WaveLengths,UV_WaveStart,UV_WaveEnd) },
                {"RMSTotal", CalcRMSTotal(Spectrum,WaveLengths) },
                {"RMSAc", CalcRMSAc(Spectrum,WaveLengths) },
            };
        }

        /// <summary>
        /// Maps a standard to its fitted K1 array, with the same table choice as the constructor;
        /// CUSTOM and unlisted values throw.
        /// </summary>
        private double[] GetK1(EnumStandard standard)
        {
            switch (standard)
            {
                case EnumStandard.GBT_18830_2009:
                    return Fitting(Const.GBT_18830_2009_K1);
                case EnumStandard.JIS_L_1925_2019:
                    return Fitting(Const.JIS_L_1925_2019_K1);
                case EnumStandard.BS_EN_13758_1_2001:
                case EnumStandard.BS_EN_13758_1_2002:
                case EnumStandard.BS_EN_13758_1_2006:
                case EnumStandard.BS_EN_13758_1_2007:
                    return Fitting(Const.BS_EN_13758_1_2002_K1);
                case EnumStandard.AS_NZS_4399_2017:
                case EnumStandard.AS_4399_2020:
                    return Fitting(Const.AS_4399_2020_K1);
                case EnumStandard.AATCC_TM_183_2020:
                    return Fitting(Const.AATCC_TM_183_2020_K1);
                case EnumStandard.ASTM_D6603_2012:
                    return Fitting(Const.ASTM_D6603_2012_K1);
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// The same mapping for K2; the AATCC case uses the same constant as the constructor's
        /// AATCC branch.
        /// </summary>
        private double[] GetK2(EnumStandard standard)
        {
            switch (standard)
            {
                case EnumStandard.GBT_18830_2009:
                    return Fitting(Const.GBT_18830_2009_K2);
                case EnumStandard.JIS_L_1925_2019:
                    return Fitting(Const.JIS_L_1925_2019_K2);
                case EnumStandard.BS_EN_13758_1_2001:
                case EnumStandard.BS_EN_13758_1_2002:
                case EnumStandard.BS_EN_13758_1_2006:
                case EnumStandard.BS_EN_13758_1_2007:
                    return Fitting(Const.BS_EN_13758_1_2002_K2);
                case EnumStandard.AS_NZS_4399_2017:
                case EnumStandard.AS_4399_2020:
                    return Fitting(Const.AS_4399_2020_K2);
                case EnumStandard.AATCC_TM_183_2020:
                    return Fitting(Const.ATTCC_TM_183_2020_K2);
                case EnumStandard.ASTM_D6603_2012:
                    return Fitting(Const.ASTM_D6603_2012_K2);
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// The empty dictionary created first is replaced on every listed branch, and unlisted
        /// values throw, so an empty starting table is never returned.
        /// </summary>
        private Dictionary<int, double> GetK3(EnumStandard standard)
        {
            var k3 = new Dictionary<int, double>();
            switch (standard)
            {
                case EnumStandard.GBT_18830_2009:
                    k3 = Const.GBT_18830_2009_K3;
                    break;
                case EnumStandard.JIS_L_1925_2019:
                    k3 = Const.JIS_L_1925_2019_K3;
                    break;
                case EnumStandard.BS_EN_13758_1_2001:
                case EnumStandard.BS_EN_13758_1_2002:
                case EnumStandard.BS_EN_13758_1_2006:
                case EnumStandard.BS_EN_13758_1_2007:
                    k3 = Const.BS_EN_13758_1_2002_K3;
                    break;
                case EnumStandard.AS_NZS_4399_2017:
                case EnumStandard.AS_4399_2020:
                    k3 = Const.AS_4399_2020_K3;
                    break;
                case EnumStandard.AATCC_TM_183_2020:
                    k3 = Const.ATTCC_TM_183_2020_K3;
                    break;
                case EnumStandard.ASTM_D6603_2012:
                    k3 = Const.ASTM_D6603_2012_K3;
                    break;
                default:
                    throw new NotImplementedException();
            }
            return k3;
        }

        /// <summary>
        /// Samples a sparse table onto the axis: element i is the value of the table key nearest
        /// WaveLengths[i], so the result has WaveCount elements. With keys every 5 units, 292 takes
        /// the value stored at 290.
        /// </summary>
        private double[] Fitting(Dictionary<double, double> k)
        {
            return WaveLengths.Select(wave => FindNearestWavelengthValue(k, wave)).ToArray();
        }

        /// <summary>
        /// Orders entries by distance to waveLength. OrderBy is stable, so the Reverse sends a tie
        /// to the entry later in the dictionary's enumeration order: with keys 290 and 292,
        /// wavelength 291 takes 292's value. An empty table throws InvalidOperationException from
        /// First.
        /// </summary>
        private double FindNearestWavelengthValue(Dictionary<double, double> dict, double waveLength)
        {
            return dict
                .Select(k => new KeyValuePair<double, double>(Math.Abs(k.Key - waveLength), k.Value))
                .Reverse()
                .OrderBy(v => v.Key)
                .First()
                .Value;
        }

        /// <summary>
        /// Mean floored transmittance over UV_WaveStart..UV_WaveEnd, both ends inclusive;
        /// wavelengths 290 to 400 give 111 samples. It computes the same value as CalcUV.
        /// </summary>
        private double CalcAvgUVTrans(List<float> spectrum, List<float> waveLengths)
        {
            int cnt = 0;
            double sum = 0;
            for (int i = 0; i < spectrum.Count; i++)
            {
                if (waveLengths[i] >= UV_WaveStart && waveLengths[i] <= UV_WaveEnd)
                {
                    sum += spectrum[i];
                    cnt++;
                }
            }
            if (cnt == 0)
            {
                throw new ArgumentException("Not find allow wave data");
            }
            return sum / cnt;
        }
            
        /// <summary>
        /// Root mean square over every sample with no band filter, so samples outside the UV band
        /// count too. Only an empty spectrum reaches the throw.
        /// </summary>
        private double CalcRMSTotal(List<float> spectrum, List<float> waveLengths)
        {
            int cnt = 0;
            double sum = 0;
            for (int i = 0; i < spectrum.Count; i++)
            {
                sum += spectrum[i] * spectrum[i];
                cnt++;
            }
            if (cnt == 0)
            {
                throw new ArgumentException("Not find allow wave data");
            }
            return Math.Sqrt(sum / cnt);
        }
            
        /// <summary>
        /// Population standard deviation, dividing by Count rather than Count - 1, over all
        /// samples; 10 and 20 give mean 15 and result 5. An empty spectrum throws
        /// InvalidOperationException from Average.
        /// </summary>
        private double CalcRMSAc(List<float> spectrum, List<float> waveLengths)
        {
            float mean = spectrum.Average();
            return Math.Sqrt(spectrum.Select(v => (v - mean) * (v - mean)).Sum() / spectrum.Count);
        }

        /// <summary>
        /// Mean floored transmittance over the UVA band. Both ends are inclusive, so the boundary
        /// sample shared with UVB counts in both means.
        /// </summary>
        private double CalcUVA(List<float> spectrum, List<float> waveLengths)
        {
            int cnt = 0;
            double sum = 0;
            for (int i = 0; i < spectrum.Count; i++)
            {
                if (waveLengths[i] >= UVA_WaveStart && waveLengths[i] <= UVA_WaveEnd)
                {
                    sum += spectrum[i];
                    cnt++;
                }
            }
            if (cnt == 0)
            {
                throw new ArgumentException("Not find allow wave data");
            }
            return sum / cnt;
        }

        /// <summary>
        /// Blocked share as the complement of the UVA mean on a 0-100 scale: a mean of 12.5 gives
        /// 87.5. Because of the 0.05 floor it never exceeds 99.95.
        /// </summary>
        private double CalcUVACut(List<float> spectrum, List<float> waveLengths)
        {
            return 100 - CalcUVA(spectrum, waveLengths);
        }

        /// <summary>
        /// Mean over the UVB band. When UVB starts at 280 but the axis starts later, only the
        /// samples that exist are averaged.
        /// </summary>
        private double CalcUVB(List<float> spectrum, List<float> waveLengths)
        {
            int cnt = 0;
            double sum = 0;
            for (int i = 0; i < spectrum.Count; i++)
            {
                if (waveLengths[i] >= UVB_WaveStart && waveLengths[i] <= UVB_WaveEnd)
                {
                    sum += spectrum[i];
                    cnt++;
                }
            }
            if (cnt == 0)
            {
                throw new ArgumentException("Not find allow wave data");
            }
            return sum / cnt;
        }

        /// <summary>
        /// Complement of the UVB mean, worked the same way as for UVA.
        /// </summary>
        private double CalcUVBCut(List<float> spectrum, List<float> waveLengths)
        {
            return 100 - CalcUVB(spectrum, waveLengths);
        }

        /// <summary>
        /// The same inclusive UV-band mean as CalcAvgUVTrans, so the UV and AvgTrans keys in
        /// ToDictionary carry equal values.
        /// </summary>
        private double CalcUV(List<float> spectrum, List<float> waveLengths)
        {
            int cnt = 0;
            double sum = 0;
            for (int i = 0; i < spectrum.Count; i++)
            {
                if (waveLengths[i] >= UV_WaveStart && waveLengths[i] <= UV_WaveEnd)
                {
                    sum += spectrum[i];
                    cnt++;
                }
            }
            if (cnt == 0)
            {
                throw new ArgumentException("Not find allow wave data");
            }
            return sum / cnt;
        }

        private double CalcUVCut(List<float> spectrum, List<float> waveLengths)
        {
            return 100 - CalcUV(spectrum, waveLengths);
        }

        /// <summary>
        /// Weighted ratio over the UV band. The weight sum is sum(K1*K2*step), the
        /// transmittance-weighted sum is sum(K1*K2*(T/100)*step), and UPF is the first divided by
        /// the second. A uniform 5 % spectrum gives 1/0.05 = 20. With positive weights, the 0.05
        /// floor bounds the ratio at 100/0.05 = 2000, the same value used as the cap.
        /// </summary>
        private double CalcUPF(List<float> spectrum, List<float> waveLengths)
        {
            double[] k1 = this.UPF_K1;
            double[] k2 = this.UPF_K2;
            int cnt = 0;
            double total = 0;
            double totalWithSpectrum = 0;
            // Loops to WaveCount and indexes k1 and k2 directly, relying on Fitting having
            // produced arrays of exactly that length.
            for (int i = 0; i < WaveCount; i++)
            {
                var waveLength = waveLengths[i];
                if (waveLength >= UV_WaveStart && waveLength <= UV_WaveEnd)
                {
                    total += k1[i] * k2[i] * WaveInterval;
                    totalWithSpectrum += k1[i] * k2[i] * spectrum[i] / 100 * WaveInterval;
                    cnt++;
                }
            }
            if (cnt == 0)
            {
                throw new ArgumentException("Not find allow wave data");
            }
            return Math.Min(total / totalWithSpectrum, 2000);
        }

        /// <summary>
        /// Sample standard deviation with divisor n - 1. A single value gives 0/0, which is NaN,
        /// and an empty list throws from Average.
        /// </summary>
        private static double CalcStd(List<double> values)
        {
            var avgValue = values.Average();
            var standardDeviation = Math.Sqrt(values.Sum(v => Math.Pow(v - avgValue, 2)) / (values.Count - 1));
            return standardDeviation;
        }
        /// <summary>
        /// Relative standard deviation in percent: 10 and 20 give a std of 7.07 and a mean of 15,
        /// so the result is 47.1. A mean of zero makes the result infinite or NaN.
        /// </summary>
        private static double CalcRstd(List<double> values)
        {
            var standardDeviation = CalcStd(values);
            var avgValue = values.Average();
            return standardDeviation / avgValue * 100;
        }

        /// <summary>
        /// Lower confidence bound: mean - k3 * std / sqrt(n), with k3 picked by the number of
        /// measurements. For 40, 44 and 48 the mean is 44, std 4 and n 3, giving 44 - k3 * 2.309.
        /// CUSTOM recurses once with the standard named in the config's K3 entry. If that entry is
        /// itself CUSTOM the result is NaN, so the recursion cannot loop.
        /// </summary>
        private static double CalcUPFValue(List<double> upfList, EnumStandard standard)
        {
            switch (standard)
            {
                case EnumStandard.GBT_18830_2009:
                    {
                        var k3 = FindNearestK3(Const.GBT_18830_2009_K3, upfList.Count);
                        var std = CalcStd(upfList);
                        return upfList.Average() - k3 * std / Math.Sqrt(upfList.Count);
                    }

                case EnumStandard.JIS_L_1925_2019:
                    {
                        var k3 = FindNearestK3(Const.JIS_L_1925_2019_K3, upfList.Count);
                        var std = CalcStd(upfList);
                        return upfList.Average() - k3 * std / Math.Sqrt(upfList.Count);
                    }

                case EnumStandard.BS_EN_13758_1_2001:
                case EnumStandard.BS_EN_13758_1_2002:
                case EnumStandard.BS_EN_13758_1_2006:
                case EnumStandard.BS_EN_13758_1_2007:
                    {
                        var k3 = FindNearestK3(Const.BS_EN_13758_1_2002_K3, upfList.Count);
                        var std = CalcStd(upfList);
                        return upfList.Average() - k3 * std / Math.Sqrt(upfList.Count);
                    }

                case EnumStandard.AS_NZS_4399_2017:
                case EnumStandard.AS_4399_2020:
                    {
                        var k3 = FindNearestK3(Const.AS_4399_2020_K3, upfList.Count);
                        var std = CalcStd(upfList);
                        return upfList.Average() - k3 * std / Math.Sqrt(upfList.Count);
                    }

                case EnumStandard.AATCC_TM_183_2020:
                    {
                        var k3 = FindNearestK3(Const.ATTCC_TM_183_2020_K3, upfList.Count);
                        var std = CalcStd(upfList);
                        return upfList.Average() - k3 * std / Math.Sqrt(upfList.Count);
                    }

                case EnumStandard.ASTM_D6603_2012:
                    {
                        var k3 = FindNearestK3(Const.ASTM_D6603_2012_K3, upfList.Count);
                        var std = CalcStd(upfList);
                        return upfList.Average() - k3 * std / Math.Sqrt(upfList.Count);
                    }

                case EnumStandard.CUSTOM:
                    {
                        var k3Standard = AppConfig.Instance.CustomStandardConfig.Value.K3;
                        return k3Standard == EnumStandard.CUSTOM ? double.NaN : CalcUPFValue(upfList, k3Standard);
                    }

                default:
                    // Any unlisted standard gives NaN, because K3 is looked up only through the
                    // named standards here.
                    return double.NaN;
            }
        }

        /// <summary>
        /// Picks the K3 entry whose count key is closest to times. There is no Reverse here, so a
        /// tie goes to the entry earlier in enumeration order: keys 2 and 4 with times 3 pick key
        /// 2. An empty table throws InvalidOperationException.
        /// </summary>
        private static double FindNearestK3(Dictionary<int, double> k3, int times)
        {
            return k3
                .Select(k => new KeyValuePair<double, double>(Convert.ToDouble(Math.Abs(k.Key - times)), k.Value))
                .ToArray()
                .OrderBy(v => v.Key)
                .First()
                .Value;
        }

        /// <summary>
        /// Absorbance A = -log10(T/100) for T in percent: T of 10 gives 1 and T of 100 gives 0.
        /// Zero maps to 0 rather than infinity. The caller floors T at 0.05 first, which caps A at
        /// about 3.3.
        /// </summary>
        private static double CalcAbsorbance(float value)
        {
            if (value != 0)
            {
                return -Math.Log10(value / 100);
            }
            return 0;
        }

        /// <summary>
        /// Finds where the cumulative absorbance area over the UV band, summed by trapezoids, first
        /// exceeds 90 % of its total. It returns the upper wavelength of that segment.
        /// </summary>
        private static double CalcCriticalWavelength(List<float> spectrum, List<float> waveLengths, double uvWaveStart, double uvWaveEnd)
        {
            var data = new List<(float, float)>();
            for (int i = 0; i < spectrum.Count; i++)
            {
                var waveLength = waveLengths[i];
                var absVal = CalcAbsorbance((float)Math.Max((double)spectrum[i], 0.05));
                if (waveLength >= uvWaveStart && waveLength <= uvWaveEnd)
                {
                    data.Add((waveLength, (float)absVal));
                }
            }

            // The threshold is 0.9 times the total trapezoid area. With one band point the area is
            // 0; with none, Enumerable.Range gets a count of -1 and throws
            // ArgumentOutOfRangeException.
            var sumTrap = Enumerable.Range(0, data.Count - 1).Select(i =>
            {
                // 梯形法
                return (data[i].Item2 + data[i + 1].Item2) / 2f * (data[i + 1].Item1 - data[i].Item1);
            }).Sum() * 0.9;

            // Walks the same segments and stops at the first strict excess. For example,
            // absorbance 1 at every step from 290 to 400 gives an area of 110 and a threshold of
            // 99. The running area reaches 100 on the segment ending at 390, so 390 is returned.
            // If the threshold is never passed, as with all-zero absorbance, the result stays
            // uvWaveStart.
            var trap = 0f;
            var iWave = uvWaveStart;
            for (int i = 0; i < data.Count - 1; i++)
            {
                trap += (data[i].Item2 + data[i + 1].Item2) / 2f * (data[i + 1].Item1 - data[i].Item1);
                if (trap > sumTrap)
                {
                    iWave = data[i + 1].Item1;
                    break;
                }
            }
            return iWave;
        }

        /// <summary>
        /// Combines per-measurement results, such as values from repeated ToDictionary calls. Every
        /// list must be non-empty or Average throws, and a one-element list gives NaN for the Std
        /// and Rstd entries. UPFValue uses the standard's K3 table, chosen by upfList.Count.
        /// </summary>
        public static Dictionary<string, double> ToStatisticallValue(EnumStandard standard, List<double> upfList, List<double> uvaList, List<double> uvbList, List<double> uvaCutList, List<double> uvbCutList, List<double> uvList, List<double> uvCutList, List<double> avgTransSpectrumList)
        {
            var data = new Dictionary<string, double>()
            {
                { "AvgUVA", uvaList.Average() },
                { "AvgUVB", uvbList.Average() },
                { "AvgUPF", upfList.Average() },
                { "AvgUV", uvList.Average() },
                { "AvgUVCut", uvCutList.Average() },
                { "AvgUVACut", uvaCutList.Average() },
                { "AvgUVBCut", uvbCutList.Average() },
                { "StdUVA", CalcStd(uvaList) },
                { "StdUVB", CalcStd(uvbList) },
                { "StdUPF", CalcStd(upfList) },
                {"RstdUPF", CalcRstd(upfList)},
                {"RstdUVA", CalcRstd(uvaList)},
                {"RstdUVB", CalcRstd(uvbList)},
                { "UPFValue", CalcUPFValue(upfList,standard) },
                { "AvgTrans", avgTransSpectrumList.Average() }
            };

            return data;
        }

        /// <summary>
        /// Turns a UPF number into a standard's rating label. For CUSTOM, the label rules come from
        /// the standard named in the config's K3 entry, as in CalcUPFValue.
        /// </summary>
        public static string GetUPFEvaluation(double upf,double uv, EnumStandard standard, CustomStandardConfig customStandardConfig)
        {
            if (standard == EnumStandard.CUSTOM)
            {
                switch (customStandardConfig.K3)
                {
                    case EnumStandard.GBT_18830_2009:
                    case EnumStandard.BS_EN_13758_1_2001:
                    case EnumStandard.BS_EN_13758_1_2002:
                    case EnumStandard.BS_EN_13758_1_2006:
                    case EnumStandard.BS_EN_13758_1_2007:
                        // Above 50 gives a fixed label. From 1 to 50 the value is truncated to an
                        // integer, so 37.8 gives UPF37, and below 1 gives 0.
                        if (upf > 50) return "UPF>50";
                        else if (upf >= 1 && upf <= 50) return "UPF" + ((int)upf).ToString();
                        else return "0";
                    case EnumStandard.JIS_L_1925_2019:
                        // Steps of 5, each keyed by its upper bound: 52 gives UPF50, and exactly
                        // 45 gives UPF40. A value of 15 or below gets the fallback label.
                        if (upf > 55) return "UPF50+";
                        else if (upf > 50 && upf <= 55) return "UPF50";
                        else if (upf > 45 && upf <= 50) return "UPF45";
                        else if (upf > 40 && upf <= 45) return "UPF40";
                        else if (upf > 35 && upf <= 40) return "UPF35";
                        else if (upf > 30 && upf <= 35) return "UPF30";
                        else if (upf > 25 && upf <= 30) return "UPF25";
                        else if (upf > 20 && upf <= 25) return "UPF20";
                        else if (upf > 15 && upf <= 20) return "UPF15";
                        else return "UPF适用外";
                    case EnumStandard.AS_NZS_4399_2017:
                    case EnumStandard.AS_4399_2020:
                        // Coarser bands: 40 gives 30 and 53 gives 50, while 15 or less gives 0.
                        if (upf > 55) return "50+";
                        else if (upf > 50 && upf <= 55) return "50";
                        else if (upf > 30 && upf <= 50) return "30";
                        else if (upf > 15 && upf <= 30) return "15";
                        else return "0";
                    case EnumStandard.AATCC_TM_183_2020:
                       return "NA";
                    case EnumStandard.ASTM_D6603_2012:
                        // Above 50 gives UPF50, 40 gives UPF35, and 35 or below falls to UPF0.
                        if (upf > 50) return "UPF50";
                        else if (upf > 35 && upf < 50) return "UPF35";
                        else return "UPF0";
                    // A K3 entry that is CUSTOM or not listed gives an empty label.
                    default:
                        return "";
                }
            } 
            // Non-custom standards use the same thresholds, keyed by the standard itself.
            switch (standard)
            {
                case EnumStandard.GBT_18830_2009:
                case EnumStandard.BS_EN_13758_1_2001:
                case EnumStandard.BS_EN_13758_1_2002:
                case EnumStandard.BS_EN_13758_1_2006:
                case EnumStandard.BS_EN_13758_1_2007:
                    if (upf > 50) return "UPF>50";
                    else if (upf >= 1 && upf <= 50) return "UPF" + ((int)upf).ToString();
                    else return "0";
                case EnumStandard.JIS_L_1925_2019:
                    if (upf > 55) return "UPF50+";
                    else if (upf > 50 && upf <= 55) return "UPF50";
                    else if (upf > 45 && upf <= 50) return "UPF45";
                    else if (upf > 40 && upf <= 45) return "UPF40";
                    else if (upf > 35 && upf <= 40) return "UPF35";
                    else if (upf > 30 && upf <= 35) return "UPF30";
                    else if (upf > 25 && upf <= 30) return "UPF25";
                    else if (upf > 20 && upf <= 25) return "UPF20";
                    else if (upf > 15 && upf <= 20) return "UPF15";
                    else return "UPF适用外";
                case EnumStandard.AS_NZS_4399_2017:
                case EnumStandard.AS_4399_2020:
                    if (upf > 55) return "50+";
                    else if (upf > 50 && upf <= 55) return "50";
                    else if (upf > 30 && upf <= 50) return "30";
                    else if (upf > 15 && upf <= 30) return "15";
                    else return "0";
                case EnumStandard.AATCC_TM_183_2020:
                    return "NA";
                case EnumStandard.ASTM_D6603_2012:
                    if (upf > 50) return "UPF50";
                    else if (upf > 35 && upf < 50) return "UPF35";
                    else return "UPF0";
                // CUSTOM always returns in the block above, so only unlisted values reach this
                // empty label.
                default:
                    return "";
            }

           
        }
    }
}
