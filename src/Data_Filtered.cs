using System;

namespace 数据分析处理软件
{
    /// <summary>
    /// One reading of the last query: its time and the ten values, in the order of Y_axis_lables.
    /// </summary>
    public class Data_Filtered
    {
        public DateTime date;
        public double[] info = new double[10];
    }
}
