/*
 * Runs Form1's query against the StandIn server: tests insert FlowData rows with Insert, set the
 * date pickers and range boxes, click query through Query, then check the filtered rows, the
 * export state and the chart curves. Inserted rows stay in the shared server, so each test queries
 * its own day. The tests also check the messages for a non-numeric bound and an unknown table, and
 * the items of the chart's context menu.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZedGraph;
using 数据分析处理软件;

namespace tests
{
    [Collection("stand-in")]
    public class QueryTests
    {
        /// <summary>Inserts a FlowData row: its time, then the ten values (null for NULL).</summary>
        internal static void Insert(string time, params double?[] values)
        {
            // Values use the R format so doubles round-trip, for example 1e300 as 1E+300, and null
            // becomes NULL; the list must follow the table's column order after the time.
            StandIn.Exec("insert into FlowData values ('" + time + "', " + string.Join(", ", values.Select(v => v.HasValue ? v.Value.ToString("R") : "NULL")) + ")");
        }

        internal static void Query(Form1 form, DateTime start, DateTime end)
        {
            form.Find<DateTimePicker>("dtp_startTime").Value = start;
            form.Find<DateTimePicker>("dtp_endTime").Value = end;
            // Both pickers are set before the click, since the click is what reads them.
            form.Find<Button>("btn_query").PerformClick();
        }

        [Fact]
        public void Query_fills_the_readings_and_draws_the_checked_series_in_time_order()
        {
            // Inserted out of time order, hours 2, 0, 3, 1, to show the form sorts by time; every
            // first value lies within the bound 1 to 3 set below.
            Insert("2026-11-01 02:00:00", 3, 0.3, 30, 31, 1, 5, 50, 0, 40, 30);
            Insert("2026-11-01 00:00:00", 1, 0.1, 10, 11, 1, 5, 50, 0, 40, 30);
            Insert("2026-11-01 03:00:00", 2, 0.2, 40, 41, 1, 5, 50, 0, 40, 30);
            Insert("2026-11-01 01:00:00", 2, 0.2, 20, 21, 1, 5, 50, 0, 40, 30);
            using (Form1 form = Ui.Open())
            {
                form.Find<TextBox>("textbox_1_min").Text = "1";
                form.Find<TextBox>("textbox_1_max").Text = "3";
                CheckedListBox series = form.Find<CheckedListBox>("clb_series");
                // Checking items 0 and 2 should draw two curves, for the first and third series.
                series.SetItemChecked(0, true);
                series.SetItemChecked(2, true);

                // From hour 0 to hour 2 with both ends included, so three rows remain and the
                // hour-3 row is left out.
                Query(form, new DateTime(2026, 11, 1, 0, 0, 0), new DateTime(2026, 11, 1, 2, 0, 0));

                Assert.Equal(new[] { 0, 1, 2 }, form.ls_data_Filtered_show.Select(d => d.date.Hour));
                // info[2] is the third value: 10, 20 and 30 in time order.
                Assert.Equal(new double[] { 10, 20, 30 }, form.ls_data_Filtered_show.Select(d => d.info[2]));
                // Fileinfo_ex holds the table name and the start and end times as text.
                Assert.Equal(new[] { "FlowData", "2026-11-01 00:00:00", "2026-11-01 02:00:00" }, form.Fileinfo_ex);
                CurveList curves = form.Find<ZedGraphControl>("zedGraphControl1").GraphPane.CurveList;
                Assert.Equal(2, curves.Count);
                Assert.StartsWith("瞬时流量", curves[0].Label.Text);
                Assert.StartsWith("净累积流量", curves[1].Label.Text);
                // The second curve plots info[2], its points in the same time order.
                Assert.Equal(new double[] { 10, 20, 30 }, Enumerable.Range(0, 3).Select(i => curves[1].Points[i].Y));
                // X values are XDate numbers, so the middle point sits at hour 1.
                Assert.Equal(new XDate(2026, 11, 1, 1, 0, 0).XLDate, curves[1].Points[1].X);
                Assert.True(form.Find<Button>("btn_export").Enabled);

                series.SetItemChecked(0, false);
                Query(form, new DateTime(2026, 11, 1, 3, 0, 0), new DateTime(2026, 11, 1, 3, 0, 0));
                Assert.Single(form.ls_data_Filtered_show);
                // curves was taken before the second query, so the same pane's list must be
                // refilled, now with one curve.
                Assert.Single(curves);
                Assert.Equal(40, curves[0].Points[0].Y);
            }
        }

        [Fact]
        public void A_bound_leaves_out_rows_outside_it_or_NULL_and_an_empty_box_bounds_nothing()
        {
            // Extreme values in columns without a bound still pass, showing that an empty box sets
            // no limit.
            Insert("2026-11-02 00:00:00", 1, 0.5, -1e300, 1e300, 1, 5, 50, 0, 40, 30);
            Insert("2026-11-02 01:00:00", 1, 0.9, 10, 11, 1, 5, 50, 0, 40, 30);
            Insert("2026-11-02 02:00:00", 1, 0.5, 10, 11, 1, 5, 50, 0, 40, null);
            using (Form1 form = Ui.Open())
            {
                // Caps the second value at 0.8, which drops the hour-1 row with 0.9.
                form.Find<TextBox>("textbox_2_max").Text = "0.8";

                Query(form, new DateTime(2026, 11, 2), new DateTime(2026, 11, 2, 23, 0, 0));

                // The hour-2 row is also left out: its tenth value is NULL, although that column
                // has no bound.
                Assert.Equal(new[] { 0 }, form.ls_data_Filtered_show.Select(d => d.date.Hour));
                // 1e300 comes back unchanged through insert and query.
                Assert.Equal(1e300, form.ls_data_Filtered_show[0].info[3]);
            }
        }

        [Fact]
        public void Text_that_is_not_a_number_queries_nothing()
        {
            using (Form1 form = Ui.Open())
            {
                form.Find<TextBox>("textbox_9_max").Text = "abc";

                // The error appears in a message box, which CloseMessageBoxes dismisses and
                // returns.
                string message = Ui.CloseMessageBoxes(() => Query(form, new DateTime(2026, 12, 1), new DateTime(2026, 12, 2)));

                Assert.Contains("abc", message);
                Assert.Empty(form.ls_data_Filtered_show);
                // Fileinfo_ex[0] stays null and export stays off, so nothing from the failed query
                // is kept.
                Assert.Null(form.Fileinfo_ex[0]);
                Assert.False(form.Find<Button>("btn_export").Enabled);
            }
        }

        [Fact]
        public void An_unknown_table_shows_its_message()
        {
            using (Form1 form = Ui.Open())
            {
                form.Find<TextBox>("tb_tableName").Text = "NoSuchTable";

                string message = Ui.CloseMessageBoxes(() => Query(form, new DateTime(2026, 12, 1), new DateTime(2026, 12, 2)));

                // The server's error text is shown as it is.
                Assert.Equal("Invalid object name 'NoSuchTable'.", message);
                Assert.False(form.Find<Button>("btn_export").Enabled);
            }
        }

        [Fact]
        public void The_chart_menu_has_no_print_copy_or_save_as()
        {
            using (Form1 form = Ui.Open())
            {
                ZedGraphControl chart = form.Find<ZedGraphControl>("zedGraphControl1");
                // The menu is opened and messages pumped so its items are read in their shown
                // state.
                chart.ContextMenuStrip.Show(chart, 50, 50);
                Application.DoEvents();

                // Each item's Tag holds its command name; only available items are collected.
                string[] shown = chart.ContextMenuStrip.Items.Cast<ToolStripItem>().Where(i => i.Available).Select(i => (string)i.Tag).ToArray();
                chart.ContextMenuStrip.Close();

                Assert.NotEmpty(shown);
                Assert.DoesNotContain("print", shown);
                Assert.DoesNotContain("copy", shown);
                Assert.DoesNotContain("save_as", shown);
            }
        }
    }
}
