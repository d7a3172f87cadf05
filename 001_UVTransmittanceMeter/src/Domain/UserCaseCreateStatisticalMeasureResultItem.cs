/*
 * Reduces several measurements into one statistics row for display. Both overloads collect each
 * measurement's results into parallel lists, pass them to Calculate.ToStatisticallValue, and
 * format the returned values as two-decimal strings. Values that come back as NaN are shown as
 * empty strings, and the UPF rating comes from Calculate.GetUPFEvaluation with the custom standard
 * config. The SampleResult overload also skips measurements without results and adds the name,
 * time, localized standard, averaged spectrum and wavelength axis.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UV_TransmittanceMeter.App;
using UV_TransmittanceMeter.Data.Entity;
using UV_TransmittanceMeter.Tool;
using Globalization;

namespace UV_TransmittanceMeter.Domain
{
    public class UserCaseCreateStatisticalMeasureResultItem
    {
        public static SampleResultItem Invoke(List<MeasureResult> measureResults, EnumStandard standard, AppConfig appConfig)
        {
            // This is read before the empty check, so appConfig must be non-null even for an empty
            // list.
            var customStandardConfig = appConfig.CustomStandardConfig.Value;
            if (measureResults == null || measureResults.Count == 0)
            {
                // An empty or null list yields null here, unlike the other overload, which returns
                // an empty item.
                return null;
            }

            // All lists are filled in one loop, so position k in each list belongs to the same
            // measurement.
            List<double> UPFs = new List<double>();
            List<double> UVAs = new List<double>();
            List<double> UVBs = new List<double>();
            List<double> UVAProtects = new List<double>();
            List<double> UVBProtects = new List<double>();
            List<double> UVs = new List<double>();

            // Every measurement must carry a CalcResult here, because no null check is made.
            foreach (var item in measureResults)
            {
                var calcResult = item.CalcResult;
                UPFs.Add(calcResult["UPF"]);
                UVAs.Add(calcResult["UVA"]);
                UVBs.Add(calcResult["UVB"]);
                UVAProtects.Add(calcResult["UVACut"]);
                UVBProtects.Add(calcResult["UVBCut"]);
                UVs.Add(calcResult["UV"]);
            }

            // The arguments are positional, in the same order the other overload passes them, with
            // the UVCut and AvgTrans lists built inline.
            var statisticalValueDictionary = Calculate.ToStatisticallValue(standard, UPFs, UVAs, UVBs, UVAProtects, UVBProtects, UVs, measureResults.Select(m => m.CalcResult["UVCut"]).ToList(), measureResults.Select(m => m.CalcResult["AvgTrans"]).ToList());

            // Std and Rstd values that are NaN become empty strings instead of showing "NaN". The
            // rating receives the raw UPFValue even when it is NaN.
            return new SampleResultItem()
            {
                AvgUPF = string.Format("{0:0.00}", statisticalValueDictionary["AvgUPF"]),
                AvgUVA = $"{statisticalValueDictionary["AvgUVA"]:0.00}%",
                AvgUVB = $"{statisticalValueDictionary["AvgUVB"]:0.00}%",
                AvgUVACut = $"{statisticalValueDictionary["AvgUVACut"]:0.00}%",
                AvgUVBCut = $"{statisticalValueDictionary["AvgUVBCut"]:0.00}%",

                RstdUPF = (double.IsNaN(statisticalValueDictionary["RstdUPF"])) ? "" : $"{statisticalValueDictionary["RstdUPF"]:0.00}%",
                RstdUVA = (double.IsNaN(statisticalValueDictionary["RstdUVA"])) ? "" : $"{statisticalValueDictionary["RstdUVA"]:0.00}%",
                RstdUVB = (double.IsNaN(statisticalValueDictionary["RstdUVB"])) ? "" : $"{statisticalValueDictionary["RstdUVB"]:0.00}%",

                StdUPF = (double.IsNaN(statisticalValueDictionary["StdUPF"])) ? "" : $"{statisticalValueDictionary["StdUPF"]:0.00}%",
                StdUVA = (double.IsNaN(statisticalValueDictionary["StdUVA"])) ? "" : $"{statisticalValueDictionary["StdUVA"]:0.00}%",
                StdUVB = (double.IsNaN(statisticalValueDictionary["StdUVB"])) ? "" : $"{statisticalValueDictionary["StdUVB"]:0.00}%",

                AvgTrans = $"{statisticalValueDictionary["AvgTrans"]:0.00}%",
                UPFCalcValue = (double.IsNaN(statisticalValueDictionary["UPFValue"])) ? "" : $"{statisticalValueDictionary["UPFValue"]:0.00}",
                UPFEvaluation = Calculate.GetUPFEvaluation(statisticalValueDictionary["UPFValue"], statisticalValueDictionary["AvgUV"], standard, customStandardConfig)
            };
        }

        /// <summary>
        /// 活动统计值结果
        /// </summary>
        public static SampleResultItem Invoke(SampleResult sampleResult, AppConfig appConfig)
        {
            // As above, appConfig is read before any empty check.
            var customStandardConfig = appConfig.CustomStandardConfig.Value;
            var standard = sampleResult.Standard;
            var measureResults = sampleResult.MeasureResults;

            if (measureResults == null || measureResults.Count == 0)
            {
                // Returns an empty item rather than null, so callers always get an object.
                return new SampleResultItem();
            }

            List<double> UPFs = new List<double>();
            List<double> UVAs = new List<double>();
            List<double> UVBs = new List<double>();
            List<double> UVAProtects = new List<double>();
            List<double> UVBProtects = new List<double>();
            List<double> UVs = new List<double>();
            List<double> UVProtects = new List<double>();
            List<double> AvgTrans = new List<double>();

            foreach (var item in measureResults)
            {
                var calcResult = item.CalcResult;
                // Measurements without results are skipped. All eight lists are added together, so
                // they stay aligned.
                if (calcResult != null)
                {
                    UPFs.Add(calcResult["UPF"]);
                    UVAs.Add(calcResult["UVA"]);
                    UVBs.Add(calcResult["UVB"]);
                    UVAProtects.Add(calcResult["UVACut"]);
                    UVBProtects.Add(calcResult["UVBCut"]);
                    UVs.Add(calcResult["UV"]);
                    UVProtects.Add(calcResult["UVCut"]);
                    AvgTrans.Add(calcResult["AvgTrans"]);
                }
            }
            // When every measurement lacked results, an empty item is returned instead of passing
            // empty lists to the calculation.
            if (UPFs.Count == 0)
            {
                return new SampleResultItem();
            }
            // Eight parallel lists are passed, in the same order as in the other overload.
            var dic = Calculate.ToStatisticallValue(standard, UPFs, UVAs, UVBs, UVAProtects, UVBProtects, UVs, UVProtects, AvgTrans); ;
            // The spectrum length and axis come from the first measurement, so every measurement
            // needs at least that many spectrum points, including those skipped above. For
            // example, values 40 and 60 at one index average to 50.
            return new SampleResultItem()
            {
                Name = sampleResult.Name,
                CreateTime = TimeFormat.ToStrTime(sampleResult.CreateTime),
                Standard = MultiLanguage.ToMultiLanguage(EnumEx.GetDescription(standard)),

                AvgUPF = string.Format("{0:0.00}", dic["AvgUPF"]),
                AvgUVA = $"{dic["AvgUVA"]:0.00}%",
                AvgUVB = $"{dic["AvgUVB"]:0.00}%",
                AvgUVACut = $"{dic["AvgUVACut"]:0.00}%",
                AvgUVBCut = $"{dic["AvgUVBCut"]:0.00}%",
                AvgUVCut = $"{dic["AvgUVCut"]:0.00}%",

                RstdUPF = (double.IsNaN(dic["RstdUPF"])) ? "" : $"{dic["RstdUPF"]:0.00}%",
                RstdUVA = (double.IsNaN(dic["RstdUVA"])) ? "" : $"{dic["RstdUVA"]:0.00}%",
                RstdUVB = (double.IsNaN(dic["RstdUVB"])) ? "" : $"{dic["RstdUVB"]:0.00}%",

                StdUPF = (double.IsNaN(dic["StdUPF"])) ? "" : $"{dic["StdUPF"]:0.00}%",
                StdUVA = (double.IsNaN(dic["StdUVA"])) ? "" : $"{dic["StdUVA"]:0.00}%",
                StdUVB = (double.IsNaN(dic["StdUVB"])) ? "" : $"{dic["StdUVB"]:0.00}%",

                UPFCalcValue = (double.IsNaN(dic["UPFValue"])) ? "" : $"{dic["UPFValue"]:0.00}",
                UPFEvaluation = Calculate.GetUPFEvaluation(dic["UPFValue"], dic["AvgUV"], standard, customStandardConfig),
                AvgTrans = $"{dic["AvgTrans"]:0.00}%",
                TransSpectrum = Enumerable.Range(0, measureResults[0].WaveCount).Select((i) =>
                {
                    // Averages the transmittance at index i across all measurements.
                    return (double)measureResults.Select((v) => v.Spectrums[i]).Average();
                }).ToArray(),
                WaveLengths = Enumerable.Range(0, measureResults[0].WaveCount).Select((i) => (double)measureResults[0].WaveStart + measureResults[0].WaveInterval * i).ToArray()
            };
        }
    }
}
