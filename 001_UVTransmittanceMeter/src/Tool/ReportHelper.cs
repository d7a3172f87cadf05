/*
 * Writes a measurement report as an A4 PDF into a caller-supplied stream with iTextSharp. The two
 * CreateReport overloads build the same frame: a translated title, separator lines, a test-info
 * table, result tables and the transmittance-curve image. One overload is for a single sample with
 * per-test rows plus statistics, the other for several samples in one table. Each Draw helper
 * appends a heading paragraph and a table or image to the open Document, so the helpers must run
 * between Open and Close, and their call order is the page order. All labels pass through
 * MultiLanguage.ToMultiLanguage and are set in the SIMHEI.TTF font with Identity-H encoding, so
 * Chinese text renders.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.pdf.draw;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using UV_TransmittanceMeter.Data.Entity;
using Font = iTextSharp.text.Font;
using Image = System.Drawing.Image;

namespace UV_TransmittanceMeter.Tool
{
    public class ReportHelper
    {

        #region -- 创建PDF测量报告 --

        /// <summary>
        /// 创建测量报告
        /// </summary>
        /// <param name="stream">文件流</param>
        /// <param name="measureInfo">测量信息</param>
        /// <param name="singleMeasureResults">单个样品测量结果</param>
        /// <param name="statisticalMeasureResult">统计测量结果</param>
        /// <param name="transSpectrumImage">透过率图片</param>
        public static void CreateReport(Stream stream, MeasureInfo measureInfo, List<SingleMeasureResultItem> singleMeasureResults, SampleResultItem statisticalMeasureResult, Image transSpectrumImage)
        {
            // The using block disposes the Document even if a Draw helper throws part way.
            using (Document doc = new iTextSharp.text.Document(PageSize.A4))
            {
                // The writer must be attached before Open so that everything added to the document
                // is written to the stream.
                PdfWriter.GetInstance(doc, stream);
                doc.Open();

                //打开字体文件
                BaseFont baseFont = BaseFont.CreateFont(AppDomain.CurrentDomain.BaseDirectory + @"Assets\font\SIMHEI.TTF", BaseFont.IDENTITY_H, true); //宋体
                // This 24pt title font is also passed to DrawTransSpectrumImage for the curve
                // heading.
                Font fontTitle = new Font(baseFont, 24F); //字体
                Paragraph para = new Paragraph() { Alignment = Element.ALIGN_CENTER, Font = fontTitle, SpacingAfter = 20 };
                para.Add(new Chunk(Globalization.MultiLanguage.ToMultiLanguage("紫外透过率仪测试报告")));
                doc.Add(para);

                // A new separator object is created for every break between sections.
                LineSeparator line = new LineSeparator { LineColor = iTextSharp.text.BaseColor.Black, LineWidth = 1, Offset = 0 };
                doc.Add(line);

                // The sample name is taken from statisticalMeasureResult, so it must be non-null
                // here as well as in DrawStatisticalResult.
                DrawMeasureInfo(doc, new Font(baseFont, 14F), measureInfo, statisticalMeasureResult);

                line = new LineSeparator { LineColor = iTextSharp.text.BaseColor.Black, LineWidth = 1, Offset = 0 };
                doc.Add(line);

                DrawStatisticalResult(doc, new Font(baseFont, 14F), statisticalMeasureResult);

                line = new LineSeparator { LineColor = iTextSharp.text.BaseColor.Black, LineWidth = 1, Offset = 0 };
                doc.Add(line);

                // The per-test table comes after the statistics.
                DrawMeasureResult(doc, new Font(baseFont, 14F), singleMeasureResults);
                line = new LineSeparator { LineColor = iTextSharp.text.BaseColor.Black, LineWidth = 1, Offset = 0 };
                doc.Add(line);

                DrawTransSpectrumImage(doc, fontTitle, transSpectrumImage);

                // Close finishes the PDF structure. Content added after this point would not
                // appear.
                doc.Close();
            }
        }

        /// <summary>
        /// 创建测量报告
        /// </summary>
        /// <param name="stream">文件流</param>
        /// <param name="measureInfo">测量信息</param>
        /// <param name="sampleResults">样品测量结果</param>
        /// <param name="transSpectrumImage">透过率图片</param>
        public static void CreateReport(Stream stream, MeasureInfo measureInfo, List<SampleResultItem> sampleResults, Image transSpectrumImage)
        {
            // This overload is for several samples: there is no statistics block, and one table
            // row per sample.
            using (Document doc = new iTextSharp.text.Document(PageSize.A4))
            {
                PdfWriter.GetInstance(doc, stream);
                doc.Open();

                //打开字体文件
                BaseFont baseFont = BaseFont.CreateFont(AppDomain.CurrentDomain.BaseDirectory + @"Assets\font\SIMHEI.TTF", BaseFont.IDENTITY_H, true); //宋体
                Font fontTitle = new Font(baseFont, 24F); //字体
                Paragraph para = new Paragraph() { Alignment = Element.ALIGN_CENTER, Font = fontTitle, SpacingAfter = 20 };
                para.Add(new Chunk(Globalization.MultiLanguage.ToMultiLanguage("紫外透过率仪测试报告")));
                doc.Add(para);

                LineSeparator line = new LineSeparator { LineColor = iTextSharp.text.BaseColor.Black, LineWidth = 1, Offset = 0 };
                doc.Add(line);

                // This uses the info overload without a sample name, since the names appear per
                // row in the sample table.
                DrawMeasureInfo(doc, new Font(baseFont, 14F), measureInfo);

                line = new LineSeparator { LineColor = iTextSharp.text.BaseColor.Black, LineWidth = 1, Offset = 0 };
                doc.Add(line);

                // A smaller 10pt font is used because the sample table has nine columns across the
                // page.
                DrawSampleResult(doc, new Font(baseFont, 10F), sampleResults);
                line = new LineSeparator { LineColor = iTextSharp.text.BaseColor.Black, LineWidth = 1, Offset = 0 };
                doc.Add(line);

                DrawTransSpectrumImage(doc, fontTitle, transSpectrumImage);

                doc.Close();
            }
        }

        /// <summary>
        /// 绘制测量信息
        /// </summary>
        /// <param name="doc">文件流</param>
        /// <param name="font">字体</param>
        /// <param name="measureInfo">测量信息</param>
        /// <param name="statisticalMeasureResultItem"></param>
        private static void DrawMeasureInfo(Document doc, Font font, MeasureInfo measureInfo, SampleResultItem statisticalMeasureResultItem)
        {
            // Lays out five "label：value" strings two per row, so the third row holds only one
            // value.
            Paragraph paraTitle = new Paragraph() { Alignment = Element.ALIGN_LEFT, Font = font, SpacingAfter = 10 };
            paraTitle.Add(new Chunk(Globalization.MultiLanguage.ToMultiLanguage("测试信息")));
            doc.Add(paraTitle);

            //table
            List<string> values = new List<string>()
            {
                Globalization.MultiLanguage.ToMultiLanguage("样品名称") + "：" + statisticalMeasureResultItem.Name,
                Globalization.MultiLanguage.ToMultiLanguage("备注") + "：" + measureInfo.SampleRemark,
                Globalization.MultiLanguage.ToMultiLanguage("客户信息") + "：" + measureInfo.CustomerInfo,
                Globalization.MultiLanguage.ToMultiLanguage("操作人员") + "：" + measureInfo.OperatorPerson,
                $"{Globalization.MultiLanguage.ToMultiLanguage("测试时间")}：{measureInfo.CreateTime:yyyy-MM-dd}"
            };

            // Two equal columns spanning the full content width.
            PdfPTable table = new PdfPTable(2) { WidthPercentage = 100 };
            table.SetWidths(new int[] { 50, 50 });
            table.SpacingAfter = 10;
            for (int i = 0; i < values.Count; i++)
            {
                PdfPCell cell = new PdfPCell(new Phrase(values[i], font)) { Border = PdfPCell.NO_BORDER };
                table.AddCell(cell);
            }
            // The default cell must be borderless before CompleteRow, because PdfPTable fills an
            // unfinished row with copies of DefaultCell and does not render an incomplete row at
            // all. With five values, the sixth cell is such a filler.
            table.DefaultCell.Border = PdfPCell.NO_BORDER;
            table.CompleteRow();
            doc.Add(table);
        }

        /// <summary>
        /// 绘制测量信息
        /// </summary>
        /// <param name="doc">文件流</param>
        /// <param name="font">字体</param>
        /// <param name="measureInfo">测量信息</param>
        private static void DrawMeasureInfo(Document doc, Font font, MeasureInfo measureInfo)
        {
            // Variant without sample name: four values make exactly two full rows, so no
            // CompleteRow is needed.
            Paragraph paraTitle = new Paragraph() { Alignment = Element.ALIGN_LEFT, Font = font, SpacingAfter = 10 };
            paraTitle.Add(new Chunk(Globalization.MultiLanguage.ToMultiLanguage("测试信息")));
            doc.Add(paraTitle);

            //table
            List<string> values = new List<string>
            {
                Globalization.MultiLanguage.ToMultiLanguage("样品备注") + "：" + measureInfo.SampleRemark,
                Globalization.MultiLanguage.ToMultiLanguage("客户信息") + "：" + measureInfo.CustomerInfo,
                Globalization.MultiLanguage.ToMultiLanguage("操作人员") + "：" + measureInfo.OperatorPerson,
                $"{Globalization.MultiLanguage.ToMultiLanguage("测试时间")}：{measureInfo.CreateTime:yyyy-MM-dd}"
            };

            PdfPTable table = new PdfPTable(2) { WidthPercentage = 100 };
            table.SetWidths(new int[] { 50, 50 });
            table.SpacingAfter = 10;
            for (int i = 0; i < values.Count; i++)
            {
                PdfPCell cell = new PdfPCell(new Phrase(values[i], font)) { Border = PdfPCell.NO_BORDER };
                table.AddCell(cell);
            }
            doc.Add(table);
        }

        /// <summary>
        /// 绘制统计结果
        /// </summary>
        /// <param name="doc">文件流</param>
        /// <param name="font">字体</param>
        /// <param name="statisticalMeasureResultItem">统计结果</param>
        private static void DrawStatisticalResult(Document doc, Font font, SampleResultItem statisticalMeasureResultItem)
        {
            // Ten statistics become five rows of two. Each value is concatenated as its string
            // form, unformatted.
            Paragraph paraTitle = new Paragraph() { Alignment = Element.ALIGN_LEFT, Font = font, SpacingAfter = 10 };
            paraTitle.Add(new Chunk(Globalization.MultiLanguage.ToMultiLanguage("统计结果")));
            doc.Add(paraTitle);

            List<string> values = new List<string>
            {
                Globalization.MultiLanguage.ToMultiLanguage("平均UPF") + "：" + statisticalMeasureResultItem.AvgUPF,
                Globalization.MultiLanguage.ToMultiLanguage("平均UVA透过率") + "：" + statisticalMeasureResultItem.AvgUVA,
                Globalization.MultiLanguage.ToMultiLanguage("平均UVB透过率") + "：" + statisticalMeasureResultItem.AvgUVB,
                Globalization.MultiLanguage.ToMultiLanguage("平均UVA阻隔率") + "：" + statisticalMeasureResultItem.AvgUVACut,
                Globalization.MultiLanguage.ToMultiLanguage("平均UVB阻隔率") + "：" + statisticalMeasureResultItem.AvgUVBCut,
                Globalization.MultiLanguage.ToMultiLanguage("UPF标准差") + "：" + statisticalMeasureResultItem.StdUPF,
                Globalization.MultiLanguage.ToMultiLanguage("UVA标准差") + "：" + statisticalMeasureResultItem.StdUVA,
                Globalization.MultiLanguage.ToMultiLanguage("UVB标准差") + "："+ statisticalMeasureResultItem.StdUVB,
                Globalization.MultiLanguage.ToMultiLanguage("UPF相对标准差") + "：" + statisticalMeasureResultItem.RstdUPF,
                Globalization.MultiLanguage.ToMultiLanguage("UPF计算值") + "：" + statisticalMeasureResultItem.UPFCalcValue,
            };

            PdfPTable table = new PdfPTable(2) { WidthPercentage = 100 };
            table.SetWidths(new int[] { 50, 50 });
            table.SpacingAfter = 10;
            for (int i = 0; i < values.Count; i++)
            {
                PdfPCell cell = new PdfPCell(new Phrase(values[i], font)) { Border = PdfPCell.NO_BORDER };
                table.AddCell(cell);
            }
            doc.Add(table);
        }

        /// <summary>
        /// 绘制样品测量结果
        /// </summary>
        /// <param name="doc">文档</param>
        /// <param name="font">字体</param>
        /// <param name="sampleResults">sampleResults</param>
        private static void DrawSampleResult(Document doc, Font font, List<SampleResultItem> sampleResults)
        {
            // The header row and body rows share one nine-column table, which fills cells left to
            // right and wraps every nine. Each sample must therefore add exactly nine values, in
            // header order.
            Paragraph paraTitle = new Paragraph() { Alignment = Element.ALIGN_LEFT, Font = font, SpacingAfter = 10 };
            paraTitle.Add(new Chunk(Globalization.MultiLanguage.ToMultiLanguage("测量结果")));
            doc.Add(paraTitle);

            List<string> values = new List<string>();
            values.Add(Globalization.MultiLanguage.ToMultiLanguage("样品名称"));
            values.Add(Globalization.MultiLanguage.ToMultiLanguage("标准"));
            values.Add(Globalization.MultiLanguage.ToMultiLanguage(Globalization.MultiLanguage.ToMultiLanguage("UPF评价")));
            values.Add(Globalization.MultiLanguage.ToMultiLanguage("平均UPF"));
            values.Add(Globalization.MultiLanguage.ToMultiLanguage("UPF计算值"));
            values.Add(Globalization.MultiLanguage.ToMultiLanguage("UPF标准差"));
            values.Add(Globalization.MultiLanguage.ToMultiLanguage("平均UVA透过率"));
            values.Add(Globalization.MultiLanguage.ToMultiLanguage("平均UVB透过率"));
            values.Add(Globalization.MultiLanguage.ToMultiLanguage("采集时间"));

            // Nine equal-width columns across the full content width.
            PdfPTable table = new PdfPTable(9) { WidthPercentage = 100 }; //设置表格宽度为页面的100%
            table.SetWidths(new int[] { 1, 1, 1, 1, 1, 1, 1, 1, 1 }); // 设置每列的宽度比例
            for (int i = 0; i < values.Count; i++)
            {
                // The header cells use padding 4, while the body cells below use 8.
                PdfPCell cell = new PdfPCell(new Phrase(values[i], font))
                {
                    HorizontalAlignment = Element.ALIGN_CENTER, // 设置单元格内容居中对齐
                    VerticalAlignment = Element.ALIGN_MIDDLE,   // 设置单元格内容垂直居中
                    MinimumHeight = 46,                         // 设置单元格的最小高度
                    Padding = 4                                 // 设置单元格的内边距
                };
                table.AddCell(cell);
            }

            // The label list is reused for body values, now that the header cells are in the
            // table.
            values.Clear();
            // For example, three samples add 27 cells, forming rows 2 to 4. An empty list leaves
            // only the header row.
            for (int i = 0; i < sampleResults.Count; i++)
            {
                SampleResultItem sampleResultItem = sampleResults[i];
                values.Add(sampleResultItem.Name);
                values.Add(sampleResultItem.Standard);
                values.Add(sampleResultItem.UPFEvaluation);
                values.Add(sampleResultItem.AvgUPF);
                values.Add(sampleResultItem.UPFCalcValue);
                values.Add(sampleResultItem.StdUPF);
                values.Add(sampleResultItem.AvgUVA);
                values.Add(sampleResultItem.AvgUVB);
                values.Add(sampleResultItem.CreateTime);
            }

            for (int i = 0; i < values.Count; i++)
            {
                PdfPCell cell = new PdfPCell(new Phrase(values[i], font))
                {
                    HorizontalAlignment = Element.ALIGN_CENTER, // 设置单元格内容居中对齐
                    VerticalAlignment = Element.ALIGN_MIDDLE,   // 设置单元格内容垂直居中
                    MinimumHeight = 46,                         // 设置单元格的最小高度
                    Padding = 8                                 // 设置单元格的内边距
                };
                table.AddCell(cell);
            }

            doc.Add(table);
        }

        /// <summary>
        /// 绘制测量结果
        /// </summary>
        /// <param name="doc">文件流</param>
        /// <param name="font">字体</param>
        /// <param name="singleMeasureResults">singleMeasureResults</param>
        private static void DrawMeasureResult(Document doc, Font font, List<SingleMeasureResultItem> singleMeasureResults)
        {
            // Same layout as the sample table, but with seven columns, one row per single test.
            Paragraph paraTitle = new Paragraph() { Alignment = Element.ALIGN_LEFT, Font = font, SpacingAfter = 10 };
            paraTitle.Add(new Chunk(Globalization.MultiLanguage.ToMultiLanguage("测量结果")));
            doc.Add(paraTitle);

            List<string> values = new List<string>();
            values.Add(Globalization.MultiLanguage.ToMultiLanguage("测试名称"));
            values.Add(Globalization.MultiLanguage.ToMultiLanguage("UPF"));
            values.Add(Globalization.MultiLanguage.ToMultiLanguage("平均透过率"));
            values.Add(Globalization.MultiLanguage.ToMultiLanguage("UVA透过率"));
            values.Add(Globalization.MultiLanguage.ToMultiLanguage("UVB透过率"));
            values.Add(Globalization.MultiLanguage.ToMultiLanguage("UVA阻隔率"));
            values.Add(Globalization.MultiLanguage.ToMultiLanguage("UVB阻隔率"));

            // Each test must add exactly seven values, in header order, to keep the columns
            // aligned.
            PdfPTable table = new PdfPTable(7) { WidthPercentage = 100 }; //设置表格宽度为页面的100%
            table.SetWidths(new int[] { 1, 1, 1, 1, 1, 1, 1 }); // 设置每列的宽度比例
            for (int i = 0; i < values.Count; i++)
            {
                PdfPCell cell = new PdfPCell(new Phrase(values[i], font))
                {
                    HorizontalAlignment = Element.ALIGN_CENTER, // 设置单元格内容居中对齐
                    VerticalAlignment = Element.ALIGN_MIDDLE,   // 设置单元格内容垂直居中
                    MinimumHeight = 46,                         // 设置单元格的最小高度
                    Padding = 8                                 // 设置单元格的内边距
                };
                table.AddCell(cell);
            }

            values.Clear();
            // Values are added as given, so any formatting comes from SingleMeasureResultItem.
            for (int i = 0; i < singleMeasureResults.Count; i++)
            {
                SingleMeasureResultItem sampleResultItem = singleMeasureResults[i];
                values.Add(sampleResultItem.TestName);
                values.Add(sampleResultItem.UPF);
                values.Add(sampleResultItem.AvgTransSpectrum);
                values.Add(sampleResultItem.UVA);
                values.Add(sampleResultItem.UVB);
                values.Add(sampleResultItem.UVACut);
                values.Add(sampleResultItem.UVBCut);
            }

            for (int i = 0; i < values.Count; i++)
            {
                PdfPCell cell = new PdfPCell(new Phrase(values[i], font))
                {
                    HorizontalAlignment = Element.ALIGN_CENTER, // 设置单元格内容居中对齐
                    VerticalAlignment = Element.ALIGN_MIDDLE,   // 设置单元格内容垂直居中
                    MinimumHeight = 46,                         // 设置单元格的最小高度
                    Padding = 8                                 // 设置单元格的内边距
                };
                table.AddCell(cell);
            }

            doc.Add(table);
        }

        /// <summary>
        /// 绘制透过率图片
        /// </summary>
        /// <param name="doc">文件流</param>
        /// <param name="font">字体</param>
        /// <param name="image">图片</param>
        private static void DrawTransSpectrumImage(Document doc, Font font, Image image)
        {
            // The heading uses the caller's font with 32pt spacing above and below to separate the
            // chart.
            Paragraph paraTitle = new Paragraph() { Alignment = Element.ALIGN_LEFT, Font = font, SpacingAfter = 32, SpacingBefore = 32 };
            paraTitle.Add(new Chunk(Globalization.MultiLanguage.ToMultiLanguage("透过率曲线")));
            // The System.Drawing image is encoded as BMP into memory so iTextSharp can read it
            // from bytes.
            var bmp = new MemoryStream(); image.Save(bmp, ImageFormat.Bmp);
            var img = iTextSharp.text.Image.GetInstance(bmp.ToArray());
            // Aspect ratio width/height: an 800 x 400 bitmap gives 2.
            float scalePercent = img.Width / img.Height; // 计算比例         
            // ScaleToFit keeps the aspect ratio inside a box as wide as the content area. On A4
            // (595pt) with 36pt margins the box is 523 wide, and at ratio 2 it is 261.5 high.
            img.ScaleToFit(doc.PageSize.Width - doc.LeftMargin - doc.RightMargin, (doc.PageSize.Width - doc.LeftMargin - doc.RightMargin) / scalePercent); // 缩放到页面大小

            // The heading is added before the image so it appears above it.
            doc.Add(paraTitle);
            doc.Add(img);
        }

        #endregion - 创建PDF测量报告 --

    }
}
