/*
 * Writes a DataTable into a new single-sheet workbook and saves it to fileName. The legacy binary
 * format is used only for a ".xls" extension, matched case-insensitively; any other extension, or
 * none, gets the XML format. One running row index lays out the optional title, then the
 * column-name header, then one row per data row. Any exception, from building the sheet to writing
 * the file, becomes the returned message, so callers test for an empty string instead of catching.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;

namespace Excel
{
    /// <summary>
    /// 导出 Excel：.xls 用 HSSF，其余（.xlsx）用 XSSF。
    /// </summary>
    public static class ExcelHelper
    {
        /// <summary>
        /// 把表格写入一个工作表：首行列名，其后每行一条数据，能读成数字的单元格写成数字。
        /// title 不为空时写在列名之上的第一行。成功返回空字符串，失败返回错误信息。
        /// </summary>
        public static string ExportToExcel(DataTable table, string title, string sheetName, string fileName)
        {
            try
            {
                IWorkbook workbook = Path.GetExtension(fileName).Equals(".xls", StringComparison.OrdinalIgnoreCase)
                    ? (IWorkbook)new HSSFWorkbook() : new XSSFWorkbook();
                // An empty sheet name falls back to "Sheet1", and CreateSafeSheetName replaces
                // characters that sheet names cannot hold, so an odd name does not make
                // CreateSheet fail.
                ISheet sheet = workbook.CreateSheet(WorkbookUtil.CreateSafeSheetName(string.IsNullOrEmpty(sheetName) ? "Sheet1" : sheetName));
                int rowIndex = 0;
                if (!string.IsNullOrEmpty(title))
                    sheet.CreateRow(rowIndex++).CreateCell(0).SetCellValue(title);
                IRow header = sheet.CreateRow(rowIndex++);
                for (int i = 0; i < table.Columns.Count; i++)
                    header.CreateCell(i).SetCellValue(table.Columns[i].ColumnName);
                foreach (DataRow dataRow in table.Rows)
                {
                    IRow row = sheet.CreateRow(rowIndex++);
                    for (int i = 0; i < table.Columns.Count; i++)
                    {
                        // Formatting and parsing both use the invariant culture, so "3.5" becomes
                        // a numeric cell whatever the system locale. DBNull converts to an empty
                        // string, fails the parse and is written as an empty text cell.
                        string text = Convert.ToString(dataRow[i], CultureInfo.InvariantCulture);
                        if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out double number))
                            row.CreateCell(i).SetCellValue(number);
                        else
                            row.CreateCell(i).SetCellValue(text);
                    }
                }
                // FileMode.Create overwrites an existing file. The file is only opened after the
                // whole sheet is built, so a failure while filling cells leaves any existing file
                // untouched.
                using (var stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                {
                    workbook.Write(stream);
                }
                return "";
            }
            catch (Exception e)
            {
                return e.Message;
            }
        }
    }
}
