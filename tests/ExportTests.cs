/*
 * Runs the form's export methods into temporary files, reads the files back with NPOI and checks
 * cell positions and values in both .xls and .xlsx. The report tests insert rows and query on an
 * opened form first, so each export works on that query's results. The side-by-side test calls the
 * two format-specific writers directly with hand-built tables. Tables are expected with a title at
 * row 34, headers at row 35 and data from row 36.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NPOI.SS.UserModel;
using Xunit;
using 数据分析处理软件;

namespace tests
{
    [Collection("stand-in")]
    public class ExportTests
    {
        /// <summary>
        /// Writes to a fresh temporary path named by a new Guid, so no case reuses another's file,
        /// and returns the workbook parsed from it; message gets what Ui.CloseMessageBoxes returns
        /// around the write.
        /// </summary>
        static IWorkbook Export(string extension, Action<string> write, out string message)
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + extension);
            message = Ui.CloseMessageBoxes(() => write(file));
            using (FileStream stream = File.OpenRead(file))
            {
                // WorkbookFactory.Create picks the format from the stream's content, so one helper
                // reads both extensions.
                IWorkbook workbook = WorkbookFactory.Create(stream);
                File.Delete(file);
                return workbook;
            }
        }

        [Theory]
        [InlineData(".xlsx")]
        [InlineData(".xls")]
        public void Export_writes_the_report_with_info_picture_table_and_series(string extension)
        {
            // The day of the month is 10 plus the extension length (15 for .xlsx, 14 for .xls), so
            // the two cases insert on different days.
            DateTime day = new DateTime(2026, 11, 10 + extension.Length);
            // The ten values after the time follow series order; the second row's first value 13.5
            // and ninth value 56 are read back below.
            QueryTests.Insert(day.ToString("yyyy-MM-dd 08:00:00"), 12.5, 1.2, 300, 310, 10, 80, 900, 0, 55, 45);
            QueryTests.Insert(day.ToString("yyyy-MM-dd 09:00:00"), 13.5, 1.3, 313, 323, 10, 85, 985, 0, 56, 45);
            using (Form1 form = Ui.Open())
            {
                CheckedListBox series = form.Find<CheckedListBox>("clb_series");
                // Series 0 and 8 become the data sheet's two value columns, each followed by its
                // unit column.
                series.SetItemChecked(0, true);
                series.SetItemChecked(8, true);
                QueryTests.Query(form, day, day.AddHours(23));
                // The edited info cell must reach the report at row 3, column 12, beside its label
                // in column 10.
                form.Find<DataGridView>("dgv_info").Rows[5].Cells[2].Value = "DN100";

                ISheet report = Export(extension, form.Export_Report, out string message).GetSheet("分析报告");

                Assert.Equal("文件保存成功", message);
                Assert.Equal("超声波流量计测试报告", report.GetRow(0).GetCell(0).StringCellValue);
                Assert.Equal("管道规格", report.GetRow(3).GetCell(10).StringCellValue);
                Assert.Equal("DN100", report.GetRow(3).GetCell(12).StringCellValue);
                Assert.Equal(form.Fileinfo_ex, new[] { 2, 3, 4 }.Select(r => report.GetRow(r).GetCell(14).StringCellValue));
                Assert.Equal("查询数据", report.GetRow(34).GetCell(0).StringCellValue);
                Assert.Equal("Flow_rate", report.GetRow(35).GetCell(2).StringCellValue);
                // Row 37 is the second data row, so its column 2 holds the first series at 09:00,
                // 13.5.
                Assert.Equal(13.5, report.GetRow(37).GetCell(2).NumericCellValue);
                Assert.Single(report.Workbook.GetAllPictures());
                ISheet data = report.Workbook.GetSheet("报告数据");
                Assert.Equal("瞬时流量", data.GetRow(0).GetCell(1).StringCellValue);
                Assert.Equal("温度1", data.GetRow(0).GetCell(3).StringCellValue);
                // Row 2 of the data sheet is the second reading, so its time, value and unit come
                // from the 09:00 insert.
                Assert.Equal(day.ToString("yyyy-MM-dd 09:00:00"), data.GetRow(2).GetCell(0).StringCellValue);
                Assert.Equal(13.5, data.GetRow(2).GetCell(1).NumericCellValue);
                Assert.Equal("m³/h", data.GetRow(2).GetCell(2).StringCellValue);
                Assert.Equal(56, data.GetRow(2).GetCell(3).NumericCellValue);
                Assert.Equal("℃", data.GetRow(2).GetCell(4).StringCellValue);
            }
        }

        [Theory]
        [InlineData(".xlsx")]
        [InlineData(".xls")]
        public void Side_by_side_tables_keep_each_other_and_every_value(string extension)
        {
            DataTable first = new DataTable();
            first.Columns.Add("Time", typeof(DateTime));
            first.Columns.Add("Big", typeof(long));
            first.Columns.Add("Ratio", typeof(float));
            first.Rows.Add(new DateTime(2026, 12, 1), 5000000000L, 0.5f);
            DataTable second = new DataTable();
            second.Columns.Add("Time", typeof(DateTime));
            second.Columns.Add("Name", typeof(string));
            second.Rows.Add(new DateTime(2026, 12, 1), "B1");
            DataTable[] tables = { first, second };
            string[] names = { "A", "B" };
            // X is the header row and Y the start column: titles land one row above, and headers
            // start two columns to the right, so B's Name is in column 8.
            Point[] location = { new Point(35, 0), new Point(35, 6) };
            ISheet report;
            using (Form1 form = Ui.Open())
            {
                report = Export(extension, file =>
                {
                    if (extension == ".xls")
                        form.Export_ForUp03(file, tables, names, location, 2, "", new string[3, 3], new List<int>());
                    else
                        form.Export_ForUp07(file, tables, names, location, 2, "", new string[3, 3], new List<int>());
                }, out string message).GetSheetAt(0);
            }

            Assert.Equal("A", report.GetRow(34).GetCell(0).StringCellValue);
            Assert.Equal("B", report.GetRow(34).GetCell(6).StringCellValue);
            Assert.Equal("Big", report.GetRow(35).GetCell(2).StringCellValue);
            Assert.Equal("Name", report.GetRow(35).GetCell(8).StringCellValue);
            // 5000000000 is beyond the int range but must come back as a number, while the float
            // is expected as its ToString text.
            Assert.Equal(5000000000, report.GetRow(36).GetCell(2).NumericCellValue);
            Assert.Equal(0.5f.ToString(), report.GetRow(36).GetCell(3).StringCellValue);
            Assert.Equal("B1", report.GetRow(36).GetCell(8).StringCellValue);
        }

        [Fact]
        public void With_no_series_checked_only_the_report_sheet_is_written()
        {
            using (Form1 form = Ui.Open())
            {
                QueryTests.Query(form, new DateTime(2026, 12, 1), new DateTime(2026, 12, 1, 23, 0, 0));

                IWorkbook workbook = Export(".xlsx", form.Export_Report, out string message);

                // One sheet means no data sheet was added; a last row index of 59 means 24 data
                // rows after the header at 35.
                Assert.Equal(1, workbook.NumberOfSheets);
                Assert.Equal(24 + 35, workbook.GetSheetAt(0).LastRowNum);
            }
        }

        [Fact]
        public void A_200_row_query_exports_to_xls()
        {
            StandIn.Exec("insert into FlowData values " + string.Join(", ", Enumerable.Range(0, 200).Select(i =>
                "('" + new DateTime(2026, 11, 4).AddMinutes(i).ToString("yyyy-MM-dd HH:mm:ss") + "', " + i + ", 1, 2, 3, 4, 5, 6, 7, 8, 9)")));
            using (Form1 form = Ui.Open())
            {
                QueryTests.Query(form, new DateTime(2026, 11, 4), new DateTime(2026, 11, 5));

                ISheet report = Export(".xls", form.Export_Report, out string message).GetSheetAt(0);

                Assert.Equal("文件保存成功", message);
                // Data starts at row 36, so row 35 + 200 holds the last insert, 199.
                Assert.Equal(199, report.GetRow(35 + 200).GetCell(2).NumericCellValue);
            }
        }
    }
}
