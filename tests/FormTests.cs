/*
 * Checks Form1's user interface through its controls: each test opens a fresh, shown form with
 * Ui.Open, sets texts, raises protected events through reflection or clicks buttons, then asserts
 * on texts and states. These tests join no xUnit collection, so they do not use the StandIn
 * fixture. They cover the controls present at start-up, the metric and imperial toggles of the two
 * value panels, percentage rounding and single-click editing of the info grid.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using 数据分析处理软件;

namespace tests
{
    public class FormTests
    {
        [Fact]
        public void Window_opens_with_every_part()
        {
            // Ui.Open shows the form and pumps pending messages, so handlers run on first display
            // have finished before any assert; the using block disposes the form after the test.
            using (Form1 form = Ui.Open())
            {
                Assert.True(form.Visible);
                string[] names = { "tb_tableName", "dtp_startTime", "dtp_endTime", "btn_query", "clb_series", "zedGraphControl1", "dgv_info", "btn_export",
                    "t_measure_value_3", "t_measure_value_4", "t_measure_value_5", "t_measure_unit_3", "t_measure_unit_4", "lb_measure", "btn_measure_transfer",
                    "tb_paramSetting_value_1", "tb_paramSetting_value_2", "tb_paramSetting_value_5", "tb_paramSetting_value_8",
                    "tb_paramSetting_unit_1", "tb_paramSetting_unit_2", "tb_paramSetting_unit_5", "tb_paramSetting_unit_8", "lb_setting", "btn_setting_transfer" };
                // Appends the twenty range boxes, textbox_1_min through textbox_10_max, one min
                // and one max for each of the ten series, to the fixed names.
                foreach (string name in names.Concat(Enumerable.Range(1, 10).SelectMany(k => new[] { "textbox_" + k + "_min", "textbox_" + k + "_max" })))
                {
                    // Controls.Find with true also searches nested containers, and Assert.Single
                    // fails both when a name is missing and when two controls share it.
                    Assert.Single(form.Controls.Find(name, true));
                }
                Assert.IsType<ZedGraph.ZedGraphControl>(form.Find<Control>("zedGraphControl1"));
                Assert.Equal("FlowData", form.Find<TextBox>("tb_tableName").Text);
                // Ten items, one per series, matching the ten pairs of range boxes.
                Assert.Equal(10, form.Find<CheckedListBox>("clb_series").Items.Count);
                DataGridView grid = form.Find<DataGridView>("dgv_info");
                // Nine rows, with column 1 expected to hold the row captions, such as the one
                // checked in row 6.
                Assert.Equal(9, grid.Rows.Count);
                Assert.Equal("安装方式", grid.Rows[6].Cells[1].Value);
                // Export must stay disabled until a query has produced data.
                Assert.False(form.Find<Button>("btn_export").Enabled);
            }
        }

        [Fact]
        public void Measured_values_switch_between_metric_and_imperial()
        {
            using (Form1 form = Ui.Open())
            {
                TextBox value3 = form.Find<TextBox>("t_measure_value_3");
                value3.Text = "2";
                // Setting Text moves no focus, so Leave is raised by hand; the form is expected to
                // take the typed value when the box is left.
                value3.RaiseLeave();
                // Leaving t_measure_value_4 while it is empty checks that a blank box stays blank
                // through both conversions.
                form.Find<TextBox>("t_measure_value_4").RaiseLeave();
                Button transfer = form.Find<Button>("btn_measure_transfer");

                transfer.PerformClick();
                // 2 m/s times about 3.2808 ft per metre gives 6.5617, expected to show as 6.56.
                Assert.Equal("6.56", value3.Text);
                Assert.Equal("", form.Find<TextBox>("t_measure_value_4").Text);
                Assert.Equal("ft/s", form.Find<TextBox>("t_measure_unit_3").Text);
                Assert.Equal("ft/s", form.Find<TextBox>("t_measure_unit_4").Text);
                Assert.Equal("英制", form.Find<Label>("lb_measure").Text);
                // The button's arrow flips between ▼ and ▲ with each click.
                Assert.Equal("▼", transfer.Text);

                transfer.PerformClick();
                // After the second click the box must show the typed text 2 again.
                Assert.Equal("2", value3.Text);
                Assert.Equal("m/s", form.Find<TextBox>("t_measure_unit_3").Text);
                Assert.Equal("公制", form.Find<Label>("lb_measure").Text);
                Assert.Equal("▲", transfer.Text);
            }
        }

        [Fact]
        public void Setting_values_switch_between_metric_and_imperial()
        {
            using (Form1 form = Ui.Open())
            {
                TextBox diameter = form.Find<TextBox>("tb_paramSetting_value_1");
                TextBox soundSpeed = form.Find<TextBox>("tb_paramSetting_value_5");
                diameter.Text = "50.8";
                diameter.RaiseLeave();
                soundSpeed.Text = "2";
                soundSpeed.RaiseLeave();
                Button transfer = form.Find<Button>("btn_setting_transfer");

                transfer.PerformClick();
                // 50.8 mm divided by 25.4 mm per inch gives exactly 2, while 2 m/s becomes 6.56
                // ft/s as in the measured panel.
                Assert.Equal("2", diameter.Text);
                Assert.Equal("6.56", soundSpeed.Text);
                Assert.Equal("inch", form.Find<TextBox>("tb_paramSetting_unit_1").Text);
                Assert.Equal("ft/s", form.Find<TextBox>("tb_paramSetting_unit_5").Text);
                Assert.Equal("英制", form.Find<Label>("lb_setting").Text);

                transfer.PerformClick();
                Assert.Equal("50.8", diameter.Text);
                Assert.Equal("2", soundSpeed.Text);
                // unit_8 is checked only after switching back, where mm is expected.
                Assert.Equal("mm", form.Find<TextBox>("tb_paramSetting_unit_8").Text);
                Assert.Equal("公制", form.Find<Label>("lb_setting").Text);
            }
        }

        /// <summary>
        /// Each row types a text into the ratio box and leaves it: 12.34% rounds to 12.3%, 0% stays
        /// 0%, and text without a percent sign is kept as typed.
        /// </summary>
        [Theory]
        [InlineData("12.34%", "12.3%")]
        [InlineData("0%", "0%")]
        [InlineData("12.34", "12.34")]
        public void Percentage_is_rounded_to_one_decimal_on_leave(string typed, string shown)
        {
            using (Form1 form = Ui.Open())
            {
                TextBox ratio = form.Find<TextBox>("t_measure_value_5");
                ratio.Text = typed;
                ratio.RaiseLeave();
                Assert.Equal(shown, ratio.Text);
            }
        }

        [Fact]
        public void One_click_on_the_content_column_starts_editing()
        {
            using (Form1 form = Ui.Open())
            {
                DataGridView grid = form.Find<DataGridView>("dgv_info");
                // OnCellClick is protected, so reflection calls it directly; this raises the
                // grid's CellClick handlers for the given column and row without real mouse input.
                MethodInfo click = typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance);

                // Column 1 of row 4, the caption column, must not start editing.
                click.Invoke(grid, new object[] { new DataGridViewCellEventArgs(1, 4) });
                Assert.False(grid.IsCurrentCellInEditMode);

                click.Invoke(grid, new object[] { new DataGridViewCellEventArgs(2, 4) });
                // Column 2 of the same row must become the current cell and open its editor on
                // this one click.
                Assert.True(grid.IsCurrentCellInEditMode);
                Assert.Equal(2, grid.CurrentCell.ColumnIndex);
                Assert.Equal(4, grid.CurrentCell.RowIndex);
            }
        }
    }
}
