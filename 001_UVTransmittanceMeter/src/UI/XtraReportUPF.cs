/*
 * Builds a printable UPF test report for one sample as a DevExpress XtraReport.
 * InitializeComponent lays out the fixed page: header labels, a statistics table and a spectrum
 * chart. The constructor calls it first. It then fills each label and statistics cell with a
 * caption passed through ToMultiLanguage and a value from the sample result. Next it plots one
 * line per measurement through InitChart. Finally it appends a table, built at run time with one
 * row per measurement, to the Detail band.
 */
using Globalization;
using System;
using System.Collections.Generic;
using System.Linq;
using UV_TransmittanceMeter.Data.Entity;

namespace UV_TransmittanceMeter.UI
{
    /// <summary>
    /// All content sits in the Detail band; the top and bottom margin bands hold no controls.
    /// </summary>
    public class XtraReportUPF : DevExpress.XtraReports.UI.XtraReport
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.XRLabel labTitle;
        private DevExpress.XtraReports.UI.XRLabel xrLabelMeasureTime;
        private DevExpress.XtraReports.UI.XRLabel xrLabelCustomerInfo;
        private DevExpress.XtraReports.UI.XRLabel xrLabelSampleName;
        private DevExpress.XtraReports.UI.XRLabel xrLabelStandard;
        private DevExpress.XtraReports.UI.XRLabel xrLabelOperator;
        private DevExpress.XtraReports.UI.XRLabel xrLableInstrumentModel;
        private DevExpress.XtraReports.UI.XRLabel xrLabelWavelengthRange;
        private DevExpress.XtraReports.UI.XRLabel xrLabelInstrumentSerialNumber;
        /// <summary>
        /// Fixed statistics table of eleven rows: a single full-width heading, then five pairs of a
        /// caption row followed by the matching value row, paired by column position.
        /// </summary>
        private DevExpress.XtraReports.UI.XRTable xrTable1;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow3;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellStatisticalTestResults;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow1;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellAvgTransTitle;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellAvgUVATitle;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellAvgUVBTitle;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow2;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellAvgTransValue;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellAvgUVAValue;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellAvgUVBValue;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow5;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellAvgUVBCutTitle;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellUVAStdTitle;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellUVBStdTitle;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow4;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellAvgUVBCutValue;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellUVAStdValue;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellUVBStdValue;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellAvgUPFTitle;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellAvgUPFValue;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellAvgUVACutTitle;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellAvgUVACutValue;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow6;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellUPFStdTitle;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellUPFRstdTitle;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellUVARstdTitle;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellUVBRstdTitle;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow7;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellUPFStdValue;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellUPFRstdValue;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellUVARstdValue;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellUVBRstdValue;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow8;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellUPFEvaluateTitle;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow9;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellUPFEvaluateValue;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow10;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell1;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow11;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell2;
        /// <summary>
        /// Its Y axis is fixed in InitializeComponent to -10..110, so transmittance values beyond
        /// that band fall outside the plot area.
        /// </summary>
        private DevExpress.XtraReports.UI.XRChart xrChart;
        private DevExpress.XtraReports.UI.XRLabel xrLabelSpectrum;

        /// <summary>
        /// sampleResultItem and measureResultItems must be non-null, and
        /// sampleResultItem.WaveLengths must hold at least one entry, or the code below throws.
        /// InitializeComponent must run before any field is used because it creates every control.
        /// </summary>
        public XtraReportUPF(string operatorName, string customerInfo, string deviceModel, string deviceSerialNumber, string wavelengthRange, System.Drawing.Image transSpectrumImage, List<SingleMeasureResultItem> measureResultItems, SampleResultItem sampleResultItem)
        {
            {
                //设置中英文
                InitializeComponent();
                // Each caption comes from ToMultiLanguage and overwrites the Chinese default text
                // set in InitializeComponent.
                this.labTitle.Text = "UPF报告".ToMultiLanguage();
                this.xrLabelSpectrum.Text = "光谱透过率".ToMultiLanguage();
                this.xrLabelSampleName.Text = "样品名称".ToMultiLanguage() + ":" + sampleResultItem.Name;
                this.xrLabelStandard.Text = "标准".ToMultiLanguage() + ":" + sampleResultItem.Standard;
                this.xrLabelOperator.Text = "操作人员".ToMultiLanguage() + ":" + operatorName;
                this.xrLabelCustomerInfo.Text = "客户信息".ToMultiLanguage() + ":" + customerInfo;
                this.xrLableInstrumentModel.Text = "仪器型号".ToMultiLanguage() + ":" + deviceModel;
                this.xrLabelInstrumentSerialNumber.Text = "仪器序列号".ToMultiLanguage() + ":" + deviceSerialNumber;
                // Shows the first and last entries as stored, not a minimum and maximum. For
                // example, wavelengths 290, 295, ..., 400 give the caption followed by
                // ":290nm-400nm".
                this.xrLabelWavelengthRange.Text = string.Format("{0}:{1}nm-{2}nm", "波长范围".ToMultiLanguage(), sampleResultItem.WaveLengths[0], sampleResultItem.WaveLengths.Last());
                this.xrLabelMeasureTime.Text = "测试日期".ToMultiLanguage() + ":" + sampleResultItem.CreateTime;
                this.xrTableCellStatisticalTestResults.Text = "统计测试结果".ToMultiLanguage();
                this.xrTableCellAvgUPFTitle.Text = "平均UPF".ToMultiLanguage();
                // Statistic values go straight into Text, so they arrive already formatted; no
                // rounding happens here.
                this.xrTableCellAvgUPFValue.Text = sampleResultItem.AvgUPF;
                this.xrTableCellAvgTransTitle.Text = "平均透过率".ToMultiLanguage();
                this.xrTableCellAvgTransValue.Text = sampleResultItem.AvgTrans;
                this.xrTableCellAvgUVATitle.Text = "平均UVA透过率".ToMultiLanguage();
                this.xrTableCellAvgUVAValue.Text = sampleResultItem.AvgUVA;
                this.xrTableCellAvgUVBTitle.Text = "平均UVB透过率".ToMultiLanguage();
                this.xrTableCellAvgUVBValue.Text = sampleResultItem.AvgUVB;
                this.xrTableCellAvgUVACutTitle.Text = "平均UVA阻隔率".ToMultiLanguage();
                this.xrTableCellAvgUVACutValue.Text = sampleResultItem.AvgUVACut;
                this.xrTableCellAvgUVBCutTitle.Text = "平均UVB阻隔率".ToMultiLanguage();
                this.xrTableCellAvgUVBCutValue.Text = sampleResultItem.AvgUVBCut;
                this.xrTableCellUVAStdTitle.Text = "UVA透过率标准偏差".ToMultiLanguage();
                this.xrTableCellUVAStdValue.Text = sampleResultItem.StdUVA;
                this.xrTableCellUVBStdTitle.Text = "UVB透过率标准偏差".ToMultiLanguage();
                this.xrTableCellUVBStdValue.Text = sampleResultItem.StdUVB;
                this.xrTableCellUPFStdTitle.Text = "UPF标准偏差".ToMultiLanguage();
                this.xrTableCellUPFStdValue.Text = sampleResultItem.StdUPF;
                this.xrTableCellUPFRstdTitle.Text = "UPF相对标准偏差".ToMultiLanguage();
                this.xrTableCellUPFRstdValue.Text = sampleResultItem.RstdUPF;
                this.xrTableCellUVARstdTitle.Text = "UVA透过率相对标准偏差".ToMultiLanguage();
                this.xrTableCellUVARstdValue.Text = sampleResultItem.RstdUVA;
                this.xrTableCellUVBRstdTitle.Text = "UVB透过率相对标准偏差".ToMultiLanguage();
                this.xrTableCellUVBRstdValue.Text = sampleResultItem.RstdUVB;
                this.xrTableCellUPFEvaluateTitle.Text = "UPF评价".ToMultiLanguage();
                this.xrTableCellUPFEvaluateValue.Text = sampleResultItem.UPFEvaluation;
                // Uses the same measurement list as the dynamic table below, so chart lines and
                // table rows correspond one to one by TestName.
                InitChart(measureResultItems);

                //动态生成表格
                var rowHeight = 32;
                // Covers a title row, a header row and one row per measurement, each 32 high.
                // Three measurements give 32*3 + 64 = 160; an empty list still yields the two
                // fixed rows, height 64.
                int height = rowHeight * measureResultItems.Count + rowHeight * 2;
                var table = new DevExpress.XtraReports.UI.XRTable()
                {
                    LocationFloat = new DevExpress.Utils.PointFloat(44.79f, 920),
                    SizeF = new System.Drawing.SizeF(656.25f, height),
                };

                var _titleRow = new DevExpress.XtraReports.UI.XRTableRow() { Height = rowHeight };
                // It is the only cell in its row, so weight 1 spans the full table width.
                _titleRow.Cells.Add(new DevExpress.XtraReports.UI.XRTableCell() { Text = "多次测试结果".ToMultiLanguage(), Weight = 1 });
                table.Controls.Add(_titleRow);

                var _header = new DevExpress.XtraReports.UI.XRTableRow() { Height = rowHeight };
                // Five equal weights split the width evenly, 656.25 / 5 = 131.25 each. This order
                // must match the per-measurement cells built below.
                List<DevExpress.XtraReports.UI.XRTableCell> _cells = new List<DevExpress.XtraReports.UI.XRTableCell>() {
                                new DevExpress.XtraReports.UI.XRTableCell()
                                { Text = "测试名称".ToMultiLanguage(),
                                    Weight = 1 },
                                new DevExpress.XtraReports.UI.XRTableCell()
                                { Text = "UPF",
                                    Weight = 1 },
                                new DevExpress.XtraReports.UI.XRTableCell()
                                { Text = "临界波长".ToMultiLanguage(),
                                    Weight = 1 },
                                new DevExpress.XtraReports.UI.XRTableCell()
                                { Text = "UVA透过率".ToMultiLanguage(),
                                    Weight = 1 },
                                new DevExpress.XtraReports.UI.XRTableCell()
                                { Text = "UVB透过率".ToMultiLanguage(),
                                    Weight = 1 }};

                _header.Cells.AddRange(_cells.ToArray());
                table.Controls.Add(_header);

                // Select is deferred; the ToArray below runs it once, so each row is created a
                // single time.
                var _rows = measureResultItems.Select(item =>
                {
                    var tableRow = new DevExpress.XtraReports.UI.XRTableRow() { Height = rowHeight };
                    // Columns in header order: test name, UPF, critical wavelength, UVA and UVB,
                    // each taken from the item as text.
                    List<DevExpress.XtraReports.UI.XRTableCell> _cell = new List<DevExpress.XtraReports.UI.XRTableCell>() {
                                new DevExpress.XtraReports.UI.XRTableCell()
                                { Text = item.TestName,
                                    Weight = 1 },
                                new DevExpress.XtraReports.UI.XRTableCell()
                                { Text = item.UPF,
                                    Weight = 1 },
                                new DevExpress.XtraReports.UI.XRTableCell()
                                { Text = item.CriticalWavelength,
                                    Weight = 1 },
                                new DevExpress.XtraReports.UI.XRTableCell()
                                { Text = item.UVA,
                                    Weight = 1 },
                                new DevExpress.XtraReports.UI.XRTableCell()
                                {
                                    Text = item.UVB,
                                    Weight = 1 }};
                    tableRow.Cells.AddRange(_cell.ToArray());
                    return tableRow;
                });
                var rows = _rows.ToArray();
                for (int i = 0; i < rows.Length; i++)
                {
                    table.Controls.Add(rows[i]);
                }
                // Set after the rows are added. The run-time cells set no alignment or borders of
                // their own, so they take these table settings.
                table.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
                table.Borders = DevExpress.XtraPrinting.BorderSide.All;
                // Only after this call does the run-time table belong to the report layout.
                Detail.Controls.Add(table);
            }
        }

        private void InitChart(List<SingleMeasureResultItem> measureResultItems)
        {
            // Removes the placeholder series created in InitializeComponent, so only measurement
            // series remain.
            xrChart.Series.Clear();
            
            //折线图
            var series = measureResultItems.Select(item =>
            {
                // One line series per measurement, named by TestName; point labels are hidden.
                DevExpress.XtraCharts.Series _series = new DevExpress.XtraCharts.Series(item.TestName, DevExpress.XtraCharts.ViewType.Line)
                {
                    LabelsVisibility = DevExpress.Utils.DefaultBoolean.False
                };
                // Spectrums and Wavelengths are paired by index, so Wavelengths needs at least as
                // many entries as Spectrums. For example, a spectrum value of 45.67891 at
                // wavelength 300 becomes the point ("300nm", 45.679), with a text argument.
                _series.Points.AddRange(item.Spectrums.Select((spectrum, i) =>
                {
                    var pointValue = Math.Round(spectrum, 3);
                    var pointArgument = string.Format("{0}nm", item.Wavelengths[i]);
                    var point = new DevExpress.XtraCharts.SeriesPoint(pointArgument, pointValue);
                    return point;
                }).ToArray());
                // Replaces the series view with a line view that has markers turned off, so each
                // curve is drawn as a plain line.
                _series.View = new DevExpress.XtraCharts.LineSeriesView()
                {
                    MarkerVisibility = DevExpress.Utils.DefaultBoolean.False
                };
                return _series;
            });

            xrChart.Series.AddRange(series.ToArray());
            // Clears any annotations, leaving only the new series on the chart.
            xrChart.Annotations.Clear();
        }

        /// <summary>
        /// Disposes components only on an explicit Dispose, not during finalization, then lets the
        /// base report dispose itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout, run once from the constructor. The chart, diagram, series, view, fixed
        /// table and report are bracketed by BeginInit/EndInit so their settings apply together.
        /// Header labels form two columns at x 44.79 and 416.71, on rows y 73.96, 129.92, 187.83
        /// and 244.79. The statistics table starts at y 304.25, the spectrum caption at 599.71 and
        /// the chart at 645.21. The heading cell (weight 6) and the evaluation cells (weight 4) are
        /// alone in their rows, so each fills the width. Texts set here are defaults that the
        /// constructor replaces.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraCharts.XYDiagram xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.LineSeriesView lineSeriesView1 = new DevExpress.XtraCharts.LineSeriesView();
            DevExpress.XtraReports.UI.XRWatermark xrWatermark1 = new DevExpress.XtraReports.UI.XRWatermark();
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.labTitle = new DevExpress.XtraReports.UI.XRLabel();
            this.xrChart = new DevExpress.XtraReports.UI.XRChart();
            this.xrLabelSpectrum = new DevExpress.XtraReports.UI.XRLabel();
            this.xrTable1 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow3 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellStatisticalTestResults = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow1 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellAvgUPFTitle = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellAvgUVATitle = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellAvgUVBTitle = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow2 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellAvgUPFValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellAvgUVAValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellAvgUVBValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow5 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellAvgTransTitle = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellAvgUVACutTitle = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellAvgUVBCutTitle = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow4 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellAvgTransValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellAvgUVACutValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellAvgUVBCutValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow6 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellUPFStdTitle = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellUVAStdTitle = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellUVBStdTitle = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow7 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellUPFStdValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellUVAStdValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellUVBStdValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow10 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellUPFRstdTitle = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellUVARstdTitle = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellUVBRstdTitle = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow11 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellUPFRstdValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellUVARstdValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellUVBRstdValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow8 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellUPFEvaluateTitle = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow9 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellUPFEvaluateValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrLabelWavelengthRange = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelInstrumentSerialNumber = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelMeasureTime = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelCustomerInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelSampleName = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelStandard = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelOperator = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLableInstrumentModel = new DevExpress.XtraReports.UI.XRLabel();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.xrTableCell1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell2 = new DevExpress.XtraReports.UI.XRTableCell();
            ((System.ComponentModel.ISupportInitialize)(this.xrChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.labTitle,
            this.xrChart,
            this.xrLabelSpectrum,
            this.xrTable1,
            this.xrLabelWavelengthRange,
            this.xrLabelInstrumentSerialNumber,
            this.xrLabelMeasureTime,
            this.xrLabelCustomerInfo,
            this.xrLabelSampleName,
            this.xrLabelStandard,
            this.xrLabelOperator,
            this.xrLableInstrumentModel});
            this.Detail.HeightF = 954.1667F;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // labTitle
            // 
            this.labTitle.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.labTitle.Font = new DevExpress.Drawing.DXFont("宋体", 13F, DevExpress.Drawing.DXFontStyle.Underline);
            this.labTitle.LocationFloat = new DevExpress.Utils.PointFloat(44.79167F, 10.00001F);
            this.labTitle.Multiline = true;
            this.labTitle.Name = "labTitle";
            this.labTitle.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.labTitle.SizeF = new System.Drawing.SizeF(656.25F, 39.66665F);
            this.labTitle.StylePriority.UseBorders = false;
            this.labTitle.StylePriority.UseFont = false;
            this.labTitle.StylePriority.UseTextAlignment = false;
            this.labTitle.Text = "测试报告";
            this.labTitle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrChart
            // 
            this.xrChart.BorderColor = System.Drawing.Color.Black;
            this.xrChart.Borders = DevExpress.XtraPrinting.BorderSide.None;
            xyDiagram1.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram1.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram1.AxisY.WholeRange.Auto = false;
            xyDiagram1.AxisY.WholeRange.MaxValueSerializable = "110";
            xyDiagram1.AxisY.WholeRange.MinValueSerializable = "-10";
            xyDiagram1.DefaultPane.EnableAxisXScrolling = DevExpress.Utils.DefaultBoolean.False;
            xyDiagram1.DefaultPane.EnableAxisXZooming = DevExpress.Utils.DefaultBoolean.False;
            xyDiagram1.DefaultPane.EnableAxisYScrolling = DevExpress.Utils.DefaultBoolean.False;
            xyDiagram1.DefaultPane.EnableAxisYZooming = DevExpress.Utils.DefaultBoolean.False;
            this.xrChart.Diagram = xyDiagram1;
            this.xrChart.Legend.LegendID = -1;
            this.xrChart.LocationFloat = new DevExpress.Utils.PointFloat(44.7917F, 645.2084F);
            this.xrChart.Name = "xrChart";
            series1.Name = "Series 1";
            series1.SeriesID = 2;
            series1.View = lineSeriesView1;
            this.xrChart.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
            series1};
            this.xrChart.SizeF = new System.Drawing.SizeF(656.25F, 206.25F);
            // 
            // xrLabelSpectrum
            // 
            this.xrLabelSpectrum.AutoWidth = true;
            this.xrLabelSpectrum.Font = new DevExpress.Drawing.DXFont("宋体", 9.75F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.xrLabelSpectrum.LocationFloat = new DevExpress.Utils.PointFloat(230.8333F, 599.7084F);
            this.xrLabelSpectrum.Multiline = true;
            this.xrLabelSpectrum.Name = "xrLabelSpectrum";
            this.xrLabelSpectrum.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelSpectrum.SizeF = new System.Drawing.SizeF(284.3296F, 23F);
            this.xrLabelSpectrum.StylePriority.UseFont = false;
            this.xrLabelSpectrum.StylePriority.UseTextAlignment = false;
            this.xrLabelSpectrum.Text = "光谱透过率";
            this.xrLabelSpectrum.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrTable1
            // 
            this.xrTable1.LocationFloat = new DevExpress.Utils.PointFloat(44.79163F, 304.2501F);
            this.xrTable1.Name = "xrTable1";
            this.xrTable1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
            this.xrTable1.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow3,
            this.xrTableRow1,
            this.xrTableRow2,
            this.xrTableRow6,
            this.xrTableRow7,
            this.xrTableRow10,
            this.xrTableRow11,
            this.xrTableRow5,
            this.xrTableRow4,
            this.xrTableRow8,
            this.xrTableRow9});
            this.xrTable1.SizeF = new System.Drawing.SizeF(656.2501F, 274.9998F);
            // 
            // xrTableRow3
            // 
            this.xrTableRow3.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTableRow3.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellStatisticalTestResults});
            this.xrTableRow3.Name = "xrTableRow3";
            this.xrTableRow3.StylePriority.UseBorders = false;
            this.xrTableRow3.Weight = 1D;
            // 
            // xrTableCellStatisticalTestResults
            // 
            this.xrTableCellStatisticalTestResults.Multiline = true;
            this.xrTableCellStatisticalTestResults.Name = "xrTableCellStatisticalTestResults";
            this.xrTableCellStatisticalTestResults.StylePriority.UseTextAlignment = false;
            this.xrTableCellStatisticalTestResults.Text = "统计测试结果";
            this.xrTableCellStatisticalTestResults.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellStatisticalTestResults.Weight = 6D;
            // 
            // xrTableRow1
            // 
            this.xrTableRow1.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTableRow1.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellAvgUPFTitle,
            this.xrTableCellAvgUVATitle,
            this.xrTableCellAvgUVBTitle});
            this.xrTableRow1.Name = "xrTableRow1";
            this.xrTableRow1.StylePriority.UseBorders = false;
            this.xrTableRow1.Weight = 1D;
            // 
            // xrTableCellAvgUPFTitle
            // 
            this.xrTableCellAvgUPFTitle.Multiline = true;
            this.xrTableCellAvgUPFTitle.Name = "xrTableCellAvgUPFTitle";
            this.xrTableCellAvgUPFTitle.StylePriority.UseTextAlignment = false;
            this.xrTableCellAvgUPFTitle.Text = "平均UPF";
            this.xrTableCellAvgUPFTitle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellAvgUPFTitle.Weight = 1D;
            // 
            // xrTableCellAvgUVATitle
            // 
            this.xrTableCellAvgUVATitle.Multiline = true;
            this.xrTableCellAvgUVATitle.Name = "xrTableCellAvgUVATitle";
            this.xrTableCellAvgUVATitle.StylePriority.UseTextAlignment = false;
            this.xrTableCellAvgUVATitle.Text = "平均UVA透过率";
            this.xrTableCellAvgUVATitle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellAvgUVATitle.Weight = 1D;
            // 
            // xrTableCellAvgUVBTitle
            // 
            this.xrTableCellAvgUVBTitle.Multiline = true;
            this.xrTableCellAvgUVBTitle.Name = "xrTableCellAvgUVBTitle";
            this.xrTableCellAvgUVBTitle.StylePriority.UseTextAlignment = false;
            this.xrTableCellAvgUVBTitle.Text = "平均UVB透过率";
            this.xrTableCellAvgUVBTitle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellAvgUVBTitle.Weight = 1D;
            // 
            // xrTableRow2
            // 
            this.xrTableRow2.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTableRow2.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellAvgUPFValue,
            this.xrTableCellAvgUVAValue,
            this.xrTableCellAvgUVBValue});
            this.xrTableRow2.Name = "xrTableRow2";
            this.xrTableRow2.StylePriority.UseBorders = false;
            this.xrTableRow2.Weight = 1D;
            // 
            // xrTableCellAvgUPFValue
            // 
            this.xrTableCellAvgUPFValue.Multiline = true;
            this.xrTableCellAvgUPFValue.Name = "xrTableCellAvgUPFValue";
            this.xrTableCellAvgUPFValue.StylePriority.UseTextAlignment = false;
            this.xrTableCellAvgUPFValue.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellAvgUPFValue.Weight = 1D;
            // 
            // xrTableCellAvgUVAValue
            // 
            this.xrTableCellAvgUVAValue.Multiline = true;
            this.xrTableCellAvgUVAValue.Name = "xrTableCellAvgUVAValue";
            this.xrTableCellAvgUVAValue.StylePriority.UseTextAlignment = false;
            this.xrTableCellAvgUVAValue.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellAvgUVAValue.Weight = 1D;
            // 
            // xrTableCellAvgUVBValue
            // 
            this.xrTableCellAvgUVBValue.Multiline = true;
            this.xrTableCellAvgUVBValue.Name = "xrTableCellAvgUVBValue";
            this.xrTableCellAvgUVBValue.StylePriority.UseTextAlignment = false;
            this.xrTableCellAvgUVBValue.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellAvgUVBValue.Weight = 1D;
            // 
            // xrTableRow5
            // 
            this.xrTableRow5.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTableRow5.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellAvgTransTitle,
            this.xrTableCellAvgUVACutTitle,
            this.xrTableCellAvgUVBCutTitle});
            this.xrTableRow5.Name = "xrTableRow5";
            this.xrTableRow5.StylePriority.UseBorders = false;
            this.xrTableRow5.Weight = 1D;
            // 
            // xrTableCellAvgTransTitle
            // 
            this.xrTableCellAvgTransTitle.Multiline = true;
            this.xrTableCellAvgTransTitle.Name = "xrTableCellAvgTransTitle";
            this.xrTableCellAvgTransTitle.StylePriority.UseTextAlignment = false;
            this.xrTableCellAvgTransTitle.Text = "平均透过率";
            this.xrTableCellAvgTransTitle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellAvgTransTitle.Weight = 1D;
            // 
            // xrTableCellAvgUVACutTitle
            // 
            this.xrTableCellAvgUVACutTitle.Multiline = true;
            this.xrTableCellAvgUVACutTitle.Name = "xrTableCellAvgUVACutTitle";
            this.xrTableCellAvgUVACutTitle.StylePriority.UseTextAlignment = false;
            this.xrTableCellAvgUVACutTitle.Text = "平均UVA阻隔率";
            this.xrTableCellAvgUVACutTitle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellAvgUVACutTitle.Weight = 1D;
            // 
            // xrTableCellAvgUVBCutTitle
            // 
            this.xrTableCellAvgUVBCutTitle.Multiline = true;
            this.xrTableCellAvgUVBCutTitle.Name = "xrTableCellAvgUVBCutTitle";
            this.xrTableCellAvgUVBCutTitle.StylePriority.UseTextAlignment = false;
            this.xrTableCellAvgUVBCutTitle.Text = "平均UVB阻隔率";
            this.xrTableCellAvgUVBCutTitle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellAvgUVBCutTitle.Weight = 1D;
            // 
            // xrTableRow4
            // 
            this.xrTableRow4.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTableRow4.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellAvgTransValue,
            this.xrTableCellAvgUVACutValue,
            this.xrTableCellAvgUVBCutValue});
            this.xrTableRow4.Name = "xrTableRow4";
            this.xrTableRow4.StylePriority.UseBorders = false;
            this.xrTableRow4.Weight = 1D;
            // 
            // xrTableCellAvgTransValue
            // 
            this.xrTableCellAvgTransValue.Multiline = true;
            this.xrTableCellAvgTransValue.Name = "xrTableCellAvgTransValue";
            this.xrTableCellAvgTransValue.StylePriority.UseTextAlignment = false;
            this.xrTableCellAvgTransValue.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellAvgTransValue.Weight = 1D;
            // 
            // xrTableCellAvgUVACutValue
            // 
            this.xrTableCellAvgUVACutValue.Multiline = true;
            this.xrTableCellAvgUVACutValue.Name = "xrTableCellAvgUVACutValue";
            this.xrTableCellAvgUVACutValue.StylePriority.UseTextAlignment = false;
            this.xrTableCellAvgUVACutValue.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellAvgUVACutValue.Weight = 1D;
            // 
            // xrTableCellAvgUVBCutValue
            // 
            this.xrTableCellAvgUVBCutValue.Multiline = true;
            this.xrTableCellAvgUVBCutValue.Name = "xrTableCellAvgUVBCutValue";
            this.xrTableCellAvgUVBCutValue.StylePriority.UseTextAlignment = false;
            this.xrTableCellAvgUVBCutValue.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellAvgUVBCutValue.Weight = 1D;
            // 
            // xrTableRow6
            // 
            this.xrTableRow6.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTableRow6.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellUPFStdTitle,
            this.xrTableCellUVAStdTitle,
            this.xrTableCellUVBStdTitle});
            this.xrTableRow6.Name = "xrTableRow6";
            this.xrTableRow6.StylePriority.UseBorders = false;
            this.xrTableRow6.Weight = 1D;
            // 
            // xrTableCellUPFStdTitle
            // 
            this.xrTableCellUPFStdTitle.Multiline = true;
            this.xrTableCellUPFStdTitle.Name = "xrTableCellUPFStdTitle";
            this.xrTableCellUPFStdTitle.StylePriority.UseTextAlignment = false;
            this.xrTableCellUPFStdTitle.Text = "UPF标准偏差";
            this.xrTableCellUPFStdTitle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellUPFStdTitle.Weight = 1D;
            // 
            // xrTableCellUVAStdTitle
            // 
            this.xrTableCellUVAStdTitle.Multiline = true;
            this.xrTableCellUVAStdTitle.Name = "xrTableCellUVAStdTitle";
            this.xrTableCellUVAStdTitle.StylePriority.UseTextAlignment = false;
            this.xrTableCellUVAStdTitle.Text = "UVA透过率标准偏差";
            this.xrTableCellUVAStdTitle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellUVAStdTitle.Weight = 1D;
            // 
            // xrTableCellUVBStdTitle
            // 
            this.xrTableCellUVBStdTitle.Multiline = true;
            this.xrTableCellUVBStdTitle.Name = "xrTableCellUVBStdTitle";
            this.xrTableCellUVBStdTitle.StylePriority.UseTextAlignment = false;
            this.xrTableCellUVBStdTitle.Text = "UVB透过率标准偏差";
            this.xrTableCellUVBStdTitle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellUVBStdTitle.Weight = 1D;
            // 
            // xrTableRow7
            // 
            this.xrTableRow7.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTableRow7.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellUPFStdValue,
            this.xrTableCellUVAStdValue,
            this.xrTableCellUVBStdValue});
            this.xrTableRow7.Name = "xrTableRow7";
            this.xrTableRow7.StylePriority.UseBorders = false;
            this.xrTableRow7.Weight = 1D;
            // 
            // xrTableCellUPFStdValue
            // 
            this.xrTableCellUPFStdValue.Multiline = true;
            this.xrTableCellUPFStdValue.Name = "xrTableCellUPFStdValue";
            this.xrTableCellUPFStdValue.StylePriority.UseTextAlignment = false;
            this.xrTableCellUPFStdValue.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellUPFStdValue.Weight = 1D;
            // 
            // xrTableCellUVAStdValue
            // 
            this.xrTableCellUVAStdValue.Multiline = true;
            this.xrTableCellUVAStdValue.Name = "xrTableCellUVAStdValue";
            this.xrTableCellUVAStdValue.StylePriority.UseTextAlignment = false;
            this.xrTableCellUVAStdValue.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellUVAStdValue.Weight = 1D;
            // 
            // xrTableCellUVBStdValue
            // 
            this.xrTableCellUVBStdValue.Multiline = true;
            this.xrTableCellUVBStdValue.Name = "xrTableCellUVBStdValue";
            this.xrTableCellUVBStdValue.StylePriority.UseTextAlignment = false;
            this.xrTableCellUVBStdValue.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellUVBStdValue.Weight = 1D;
            // 
            // xrTableRow10
            // 
            this.xrTableRow10.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTableRow10.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellUPFRstdTitle,
            this.xrTableCellUVARstdTitle,
            this.xrTableCellUVBRstdTitle});
            this.xrTableRow10.Name = "xrTableRow10";
            this.xrTableRow10.StylePriority.UseBorders = false;
            this.xrTableRow10.Weight = 1D;
            // 
            // xrTableCellUPFRstdTitle
            // 
            this.xrTableCellUPFRstdTitle.Multiline = true;
            this.xrTableCellUPFRstdTitle.Name = "xrTableCellUPFRstdTitle";
            this.xrTableCellUPFRstdTitle.StylePriority.UseTextAlignment = false;
            this.xrTableCellUPFRstdTitle.Text = "UPF变异系数";
            this.xrTableCellUPFRstdTitle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellUPFRstdTitle.Weight = 1D;
            // 
            // xrTableCellUVARstdTitle
            // 
            this.xrTableCellUVARstdTitle.Multiline = true;
            this.xrTableCellUVARstdTitle.Name = "xrTableCellUVARstdTitle";
            this.xrTableCellUVARstdTitle.StylePriority.UseTextAlignment = false;
            this.xrTableCellUVARstdTitle.Text = "UVA透过率相对标准差";
            this.xrTableCellUVARstdTitle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellUVARstdTitle.Weight = 1D;
            // 
            // xrTableCellUVBRstdTitle
            // 
            this.xrTableCellUVBRstdTitle.Multiline = true;
            this.xrTableCellUVBRstdTitle.Name = "xrTableCellUVBRstdTitle";
            this.xrTableCellUVBRstdTitle.StylePriority.UseTextAlignment = false;
            this.xrTableCellUVBRstdTitle.Text = "UVB透过率相对标准差";
            this.xrTableCellUVBRstdTitle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellUVBRstdTitle.Weight = 1D;
            // 
            // xrTableRow11
            // 
            this.xrTableRow11.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTableRow11.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellUPFRstdValue,
            this.xrTableCellUVARstdValue,
            this.xrTableCellUVBRstdValue});
            this.xrTableRow11.Name = "xrTableRow11";
            this.xrTableRow11.StylePriority.UseBorders = false;
            this.xrTableRow11.Weight = 1D;
            // 
            // xrTableCellUPFRstdValue
            // 
            this.xrTableCellUPFRstdValue.Multiline = true;
            this.xrTableCellUPFRstdValue.Name = "xrTableCellUPFRstdValue";
            this.xrTableCellUPFRstdValue.StylePriority.UseTextAlignment = false;
            this.xrTableCellUPFRstdValue.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellUPFRstdValue.Weight = 1D;
            // 
            // xrTableCellUVARstdValue
            // 
            this.xrTableCellUVARstdValue.Multiline = true;
            this.xrTableCellUVARstdValue.Name = "xrTableCellUVARstdValue";
            this.xrTableCellUVARstdValue.StylePriority.UseTextAlignment = false;
            this.xrTableCellUVARstdValue.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellUVARstdValue.Weight = 1D;
            // 
            // xrTableCellUVBRstdValue
            // 
            this.xrTableCellUVBRstdValue.Multiline = true;
            this.xrTableCellUVBRstdValue.Name = "xrTableCellUVBRstdValue";
            this.xrTableCellUVBRstdValue.StylePriority.UseTextAlignment = false;
            this.xrTableCellUVBRstdValue.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellUVBRstdValue.Weight = 1D;
            // 
            // xrTableRow8
            // 
            this.xrTableRow8.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTableRow8.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellUPFEvaluateTitle});
            this.xrTableRow8.Name = "xrTableRow8";
            this.xrTableRow8.StylePriority.UseBorders = false;
            this.xrTableRow8.Weight = 1D;
            // 
            // xrTableCellUPFEvaluateTitle
            // 
            this.xrTableCellUPFEvaluateTitle.Multiline = true;
            this.xrTableCellUPFEvaluateTitle.Name = "xrTableCellUPFEvaluateTitle";
            this.xrTableCellUPFEvaluateTitle.StylePriority.UseTextAlignment = false;
            this.xrTableCellUPFEvaluateTitle.Text = "UPF评价";
            this.xrTableCellUPFEvaluateTitle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellUPFEvaluateTitle.Weight = 4D;
            // 
            // xrTableRow9
            // 
            this.xrTableRow9.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTableRow9.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellUPFEvaluateValue});
            this.xrTableRow9.Name = "xrTableRow9";
            this.xrTableRow9.StylePriority.UseBorders = false;
            this.xrTableRow9.Weight = 1D;
            // 
            // xrTableCellUPFEvaluateValue
            // 
            this.xrTableCellUPFEvaluateValue.Multiline = true;
            this.xrTableCellUPFEvaluateValue.Name = "xrTableCellUPFEvaluateValue";
            this.xrTableCellUPFEvaluateValue.StylePriority.UseTextAlignment = false;
            this.xrTableCellUPFEvaluateValue.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellUPFEvaluateValue.Weight = 4D;
            // 
            // xrLabelWavelengthRange
            // 
            this.xrLabelWavelengthRange.AutoWidth = true;
            this.xrLabelWavelengthRange.Font = new DevExpress.Drawing.DXFont("宋体", 9.75F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.xrLabelWavelengthRange.LocationFloat = new DevExpress.Utils.PointFloat(44.7917F, 244.7917F);
            this.xrLabelWavelengthRange.Multiline = true;
            this.xrLabelWavelengthRange.Name = "xrLabelWavelengthRange";
            this.xrLabelWavelengthRange.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelWavelengthRange.SizeF = new System.Drawing.SizeF(284.3296F, 23F);
            this.xrLabelWavelengthRange.StylePriority.UseFont = false;
            this.xrLabelWavelengthRange.StylePriority.UseTextAlignment = false;
            this.xrLabelWavelengthRange.Text = "波长范围：";
            this.xrLabelWavelengthRange.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelInstrumentSerialNumber
            // 
            this.xrLabelInstrumentSerialNumber.AutoWidth = true;
            this.xrLabelInstrumentSerialNumber.Font = new DevExpress.Drawing.DXFont("宋体", 9.75F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.xrLabelInstrumentSerialNumber.LocationFloat = new DevExpress.Utils.PointFloat(416.7122F, 187.8334F);
            this.xrLabelInstrumentSerialNumber.Multiline = true;
            this.xrLabelInstrumentSerialNumber.Name = "xrLabelInstrumentSerialNumber";
            this.xrLabelInstrumentSerialNumber.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelInstrumentSerialNumber.SizeF = new System.Drawing.SizeF(284.3296F, 23F);
            this.xrLabelInstrumentSerialNumber.StylePriority.UseFont = false;
            this.xrLabelInstrumentSerialNumber.StylePriority.UseTextAlignment = false;
            this.xrLabelInstrumentSerialNumber.Text = "仪器序列号：";
            this.xrLabelInstrumentSerialNumber.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelMeasureTime
            // 
            this.xrLabelMeasureTime.AutoWidth = true;
            this.xrLabelMeasureTime.Font = new DevExpress.Drawing.DXFont("宋体", 9.75F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.xrLabelMeasureTime.LocationFloat = new DevExpress.Utils.PointFloat(416.7121F, 244.7917F);
            this.xrLabelMeasureTime.Multiline = true;
            this.xrLabelMeasureTime.Name = "xrLabelMeasureTime";
            this.xrLabelMeasureTime.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelMeasureTime.SizeF = new System.Drawing.SizeF(284.3296F, 23F);
            this.xrLabelMeasureTime.StylePriority.UseFont = false;
            this.xrLabelMeasureTime.StylePriority.UseTextAlignment = false;
            this.xrLabelMeasureTime.Text = "测试日期：";
            this.xrLabelMeasureTime.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelCustomerInfo
            // 
            this.xrLabelCustomerInfo.AutoWidth = true;
            this.xrLabelCustomerInfo.Font = new DevExpress.Drawing.DXFont("宋体", 9.75F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.xrLabelCustomerInfo.LocationFloat = new DevExpress.Utils.PointFloat(416.7121F, 129.9168F);
            this.xrLabelCustomerInfo.Multiline = true;
            this.xrLabelCustomerInfo.Name = "xrLabelCustomerInfo";
            this.xrLabelCustomerInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelCustomerInfo.SizeF = new System.Drawing.SizeF(284.3296F, 23F);
            this.xrLabelCustomerInfo.StylePriority.UseFont = false;
            this.xrLabelCustomerInfo.StylePriority.UseTextAlignment = false;
            this.xrLabelCustomerInfo.Text = "客户信息：";
            this.xrLabelCustomerInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelSampleName
            // 
            this.xrLabelSampleName.AutoWidth = true;
            this.xrLabelSampleName.Font = new DevExpress.Drawing.DXFont("宋体", 9.75F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.xrLabelSampleName.LocationFloat = new DevExpress.Utils.PointFloat(44.7917F, 73.9584F);
            this.xrLabelSampleName.Multiline = true;
            this.xrLabelSampleName.Name = "xrLabelSampleName";
            this.xrLabelSampleName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelSampleName.SizeF = new System.Drawing.SizeF(284.3296F, 23F);
            this.xrLabelSampleName.StylePriority.UseFont = false;
            this.xrLabelSampleName.StylePriority.UseTextAlignment = false;
            this.xrLabelSampleName.Text = "样品名称：";
            this.xrLabelSampleName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelStandard
            // 
            this.xrLabelStandard.AutoWidth = true;
            this.xrLabelStandard.Font = new DevExpress.Drawing.DXFont("宋体", 9.75F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.xrLabelStandard.LocationFloat = new DevExpress.Utils.PointFloat(416.7121F, 73.9584F);
            this.xrLabelStandard.Multiline = true;
            this.xrLabelStandard.Name = "xrLabelStandard";
            this.xrLabelStandard.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelStandard.SizeF = new System.Drawing.SizeF(284.3296F, 23F);
            this.xrLabelStandard.StylePriority.UseFont = false;
            this.xrLabelStandard.StylePriority.UseTextAlignment = false;
            this.xrLabelStandard.Text = "标准：";
            this.xrLabelStandard.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelOperator
            // 
            this.xrLabelOperator.AutoWidth = true;
            this.xrLabelOperator.Font = new DevExpress.Drawing.DXFont("宋体", 9.75F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.xrLabelOperator.LocationFloat = new DevExpress.Utils.PointFloat(44.7917F, 129.9168F);
            this.xrLabelOperator.Multiline = true;
            this.xrLabelOperator.Name = "xrLabelOperator";
            this.xrLabelOperator.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelOperator.SizeF = new System.Drawing.SizeF(284.3296F, 23F);
            this.xrLabelOperator.StylePriority.UseFont = false;
            this.xrLabelOperator.StylePriority.UseTextAlignment = false;
            this.xrLabelOperator.Text = "操作人员：";
            this.xrLabelOperator.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLableInstrumentModel
            // 
            this.xrLableInstrumentModel.AutoWidth = true;
            this.xrLableInstrumentModel.Font = new DevExpress.Drawing.DXFont("宋体", 9.75F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.xrLableInstrumentModel.LocationFloat = new DevExpress.Utils.PointFloat(44.79163F, 187.8334F);
            this.xrLableInstrumentModel.Multiline = true;
            this.xrLableInstrumentModel.Name = "xrLableInstrumentModel";
            this.xrLableInstrumentModel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLableInstrumentModel.SizeF = new System.Drawing.SizeF(284.3296F, 23F);
            this.xrLableInstrumentModel.StylePriority.UseFont = false;
            this.xrLableInstrumentModel.StylePriority.UseTextAlignment = false;
            this.xrLableInstrumentModel.Text = "仪器型号：";
            this.xrLableInstrumentModel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // TopMargin
            // 
            this.TopMargin.HeightF = 99.04166F;
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // BottomMargin
            // 
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrTableCell1
            // 
            this.xrTableCell1.Multiline = true;
            this.xrTableCell1.Name = "xrTableCell1";
            this.xrTableCell1.StylePriority.UseTextAlignment = false;
            this.xrTableCell1.Text = "xrTableCell1";
            this.xrTableCell1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell1.Weight = 4D;
            // 
            // xrTableCell2
            // 
            this.xrTableCell2.Multiline = true;
            this.xrTableCell2.Name = "xrTableCell2";
            this.xrTableCell2.StylePriority.UseTextAlignment = false;
            this.xrTableCell2.Text = "xrTableCell2";
            this.xrTableCell2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell2.Weight = 2D;
            // 
            // XtraReportUPF
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin});
            this.Font = new DevExpress.Drawing.DXFont("Arial", 9.75F);
            this.Margins = new DevExpress.Drawing.DXMargins(50F, 49F, 99.04166F, 100F);
            this.Version = "23.2";
            xrWatermark1.Id = "Watermark1";
            this.Watermarks.Add(xrWatermark1);
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
