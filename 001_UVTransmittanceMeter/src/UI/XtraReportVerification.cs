/*
 * Builds a printable verification report on a DevExpress XtraReport. The constructor fills the
 * designer-made header labels from the report and device info. It then turns the scheme's
 * wavelength, transmittance, UPF and baseline checks into five-column string rows through the four
 * Add helpers, and GetJudgeResult gives each row its pass or fail verdict. The rows are laid out
 * by hand in the Detail band as bordered tables of at most 11 data rows, each under its own header
 * row, with one running point tracking the Y position. After the tables, the position moves to the
 * next multiple of 972, and the four chart images follow, each under a caption.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using UV_TransmittanceMeter.Data.Entity;
using UV_TransmittanceMeter.Domain;
using UV_TransmittanceMeter.Tool;
using Spectrophotometer.Entitys;
using DevExpress.XtraReports.UI;
using Globalization;
using System.ComponentModel;
using DevExpress.XtraPrinting;
using DevExpress.Utils;

namespace UV_TransmittanceMeter.UI
{
    /// <summary>
    /// Every control the constructor adds sits at absolute coordinates inside the single Detail
    /// band, and no data source is set in this code, so the content is fixed once the constructor
    /// returns.
    /// </summary>
    public class XtraReportVerification : DevExpress.XtraReports.UI.XtraReport
    {
        /// <summary>
        /// Released by Dispose when it has been set.
        /// </summary>
        private IContainer components = null;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        /// <summary>
        /// The operator and reviewer labels live in the bottom margin band, so they print on every
        /// page rather than once in the detail area.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel labOperator;
        private DevExpress.XtraReports.UI.XRLabel labReviewer;
        /// <summary>
        /// Underlined 15-point line at the top of the detail area; the constructor hides it when
        /// the name is empty.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel labCorporateName;
        private DevExpress.XtraReports.UI.XRLabel labTitle;
        private DevExpress.XtraReports.UI.XRLabel labInstrumentName;
        private DevExpress.XtraReports.UI.XRLabel labDate;
        private DevExpress.XtraReports.UI.XRLabel labInstrumentMode;
        /// <summary>
        /// Sits to the right of the date line and is filled from deviceInfo, unlike the other info
        /// labels, which come from reportInfo.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel xrLabelSerialNumber;

        public XtraReportVerification(
            VerificationScheme verificationScheme, 
            ReportInfo reportInfo,
            DeviceInfo deviceInfo,
            Image wavelengthChartImage,
            Image transmittanceChartImage,
            Image upfChartImage,
            Image baselineChartImage)
        {
            // Must run first because it creates the bands and labels that the following lines
            // write into; before this call they are null.
            InitializeComponent();

            // An empty or null name hides the label, so the designer placeholder text is never
            // printed; otherwise the placeholder is replaced.
            this.labCorporateName.Visible = !string.IsNullOrEmpty(reportInfo.CorporateName);
            if (!string.IsNullOrEmpty(reportInfo.CorporateName))
                this.labCorporateName.Text = reportInfo.CorporateName;
            
            this.labTitle.Visible = !string.IsNullOrEmpty(reportInfo.ReportTitle);
            if (!string.IsNullOrEmpty(reportInfo.ReportTitle))
                this.labTitle.Text = reportInfo.ReportTitle;
            // Each info label joins a localized caption, a full-width colon and a value; a null
            // value prints as nothing after the colon.
            this.labInstrumentName.Text = $"{MultiLanguage.ToMultiLanguage("仪器名称")}：{reportInfo.DeviceName}";
            this.labInstrumentMode.Text = $"{MultiLanguage.ToMultiLanguage("仪器型号")}：{reportInfo.DeviceModel}";
            this.xrLabelSerialNumber.Text = $"{MultiLanguage.ToMultiLanguage("仪器序列号")}：{deviceInfo.SerialNumber}";
            this.labOperator.Text = $"{MultiLanguage.ToMultiLanguage("操作")}：{reportInfo.Operate}";
            this.labReviewer.Text = $"{MultiLanguage.ToMultiLanguage("审核")}：{reportInfo.Audit}";
            // The test date is the moment the report object is built, not a value carried in
            // reportInfo.
            this.labDate.Text = $"{MultiLanguage.ToMultiLanguage("测试日期")}：{DateTimeOffset.Now:yyyy-MM-dd}";

            // 数据列表
            string[] colTitles = new string[]
            {
                MultiLanguage.ToMultiLanguage("测试"),
                MultiLanguage.ToMultiLanguage("标准值"),
                MultiLanguage.ToMultiLanguage("测量值"),
                MultiLanguage.ToMultiLanguage("判断标准"),
                MultiLanguage.ToMultiLanguage("结果"),
            };
            // Rows are gathered in a fixed order: wavelength peaks, transmittance samples, UPF
            // samples, then the two baseline rows, and each row holds five strings matching
            // colTitles.
            List<string[]> infos = new List<string[]>();
            infos.AddRange(AddWavelengthValues(verificationScheme.WavelengthVerificationConfig));
            infos.AddRange(AddTransmittanceValues(verificationScheme.TransmittanceVerificationConfig, verificationScheme.Standard));
            infos.AddRange(AddUPFValues(verificationScheme.UPFVerificationConfig, verificationScheme.Standard));
            infos.AddRange(AddBaselineValues(verificationScheme.BaselineVerificationConfig, verificationScheme.Standard));
            // Caps the column count at 10. With the five titles above, col is 5, and every helper
            // row also has five entries, so infos[rowIndex][colIndex] stays in range.
            int col = colTitles.Length > 10 ? 10 : colTitles.Length;

            var cellHeight = 25f;
            var rowHeight = 65.54f;
            // Rows per table block: (int)(757 - 25) = 732 and (int)65.54 = 65, so 732 / 65 gives
            // 11, since the casts drop the fractions before the integer division.
            var rowCountInPage = ((int)(757 - cellHeight)) / (int)rowHeight;

            // Tables start 215 units down the Detail band, below the lowest header label, which
            // ends at 150.2083 + 23.
            PointFloat point = new PointFloat(0, 215);
            // One pass per full block of 11 rows. For 25 rows it runs twice, covering rows 0–10
            // and 11–21, and the remainder branch below draws rows 22–24.
            for (int i = 0; i < infos.Count / rowCountInPage; i++)
            {
                // A one-row header table repeated above each block, so every block carries its own
                // column titles.
                var xrTable = new XRTable()
                {
                    LocationFloat = point,
                    SizeF = new SizeF(786, cellHeight),
                    Padding = new PaddingInfo(2, 2, 0, 0, 96F),
                };
                var row = new XRTableRow()
                {
                    Weight = 1,
                };
                row.Cells.AddRange(Enumerable.Range(0, col)
                    .Select(index =>
                        {
                            var cell = new XRTableCell()
                            {
                                Text = colTitles[index],
                                TextAlignment = TextAlignment.MiddleCenter,
                                Borders = BorderSide.Left | BorderSide.Right | BorderSide.Top | BorderSide.Bottom,
                            };
                            return cell;
                        })
                    .ToArray());
                xrTable.Controls.Add(row);

                this.Detail.Controls.Add(xrTable);

                // Moves the cursor below the header so the block's data table starts directly
                // under it.
                point = new PointFloat(point.X, point.Y + cellHeight);

                // The table is 65.54 × 11 = 720.94 high, and each row has Weight 1, so the rows
                // share that height evenly.
                var xrTable_1 = new XRTable()
                {
                    LocationFloat = point,
                    SizeF = new SizeF(786, rowHeight * rowCountInPage),
                    Padding = new PaddingInfo(2, 2, 0, 0, 96F),
                };
                // Takes rows i*11 through i*11 + 10 from infos; only full blocks reach here, so
                // every index exists.
                xrTable_1.Controls.AddRange(Enumerable.Range(i * rowCountInPage, rowCountInPage)
                    .Select(rowIndex =>
                    {
                        var xrTableRow = new XRTableRow()
                        {
                            Weight = 1,
                        };
                        xrTableRow.Controls.AddRange(Enumerable.Range(0, col)
                            .Select(colIndex =>
                            {
                                var xrTableCell = new XRTableCell()
                                {
                                    TextAlignment = TextAlignment.MiddleCenter,
                                    Multiline = true,
                                    Weight = 1,
                                    Borders = BorderSide.Left | BorderSide.Right | BorderSide.Top | BorderSide.Bottom,
                                    Text = infos[rowIndex][colIndex],
                                };
                                return xrTableCell;
                            })
                            .ToArray());
                        return xrTableRow;
                    })
                    .ToArray());
                this.Detail.Controls.Add(xrTable_1);

                // Each block advances the cursor by 25 + 720.94 = 745.94, so from 215 the first
                // block ends at 960.94.
                point = new PointFloat(point.X, point.Y + rowHeight * rowCountInPage);
            }

            // Draws the last partial block; when the row count is an exact multiple of 11,
            // including zero rows, nothing more is added.
            if (infos.Count % rowCountInPage != 0) // 余数不为0
            {
                var xrTable_1 = new XRTable()
                {
                    LocationFloat = point,
                    SizeF = new SizeF(786, cellHeight),
                    Padding = new PaddingInfo(2, 2, 0, 0, 96F),
                };
                var row = new XRTableRow()
                {
                    Weight = 1,
                };
                row.Cells.AddRange(Enumerable.Range(0, col)
                    .Select(index =>
                        {
                            var cell = new XRTableCell()
                            {
                                Text = colTitles[index],
                                TextAlignment = TextAlignment.MiddleCenter,
                                Borders = BorderSide.Left | BorderSide.Right | BorderSide.Top | BorderSide.Bottom,
                            };
                            return cell;
                        })
                    .ToArray());
                xrTable_1.Controls.Add(row);
                this.Detail.Controls.Add(xrTable_1);

                point = new PointFloat(point.X, point.Y + cellHeight);

                var xrTable = new XRTable()
                {
                    LocationFloat = point,
                    SizeF = new SizeF(786, rowHeight * (infos.Count % rowCountInPage)),
                    Padding = new PaddingInfo(2, 2, 0, 0, 96F),
                };
                // Starts at the first row not covered by full blocks: for 25 rows, 25 - 25 % 11 =
                // 22, and 3 rows are taken.
                xrTable.Controls.AddRange(Enumerable.Range(infos.Count - infos.Count % rowCountInPage, (infos.Count % rowCountInPage))
                    .Select(rowIndex =>
                    {
                        var xrTableRow = new XRTableRow()
                        {
                            Weight = 1,
                        };
                        xrTableRow.Controls.AddRange(Enumerable.Range(0, col)
                            .Select(colIndex =>
                            {
                                var cell = new XRTableCell()
                                {
                                    TextAlignment = TextAlignment.MiddleCenter,
                                    Multiline = true,
                                    Weight = 1,
                                    Borders = BorderSide.Left | BorderSide.Right | BorderSide.Top | BorderSide.Bottom,
                                    Text = infos[rowIndex][colIndex],
                                };
                                return cell;
                            })
                            .ToArray());
                        return xrTableRow;
                    })
                    .ToArray());
                this.Detail.Controls.Add(xrTable);

                // The table's HeightF equals rowHeight times the remaining row count set above, so
                // the cursor lands just below the last row.
                point = new PointFloat(point.X, point.Y + xrTable.HeightF);
            }
            // Rounds the cursor up to the next multiple of 972 before the charts: 960.94 becomes
            // 972, a value already on a multiple is kept, and with no rows at all 215 also becomes
            // 972.
            if (point.Y % 972 != 0)
            {
                point = new PointFloat(point.X, point.Y + 972 - point.Y % 972);
            }
            // Leaves a 24-unit gap before the first caption, so from 972 the caption sits at 996.
            point = new PointFloat(point.X, point.Y + 24);

            // Each chart section is a centred 20-high caption, a 24 gap, a 144-high picture and
            // another 24 gap, repeated for the four charts in the same order as the table rows.
            var xrLabel = new XRLabel()
            {
                LocationFloat = new PointFloat(0, point.Y),
                SizeF = new SizeF(786, 20),
                Text = MultiLanguage.ToMultiLanguage("波长验证"),
                TextAlignment = TextAlignment.MiddleCenter,
                Font = new DevExpress.Drawing.DXFont("宋体", 12, DevExpress.Drawing.DXFontStyle.Regular),
            };
            this.Detail.Controls.Add(xrLabel);

            // Trace from 996: the chart starts at 996 + 20 + 24 = 1040, and the next caption at
            // 1040 + 144 + 24 = 1208.
            point = new PointFloat(point.X, point.Y + xrLabel.HeightF + 24);
            // ZoomImage scales the image to fit inside 786 × 144 while keeping its proportions.
            var wavelengthChart = new XRPictureBox()
            {
                LocationFloat = new PointFloat(0, point.Y),
                SizeF = new SizeF(786, 144),
                Image = wavelengthChartImage,
                Sizing = ImageSizeMode.ZoomImage
            };
            this.Detail.Controls.Add(wavelengthChart);

            point = new PointFloat(point.X, point.Y + wavelengthChart.HeightF + 24);
            var xrLabel1 = new XRLabel()
            {
                LocationFloat = new PointFloat(0, point.Y),
                SizeF = new SizeF(786, 20),
                Text = MultiLanguage.ToMultiLanguage("透过率验证"),
                TextAlignment = TextAlignment.MiddleCenter,
                Font = new DevExpress.Drawing.DXFont("宋体", 12, DevExpress.Drawing.DXFontStyle.Regular),
            };
            this.Detail.Controls.Add(xrLabel1);

            // Same step as above: the caption height plus 24 gives the picture's top.
            point = new PointFloat(point.X, point.Y + xrLabel1.HeightF + 24);
            var transmittanceChart = new XRPictureBox()
            {
                LocationFloat = new PointFloat(0, point.Y),
                SizeF = new SizeF(786, 144),
                Image = transmittanceChartImage,
                Sizing = ImageSizeMode.ZoomImage
            };
            this.Detail.Controls.Add(transmittanceChart);

            // Each section moves the cursor by 20 + 24 + 144 + 24 = 212 in total.
            point = new PointFloat(point.X, point.Y + transmittanceChart.HeightF + 24);
            var xrLabel2 = new XRLabel()
            {
                LocationFloat = new PointFloat(0, point.Y),
                SizeF = new SizeF(786, 20),
                Text = MultiLanguage.ToMultiLanguage("UPF验证"),
                TextAlignment = TextAlignment.MiddleCenter,
                Font = new DevExpress.Drawing.DXFont("宋体", 12, DevExpress.Drawing.DXFontStyle.Regular),
            };
            this.Detail.Controls.Add(xrLabel2);

            point = new PointFloat(point.X, point.Y + xrLabel2.HeightF + 24);
            var UPFChart = new XRPictureBox()
            {
                LocationFloat = new PointFloat(0, point.Y),
                SizeF = new SizeF(786, 144),
                Image = upfChartImage,
                Sizing = ImageSizeMode.ZoomImage
            };
            this.Detail.Controls.Add(UPFChart);

            point = new PointFloat(point.X, point.Y + UPFChart.HeightF + 24);
            var xrLabel3 = new XRLabel()
            {
                LocationFloat = new PointFloat(0, point.Y),
                SizeF = new SizeF(786, 20),
                Text = MultiLanguage.ToMultiLanguage("基线验证"),
                TextAlignment = TextAlignment.MiddleCenter,
                Font = new DevExpress.Drawing.DXFont("宋体", 12, DevExpress.Drawing.DXFontStyle.Regular),
            };
            this.Detail.Controls.Add(xrLabel3);

            point = new PointFloat(point.X, point.Y + xrLabel3.HeightF + 24);
            // Last of the four sections; the cursor is not moved after it.
            var baselineChart = new XRPictureBox()
            {
                LocationFloat = new PointFloat(0, point.Y),
                SizeF = new SizeF(786, 144),
                Image = baselineChartImage,
                Sizing = ImageSizeMode.ZoomImage
            };
            this.Detail.Controls.Add(baselineChart);
        }

        /// <summary>
        /// Builds one row per standard peak, holding the expected wavelength, the peak found near
        /// it in the measured spectrum, the tolerance and the verdict.
        /// </summary>
        private List<string[]> AddWavelengthValues(WavelengthVerificationConfig config)
        {
            List<string[]> list = new List<string[]>();

            // 添加实时测量值尖峰波长
            var waveStart = config.MeasureResult.WaveStart;
            var waveCount = config.MeasureResult.WaveCount;
            var waveInterval = config.MeasureResult.WaveInterval;
            double[] transmittances = config.MeasureResult.Spectrums.Select(v => (double)v).ToArray();
            // Rebuilds the wavelength axis from start, interval and count: start 200, interval 1
            // and count 3 give 200, 201, 202, paired by index with transmittances for the peak
            // search.
            double[] waves = Enumerable.Range(0, waveCount).Select(k => (double)waveStart + waveInterval * k).ToArray();
            for (int i = 0; i < config.StandardPeaks.Count; i++)
            {
                string waveTypeStr = $"{MultiLanguage.ToMultiLanguage("波峰")}{i + 1}";
                double waveValue = config.StandardPeaks[i];
                double testWaveValue = UseCaseFindNearWavelengthAbsorptionPeak.Invoke(config.StandardPeaks[i], waves, transmittances);
                // JudgmentCriterias is read with the same index as StandardPeaks, so it needs at
                // least as many entries.
                double judgeValue = config.JudgmentCriterias[i];
                string waveTypeValueStr = waveValue.ToString("F1");
                string testWaveValueStr = testWaveValue.ToString("F1");
                string judgeValueStr = $"±{judgeValue}";
                // The comparison is strict: a standard of 486.0, a measured 486.5 and a tolerance
                // of 0.5 give a difference equal to the tolerance, and the row fails.
                string judgeResultStr = GetJudgeResult(Math.Abs(waveValue - testWaveValue) < judgeValue);
                list.Add(new string[] { waveTypeStr, waveTypeValueStr, testWaveValueStr, judgeValueStr, judgeResultStr });
            }

            return list;
        }

        /// <summary>
        /// One row per sample, comparing the average transmittance of the sample's stored reference
        /// spectrum with the spectrum measured for it.
        /// </summary>
        private List<string[]> AddTransmittanceValues(TransmittanceVerificationConfig config, EnumStandard standard)
        {
            List<string[]> list = new List<string[]>();

            var result = config.Samples.Select(sample =>
            {
                var name = sample.Name;

                // The reference value is always computed under GBT_18830_2009, whatever standard
                // the scheme selects; only the measured side uses the scheme's standard.
                var staticCalculate = new Calculate(sample.WaveStart, sample.WaveInterval, sample.WaveCount, sample.Spectrums, EnumStandard.GBT_18830_2009);
                var staticFields = staticCalculate.ToDictionary();

                // Measured results are looked up by the sample's ID, so each sample needs a
                // matching entry.
                var measureResult = config.MeasureResults[sample.ID];
                var testCalculate = new Calculate(measureResult.WaveStart, measureResult.WaveInterval, measureResult.WaveCount, measureResult.Spectrums, standard);
                var testFields = testCalculate.ToDictionary();

                var stardardValue = staticFields["AvgTrans"];
                var testValue = testFields["AvgTrans"];
                var judgeValue = sample.JudgmentCriteria;

                // Both averages are shown as percentages with two decimals, and the tolerance is
                // printed as given.
                var testValueStr = $"{testValue:0.00}%";
                var stardardValueStr = $"{stardardValue:0.00}%";
                var judgeValueStr = $"±{judgeValue}%";
                // Passes only when the gap is strictly under the tolerance: a reference of 80.00,
                // a measured 81.20 and a tolerance of 1 give 1.2, so the row fails.
                var judgeResultStr = GetJudgeResult(Math.Abs(stardardValue - testValue) < judgeValue);

                return new string[] { name, stardardValueStr, testValueStr, judgeValueStr, judgeResultStr };
            }).ToList();
            return result;
        }
        /// <summary>
        /// Mirrors the transmittance helper, but reads the UPF field and applies a one-sided
        /// threshold instead of a tolerance band.
        /// </summary>
        private List<string[]> AddUPFValues(UPFVerificationConfig config, EnumStandard standard)
        {
            List<string[]> list = new List<string[]>();

            var result = config.Samples.Select(sample =>
            {
                var name = sample.Name;

                // As above, the reference UPF always uses GBT_18830_2009.
                var staticCalculate = new Calculate(sample.WaveStart, sample.WaveInterval, sample.WaveCount, sample.Spectrums, EnumStandard.GBT_18830_2009);
                var staticFields = staticCalculate.ToDictionary();

                var measureResult = config.MeasureResults[sample.ID];
                var testCalculate = new Calculate(measureResult.WaveStart, measureResult.WaveInterval, measureResult.WaveCount, measureResult.Spectrums, standard);
                var testFields = testCalculate.ToDictionary();

                var stardardValue = staticFields["UPF"];
                var testValue = testFields["UPF"];
                var judgeValue = sample.JudgmentCriteria;

                // Both UPF values are formatted with two decimals, without a percent sign.
                var testValueStr = $"{testValue:F2}";
                var stardardValueStr = $"{stardardValue:F2}";
                var judgeValueStr = $">{judgeValue}";
                // The verdict uses only the measured UPF, and the reference appears only in its
                // column: 52.3 against a criterion of 50 passes, while a value equal to the
                // criterion fails.
                var judgeResultStr = GetJudgeResult(testValue > judgeValue);

                return new string[] { name, stardardValueStr, testValueStr, judgeValueStr, judgeResultStr };
            }).ToList();
            return result;
        }
        /// <summary>
        /// Produces exactly two rows, average and RMS, from a single measured baseline spectrum.
        /// </summary>
        private List<string[]> AddBaselineValues(BaselineVerificationConfig config, EnumStandard standard)
        {
            List<string[]> list = new List<string[]>();

            var calculate = new Calculate(config.MeasureResult.WaveStart, config.MeasureResult.WaveInterval, config.MeasureResult.WaveCount, config.MeasureResult.Spectrums, standard);
            var fields = calculate.ToDictionary();
            // The RMS value comes from the RMSAc field of Calculate under the scheme's standard.
            var rms = fields["RMSAc"];

            // The average is the plain mean of the raw spectrum values rather than a Calculate
            // field; an empty spectrum makes Average throw.
            var avg = config.MeasureResult.Spectrums.Average();
            // The expected baseline is 100%: an average of 99.4 with a criterion of 1 gives |100 −
            // 99.4| = 0.6, so the row passes.
            list.Add(new string[] { MultiLanguage.ToMultiLanguage("基线平均值"), $"100%", $"{avg:F2}%", $"±{config.AvgTransmittanceCriteria:F2}", GetJudgeResult(Math.Abs(100 - avg) < config.AvgTransmittanceCriteria) });
            // RMS is judged on its absolute value being strictly below RMSCriteria.
            list.Add(new string[] { MultiLanguage.ToMultiLanguage("基线RMS"), $"100%", $"{rms:F2}%", $"＜{config.RMSCriteria:F2}", GetJudgeResult(Math.Abs(rms) < config.RMSCriteria) });

            return list;
        }

        /// <summary>
        /// Maps a verdict to the localized pass or fail text shown in the last column of every row.
        /// </summary>
        private string GetJudgeResult(bool isPass)
        {
            if (!isPass)
                return MultiLanguage.ToMultiLanguage("不合格");
            else
                return MultiLanguage.ToMultiLanguage("合格");
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs in every case, after the components container has been released when disposing
            // is true.
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraReports.UI.XRWatermark xrWatermark1 = new DevExpress.XtraReports.UI.XRWatermark();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.labOperator = new DevExpress.XtraReports.UI.XRLabel();
            this.labReviewer = new DevExpress.XtraReports.UI.XRLabel();
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.labCorporateName = new DevExpress.XtraReports.UI.XRLabel();
            this.labTitle = new DevExpress.XtraReports.UI.XRLabel();
            this.labInstrumentName = new DevExpress.XtraReports.UI.XRLabel();
            this.labDate = new DevExpress.XtraReports.UI.XRLabel();
            this.labInstrumentMode = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelSerialNumber = new DevExpress.XtraReports.UI.XRLabel();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // TopMargin
            // 
            this.TopMargin.HeightF = 64F;
            this.TopMargin.Name = "TopMargin";
            // 
            // BottomMargin
            // 
            this.BottomMargin.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.labOperator,
            this.labReviewer});
            this.BottomMargin.HeightF = 64F;
            this.BottomMargin.Name = "BottomMargin";
            // 
            // labOperator
            // 
            this.labOperator.AutoWidth = true;
            this.labOperator.Font = new DevExpress.Drawing.DXFont("宋体", 9.75F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0))));
            this.labOperator.LocationFloat = new DevExpress.Utils.PointFloat(11.49998F, 9.999974F);
            this.labOperator.Multiline = true;
            this.labOperator.Name = "labOperator";
            this.labOperator.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.labOperator.SizeF = new System.Drawing.SizeF(284.3296F, 23F);
            this.labOperator.StylePriority.UseFont = false;
            this.labOperator.StylePriority.UseTextAlignment = false;
            this.labOperator.Text = "操作：";
            this.labOperator.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // labReviewer
            // 
            this.labReviewer.AutoWidth = true;
            this.labReviewer.Font = new DevExpress.Drawing.DXFont("宋体", 9.75F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0))));
            this.labReviewer.LocationFloat = new DevExpress.Utils.PointFloat(491.6704F, 9.999974F);
            this.labReviewer.Multiline = true;
            this.labReviewer.Name = "labReviewer";
            this.labReviewer.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.labReviewer.SizeF = new System.Drawing.SizeF(284.3296F, 23F);
            this.labReviewer.StylePriority.UseFont = false;
            this.labReviewer.StylePriority.UseTextAlignment = false;
            this.labReviewer.Text = "审核：";
            this.labReviewer.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabelSerialNumber,
            this.labCorporateName,
            this.labTitle,
            this.labInstrumentName,
            this.labDate,
            this.labInstrumentMode});
            this.Detail.HeightF = 299.1667F;
            this.Detail.Name = "Detail";
            // 
            // labCorporateName
            // 
            this.labCorporateName.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.labCorporateName.Font = new DevExpress.Drawing.DXFont("宋体", 15F, DevExpress.Drawing.DXFontStyle.Underline, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0))));
            this.labCorporateName.LocationFloat = new DevExpress.Utils.PointFloat(9.999998F, 0F);
            this.labCorporateName.Multiline = true;
            this.labCorporateName.Name = "labCorporateName";
            this.labCorporateName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.labCorporateName.SizeF = new System.Drawing.SizeF(764.9999F, 39.66665F);
            this.labCorporateName.StylePriority.UseBorders = false;
            this.labCorporateName.StylePriority.UseFont = false;
            this.labCorporateName.StylePriority.UseTextAlignment = false;
            this.labCorporateName.Text = "公司名称";
            this.labCorporateName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // labTitle
            // 
            this.labTitle.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.labTitle.Font = new DevExpress.Drawing.DXFont("宋体", 13F, DevExpress.Drawing.DXFontStyle.Underline);
            this.labTitle.LocationFloat = new DevExpress.Utils.PointFloat(9.999998F, 39.66665F);
            this.labTitle.Multiline = true;
            this.labTitle.Name = "labTitle";
            this.labTitle.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.labTitle.SizeF = new System.Drawing.SizeF(764.9999F, 39.66665F);
            this.labTitle.StylePriority.UseBorders = false;
            this.labTitle.StylePriority.UseFont = false;
            this.labTitle.StylePriority.UseTextAlignment = false;
            this.labTitle.Text = "测试报告";
            this.labTitle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // labInstrumentName
            // 
            this.labInstrumentName.AutoWidth = true;
            this.labInstrumentName.Font = new DevExpress.Drawing.DXFont("宋体", 9.75F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0))));
            this.labInstrumentName.LocationFloat = new DevExpress.Utils.PointFloat(11.49997F, 103.125F);
            this.labInstrumentName.Multiline = true;
            this.labInstrumentName.Name = "labInstrumentName";
            this.labInstrumentName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.labInstrumentName.SizeF = new System.Drawing.SizeF(284.3296F, 23F);
            this.labInstrumentName.StylePriority.UseFont = false;
            this.labInstrumentName.StylePriority.UseTextAlignment = false;
            this.labInstrumentName.Text = "仪器名称：";
            this.labInstrumentName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // labDate
            // 
            this.labDate.AutoWidth = true;
            this.labDate.Font = new DevExpress.Drawing.DXFont("宋体", 9.75F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0))));
            this.labDate.LocationFloat = new DevExpress.Utils.PointFloat(11.49997F, 150.2083F);
            this.labDate.Multiline = true;
            this.labDate.Name = "labDate";
            this.labDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.labDate.SizeF = new System.Drawing.SizeF(284.3296F, 23F);
            this.labDate.StylePriority.UseFont = false;
            this.labDate.StylePriority.UseTextAlignment = false;
            this.labDate.Text = "测试日期：";
            this.labDate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // labInstrumentMode
            // 
            this.labInstrumentMode.AutoWidth = true;
            this.labInstrumentMode.Font = new DevExpress.Drawing.DXFont("宋体", 9.75F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0))));
            this.labInstrumentMode.LocationFloat = new DevExpress.Utils.PointFloat(490.6703F, 103.125F);
            this.labInstrumentMode.Multiline = true;
            this.labInstrumentMode.Name = "labInstrumentMode";
            this.labInstrumentMode.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.labInstrumentMode.SizeF = new System.Drawing.SizeF(284.3296F, 23F);
            this.labInstrumentMode.StylePriority.UseFont = false;
            this.labInstrumentMode.StylePriority.UseTextAlignment = false;
            this.labInstrumentMode.Text = "仪器型号：";
            this.labInstrumentMode.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelSerialNumber
            // 
            this.xrLabelSerialNumber.AutoWidth = true;
            this.xrLabelSerialNumber.Font = new DevExpress.Drawing.DXFont("宋体", 9.75F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0))));
            this.xrLabelSerialNumber.LocationFloat = new DevExpress.Utils.PointFloat(490.6702F, 150.2083F);
            this.xrLabelSerialNumber.Multiline = true;
            this.xrLabelSerialNumber.Name = "xrLabelSerialNumber";
            this.xrLabelSerialNumber.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelSerialNumber.SizeF = new System.Drawing.SizeF(284.3296F, 23F);
            this.xrLabelSerialNumber.StylePriority.UseFont = false;
            this.xrLabelSerialNumber.StylePriority.UseTextAlignment = false;
            this.xrLabelSerialNumber.Text = "仪器序列号：";
            this.xrLabelSerialNumber.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // XtraReportVerification
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.TopMargin,
            this.BottomMargin,
            this.Detail});
            this.Font = new DevExpress.Drawing.DXFont("Arial", 9.75F);
            this.Margins = new DevExpress.Drawing.DXMargins(32F, 32F, 64F, 64F);
            this.Version = "23.2";
            xrWatermark1.Id = "Watermark1";
            this.Watermarks.AddRange(new DevExpress.XtraPrinting.Drawing.Watermark[] {
            xrWatermark1});
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion

    }
}
