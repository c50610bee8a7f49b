/*
 * Builds an Excel (.xls) test report with NPOI and handles several form events, including a
 * metric/imperial toggle for unit fields and a database query. Export_ForUp03 writes a first sheet
 * in these steps: it places each DataTable at its given position, adds an optional picture, then
 * adds a title row, a three-row information block and a caption above each table. If both lists
 * are non-empty, it also adds a second sheet of filtered readings, then saves the workbook to
 * disk. The Leave handlers parse text boxes into x_… fields and set isChange_… flags. The two
 * transfer buttons read those flags and convert only the values that parsed, using
 * convertMMAndInch and convertM_sAndFt_s. getUserInfo runs a parameterised SQL Server query that
 * keeps rows inside a time window and ten value ranges.
 */
namespace 数据分析处理软件
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using Microsoft.Win32;
    using System.Data;
    using System.Data.SQLite;
    using NPOI.HSSF.UserModel;
    using NPOI.SS.UserModel;
    using NPOI.SS.Util;
    using ZedGraph;
    using System.Data.SqlClient;
    using System.Configuration;
    using HorizontalAlignment = NPOI.SS.UserModel.HorizontalAlignment;
    using BorderStyle = NPOI.SS.UserModel.BorderStyle;

    public partial class Form1 : Form
    {
        /// <summary>
        /// Writes the report to excelName. For each of the first len tables, location gives the
        /// header row (X) and first column (Y), so dtSources, dataTableNames and location need at
        /// least len entries. info supplies the nine values of the information block, and datalist
        /// holds 1-based indexes that pick the reading fields for the second sheet. A success or
        /// failure message box reports the result of the save.
        /// </summary>
        public void Export_ForUp03(string excelName, DataTable[] dtSources, string[] dataTableNames, Point[] location, int len, string picFilePath, string[,] info, List<int> datalist)
        {
            HSSFWorkbook excelbk = new HSSFWorkbook();
            ISheet sheet = excelbk.CreateSheet("分析报告");
            ICellStyle cs = excelbk.CreateCellStyle();
            IDataFormat df = excelbk.CreateDataFormat();
            // This date style is shared by every DateTime cell in every table, so it is created
            // once per workbook.
            cs.DataFormat = df.GetFormat("yyyy-mm-dd");

            for (int tableIndex = 0; tableIndex < len; tableIndex++)
            {
                //创建表头行
                IRow headRow = sheet.GetRow(location[tableIndex].X) ?? sheet.CreateRow(location[tableIndex].X);
                // Header style and font are made once per table and shared by all header cells of
                // that table.
                ICellStyle headstyle = excelbk.CreateCellStyle();
                //设置表头样式
                headstyle.Alignment = HorizontalAlignment.Center;
                headstyle.VerticalAlignment = VerticalAlignment.Center;
                headstyle.BorderBottom = BorderStyle.Thin;
                headstyle.BorderLeft = BorderStyle.Thin;
                headstyle.BorderRight = BorderStyle.Thin;
                headstyle.BorderTop = BorderStyle.Thin;
                headstyle.FillPattern = FillPattern.SolidForeground;
                headstyle.FillForegroundColor = NPOI.HSSF.Util.HSSFColor.Grey40Percent.Index;
                IFont font = excelbk.CreateFont();
                font.FontName = "Arial";
                font.FontHeightInPoints = 10; //字号
                font.IsBold = true; //加粗
                headstyle.SetFont(font);
                for (int j = 0; j < dtSources[tableIndex].Columns.Count; j++)
                {
                    // The first column occupies two merged cells, so every later column moves one
                    // cell right. For example, with Y = 0 and three columns, the header cells are
                    // 0–1 (merged), 2 and 3.
                    if (j == 0)//单独处理时间，时间合2列
                    {
                        sheet.AddMergedRegion(new CellRangeAddress(location[tableIndex].X, location[tableIndex].X, location[tableIndex].Y, location[tableIndex].Y + 1));
                        headRow.CreateCell(location[tableIndex].Y + dtSources[tableIndex].Columns[j].Ordinal).SetCellValue(dtSources[tableIndex].Columns[j].ColumnName);
                        headRow.GetCell(location[tableIndex].Y + dtSources[tableIndex].Columns[j].Ordinal).CellStyle = headstyle;
                        // The second half of the merge is created and styled too, so the border
                        // and fill cover the whole merged area.
                        ICell tempCell = headRow.CreateCell(location[tableIndex].Y + 1 + dtSources[tableIndex].Columns[j].Ordinal);
                        tempCell.CellStyle = headstyle;
                    }
                    else
                    {
                        // Ordinal equals j here, so column j lands at Y + j + 1 to allow for the
                        // extra merged cell.
                        headRow.CreateCell(location[tableIndex].Y + dtSources[tableIndex].Columns[j].Ordinal + 1).SetCellValue(dtSources[tableIndex].Columns[j].ColumnName);
                        headRow.GetCell(location[tableIndex].Y + dtSources[tableIndex].Columns[j].Ordinal + 1).CellStyle = headstyle;
                    }
                }
                //数据样式 - 左右对齐
                // Made once per table: an .xls workbook holds at most 4000 cell styles.
                ICellStyle tableCsLeft = excelbk.CreateCellStyle();
                tableCsLeft.Alignment = HorizontalAlignment.Left;
                tableCsLeft.BorderBottom = BorderStyle.Thin;
                tableCsLeft.BorderLeft = BorderStyle.Thin;
                tableCsLeft.BorderRight = BorderStyle.Thin;
                tableCsLeft.BorderTop = BorderStyle.Thin;

                ICellStyle tableCsCenter = excelbk.CreateCellStyle();
                tableCsCenter.Alignment = HorizontalAlignment.Center;
                tableCsCenter.BorderBottom = BorderStyle.Thin;
                tableCsCenter.BorderLeft = BorderStyle.Thin;
                tableCsCenter.BorderRight = BorderStyle.Thin;
                tableCsCenter.BorderTop = BorderStyle.Thin;

                IFont dataFont = excelbk.CreateFont();
                dataFont.FontName = "Arial";
                dataFont.FontHeightInPoints = 10; //字号
                dataFont.IsBold = false; //加粗
                tableCsLeft.SetFont(dataFont);
                tableCsCenter.SetFont(dataFont);
                //数据
                for (int i = 0; i < dtSources[tableIndex].Rows.Count; i++)
                {
                    // Data starts on the row right after the header. With X = 6, table row 0 goes
                    // to sheet row 7.
                    int index_row = i + location[tableIndex].X + 1;
                    IRow dataRow = sheet.GetRow(index_row) ?? sheet.CreateRow(index_row);

                    for (int j = 0; j < dtSources[tableIndex].Columns.Count; j++)
                    {
                        DataColumn tempColumn = dtSources[tableIndex].Columns[j];
                        ICell dataCell;
                        string dtValue = dtSources[tableIndex].Rows[i][j].ToString();
                        if (j == 0)//合并时间单元格
                        {
                            // Each data row repeats the two-cell merge of the first column so it
                            // lines up with the header.
                            sheet.AddMergedRegion(new CellRangeAddress(index_row, index_row, location[tableIndex].Y, location[tableIndex].Y + 1));
                            dataCell = dataRow.CreateCell(location[tableIndex].Y);
                            dataCell.CellStyle = tableCsLeft;
                            // The hidden right half of the merge gets the same bordered style so
                            // the cell outline stays complete.
                            ICell tempCell = dataRow.CreateCell(location[tableIndex].Y + 1);
                            tempCell.CellStyle = tableCsLeft;
                        }
                        else
                        {
                            // Matches the header offset: column j goes at Y + j + 1.
                            dataCell = dataRow.CreateCell(location[tableIndex].Y + j + 1);
                            dataCell.CellStyle = tableCsCenter;
                        }
                        // The plain text is written first, and the switch below may overwrite it
                        // with a typed value chosen from the column's DataType.
                        dataCell.SetCellValue(dtValue);
                        //不同数据类型数据
                        switch (tempColumn.DataType.ToString())
                        {
                            case "System.String": //字符串类型
                                dataCell.SetCellValue(dtValue);
                                break;
                            case "System.DateTime": //日期类型
                                DateTime dateV;
                                // A failed parse keeps the text, so a null cell stays blank. In
                                // the cases below it leaves false, 0 or 0.0 instead of the text.
                                if (DateTime.TryParse(dtValue, out dateV))
                                    dataCell.SetCellValue(dateV);
                                // The date format is applied whether or not the parse succeeded,
                                // replacing the left or centre style chosen above.
                                dataCell.CellStyle = cs;//格式化显示
                                break;
                            case "System.Boolean": //布尔型
                                bool boolV = false;
                                // A failed parse leaves boolV false, so non-boolean text is
                                // written as FALSE.
                                bool.TryParse(dtValue, out boolV);
                                dataCell.SetCellValue(boolV);
                                break;
                            case "System.Int16": //整型
                            case "System.Int32":
                            case "System.Int64":
                            case "System.Byte":
                                // Every integer width, and Byte, is widened to long before it is
                                // written as a numeric cell.
                                long intV = 0;
                                // Empty or unparsable text gives 0.
                                long.TryParse(dtValue, out intV);
                                dataCell.SetCellValue(intV);
                                break;
                            case "System.Decimal": //浮点型
                            case "System.Double":
                                double doubV = 0;
                                // Decimal values go through their string form and double.TryParse,
                                // which uses the current culture.
                                double.TryParse(dtValue, out doubV);
                                dataCell.SetCellValue(doubV);
                                break;
                            case "System.DBNull": //空值处理
                                dataCell.SetCellValue("");
                                break;
                            // Any other column type keeps the text written above.
                            default:
                                dataCell.SetCellValue(dtValue);
                                break;
                        }

                    }
                }
            }
            //插入图片
            int c = 5;
            int r = 18;
            if (!string.IsNullOrEmpty(picFilePath))
            {
                // The file is read whole and registered with the workbook as JPEG data. The
                // returned index ties the picture to the drawing created next.
                byte[] bytes = System.IO.File.ReadAllBytes(picFilePath);
                int pictureIdx = excelbk.AddPicture(bytes, PictureType.JPEG);
                HSSFPatriarch patriarch = (HSSFPatriarch)sheet.CreateDrawingPatriarch();
                // The anchor spans one cell, from (c, r) to (c+1, r+1), with small offsets. Resize
                // then stretches the picture by the two factors.
                HSSFClientAnchor anchor = new HSSFClientAnchor(0, 0, 100, 50, c, r, c + 1, r + 1);
                HSSFPicture pict = (HSSFPicture)patriarch.CreatePicture(anchor, pictureIdx);
                pict.Resize(10.05, 12.75);
            }
            //在Excel中创建标题行
            CellRangeAddress caR = new CellRangeAddress(0, 0, 0, 15);
            sheet.AddMergedRegion(caR);
            IRow rowTitle = sheet.CreateRow(0);
            ICellStyle styleTitle = excelbk.CreateCellStyle();
            // Row height is given in twentieths of a point, so 700 is 35 pt. This leaves room for
            // the 14 pt bottom-aligned title.
            rowTitle.Height = 700;
            IFont ft_1 = excelbk.CreateFont();
            ft_1.FontHeightInPoints = 14;//设置字体大小
            ft_1.IsBold = true;//设置字体加粗样式
            ft_1.FontName = "Arial";
            styleTitle.SetFont(ft_1);
            styleTitle.Alignment = HorizontalAlignment.Left;//水平靠左
            styleTitle.VerticalAlignment = VerticalAlignment.Bottom;//垂直靠下
            styleTitle.BorderBottom = BorderStyle.Thin;
            styleTitle.BorderLeft = BorderStyle.None;
            styleTitle.BorderRight = BorderStyle.None;
            styleTitle.BorderTop = BorderStyle.None;
            // All 16 cells get the style, not only cell 0, so the bottom border runs across the
            // whole merged title.
            for (int i = 0; i < 16; i++)
            {
                rowTitle.CreateCell(i);
                rowTitle.GetCell(i).CellStyle = styleTitle;
            }
            rowTitle.GetCell(0).SetCellValue("超声波流量计测试报告");
            //表头样式 - 合并
            ICellStyle headMergeStyle = excelbk.CreateCellStyle();
            IFont ft_2 = excelbk.CreateFont();
            ft_2.FontHeightInPoints = 10;//设置字体大小
            ft_2.IsBold = false;
            ft_2.FontName = "Arial";
            headMergeStyle.SetFont(ft_2);
            headMergeStyle.Alignment = HorizontalAlignment.Left;//水平靠左
            headMergeStyle.VerticalAlignment = VerticalAlignment.Center;//垂直居中
            headMergeStyle.BorderBottom = BorderStyle.None;
            headMergeStyle.BorderLeft = BorderStyle.None;
            headMergeStyle.BorderRight = BorderStyle.None;
            headMergeStyle.BorderTop = BorderStyle.None;
            //表头样式 - 横线
            ICellStyle headLineStyle = excelbk.CreateCellStyle();
            IFont ft_3 = excelbk.CreateFont();
            ft_3.FontHeightInPoints = 9;//设置字体大小
            ft_3.IsBold = false;
            ft_3.FontName = "Arial";
            headLineStyle.SetFont(ft_3);
            headLineStyle.Alignment = HorizontalAlignment.Left;//水平靠左
            headLineStyle.VerticalAlignment = VerticalAlignment.Center;//垂直居中
            headLineStyle.BorderBottom = BorderStyle.Thin;
            headLineStyle.BorderLeft = BorderStyle.None;
            headLineStyle.BorderRight = BorderStyle.None;
            headLineStyle.BorderTop = BorderStyle.None;
            // Fills rows 2, 3 and 4. Each row holds three label/value pairs: labels at 0–1, 5–6
            // and 10–11 come from Fileinfo, and values at 2–3, 7–8 and 12–13 come from info. A
            // fourth entry at 14–15 comes from Fileinfo_ex. Fileinfo and info must therefore be at
            // least 3×3, and Fileinfo_ex must have at least 3 entries.
            for (int i = 0; i < 3; i++)
            {
                IRow rowSee = sheet.CreateRow(i + 2);
                //*************第一行
                CellRangeAddress ca = new CellRangeAddress(i + 2, i + 2, 0, 1);//下标0到下标1-合并
                sheet.AddMergedRegion(ca);
                ICell cell = rowSee.CreateCell(0);
                cell.SetCellValue(Fileinfo[i, 0]);
                cell.CellStyle = headMergeStyle;
                ca = new CellRangeAddress(i + 2, i + 2, 2, 3);//下标2到下标3-合并
                sheet.AddMergedRegion(ca);
                cell = rowSee.CreateCell(2);
                cell.SetCellValue(info[i, 0]);
                cell.CellStyle = headLineStyle;
                // Both cells of each merged value pair get the underline style so the line spans
                // the full pair.
                cell = rowSee.CreateCell(3);
                cell.CellStyle = headLineStyle;
                //*************第二行
                ca = new CellRangeAddress(i + 2, i + 2, 5, 6);//下标5到下标6-合并
                sheet.AddMergedRegion(ca);
                cell = rowSee.CreateCell(5);
                cell.SetCellValue(Fileinfo[i, 1]);
                cell.CellStyle = headMergeStyle;
                ca = new CellRangeAddress(i + 2, i + 2, 7, 8);//下标7到下标8-合并
                sheet.AddMergedRegion(ca);
                cell = rowSee.CreateCell(7);
                cell.SetCellValue(info[i, 1]);
                cell.CellStyle = headLineStyle;
                cell = rowSee.CreateCell(8);
                cell.CellStyle = headLineStyle;
                //*************第三行
                ca = new CellRangeAddress(i + 2, i + 2, 10, 11);//下标10到下标11-合并
                sheet.AddMergedRegion(ca);
                cell = rowSee.CreateCell(10);
                cell.SetCellValue(Fileinfo[i, 2]);
                cell.CellStyle = headMergeStyle;
                ca = new CellRangeAddress(i + 2, i + 2, 12, 13);//下标12到下标13-合并
                sheet.AddMergedRegion(ca);
                cell = rowSee.CreateCell(12);
                cell.SetCellValue(info[i, 2]);
                cell.CellStyle = headLineStyle;
                cell = rowSee.CreateCell(13);
                rowSee.GetCell(13).CellStyle = headLineStyle;

                ca = new CellRangeAddress(i + 2, i + 2, 14, 15);//下标14到下标15-合并
                sheet.AddMergedRegion(ca);
                cell = rowSee.CreateCell(14);
                // The Fileinfo_ex entry has no label cell and uses the underlined value style.
                cell.SetCellValue(Fileinfo_ex[i]);
                cell.CellStyle = headLineStyle;
                cell = rowSee.CreateCell(15);
                cell.CellStyle = headLineStyle;
            }
            //表格标题
            ICellStyle tableTitleStyle = excelbk.CreateCellStyle();
            IFont ft_4 = excelbk.CreateFont();
            ft_4.FontHeightInPoints = 10;//设置字体大小
            ft_4.IsBold = true;
            ft_4.FontName = "Arial";
            tableTitleStyle.SetFont(ft_4);
            tableTitleStyle.Alignment = HorizontalAlignment.Center;//水平居中
            tableTitleStyle.VerticalAlignment = VerticalAlignment.Center;//垂直居中
            //表格标题行
            for (int tableIndex = 0; tableIndex < len; tableIndex++)
            {
                IRow tableTitleRow = sheet.GetRow(location[tableIndex].X - 1) ?? sheet.CreateRow(location[tableIndex].X - 1);
                // The caption merge spans Y to Y + Columns.Count, which includes the extra merged
                // time cell. For three columns at Y = 0, it covers cells 0–3.
                CellRangeAddress ca = new CellRangeAddress(location[tableIndex].X - 1, location[tableIndex].X - 1, location[tableIndex].Y, location[tableIndex].Y + dtSources[tableIndex].Columns.Count);
                sheet.AddMergedRegion(ca);
                ICell cell = tableTitleRow.CreateCell(location[tableIndex].Y);
                cell.SetCellValue(dataTableNames[tableIndex]);
                cell.CellStyle = tableTitleStyle;
            }
            // Column widths are in 1/256 of a character, so 1000 is about four characters. Columns
            // 1, 6 and 11 are the second halves of the label merges, and narrowing them keeps each
            // label pair compact.
            sheet.SetColumnWidth(1, 1000);
            sheet.SetColumnWidth(6, 1000);
            sheet.SetColumnWidth(11, 1000);

            //表头样式 - 单元格
            ICellStyle headCellStyle = excelbk.CreateCellStyle();
            IFont ft_5 = excelbk.CreateFont();
            ft_5.FontHeightInPoints = 10;//设置字体大小
            ft_5.IsBold = true;
            ft_5.FontName = "Arial";
            headCellStyle.SetFont(ft_5);
            headCellStyle.Alignment = HorizontalAlignment.Center;//水平居中
            headCellStyle.VerticalAlignment = VerticalAlignment.Center;//垂直居中
            headCellStyle.BorderBottom = BorderStyle.Thin;
            headCellStyle.BorderLeft = BorderStyle.Thin;
            headCellStyle.BorderRight = BorderStyle.Thin;
            headCellStyle.BorderTop = BorderStyle.Thin;
            //数据样式 - 左右对齐
            ICellStyle dataCsLeft = excelbk.CreateCellStyle();
            IFont ft_6 = excelbk.CreateFont();
            ft_6.FontHeightInPoints = 10;//设置字体大小
            ft_6.IsBold = false;
            ft_6.FontName = "Arial";
            dataCsLeft.SetFont(ft_6);
            dataCsLeft.Alignment = HorizontalAlignment.Center;//水平居中
            dataCsLeft.VerticalAlignment = VerticalAlignment.Center;//垂直居中
            dataCsLeft.BorderRight = BorderStyle.Thin;
            //数据样式 - 左右对齐
            ICellStyle dataCsCenter = excelbk.CreateCellStyle();
            IFont ft_7 = excelbk.CreateFont();
            ft_7.FontHeightInPoints = 10;//设置字体大小
            ft_7.IsBold = false;
            ft_7.FontName = "Arial";
            dataCsCenter.SetFont(ft_7);
            dataCsCenter.Alignment = HorizontalAlignment.Center;//水平居中
            dataCsCenter.VerticalAlignment = VerticalAlignment.Center;//垂直居中
            // The second sheet is only added when fields are selected and filtered readings exist.
            // Otherwise the workbook has just the report sheet.
            if (datalist.Count != 0 && ls_data_Filtered_show.Count != 0)
            {
                ISheet sheet2 = excelbk.CreateSheet("报告数据");
                //数据内容
                for (int j = 0; j < ls_data_Filtered_show.Count; j++)
                {
                    // Data rows start at 1 because row 0 is the header, which is written after
                    // this loop.
                    IRow dataRow = sheet2.CreateRow(j + 1);
                    ICell cell = dataRow.CreateCell(0);
                    cell.SetCellValue(ls_data_Filtered_show[j].date.ToString("yyyy-MM-dd HH:mm:ss"));
                    cell.CellStyle = dataCsLeft;
                    // Each selected field takes two columns: its value at 2k+1 and its unit at
                    // 2k+2. For example, datalist = [2, 5] writes info[1] and units[1] to columns
                    // 1–2, and info[4] and units[4] to columns 3–4.
                    for (int k = 0; k < datalist.Count; k++)
                    {
                        cell = dataRow.CreateCell(2 * k + 1);
                        cell.SetCellValue(ls_data_Filtered_show[j].info[datalist[k] - 1]);
                        cell.CellStyle = dataCsCenter;
                        cell = dataRow.CreateCell(2 * k + 2);
                        cell.SetCellValue(units[datalist[k] - 1]);
                        cell.CellStyle = dataCsLeft;
                    }
                }
                //数据 - 表头
                IRow dataHeadRow = sheet2.CreateRow(0);
                dataHeadRow.Height = 600;
                ICell dataHeadCell = dataHeadRow.CreateCell(0);
                dataHeadCell.SetCellValue("时间");
                dataHeadCell.CellStyle = headCellStyle;//表头样式
                for (int i = 0; i < datalist.Count; i++)
                {
                    // Each field caption from Y_axis_lables is merged over its value and unit
                    // columns, and both cells are styled so the border covers the merge.
                    CellRangeAddress ca = new CellRangeAddress(0, 0, i * 2 + 1, i * 2 + 2);
                    sheet2.AddMergedRegion(ca);
                    dataHeadCell = dataHeadRow.CreateCell(2 * i + 1);
                    dataHeadCell.SetCellValue(Y_axis_lables[datalist[i] - 1]);
                    dataHeadCell.CellStyle = headCellStyle;
                    dataHeadCell = dataHeadRow.CreateCell(2 * i + 2);
                    dataHeadCell.CellStyle = headCellStyle;
                }
                // A width of 5140 (about 20 characters) fits the "yyyy-MM-dd HH:mm:ss" time text
                // in column 0.
                sheet2.SetColumnWidth(0, 5140);
            }
            // Marks the report sheet as active so it opens first.
            sheet.IsActive = true;
            try
            {
                // File.Create replaces any existing file with the same name. Any exception while
                // writing shows the failure message instead of propagating.
                using (FileStream fs = File.Create(excelName))
                {
                    excelbk.Write(fs);
                    fs.Position = 0;
                    fs.Flush();
                    excelbk.Close();//这一行一定要写，否则，excel打不开
                }
                MessageBox.Show("文件保存成功");
            }
            catch
            {
                MessageBox.Show("文件保存失败");
            }


        }
        /// <summary>
        /// Converts between millimetres and inches using 25.4 mm per inch. flag true goes mm → inch
        /// (50.8 → 2), and false goes back (2 → 50.8).
        /// </summary>
        private double convertMMAndInch(double data, bool flag)
        {
            //处理公制和英制换算-mm和inch
            if (flag)
            {
                //聚焦值-->[公制转英制]
                return data / 25.4;
            }
            else
            {
                //聚焦值-->[英制转公制]
                return data * 25.4;
            }
        }
        /// <summary>
        /// Converts between m/s and ft/s using the factor 3.28. flag true goes m/s → ft/s (10 →
        /// 32.8), and false divides (32.8 → 10), so a round trip returns the start value.
        /// </summary>
        private double convertM_sAndFt_s(double data, bool flag)
        {
            //处理公制和英制换算-m/s和ft/s
            if (flag)
            {
                //聚焦值-->[公制转英制]
                return data * 3.28;
            }
            else
            {
                //聚焦值-->[英制转公制]
                return data / 3.28;
            }
        }
        /// <summary>
        /// Clicking a cell in column 2 of the grid starts editing right away. RowIndex is −1 for
        /// the header row, so header clicks are ignored.
        /// </summary>
        private void DataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 2 && e.RowIndex >= 0)
            {
                DataGridView myview = sender as DataGridView;
                DataGridViewCell cell = myview.Rows[e.RowIndex].Cells[e.ColumnIndex];
                myview.CurrentCell = cell;
                // true selects the cell's whole text, so typing replaces the old value.
                myview.BeginEdit(true);

            }
        }
        private void Form1_Layout(object sender, LayoutEventArgs e)
        {
        }

        /// <summary>
        /// Toggles the measurement units by reading and flipping lb_measure's text. Any other label
        /// text does nothing. Only fields whose isChange flag is set, meaning their last Leave
        /// handler parsed a number, are converted and redisplayed with up to three decimals. For
        /// example, 10 m/s is shown as "32.8" after switching to imperial.
        /// </summary>
        private void btn_measure_transfer_Click(object sender, EventArgs e)
        {
            //切换测量
            if (lb_measure.Text == "公制")
            {
                lb_measure.Text = "英制";
                t_measure_unit_3.Text = "ft/s";
                t_measure_unit_4.Text = "ft/s";
                btn_measure_transfer.Text = "▼";
                try
                {
                    // Each field has its own try block, so one field's failure does not stop the
                    // other from converting.
                    if (isChange_measure_value_3 == true)
                    {
                        x_measure_value_3 = convertM_sAndFt_s(x_measure_value_3, true);
                        t_measure_value_3.Text = x_measure_value_3.ToString("#0.###");
                    }
                }
                catch
                {
                    //此处不做任何处理
                }
                try
                {
                    if (isChange_measure_value_4 == true)
                    {
                        x_measure_value_4 = convertM_sAndFt_s(x_measure_value_4, true);
                        t_measure_value_4.Text = x_measure_value_4.ToString("#0.###");
                    }

                }
                catch
                {
                    //此处不做任何处理
                }
            }
            else if (lb_measure.Text == "英制")
            {
                lb_measure.Text = "公制";
                t_measure_unit_3.Text = "m/s";
                t_measure_unit_4.Text = "m/s";
                btn_measure_transfer.Text = "▲";
                try
                {
                    if (isChange_measure_value_3 == true)
                    {
                        x_measure_value_3 = convertM_sAndFt_s(x_measure_value_3, false);
                        t_measure_value_3.Text = x_measure_value_3.ToString("#0.###");
                    }
                }
                catch
                {
                    //此处不做任何处理
                }
                try
                {
                    if (isChange_measure_value_4 == true)
                    {
                        x_measure_value_4 = convertM_sAndFt_s(x_measure_value_4, false);
                        t_measure_value_4.Text = x_measure_value_4.ToString("#0.###");
                    }

                }
                catch
                {
                    //此处不做任何处理
                }
            }
        }

        /// <summary>
        /// Works the same way as the measurement toggle for the four parameter fields. Fields 1, 2
        /// and 8 convert mm ↔ inch, and field 5 converts m/s ↔ ft/s, matching the unit labels set
        /// alongside. For example, 25.4 mm becomes "1" when switching to imperial.
        /// </summary>
        private void btn_setting_transfer_Click(object sender, EventArgs e)
        {
            //参数设置
            if (lb_setting.Text == "公制")
            {
                lb_setting.Text = "英制";
                tb_paramSetting_unit_1.Text = "inch";
                tb_paramSetting_unit_2.Text = "inch";
                tb_paramSetting_unit_5.Text = "ft/s";
                tb_paramSetting_unit_8.Text = "inch";
                btn_setting_transfer.Text = "▼";
                try
                {
                    if (isChange_paramSettng_value_1 == true)
                    {
                        // The stored x_ value is overwritten with the converted number. The next
                        // toggle converts from this value, not from the rounded text shown in the
                        // box.
                        x_paramSetting_value_1 = convertMMAndInch(x_paramSetting_value_1, true);
                        tb_paramSetting_value_1.Text = x_paramSetting_value_1.ToString("#0.###");
                    }
                }
                catch
                {
                    //此处不做任何处理
                }
                try
                {
                    if (isChange_paramSettng_value_2 == true)
                    {
                        x_paramSetting_value_2 = convertMMAndInch(x_paramSetting_value_2, true);
                        tb_paramSetting_value_2.Text = x_paramSetting_value_2.ToString("#0.###");
                    }
                }
                catch
                {
                    //此处不做任何处理
                }
                try
                {
                    if (isChange_paramSettng_value_5 == true)
                    {
                        x_paramSetting_value_5 = convertM_sAndFt_s(x_paramSetting_value_5, true);
                        tb_paramSetting_value_5.Text = x_paramSetting_value_5.ToString("#0.###");
                    }
                }
                catch
                {
                    //此处不做任何处理
                }
                try
                {
                    if (isChange_paramSettng_value_8 == true)
                    {
                        x_paramSetting_value_8 = convertMMAndInch(x_paramSetting_value_8, true);
                        tb_paramSetting_value_8.Text = x_paramSetting_value_8.ToString("#0.###");
                    }
                }
                catch
                {
                    //此处不做任何处理
                }
            }
            else if (lb_setting.Text == "英制")
            {
                lb_setting.Text = "公制";
                tb_paramSetting_unit_1.Text = "mm";
                tb_paramSetting_unit_2.Text = "mm";
                tb_paramSetting_unit_5.Text = "m/s";
                tb_paramSetting_unit_8.Text = "mm";
                btn_setting_transfer.Text = "▲";
                try
                {
                    if (isChange_paramSettng_value_1 == true)
                    {
                        x_paramSetting_value_1 = convertMMAndInch(x_paramSetting_value_1, false);
                        tb_paramSetting_value_1.Text = x_paramSetting_value_1.ToString("#0.###");
                    }
                }
                catch
                {
                    //此处不做任何处理
                }
                try
                {
                    if (isChange_paramSettng_value_2 == true)
                    {
                        x_paramSetting_value_2 = convertMMAndInch(x_paramSetting_value_2, false);
                        tb_paramSetting_value_2.Text = x_paramSetting_value_2.ToString("#0.###");
                    }
                }
                catch
                {
                    //此处不做任何处理
                }
                try
                {
                    if (isChange_paramSettng_value_5 == true)
                    {
                        x_paramSetting_value_5 = convertM_sAndFt_s(x_paramSetting_value_5, false);
                        tb_paramSetting_value_5.Text = x_paramSetting_value_5.ToString("#0.###");
                    }
                }
                catch
                {
                    //此处不做任何处理
                }
                try
                {
                    if (isChange_paramSettng_value_8 == true)
                    {
                        x_paramSetting_value_8 = convertMMAndInch(x_paramSetting_value_8, false);
                        tb_paramSetting_value_8.Text = x_paramSetting_value_8.ToString("#0.###");
                    }
                }
                catch
                {
                    //此处不做任何处理
                }
            }
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
        }
        /// <summary>
        /// Hides the chart's context-menu entries whose Tag is "print", "copy", "save_as" or the
        /// empty string. Entries with a null Tag are not equal to any of these and stay visible.
        /// </summary>
        private void zedGraphControl1_ContextMenuBuilder(ZedGraphControl sender, ContextMenuStrip menuStrip, Point mousePt, ZedGraphControl.ContextMenuObjectState objState)
        {
            foreach (ToolStripMenuItem item in menuStrip.Items)
            {
                if (((string)item.Tag == "print") || ((string)item.Tag == "copy") || ((string)item.Tag == "save_as") || ((string)item.Tag == ""))
                {
                    item.Visible = false;
                }
            }
        }
        /// <summary>
        /// Returns every row of tableName whose Time lies between the two date pickers and whose
        /// ten measured columns each lie within their min/max pair. The results are ordered by
        /// Time.
        /// </summary>
        public DataTable getUserInfo(string tableName, double tb_1_min, double tb_2_min, double tb_3_min, double tb_4_min, double tb_5_min, double tb_6_min, double tb_7_min, double tb_8_min, double tb_9_min, double tb_10_min, double tb_1_max, double tb_2_max, double tb_3_max, double tb_4_max, double tb_5_max, double tb_6_max, double tb_7_max, double tb_8_max, double tb_9_max, double tb_10_max)
        {
            // The connection string is read from the "ConnStr" entry in the application
            // configuration. Fill opens and closes the connection itself.
            SqlConnection conn = new SqlConnection(ConfigurationManager.ConnectionStrings["ConnStr"].ConnectionString);
            SqlCommand Comm = conn.CreateCommand();
            // The table name cannot be passed as a parameter, so it is wrapped as a quoted
            // identifier before being joined into the SQL text.
            string quotedTableName = new SqlCommandBuilder().QuoteIdentifier(tableName);
            // BETWEEN includes both ends. For example, tb_1_min = 0 and tb_1_max = 100 keep
            // Flow_rate values from 0 through 100. A min greater than its max matches no rows.
            string selectSQl_C = "select * from " + quotedTableName + " where (Time between @startTime and @endTime) and (Flow_rate between @textbox_1_min and  @textbox_1_max) and (Flow_velocity between @textbox_2_min and  @textbox_2_max) and (Net_totalizer between @textbox_3_min and  @textbox_3_max) and (Positive_totalizer between @textbox_4_min and  @textbox_4_max) and (Negative_totalizer between @textbox_5_min and  @textbox_5_max) and (Energy_rate between @textbox_6_min and  @textbox_6_max) and (Heat_total between @textbox_7_min and  @textbox_7_max) and (Cool_total between @textbox_8_min and  @textbox_8_max) and (CH1_temperature between @textbox_9_min and  @textbox_9_max) and (CH2_temperature between @textbox_10_min and  @textbox_10_max) order by Time";
            Comm.CommandText = selectSQl_C;
            // The times are sent as text in "yyyyMMdd HH:mm:ss" form, and SQL Server converts them
            // when comparing against Time.
            Comm.Parameters.AddWithValue("@startTime", dtp_startTime.Value.ToString("yyyyMMdd HH:mm:ss"));
            Comm.Parameters.AddWithValue("@endTime", dtp_endTime.Value.ToString("yyyyMMdd HH:mm:ss"));
            Comm.Parameters.AddWithValue("@textbox_1_min", tb_1_min);
            Comm.Parameters.AddWithValue("@textbox_2_min", tb_2_min);
            Comm.Parameters.AddWithValue("@textbox_3_min", tb_3_min);
            Comm.Parameters.AddWithValue("@textbox_4_min", tb_4_min);
            Comm.Parameters.AddWithValue("@textbox_5_min", tb_5_min);
            Comm.Parameters.AddWithValue("@textbox_6_min", tb_6_min);
            Comm.Parameters.AddWithValue("@textbox_7_min", tb_7_min);
            Comm.Parameters.AddWithValue("@textbox_8_min", tb_8_min);
            Comm.Parameters.AddWithValue("@textbox_9_min", tb_9_min);
            Comm.Parameters.AddWithValue("@textbox_10_min", tb_10_min);
            Comm.Parameters.AddWithValue("@textbox_1_max", tb_1_max);
            Comm.Parameters.AddWithValue("@textbox_2_max", tb_2_max);
            Comm.Parameters.AddWithValue("@textbox_3_max", tb_3_max);
            Comm.Parameters.AddWithValue("@textbox_4_max", tb_4_max);
            Comm.Parameters.AddWithValue("@textbox_5_max", tb_5_max);
            Comm.Parameters.AddWithValue("@textbox_6_max", tb_6_max);
            Comm.Parameters.AddWithValue("@textbox_7_max", tb_7_max);
            Comm.Parameters.AddWithValue("@textbox_8_max", tb_8_max);
            Comm.Parameters.AddWithValue("@textbox_9_max", tb_9_max);
            Comm.Parameters.AddWithValue("@textbox_10_max", tb_10_max);
            DataTable dt = new DataTable();
            SqlDataAdapter sda = new SqlDataAdapter(Comm);
            sda.Fill(dt);
            return dt;
        }

        /// <summary>
        /// When the box loses focus, text containing "%" is cut at the first "%" and reformatted to
        /// one decimal. For example, "12.345%" becomes "12.3%". Text without "%" is left unchanged.
        /// </summary>
        private void t_measure_value_5_Leave(object sender, EventArgs e)
        {
            string a = ((TextBox)sender).Text.Trim();
            if (a != "")
            {
                try
                {
                    if (a.Contains("%"))
                    {
                        int index = a.IndexOf("%");
                        a = a.Substring(0, index);
                        ((TextBox)sender).Text = Convert.ToDouble(a).ToString("#0.#") + "%";

                    }
                }
                catch
                {
                    //此处不做任何处理
                    //捕获t_measure_value_5为空
                }
            }

        }

        /// <summary>
        /// The flag is set first and cleared if parsing fails. The unit toggle therefore converts
        /// x_paramSetting_value_1 only after a successful parse, and not after empty or invalid
        /// text. The same pattern is repeated for the other value boxes below.
        /// </summary>
        private void tb_paramSetting_value_1_Leave(object sender, EventArgs e)
        {
            isChange_paramSettng_value_1 = true;
            try
            {
                x_paramSetting_value_1 = Convert.ToDouble(tb_paramSetting_value_1.Text);
            }
            catch
            {
                isChange_paramSettng_value_1 = false;
            }
        }
        private void tb_paramSetting_value_2_Leave(object sender, EventArgs e)
        {
            isChange_paramSettng_value_2 = true;
            try
            {
                x_paramSetting_value_2 = Convert.ToDouble(tb_paramSetting_value_2.Text);
            }
            catch
            {
                isChange_paramSettng_value_2 = false;
            }
        }
        private void tb_paramSetting_value_5_Leave(object sender, EventArgs e)
        {
            isChange_paramSettng_value_5 = true;
            try
            {
                x_paramSetting_value_5 = Convert.ToDouble(tb_paramSetting_value_5.Text);
            }
            catch
            {
                isChange_paramSettng_value_5 = false;
            }
        }
        private void tb_paramSetting_value_8_Leave(object sender, EventArgs e)
        {
            isChange_paramSettng_value_8 = true;
            try
            {
                x_paramSetting_value_8 = Convert.ToDouble(tb_paramSetting_value_8.Text);
            }
            catch
            {
                isChange_paramSettng_value_8 = false;
            }
        }
        /// <summary>
        /// Stores the parsed speed for the measurement toggle. A parse failure keeps the old
        /// x_measure_value_3 but clears the flag, so the toggle will not convert it.
        /// </summary>
        private void t_measure_value_3_Leave(object sender, EventArgs e)
        {
            isChange_measure_value_3 = true;
            try
            {
                x_measure_value_3 = Convert.ToDouble(t_measure_value_3.Text);
            }
            catch
            {
                isChange_measure_value_3 = false;
            }
        }
        private void t_measure_value_4_Leave(object sender, EventArgs e)
        {
            isChange_measure_value_4 = true;
            try
            {
                x_measure_value_4 = Convert.ToDouble(t_measure_value_4.Text);
            }
            catch
            {
                isChange_measure_value_4 = false;
            }
        }


        /// <summary>
        /// The standard WinForms disposal: designer components are released only when disposing is
        /// true, and then the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
