using System;
using System.Data;
using System.Linq;
using UV_TransmittanceMeter.Data.Entity;
using UV_TransmittanceMeter.Domain;
using UV_TransmittanceMeter.UI;
using Xunit;

namespace VerificationJobs.Tests
{
    /// <summary>The rules the verification jobs rest on, through the view model's tables where the form shows them.</summary>
    public class RuleTests
    {
        static readonly double[] Axis = Enumerable.Range(0, 201).Select(k => 340 + 0.1 * k).ToArray();   // 340.0 … 360.0 nm

        /// <summary>T(%) of 80 with dips at the given wavelengths.</summary>
        static double[] Dips(params double[] at) => Axis.Select(nm => 80 - at.Sum(d => 40 * Math.Exp(-Math.Pow((nm - d) / 0.8, 2)))).ToArray();

        /// <summary>The absorption peak nearest the target among the spectrum's valleys; none found gives 0.</summary>
        [Theory]
        [InlineData(345.0, 344.5)]
        [InlineData(354.0, 355.3)]
        [InlineData(351.0, 355.3)]
        public void PeakSearchTakesNearestValley(double target, double found)
        {
            Assert.Equal(found, UseCaseFindNearWavelengthAbsorptionPeak.Invoke(target, Axis, Dips(344.5, 355.3)), 6);
            Assert.Equal(0, UseCaseFindNearWavelengthAbsorptionPeak.Invoke(target, Axis, Dips()));
            Assert.Throws<Exception>(() => UseCaseFindNearWavelengthAbsorptionPeak.Invoke(target, Axis, new double[3]));
        }

        /// <summary>A peak passes only when |measured − standard| is below its criterion (equal fails).</summary>
        [Fact]
        public void WavelengthPassesOnlyInsideCriterion()
        {
            var vm = new ViewModelInstrumentVerification();
            vm.LoadVerificationScheme(new VerificationScheme
            {
                WavelengthVerificationConfig = new WavelengthVerificationConfig
                {
                    StandardPeaks = { 350, 350, 350 }, JudgmentCriterias = { 0.6, 0.5, 0.4 },
                    MeasureResult = new MeasureResultF { WaveStart = 340, WaveInterval = 0.1f, WaveCount = Axis.Length, Spectrums = Dips(350.5).Select(v => (float)v).ToList() },
                },
                TransmittanceVerificationConfig = new TransmittanceVerificationConfig(), UPFVerificationConfig = new UPFVerificationConfig(), BaselineVerificationConfig = new BaselineVerificationConfig(),
            });
            var rows = vm.UiState.WavelengthDataTable.Rows.Cast<DataRow>();
            Assert.Equal(new[] { "0.5", "0.5", "0.5" }, rows.Select(r => (string)r["DiffValue"]));
            Assert.Equal(new[] { "合格", "不合格", "不合格" }, rows.Select(r => (string)r["Result"]));
        }

        /// <summary>Baseline (UV window 290–400 nm: 56 even and 55 odd points): the UV average must lie within ±criterion of 100 %, the spectrum's RMS below its criterion.</summary>
        [Theory]
        [InlineData(99f, 101f, 0.5, 1.5, "99.99%", "合格", "1.00", "合格")]
        [InlineData(97f, 99f, 0.5, 1.0, "97.99%", "不合格", "1.00", "不合格")]
        public void BaselineStatisticsAgainstCriteria(float even, float odd, double avgCriteria, double rmsCriteria, string avg, string avgResult, string rms, string rmsResult)
        {
            var vm = new ViewModelInstrumentVerification();
            vm.LoadVerificationScheme(new VerificationScheme
            {
                WavelengthVerificationConfig = new WavelengthVerificationConfig(), TransmittanceVerificationConfig = new TransmittanceVerificationConfig(), UPFVerificationConfig = new UPFVerificationConfig(),
                BaselineVerificationConfig = new BaselineVerificationConfig
                {
                    AvgTransmittanceCriteria = avgCriteria, RMSCriteria = rmsCriteria,
                    MeasureResult = new MeasureResult { WaveStart = 290, WaveInterval = 1, WaveCount = 112, Spectrums = Enumerable.Range(0, 112).Select(i => i % 2 == 0 ? even : odd).ToList() },
                },
            });
            var rows = vm.UiState.BaselineDataTable.Rows;
            Assert.Equal((avg, avgResult, rms, rmsResult), ((string)rows[0]["MeasureValue"], (string)rows[0]["Result"], (string)rows[1]["MeasureValue"], (string)rows[1]["Result"]));
        }

        /// <summary>Pixel wavelengths: a fifth-order polynomial at the one-based pixel, lowest order first.</summary>
        [Theory]
        [InlineData(0, 180.1201)]
        [InlineData(9, 181.21)]
        [InlineData(2047, 180 + 0.12 * 2048 + 0.0001 * 2048 * 2048)]
        public void WavelengthOfPixel(int pixel, double nm)
        {
            Assert.Equal(nm, UseCaseWavelengthCalc.Invoke(new[] { 180, 0.12, 0.0001, 0, 0, 0 }, pixel), 6);
        }
    }
}
