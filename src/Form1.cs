/*
 * Queries a table for records whose ten series fall between bounds typed by the user, plots the
 * chosen series against time with ZedGraph, and exports a report workbook with NPOI.
 * btn_query_Click reads the bounds and calls getUserInfo. It keeps the returned DataTable in
 * dt_query, the converted records in ls_data_Filtered_show, and the table name and picker times in
 * Fileinfo_ex, then draws the chart and enables export. btn_export_Click passes a file name to
 * Export_Report, which saves the chart to a temporary JPEG, gathers the values typed in dgv_info
 * and the checked series, and hands all of it to a writer chosen by file extension. The writers
 * read the fields left by the last query, so a report shows that query's data together with the
 * series checked at export time.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZedGraph;
using System.Drawing.Imaging;
using System.Data.OleDb;
using System.IO;
using NPOI;
using NPOI.XSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.XSSF.Util;
using NPOI.Util;
using NPOI.SS.UserModel;
using NPOI.POIFS;
using NPOI.SS.Util;
using System.Data.SQLite;
using System.Windows.Forms.VisualStyles;
using HorizontalAlignment = NPOI.SS.UserModel.HorizontalAlignment;
using VerticalAlignment = NPOI.SS.UserModel.VerticalAlignment;
using BorderStyle = NPOI.SS.UserModel.BorderStyle;
namespace 数据分析处理软件
{
    public partial class Form1 : Form
    {
        //报告信息的项目名, dgv_info 第 3i+j 行是 Fileinfo[i,j]
        string[,] Fileinfo = { { "测试单位", "测试人员", "测试日期" }, { "仪表型号", "仪表编号", "管道规格" }, { "安装方式", "测试介质", "备注" } };
        //最近一次查询的表名、开始时间、结束时间
        public string[] Fileinfo_ex = new string[3];
        //第k个系列(从1起)是下面数组的第k-1项, 也是每条记录 info 的第k-1项
        string[] units = { "m³/h", "m/s", "m³", "m³", "m³", "kW", "kWh", "kWh", "℃", "℃" };
        /// <summary>
        /// Besides axis naming, these labels serve as curve names, as headers of the exported data
        /// sheet and in the bound error message.
        /// </summary>
        string[] Y_axis_lables = { "瞬时流量", "流速", "净累积流量", "正累积流量", "负累积流量", "瞬时热量", "累积热量", "累积冷量", "温度1", "温度2" };
        //最近一次查询的记录和表
        public List<Data_Filtered> ls_data_Filtered_show = new List<Data_Filtered>();
        /// <summary>
        /// The raw DataTable of the last successful query; the export writes its columns and rows
        /// as they are.
        /// </summary>
        DataTable dt_query;
        bool isChange_measure_value_3, isChange_measure_value_4;
        bool isChange_paramSettng_value_1, isChange_paramSettng_value_2, isChange_paramSettng_value_5, isChange_paramSettng_value_8;
        double x_measure_value_3, x_measure_value_4;
        double x_paramSetting_value_1, x_paramSetting_value_2, x_paramSetting_value_5, x_paramSetting_value_8;

        public Form1()
        {
            InitializeComponent();
            // Fileinfo.Length counts all 9 elements of the 3×3 array, so i/3 and i%3 walk it row
            // by row: i = 5 gives row 1, column 2, "管道规格". Column 2 of each grid row starts empty;
            // that is the cell the user types into and that Export_Report reads back.
            for (int i = 0; i < Fileinfo.Length; i++)
            {
                dgv_info.Rows.Add(i + 1, Fileinfo[i / 3, i % 3], "");
            }
            // The X axis is a date axis, so curve points must carry XDate values, as drawChart
            // gives them; the pane title stays empty until a query sets it.
            GraphPane pane = zedGraphControl1.GraphPane;
            pane.Title.Text = "";
            pane.XAxis.Title.Text = "时间";
            pane.YAxis.Title.Text = "";
            pane.XAxis.Type = AxisType.Date;
            pane.XAxis.Scale.Format = "MM-dd HH:mm";
        }

        /// <summary>
        /// Reads the 20 bound boxes (an empty box sets no bound on that side), queries the table
        /// and draws the checked series. Text that is not a number, or a failed query, only shows
        /// a message.
        /// </summary>
        private void btn_query_Click(object sender, EventArgs e)
        {
            // Slots 0-9 hold the lower bounds of the ten series and slots 10-19 the upper bounds,
            // both in the order of Y_axis_lables.
            double[] bounds = new double[20];
            for (int k = 0; k < bounds.Length; k++)
            {
                // Maps k to a box name: k = 2 gives "textbox_3_min" and k = 12 gives
                // "textbox_3_max". Controls.Find searches nested controls too, and [0] expects the
                // box to exist.
                string name = "textbox_" + (k % 10 + 1) + (k < 10 ? "_min" : "_max");
                string text = Controls.Find(name, true)[0].Text.Trim();
                if (text == "")
                {
                    // An empty box becomes the widest possible bound, so any value passes on that
                    // side.
                    bounds[k] = k < 10 ? double.MinValue : double.MaxValue;
                }
                else if (!double.TryParse(text, out bounds[k]))
                {
                    // The first bad box stops here, before any field changes, so the chart and
                    // data of the previous query stay as they were.
                    MessageBox.Show(Y_axis_lables[k % 10] + (k < 10 ? "最小值" : "最大值") + "不是数字: " + text);
                    return;
                }
            }
            DataTable dt;
            try
            {
                // All ten minimums come first, then all ten maximums, passed by position, so
                // getUserInfo's parameters have to follow that same order.
                dt = getUserInfo(tb_tableName.Text, bounds[0], bounds[1], bounds[2], bounds[3], bounds[4], bounds[5], bounds[6], bounds[7], bounds[8], bounds[9], bounds[10], bounds[11], bounds[12], bounds[13], bounds[14], bounds[15], bounds[16], bounds[17], bounds[18], bounds[19]);
            }
            catch (Exception ex)
            {
                // A SqlException shows only its first error's message and any other exception
                // shows its own; either way the previous results are kept.
                MessageBox.Show(ex is System.Data.SqlClient.SqlException sqlEx ? sqlEx.Errors[0].Message : ex.Message);
                return;
            }
            // The table and the converted records are replaced together, so the chart and the
            // export describe the same query.
            dt_query = dt;
            ls_data_Filtered_show.Clear();
            foreach (DataRow row in dt.Rows)
            {
                Data_Filtered data = new Data_Filtered();
                data.date = Convert.ToDateTime(row["Time"]);
                // Values are read by position: info[k] comes from column k + 1, so the table has
                // to hold the series in the order of units, starting at its second column.
                for (int k = 0; k < data.info.Length; k++)
                {
                    data.info[k] = Convert.ToDouble(row[k + 1]);
                }
                ls_data_Filtered_show.Add(data);
            }
            // Set only after a successful query. The chart takes element 0 as its title, and the
            // report prints all three beside the info rows. The times are the pickers' values at
            // this moment.
            Fileinfo_ex = new string[] { tb_tableName.Text, dtp_startTime.Value.ToString("yyyy-MM-dd HH:mm:ss"), dtp_endTime.Value.ToString("yyyy-MM-dd HH:mm:ss") };
            // drawChart reads ls_data_Filtered_show and Fileinfo_ex, so it has to run after both
            // are set.
            drawChart();
            btn_export.Enabled = true;
        }

        /// <summary>
        /// One curve per checked series of clb_series, from ls_data_Filtered_show, dates on X.
        /// </summary>
        private void drawChart()
        {
            GraphPane pane = zedGraphControl1.GraphPane;
            // Old curves are removed first, so each query starts from an empty chart.
            pane.CurveList.Clear();
            pane.Title.Text = Fileinfo_ex[0];
            Color[] colors = { Color.Blue, Color.Red, Color.Green, Color.Orange, Color.Purple, Color.Brown, Color.Magenta, Color.Teal, Color.Olive, Color.Black };
            // The series index k picks the label, unit, color and value info[k] together, so
            // series 0 is always a blue 瞬时流量 curve in m³/h.
            foreach (int k in clb_series.CheckedIndices)
            {
                PointPairList list = new PointPairList();
                foreach (Data_Filtered data in ls_data_Filtered_show)
                {
                    // Every record adds one point, so each curve has as many points as the last
                    // query returned rows.
                    list.Add(new XDate(data.date), data.info[k]);
                }
                pane.AddCurve(Y_axis_lables[k] + "(" + units[k] + ")", list, colors[k], SymbolType.None);
            }
            // AxisChange recalculates the scale ranges from the new curves before Invalidate
            // repaints; without it the axes would keep the ranges of the previous data.
            zedGraphControl1.AxisChange();
            zedGraphControl1.Invalidate();
        }

        private void btn_export_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            // The extension of the chosen name, not the filter index, decides the format in
            // Export_Report.
            dialog.Filter = "Excel 2007(*.xlsx)|*.xlsx|Excel 97-2003(*.xls)|*.xls";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                Export_Report(dialog.FileName);
            }
        }

        /// <summary>
        /// Writes the report of the last query to excelName: the chart as a picture, the info typed
        /// in dgv_info, the checked series and the query's table. ".xls" gives the Excel 97-2003
        /// format, any other name the 2007 one.
        /// </summary>
        public void Export_Report(string excelName)
        {
            // GetTempFileName creates an empty file with a unique name; the chart image overwrites
            // it, and the finally block deletes it whether or not the export throws.
            string picFilePath = Path.GetTempFileName();
            try
            {
                zedGraphControl1.GetImage().Save(picFilePath, ImageFormat.Jpeg);
                string[,] info = new string[3, 3];
                for (int i = 0; i < info.Length; i++)
                {
                    // Reads column 2 of grid row i into info[i/3, i%3], the inverse of the
                    // constructor's layout, so info[r,c] is the value typed for label
                    // Fileinfo[r,c]. Convert.ToString turns an untouched null cell into an empty
                    // string.
                    info[i / 3, i % 3] = Convert.ToString(dgv_info.Rows[i].Cells[2].Value);
                }
                // Checked indices become 1-based series numbers here; the writer subtracts 1 again
                // when it indexes info, units and Y_axis_lables.
                List<int> datalist = clb_series.CheckedIndices.Cast<int>().Select(k => k + 1).ToList();
                DataTable[] dtSources = { dt_query };
                string[] dataTableNames = { "查询数据" };
                // X is the 0-based sheet row of the table header and Y its first column, so the
                // table title goes in row 34, the header in row 35 and the data from row 36, below
                // the info block and the picture.
                Point[] location = { new Point(35, 0) };
                // ToLower makes "A.XLS" and "a.xls" both choose the 97-2003 writer.
                if (Path.GetExtension(excelName).ToLower() == ".xls")
                {
                    Export_ForUp03(excelName, dtSources, dataTableNames, location, 1, picFilePath, info, datalist);
                }
                else
                {
                    Export_ForUp07(excelName, dtSources, dataTableNames, location, 1, picFilePath, info, datalist);
                }
            }
            finally
            {
                File.Delete(picFilePath);
            }
        }

        #region 导出Excel文件
        /// <summary>
        /// Builds an XSSF workbook. Sheet 分析报告 gets a title row, three rows of report info, the
        /// chart picture and each DataTable at its location; a second sheet, 报告数据, lists the
        /// checked series for each record. len is how many entries of dtSources, dataTableNames and
        /// location are used. Each location needs X of at least 1, since the table title goes in
        /// row X - 1, and must keep clear of rows 0 to 4, which CreateRow rebuilds after the tables
        /// are written.
        /// </summary>
        public void Export_ForUp07(string excelName, DataTable[] dtSources, string[] dataTableNames, Point[] location, int len, string picFilePath,string[,] info,List<int> datalist)

        {
            int picCol=5, picRow=18;
            XSSFWorkbook workbook = new XSSFWorkbook();
            ISheet sheet = workbook.CreateSheet("分析报告");
            ICellStyle dateStyle = workbook.CreateCellStyle();
            IDataFormat format = workbook.CreateDataFormat();
            // Date columns show only the date part, since this format has no time fields.
            dateStyle.DataFormat = format.GetFormat("yyyy-mm-dd");
            // 写入表头
            int i, j;
            for (int ij = 0; ij < len; ij++)
            {    
                // GetRow ?? CreateRow reuses a row that another table may already have created, so
                // tables can share a row without erasing each other's cells.
                IRow headerRow = sheet.GetRow(location[ij].X) ?? sheet.CreateRow(location[ij].X);

                #region 表头样式
                ICellStyle headStyle = workbook.CreateCellStyle();
                headStyle.Alignment = HorizontalAlignment.Center;//左右居中
                headStyle.VerticalAlignment = VerticalAlignment.Center;//上下居中
                headStyle.BorderBottom = BorderStyle.Thin;
                headStyle.BorderLeft = BorderStyle.Thin;
                headStyle.BorderRight = BorderStyle.Thin;
                headStyle.BorderTop = BorderStyle.Thin;
                headStyle.FillPattern = FillPattern.SolidForeground;
                headStyle.FillForegroundColor = NPOI.HSSF.Util.HSSFColor.Grey40Percent.Index;
                //设置字体
                IFont font = workbook.CreateFont();
                font.FontName = "Arial";
                font.FontHeightInPoints = 10;
                font.IsBold = true;
                headStyle.SetFont(font);
                #endregion
                for (int i1 = 0; i1 < dtSources[ij].Columns.Count; i1++)
                {
                    if (i1 == 0)
                    {
                        // The first column takes two merged cells, Y and Y + 1, and every later
                        // column shifts one cell right: with Y = 0, ordinal 0 fills cells 0-1 and
                        // ordinal 1 goes to cell 2. The second merged cell also gets headStyle so
                        // the border runs across the whole merge.
                        headerRow.CreateCell(location[ij].Y + dtSources[ij].Columns[i1].Ordinal).SetCellValue(dtSources[ij].Columns[i1].ColumnName);
                        sheet.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(location[ij].X, location[ij].X, location[ij].Y, location[ij].Y + 1));
                        headerRow.GetCell(location[ij].Y + dtSources[ij].Columns[i1].Ordinal).CellStyle = headStyle;
                        ICell cell_= headerRow.CreateCell(location[ij].Y + 1 + dtSources[ij].Columns[i1].Ordinal);
                        cell_.CellStyle = headStyle;

                    }
                    else
                    {
                        headerRow.CreateCell(location[ij].Y +dtSources[ij].Columns[i1].Ordinal+1).SetCellValue(dtSources[ij].Columns[i1].ColumnName);
                        headerRow.GetCell(location[ij].Y +dtSources[ij].Columns[i1].Ordinal+1).CellStyle = headStyle;
                    }
                }

                // Two styles and one font serve every data cell of the table. They are created once
                // per table, so the workbook's style count stays within Excel's limit.
                ICellStyle childStyle = workbook.CreateCellStyle();
                childStyle.Alignment = HorizontalAlignment.Left;//左对齐
                childStyle.BorderBottom = BorderStyle.Thin;
                childStyle.BorderLeft = BorderStyle.Thin;
                childStyle.BorderRight = BorderStyle.Thin;
                childStyle.BorderTop = BorderStyle.Thin;


                ICellStyle childStyleCenter = workbook.CreateCellStyle();
                childStyleCenter.Alignment = HorizontalAlignment.Center;//左右居中
                childStyleCenter.BorderBottom = BorderStyle.Thin;
                childStyleCenter.BorderLeft = BorderStyle.Thin;
                childStyleCenter.BorderRight = BorderStyle.Thin;
                childStyleCenter.BorderTop = BorderStyle.Thin;
                IFont childfont = workbook.CreateFont();
                childfont.FontName = "Arial";
                childfont.FontHeightInPoints = 10;
                childfont.IsBold = false;
                childStyle.SetFont(childfont);
                childStyleCenter.SetFont(childfont);

                // 写入数据，从表头的下一行开始
                for (i = 0; i < dtSources[ij].Rows.Count; i++)
                {
                    // Row i of the table lands in sheet row X + 1 + i, right under the header.
                    int index_row = i + location[ij].X + 1;
                    IRow dataRow = sheet.GetRow(index_row) ?? sheet.CreateRow(index_row);
                    for (j = 0; j < dtSources[ij].Columns.Count; j++)
                    {
                        DataColumn column = dtSources[ij].Columns[j];
                        ICell dataCell;
                        if (j == 0)
                        {
                            // Same layout as the header: column 0 merges cells Y and Y + 1, and
                            // column j goes to cell Y + j + 1.
                            dataCell = dataRow.CreateCell(location[ij].Y);
                            sheet.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(index_row, index_row, location[ij].Y, location[ij].Y + 1));
                            dataCell.CellStyle = childStyle;
                            ICell tempdataCell = dataRow.CreateCell(location[ij].Y + 1);
                            tempdataCell.CellStyle = childStyle;
                        }
                        else
                        {
                            dataCell = dataRow.CreateCell(location[ij].Y + j + 1);
                            dataCell.CellStyle = childStyleCenter;
                        }
                        string dtValue = dtSources[ij].Rows[i][j].ToString();
                        // The text form is written first as a fallback; the switch then overwrites
                        // it with a typed value where the column type allows.
                        dataCell.SetCellValue(dtValue);
                        switch (column.DataType.ToString())
                        {
                            case "System.String":
                                dataCell.SetCellValue(dtValue);
                                break;
                            case "System.DateTime":
                                DateTime dateV;
                                // A null or unparsable value keeps the text written above, so a
                                // null cell stays blank. In the cases below a failed parse gives
                                // the default value of the type (0 or false).
                                if (DateTime.TryParse(dtValue, out dateV))
                                    dataCell.SetCellValue(dateV);
                                // dateStyle replaces childStyle on date cells, so they carry the
                                // date format but not the thin borders.
                                dataCell.CellStyle = dateStyle;
                                break;
                            case "System.Boolean":
                                bool boolV = false;
                                bool.TryParse(dtValue, out boolV);
                                dataCell.SetCellValue(boolV);
                                break;
                            case "System.Int16":
                            case "System.Int32":
                            case "System.Int64":
                            case "System.Byte":
                                long intV = 0;
                                // All integer widths parse into a long, so Int64 values keep their
                                // full range.
                                long.TryParse(dtValue, out intV);
                                dataCell.SetCellValue(intV);
                                break;
                            case "System.Decimal":
                            case "System.Double":
                                double doubV = 0;
                                // Decimal values also go through a double parse, so digits beyond
                                // double precision are rounded.
                                double.TryParse(dtValue, out doubV);
                                dataCell.SetCellValue(doubV);
                                break;
                            case "System.DBNull":
                                dataCell.SetCellValue("");
                                break;
                            // Any column type not listed, such as Single or Guid, keeps its text.
                            default:
                                dataCell.SetCellValue(dtValue);
                                break;
                        }
                    }
                }
            }
            // The XSSFClientAnchor arguments are (dx1, dy1, dx2, dy2, col1, row1, col2, row2): the
            // picture starts at column 5, row 18.
            if (!(picFilePath == "" || picFilePath == null))
            {
                byte[] bytes = File.ReadAllBytes(picFilePath);
                int pictureIdx = workbook.AddPicture(bytes, NPOI.SS.UserModel.PictureType.JPEG);
                XSSFDrawing patriarch = (XSSFDrawing)sheet.CreateDrawingPatriarch();
                XSSFClientAnchor anchor = new XSSFClientAnchor(0, 0, 100, 50, picCol, picRow, picCol + 1, picRow + 1);
                XSSFPicture pict = (XSSFPicture)patriarch.CreatePicture(anchor, pictureIdx);
                pict.Resize(11.02, 15);
            }
            // 写入报告信息
            //创建一行（第1行）

            //合并单元格（合并第1行第1~第16个单元格,参数对应首行下标、尾行下标、首列下标、尾列下标）
            NPOI.SS.Util.CellRangeAddress area = new NPOI.SS.Util.CellRangeAddress(0, 0, 0, 15);
            // The title merges columns 0-15, the full width of the info block below it.
            sheet.AddMergedRegion(area);
            IRow myrow = sheet.CreateRow(0);
            //创建一个单元格样式，为标题设置格式
            ICellStyle cellStyle = workbook.CreateCellStyle();
            // Row height is in twips, so 700 is 35 points.
            myrow.Height = 700;
            //创建单元格字体样式，为文字设置格式
            IFont myFont = workbook.CreateFont();
            //设置文字大小
            myFont.FontHeightInPoints = 14;
            //设置文字粗体
            myFont.IsBold = true;
            myFont.FontName = "Arial";
            cellStyle.SetFont(myFont);
            //设置文字左对齐、底端对齐
            cellStyle.Alignment = HorizontalAlignment.Left;
            cellStyle.VerticalAlignment = VerticalAlignment.Bottom;
            cellStyle.BorderBottom = BorderStyle.Thin;
            cellStyle.BorderLeft = BorderStyle.None;
            cellStyle.BorderRight = BorderStyle.None;
            cellStyle.BorderTop = BorderStyle.None;
            // All 16 cells of the merge get the style, so the bottom border runs under the whole
            // title, not just cell 0.
            for (int i00 = 0; i00 < 16; i00++)
            {
                myrow.CreateCell(i00);
                myrow.GetCell(i00).CellStyle = cellStyle;
            }
            myrow.GetCell(0).SetCellValue("超声波流量计测试报告");
            ICellStyle cellStyle1 = workbook.CreateCellStyle();
            IFont myFont1 = workbook.CreateFont();
            //设置文字大小
            myFont1.FontHeightInPoints = 10;
            //设置文字粗体
            myFont1.IsBold = false;
            myFont1.FontName = "Arial";
            cellStyle1.SetFont(myFont1);
            //设置文字左对齐
            cellStyle1.Alignment = HorizontalAlignment.Left;
            cellStyle1.VerticalAlignment = VerticalAlignment.Center;
            cellStyle1.BorderBottom = BorderStyle.None;
            cellStyle1.BorderLeft = BorderStyle.None;
            cellStyle1.BorderRight = BorderStyle.None;
            cellStyle1.BorderTop = BorderStyle.None;
            ICellStyle cellStyle2 = workbook.CreateCellStyle();
            IFont myFont2 = workbook.CreateFont();
            //设置文字大小
            myFont2.FontHeightInPoints = 9;
            //设置文字粗体
            myFont2.IsBold = false;
            myFont2.FontName = "Arial";
            cellStyle2.SetFont(myFont2);
            //设置文字左对齐
            cellStyle2.Alignment = HorizontalAlignment.Left;
            cellStyle2.VerticalAlignment = VerticalAlignment.Center;
            cellStyle2.BorderBottom = BorderStyle.Thin;
            cellStyle2.BorderLeft = BorderStyle.None;
            cellStyle2.BorderRight = BorderStyle.None;
            cellStyle2.BorderTop = BorderStyle.None;
            // Rows 2 to 4 each hold one row of Fileinfo as three label/value pairs, at cells
            // 0-1/2-3, 5-6/7-8 and 10-11/12-13, then Fileinfo_ex[j1] at 14-15. Row 2 thus shows
            // the table name, row 3 the start time and row 4 the end time; row 1 stays empty as a
            // spacer.
            for (int j1 = 0; j1 < 3; j1++)
            {
                IRow myrow1 = sheet.CreateRow(j1 + 2);
                NPOI.SS.Util.CellRangeAddress area1 = new NPOI.SS.Util.CellRangeAddress(j1 + 2, j1 + 2, 0, 1);
                sheet.AddMergedRegion(area1);
                ICell Cellc11 = myrow1.CreateCell(0);
                Cellc11.SetCellValue(Fileinfo[j1, 0]);
                Cellc11.CellStyle = cellStyle1;
                area1 = new NPOI.SS.Util.CellRangeAddress(j1 + 2, j1 + 2, 2, 3);
                sheet.AddMergedRegion(area1);
                Cellc11 = myrow1.CreateCell(0 + 2);
                Cellc11.SetCellValue(info[j1, 0]);
                // Both cells of each value merge get cellStyle2, so its bottom border underlines
                // the full merged width.
                Cellc11.CellStyle = cellStyle2; Cellc11 = myrow1.CreateCell(0 + 3);
                Cellc11.CellStyle = cellStyle2;
                area1 = new NPOI.SS.Util.CellRangeAddress(j1 + 2, j1 + 2, 5, 6);
                sheet.AddMergedRegion(area1);
                Cellc11 = myrow1.CreateCell(5);
                Cellc11.SetCellValue(Fileinfo[j1, 1]);
                Cellc11.CellStyle = cellStyle1;
                area1 = new NPOI.SS.Util.CellRangeAddress(j1 + 2, j1 + 2, 7, 8);
                sheet.AddMergedRegion(area1);
                Cellc11 = myrow1.CreateCell(7);
                Cellc11.SetCellValue(info[j1, 1]);
                Cellc11.CellStyle = cellStyle2; Cellc11 = myrow1.CreateCell(8);
                Cellc11.CellStyle = cellStyle2;
                area1 = new NPOI.SS.Util.CellRangeAddress(j1 + 2, j1 + 2, 10, 11);
                sheet.AddMergedRegion(area1);
                Cellc11 = myrow1.CreateCell(10);
                Cellc11.SetCellValue(Fileinfo[j1, 2]);
                Cellc11.CellStyle = cellStyle1;
                area1 = new NPOI.SS.Util.CellRangeAddress(j1 + 2, j1 + 2, 12, 13);
                sheet.AddMergedRegion(area1);
                Cellc11 = myrow1.CreateCell(12);
                Cellc11.SetCellValue(info[j1, 2]);
                Cellc11.CellStyle = cellStyle2; Cellc11 = myrow1.CreateCell(13);
                myrow1.GetCell(13).CellStyle = cellStyle2;
                area1 = new NPOI.SS.Util.CellRangeAddress(j1 + 2, j1 + 2, 14, 15);
                sheet.AddMergedRegion(area1);
                Cellc11 = myrow1.CreateCell(14);
                // This entry has no label cell; it fills the last merge of the row on its own.
                Cellc11.SetCellValue(Fileinfo_ex[j1]);
                Cellc11.CellStyle = cellStyle2; Cellc11 = myrow1.CreateCell(15);
                Cellc11.CellStyle = cellStyle2;
            }
            #region 标题名称表格
            ICellStyle cellStyle3 = workbook.CreateCellStyle();
            IFont myFont3 = workbook.CreateFont();
            //设置文字大小
            myFont3.FontHeightInPoints = 10;
            //设置文字粗体
            myFont3.IsBold = true;
            myFont3.FontName = "Arial";
            cellStyle3.SetFont(myFont3);
            //设置文字水平居中
            cellStyle3.Alignment = HorizontalAlignment.Center;
            cellStyle3.VerticalAlignment = VerticalAlignment.Center;
            #endregion

            #region 主体分析数据,和图片
            for (int i1 = 0; i1 < len; i1++)
            {
                // The title row sits just above each header. The merge spans Columns.Count + 1
                // cells because the first column takes two: 11 columns give cells 0 to 11.
                IRow Report_head = sheet.GetRow(location[i1].X - 1) ?? sheet.CreateRow(location[i1].X - 1);
                NPOI.SS.Util.CellRangeAddress Report_head_area = new NPOI.SS.Util.CellRangeAddress(location[i1].X - 1, location[i1].X - 1, location[i1].Y, location[i1].Y + dtSources[i1].Columns.Count);
                sheet.AddMergedRegion(Report_head_area);
                ICell Report_head_cell = Report_head.CreateCell(location[i1].Y);
                Report_head_cell.SetCellValue(dataTableNames[i1]);
                Report_head_cell.CellStyle = cellStyle3;
            }
            #endregion


            // Columns 1, 6 and 11 are the second halves of the label merges; at 1000 units of
            // 1/256 character they are about four characters wide.
            sheet.SetColumnWidth(1, 1000);
            sheet.SetColumnWidth(6, 1000);
            sheet.SetColumnWidth(11, 1000);
            #region report_dataDetail
            ICellStyle headStyle_2 = workbook.CreateCellStyle();
            headStyle_2.Alignment = HorizontalAlignment.Center;//左右居中
            headStyle_2.VerticalAlignment = VerticalAlignment.Center;//上下居中
            headStyle_2.BorderBottom = BorderStyle.Thin;
            headStyle_2.BorderLeft = BorderStyle.Thin;
            headStyle_2.BorderRight = BorderStyle.Thin;
            headStyle_2.BorderTop = BorderStyle.Thin;
            //设置字体
            IFont font_2 = workbook.CreateFont();
            font_2.FontName = "Arial";
            font_2.FontHeightInPoints = 10;
            font_2.IsBold = true;
            headStyle_2.SetFont(font_2);


            ICellStyle childStyle_2 = workbook.CreateCellStyle();
            childStyle_2.Alignment = HorizontalAlignment.Center;//左右居中
            childStyle_2.VerticalAlignment = VerticalAlignment.Center;//上下居中
            childStyle_2.BorderRight = BorderStyle.Thin;
            IFont childfont_2 = workbook.CreateFont();
            childfont_2.FontName = "Arial";
            childfont_2.FontHeightInPoints = 10;
            childfont_2.IsBold = false;
            childStyle_2.SetFont(childfont_2);

            ICellStyle childname_2 = workbook.CreateCellStyle();
            childname_2.Alignment = HorizontalAlignment.Center;//左右居中
            childname_2.VerticalAlignment = VerticalAlignment.Center;//上下居中
            IFont childfont_name = workbook.CreateFont();
            childfont_name.FontName = "Arial";
            childfont_name.FontHeightInPoints = 10;
            childfont_name.IsBold = false;
            childname_2.SetFont(childfont_name);
            // The data sheet is made only when at least one series is checked and the last query
            // returned records.
            if (!(datalist.Count == 0 || ls_data_Filtered_show.Count == 0))
            {
                ISheet sheet_datalist = workbook.CreateSheet("报告数据");
                // Records start at sheet row 1, leaving row 0 for the header, which is built after
                // this loop.
                for (int report_data = 0; report_data < ls_data_Filtered_show.Count; report_data++)
                {
                    IRow dataRow_2 = sheet_datalist.CreateRow(report_data + 1);

                    ICell cell_time = dataRow_2.CreateCell(0);
                    // The time is written as formatted text, not as a date value.
                    cell_time.SetCellValue(ls_data_Filtered_show[report_data].date.ToString("yyyy-MM-dd HH:mm:ss"));
                    cell_time.CellStyle = childStyle_2;
                    // Series k12 of the checked list takes cell 2k12+1 for its value and 2k12+2
                    // for its unit: with series 1 and 9 checked, 瞬时流量 fills cells 1-2 and 温度1
                    // cells 3-4.
                    for (int k12 = 0; k12 < datalist.Count; k12++)
                    {
                        ICell cell_value = dataRow_2.CreateCell(2 * k12 + 1);
                        cell_value.SetCellValue(ls_data_Filtered_show[report_data].info[datalist[k12]-1]); 
                        cell_value.CellStyle = childname_2;
                        ICell cell_unit = dataRow_2.CreateCell(2 * k12 + 2);
                        cell_unit.SetCellValue(units[datalist[k12] - 1]);
                        cell_unit.CellStyle = childStyle_2;
                    }

                }


                IRow headerRow_1 = sheet_datalist.CreateRow(0);
                headerRow_1.Height = 600;
                ICell cell_1 = headerRow_1.CreateCell(0);
                cell_1.SetCellValue("时间");
                cell_1.CellStyle = headStyle_2;
                for (int k12 = 0; k12 < datalist.Count; k12++) { 
                // Each series name is merged over its value and unit cells, matching the pairs in
                // the data rows.
                NPOI.SS.Util.CellRangeAddress area11 = new NPOI.SS.Util.CellRangeAddress(0, 0, k12 *2+1, k12 *2+2);
                sheet_datalist.AddMergedRegion(area11);
                              ICell cell_12 = headerRow_1.CreateCell(2*k12+1);
                cell_12.SetCellValue(Y_axis_lables[datalist[k12]-1]);
                   
                cell_12.CellStyle = headStyle_2;
                cell_12 = headerRow_1.CreateCell(2 * k12 + 2);
                cell_12.CellStyle = headStyle_2;
                
            }
                // Widens column 0 to fit the yyyy-MM-dd HH:mm:ss text.
                sheet_datalist.SetColumnWidth(0, 5140);
            }
            

            #endregion
            // IsActive marks the report sheet as the selected one when the file opens.
            sheet.IsActive = true;
            try
            {
                //创建一个文件流
                using (FileStream stream = File.Create(excelName))
                {
                    //把创建好的EXCEL写到已经创建好的文件流中
                    workbook.Write(stream);
                    //关闭EXCEL工作簿
                    workbook.Close();
                }
                MessageBox.Show("文件保存成功");

            }
            catch
            {
                // Only failures in creating or writing the file land here; an exception while
                // building the workbook above reaches the caller, and Export_Report's finally
                // still deletes the picture.
                MessageBox.Show("文件保存失败");
            }

        }
        #endregion




    }
}
