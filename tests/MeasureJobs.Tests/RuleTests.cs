using System.Collections.Generic;
using System.Linq;
using App.Tests;
using UV_TransmittanceMeter.App;
using UV_TransmittanceMeter.Data.Entity;
using UV_TransmittanceMeter.Domain;
using UV_TransmittanceMeter.Tool;
using Xunit;

namespace MeasureJobs.Tests
{
    public class RuleTests
    {
        /// <summary>
        /// Calculate per standard on 280–400 nm: a flat 5 % gives UPF 100/5 = 20 whatever the weights, UVA = UVB = 5,
        /// and (flat absorbance) a critical wavelength 90 % along the UV window; a step (2 % below 315 nm, 10 % from
        /// 315) gives UVA 10 and UVB the mean over the standard's UVB window (315 counted in both), and a UPF weighted
        /// by the standard's tables nm by nm (GB/T and BS EN: with 0.279 at 318 nm and 1.01 at 400 nm). UPF 20 is rated
        /// on the standard's own scale.
        /// </summary>
        [Theory]
        [InlineData(EnumStandard.GBT_18830_2009, 290, 389, 24.2369, "UPF20")]
        [InlineData(EnumStandard.JIS_L_1925_2019, 280, 389, 24.8939, "UPF15")]
        [InlineData(EnumStandard.BS_EN_13758_1_2002, 280, 389, 24.2369, "UPF20")]
        [InlineData(EnumStandard.AS_NZS_4399_2017, 290, 389, 24.8871, "15")]
        [InlineData(EnumStandard.AATCC_TM_183_2020, 280, 388, 24.9755, "NA")]
        [InlineData(EnumStandard.ASTM_D6603_2012, 280, 388, 24.9755, "UPF0")]
        public void CalculateFollowsTheStandard(EnumStandard standard, int uvbStart, double critical, double stepUpf, string rating)
        {
            var flat = new Calculate(280, 1, 121, Enumerable.Repeat(5f, 121).ToList(), standard).ToDictionary();
            Assert.Equal(20, flat["UPF"], 6);
            Assert.Equal((5.0, 5.0, 5.0, 95.0), (flat["UVA"], flat["UVB"], flat["AvgTrans"], flat["UVCut"]));
            Assert.Equal(critical, flat["CriticalWavelength"], 0);

            var step = new Calculate(280, 1, 121, Enumerable.Range(280, 121).Select(nm => nm < 315 ? 2f : 10f).ToList(), standard).ToDictionary();
            int below = 315 - uvbStart;
            Assert.Equal(10, step["UVA"], 6);
            Assert.Equal((2.0 * below + 10) / (below + 1), step["UVB"], 6);
            Assert.Equal(stepUpf, step["UPF"], 2);
            Assert.Equal(rating, Calculate.GetUPFEvaluation(20, 5, standard, new CustomStandardConfig()));
        }

        /// <summary>
        /// A sample's statistics: averages, sample SD (n − 1), RSD, and the UPF calc value mean − k3·SD/√n (GB/T
        /// 18830 k3 = 3.18 for 4 tests) which is what gets rated, also for the custom standard whose K3 is GB/T's; one
        /// test has no SD, so no calc value.
        /// </summary>
        [Fact]
        public void SampleStatisticsAverageSpreadAndCalcValue()
        {
            _ = AppHost.Settings;
            MeasureResult Test(double upf, double uva) => new MeasureResult
            {
                WaveStart = 290, WaveInterval = 1, WaveCount = 1, Spectrums = new List<float> { 5 },
                CalcResult = new Dictionary<string, double> { ["UPF"] = upf, ["UVA"] = uva, ["UVB"] = 2, ["UVACut"] = 100 - uva, ["UVBCut"] = 98, ["UV"] = 4, ["UVCut"] = 96, ["AvgTrans"] = 4 },
            };
            var sample = new SampleResult { Name = "S", Standard = EnumStandard.GBT_18830_2009, MeasureResults = { Test(43, 6), Test(39, 4), Test(39, 4), Test(39, 4) } };
            var item = UserCaseCreateStatisticalMeasureResultItem.Invoke(sample, AppConfig.Instance);
            Assert.Equal(new[] { "40.00", "2.00%", "5.00%", "4.50%", "1.00%", "22.22%", "0.00%", "36.82", "UPF36" },
                new[] { item.AvgUPF, item.StdUPF, item.RstdUPF, item.AvgUVA, item.StdUVA, item.RstdUVA, item.StdUVB, item.UPFCalcValue, item.UPFEvaluation });

            AppConfig.Instance.CustomStandardConfig.Value = new CustomStandardConfig();
            sample.Standard = EnumStandard.CUSTOM;
            item = UserCaseCreateStatisticalMeasureResultItem.Invoke(sample, AppConfig.Instance);
            Assert.Equal(("36.82", "UPF36"), (item.UPFCalcValue, item.UPFEvaluation));

            sample.MeasureResults.RemoveRange(1, 3);
            item = UserCaseCreateStatisticalMeasureResultItem.Invoke(sample, AppConfig.Instance);
            Assert.Equal(("43.00", "", ""), (item.AvgUPF, item.StdUPF, item.UPFCalcValue));
        }
    }
}
