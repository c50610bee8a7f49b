namespace 数据分析处理软件
{
    partial class Form1
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.tb_tableName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dtp_startTime = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.dtp_endTime = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.btn_query = new System.Windows.Forms.Button();
            this.clb_series = new System.Windows.Forms.CheckedListBox();
            this.zedGraphControl1 = new ZedGraph.ZedGraphControl();
            this.dgv_info = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btn_export = new System.Windows.Forms.Button();
            this.label_measure_3 = new System.Windows.Forms.Label();
            this.t_measure_value_3 = new System.Windows.Forms.TextBox();
            this.t_measure_unit_3 = new System.Windows.Forms.TextBox();
            this.label_measure_4 = new System.Windows.Forms.Label();
            this.t_measure_value_4 = new System.Windows.Forms.TextBox();
            this.t_measure_unit_4 = new System.Windows.Forms.TextBox();
            this.label_measure_5 = new System.Windows.Forms.Label();
            this.t_measure_value_5 = new System.Windows.Forms.TextBox();
            this.lb_measure = new System.Windows.Forms.Label();
            this.btn_measure_transfer = new System.Windows.Forms.Button();
            this.label_paramSetting_1 = new System.Windows.Forms.Label();
            this.tb_paramSetting_value_1 = new System.Windows.Forms.TextBox();
            this.tb_paramSetting_unit_1 = new System.Windows.Forms.TextBox();
            this.label_paramSetting_2 = new System.Windows.Forms.Label();
            this.tb_paramSetting_value_2 = new System.Windows.Forms.TextBox();
            this.tb_paramSetting_unit_2 = new System.Windows.Forms.TextBox();
            this.label_paramSetting_5 = new System.Windows.Forms.Label();
            this.tb_paramSetting_value_5 = new System.Windows.Forms.TextBox();
            this.tb_paramSetting_unit_5 = new System.Windows.Forms.TextBox();
            this.label_paramSetting_8 = new System.Windows.Forms.Label();
            this.tb_paramSetting_value_8 = new System.Windows.Forms.TextBox();
            this.tb_paramSetting_unit_8 = new System.Windows.Forms.TextBox();
            this.lb_setting = new System.Windows.Forms.Label();
            this.btn_setting_transfer = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_info)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "表名";
            // 
            // tb_tableName
            // 
            this.tb_tableName.Location = new System.Drawing.Point(80, 12);
            this.tb_tableName.Name = "tb_tableName";
            this.tb_tableName.Size = new System.Drawing.Size(160, 21);
            this.tb_tableName.TabIndex = 1;
            this.tb_tableName.Text = "FlowData";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 42);
            this.label2.Name = "label2";
            this.label2.TabIndex = 2;
            this.label2.Text = "开始时间";
            // 
            // dtp_startTime
            // 
            this.dtp_startTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtp_startTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_startTime.Location = new System.Drawing.Point(80, 39);
            this.dtp_startTime.Name = "dtp_startTime";
            this.dtp_startTime.Size = new System.Drawing.Size(160, 21);
            this.dtp_startTime.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 69);
            this.label3.Name = "label3";
            this.label3.TabIndex = 4;
            this.label3.Text = "结束时间";
            // 
            // dtp_endTime
            // 
            this.dtp_endTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtp_endTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_endTime.Location = new System.Drawing.Point(80, 66);
            this.dtp_endTime.Name = "dtp_endTime";
            this.dtp_endTime.Size = new System.Drawing.Size(160, 21);
            this.dtp_endTime.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(100, 96);
            this.label4.Name = "label4";
            this.label4.TabIndex = 6;
            this.label4.Text = "最小值";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(190, 96);
            this.label5.Name = "label5";
            this.label5.TabIndex = 7;
            this.label5.Text = "最大值";
            // 
            // btn_query
            // 
            // 
            // textbox_1_min … textbox_10_max: 每行一个系列的上下限, 名字即SQL参数名
            // 
            for (int k = 0; k < 10; k++)
            {
                System.Windows.Forms.Label label = new System.Windows.Forms.Label();
                label.AutoSize = true;
                label.Location = new System.Drawing.Point(12, 117 + 26 * k);
                label.Text = this.Y_axis_lables[k];
                this.Controls.Add(label);
                for (int side = 0; side < 2; side++)
                {
                    System.Windows.Forms.TextBox box = new System.Windows.Forms.TextBox();
                    box.Location = new System.Drawing.Point(100 + 90 * side, 114 + 26 * k);
                    box.Name = "textbox_" + (k + 1) + (side == 0 ? "_min" : "_max");
                    box.Size = new System.Drawing.Size(80, 21);
                    box.TabIndex = 8 + 2 * k + side;
                    this.Controls.Add(box);
                }
            }
            this.btn_query.Location = new System.Drawing.Point(100, 380);
            this.btn_query.Name = "btn_query";
            this.btn_query.Size = new System.Drawing.Size(170, 28);
            this.btn_query.TabIndex = 28;
            this.btn_query.Text = "查询";
            this.btn_query.UseVisualStyleBackColor = true;
            this.btn_query.Click += new System.EventHandler(this.btn_query_Click);
            // 
            // clb_series
            // 
            this.clb_series.CheckOnClick = true;
            this.clb_series.FormattingEnabled = true;
            this.clb_series.Items.AddRange(this.Y_axis_lables);
            this.clb_series.Location = new System.Drawing.Point(290, 12);
            this.clb_series.Name = "clb_series";
            this.clb_series.Size = new System.Drawing.Size(110, 164);
            this.clb_series.TabIndex = 29;
            // 
            // zedGraphControl1
            // 
            this.zedGraphControl1.Location = new System.Drawing.Point(410, 12);
            this.zedGraphControl1.Name = "zedGraphControl1";
            this.zedGraphControl1.Size = new System.Drawing.Size(770, 420);
            this.zedGraphControl1.TabIndex = 30;
            this.zedGraphControl1.ContextMenuBuilder += new ZedGraph.ZedGraphControl.ContextMenuBuilderEventHandler(this.zedGraphControl1_ContextMenuBuilder);
            // 
            // dgv_info
            // 
            this.dgv_info.AllowUserToAddRows = false;
            this.dgv_info.AllowUserToDeleteRows = false;
            this.dgv_info.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_info.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3});
            this.dgv_info.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgv_info.Location = new System.Drawing.Point(12, 450);
            this.dgv_info.Name = "dgv_info";
            this.dgv_info.RowHeadersVisible = false;
            this.dgv_info.RowTemplate.Height = 23;
            this.dgv_info.Size = new System.Drawing.Size(380, 240);
            this.dgv_info.TabIndex = 31;
            this.dgv_info.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView_CellClick);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "序号";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 45;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "项目";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 100;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "内容";
            this.Column3.Name = "Column3";
            this.Column3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            // 
            // btn_export
            // 
            this.btn_export.Enabled = false;
            this.btn_export.Location = new System.Drawing.Point(12, 700);
            this.btn_export.Name = "btn_export";
            this.btn_export.Size = new System.Drawing.Size(380, 28);
            this.btn_export.TabIndex = 32;
            this.btn_export.Text = "导出";
            this.btn_export.UseVisualStyleBackColor = true;
            this.btn_export.Click += new System.EventHandler(this.btn_export_Click);
            // 
            // label_measure_3
            // 
            this.label_measure_3.AutoSize = true;
            this.label_measure_3.Location = new System.Drawing.Point(420, 463);
            this.label_measure_3.Name = "label_measure_3";
            this.label_measure_3.TabIndex = 33;
            this.label_measure_3.Text = "流体声速";
            // 
            // t_measure_value_3
            // 
            this.t_measure_value_3.Location = new System.Drawing.Point(510, 460);
            this.t_measure_value_3.Name = "t_measure_value_3";
            this.t_measure_value_3.Size = new System.Drawing.Size(100, 21);
            this.t_measure_value_3.TabIndex = 34;
            this.t_measure_value_3.Leave += new System.EventHandler(this.t_measure_value_3_Leave);
            // 
            // t_measure_unit_3
            // 
            this.t_measure_unit_3.Location = new System.Drawing.Point(615, 460);
            this.t_measure_unit_3.Name = "t_measure_unit_3";
            this.t_measure_unit_3.ReadOnly = true;
            this.t_measure_unit_3.Size = new System.Drawing.Size(45, 21);
            this.t_measure_unit_3.TabIndex = 35;
            this.t_measure_unit_3.Text = "m/s";
            // 
            // label_measure_4
            // 
            this.label_measure_4.AutoSize = true;
            this.label_measure_4.Location = new System.Drawing.Point(420, 493);
            this.label_measure_4.Name = "label_measure_4";
            this.label_measure_4.TabIndex = 36;
            this.label_measure_4.Text = "流速";
            // 
            // t_measure_value_4
            // 
            this.t_measure_value_4.Location = new System.Drawing.Point(510, 490);
            this.t_measure_value_4.Name = "t_measure_value_4";
            this.t_measure_value_4.Size = new System.Drawing.Size(100, 21);
            this.t_measure_value_4.TabIndex = 37;
            this.t_measure_value_4.Leave += new System.EventHandler(this.t_measure_value_4_Leave);
            // 
            // t_measure_unit_4
            // 
            this.t_measure_unit_4.Location = new System.Drawing.Point(615, 490);
            this.t_measure_unit_4.Name = "t_measure_unit_4";
            this.t_measure_unit_4.ReadOnly = true;
            this.t_measure_unit_4.Size = new System.Drawing.Size(45, 21);
            this.t_measure_unit_4.TabIndex = 38;
            this.t_measure_unit_4.Text = "m/s";
            // 
            // label_measure_5
            // 
            this.label_measure_5.AutoSize = true;
            this.label_measure_5.Location = new System.Drawing.Point(420, 523);
            this.label_measure_5.Name = "label_measure_5";
            this.label_measure_5.TabIndex = 39;
            this.label_measure_5.Text = "传输时间比";
            // 
            // t_measure_value_5
            // 
            this.t_measure_value_5.Location = new System.Drawing.Point(510, 520);
            this.t_measure_value_5.Name = "t_measure_value_5";
            this.t_measure_value_5.Size = new System.Drawing.Size(100, 21);
            this.t_measure_value_5.TabIndex = 40;
            this.t_measure_value_5.Leave += new System.EventHandler(this.t_measure_value_5_Leave);
            // 
            // lb_measure
            // 
            this.lb_measure.AutoSize = true;
            this.lb_measure.Location = new System.Drawing.Point(510, 555);
            this.lb_measure.Name = "lb_measure";
            this.lb_measure.TabIndex = 41;
            this.lb_measure.Text = "公制";
            // 
            // btn_measure_transfer
            // 
            this.btn_measure_transfer.Location = new System.Drawing.Point(560, 550);
            this.btn_measure_transfer.Name = "btn_measure_transfer";
            this.btn_measure_transfer.Size = new System.Drawing.Size(50, 23);
            this.btn_measure_transfer.TabIndex = 42;
            this.btn_measure_transfer.Text = "▲";
            this.btn_measure_transfer.UseVisualStyleBackColor = true;
            this.btn_measure_transfer.Click += new System.EventHandler(this.btn_measure_transfer_Click);
            // 
            // label_paramSetting_1
            // 
            this.label_paramSetting_1.AutoSize = true;
            this.label_paramSetting_1.Location = new System.Drawing.Point(800, 463);
            this.label_paramSetting_1.Name = "label_paramSetting_1";
            this.label_paramSetting_1.TabIndex = 43;
            this.label_paramSetting_1.Text = "管道外径";
            // 
            // tb_paramSetting_value_1
            // 
            this.tb_paramSetting_value_1.Location = new System.Drawing.Point(890, 460);
            this.tb_paramSetting_value_1.Name = "tb_paramSetting_value_1";
            this.tb_paramSetting_value_1.Size = new System.Drawing.Size(100, 21);
            this.tb_paramSetting_value_1.TabIndex = 44;
            this.tb_paramSetting_value_1.Leave += new System.EventHandler(this.tb_paramSetting_value_1_Leave);
            // 
            // tb_paramSetting_unit_1
            // 
            this.tb_paramSetting_unit_1.Location = new System.Drawing.Point(995, 460);
            this.tb_paramSetting_unit_1.Name = "tb_paramSetting_unit_1";
            this.tb_paramSetting_unit_1.ReadOnly = true;
            this.tb_paramSetting_unit_1.Size = new System.Drawing.Size(45, 21);
            this.tb_paramSetting_unit_1.TabIndex = 45;
            this.tb_paramSetting_unit_1.Text = "mm";
            // 
            // label_paramSetting_2
            // 
            this.label_paramSetting_2.AutoSize = true;
            this.label_paramSetting_2.Location = new System.Drawing.Point(800, 493);
            this.label_paramSetting_2.Name = "label_paramSetting_2";
            this.label_paramSetting_2.TabIndex = 46;
            this.label_paramSetting_2.Text = "管壁厚度";
            // 
            // tb_paramSetting_value_2
            // 
            this.tb_paramSetting_value_2.Location = new System.Drawing.Point(890, 490);
            this.tb_paramSetting_value_2.Name = "tb_paramSetting_value_2";
            this.tb_paramSetting_value_2.Size = new System.Drawing.Size(100, 21);
            this.tb_paramSetting_value_2.TabIndex = 47;
            this.tb_paramSetting_value_2.Leave += new System.EventHandler(this.tb_paramSetting_value_2_Leave);
            // 
            // tb_paramSetting_unit_2
            // 
            this.tb_paramSetting_unit_2.Location = new System.Drawing.Point(995, 490);
            this.tb_paramSetting_unit_2.Name = "tb_paramSetting_unit_2";
            this.tb_paramSetting_unit_2.ReadOnly = true;
            this.tb_paramSetting_unit_2.Size = new System.Drawing.Size(45, 21);
            this.tb_paramSetting_unit_2.TabIndex = 48;
            this.tb_paramSetting_unit_2.Text = "mm";
            // 
            // label_paramSetting_5
            // 
            this.label_paramSetting_5.AutoSize = true;
            this.label_paramSetting_5.Location = new System.Drawing.Point(800, 523);
            this.label_paramSetting_5.Name = "label_paramSetting_5";
            this.label_paramSetting_5.TabIndex = 49;
            this.label_paramSetting_5.Text = "管材声速";
            // 
            // tb_paramSetting_value_5
            // 
            this.tb_paramSetting_value_5.Location = new System.Drawing.Point(890, 520);
            this.tb_paramSetting_value_5.Name = "tb_paramSetting_value_5";
            this.tb_paramSetting_value_5.Size = new System.Drawing.Size(100, 21);
            this.tb_paramSetting_value_5.TabIndex = 50;
            this.tb_paramSetting_value_5.Leave += new System.EventHandler(this.tb_paramSetting_value_5_Leave);
            // 
            // tb_paramSetting_unit_5
            // 
            this.tb_paramSetting_unit_5.Location = new System.Drawing.Point(995, 520);
            this.tb_paramSetting_unit_5.Name = "tb_paramSetting_unit_5";
            this.tb_paramSetting_unit_5.ReadOnly = true;
            this.tb_paramSetting_unit_5.Size = new System.Drawing.Size(45, 21);
            this.tb_paramSetting_unit_5.TabIndex = 51;
            this.tb_paramSetting_unit_5.Text = "m/s";
            // 
            // label_paramSetting_8
            // 
            this.label_paramSetting_8.AutoSize = true;
            this.label_paramSetting_8.Location = new System.Drawing.Point(800, 553);
            this.label_paramSetting_8.Name = "label_paramSetting_8";
            this.label_paramSetting_8.TabIndex = 52;
            this.label_paramSetting_8.Text = "传感器间距";
            // 
            // tb_paramSetting_value_8
            // 
            this.tb_paramSetting_value_8.Location = new System.Drawing.Point(890, 550);
            this.tb_paramSetting_value_8.Name = "tb_paramSetting_value_8";
            this.tb_paramSetting_value_8.Size = new System.Drawing.Size(100, 21);
            this.tb_paramSetting_value_8.TabIndex = 53;
            this.tb_paramSetting_value_8.Leave += new System.EventHandler(this.tb_paramSetting_value_8_Leave);
            // 
            // tb_paramSetting_unit_8
            // 
            this.tb_paramSetting_unit_8.Location = new System.Drawing.Point(995, 550);
            this.tb_paramSetting_unit_8.Name = "tb_paramSetting_unit_8";
            this.tb_paramSetting_unit_8.ReadOnly = true;
            this.tb_paramSetting_unit_8.Size = new System.Drawing.Size(45, 21);
            this.tb_paramSetting_unit_8.TabIndex = 54;
            this.tb_paramSetting_unit_8.Text = "mm";
            // 
            // lb_setting
            // 
            this.lb_setting.AutoSize = true;
            this.lb_setting.Location = new System.Drawing.Point(890, 585);
            this.lb_setting.Name = "lb_setting";
            this.lb_setting.TabIndex = 55;
            this.lb_setting.Text = "公制";
            // 
            // btn_setting_transfer
            // 
            this.btn_setting_transfer.Location = new System.Drawing.Point(940, 580);
            this.btn_setting_transfer.Name = "btn_setting_transfer";
            this.btn_setting_transfer.Size = new System.Drawing.Size(50, 23);
            this.btn_setting_transfer.TabIndex = 56;
            this.btn_setting_transfer.Text = "▲";
            this.btn_setting_transfer.UseVisualStyleBackColor = true;
            this.btn_setting_transfer.Click += new System.EventHandler(this.btn_setting_transfer_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1192, 740);
            this.Controls.Add(this.btn_setting_transfer);
            this.Controls.Add(this.lb_setting);
            this.Controls.Add(this.tb_paramSetting_unit_8);
            this.Controls.Add(this.tb_paramSetting_value_8);
            this.Controls.Add(this.label_paramSetting_8);
            this.Controls.Add(this.tb_paramSetting_unit_5);
            this.Controls.Add(this.tb_paramSetting_value_5);
            this.Controls.Add(this.label_paramSetting_5);
            this.Controls.Add(this.tb_paramSetting_unit_2);
            this.Controls.Add(this.tb_paramSetting_value_2);
            this.Controls.Add(this.label_paramSetting_2);
            this.Controls.Add(this.tb_paramSetting_unit_1);
            this.Controls.Add(this.tb_paramSetting_value_1);
            this.Controls.Add(this.label_paramSetting_1);
            this.Controls.Add(this.btn_measure_transfer);
            this.Controls.Add(this.lb_measure);
            this.Controls.Add(this.t_measure_value_5);
            this.Controls.Add(this.label_measure_5);
            this.Controls.Add(this.t_measure_unit_4);
            this.Controls.Add(this.t_measure_value_4);
            this.Controls.Add(this.label_measure_4);
            this.Controls.Add(this.t_measure_unit_3);
            this.Controls.Add(this.t_measure_value_3);
            this.Controls.Add(this.label_measure_3);
            this.Controls.Add(this.btn_export);
            this.Controls.Add(this.dgv_info);
            this.Controls.Add(this.zedGraphControl1);
            this.Controls.Add(this.clb_series);
            this.Controls.Add(this.btn_query);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.dtp_endTime);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dtp_startTime);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tb_tableName);
            this.Controls.Add(this.label1);
            this.Name = "Form1";
            this.Text = "数据分析处理软件";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.Form1_Layout);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_info)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tb_tableName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtp_startTime;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker dtp_endTime;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btn_query;
        private System.Windows.Forms.CheckedListBox clb_series;
        private ZedGraph.ZedGraphControl zedGraphControl1;
        private System.Windows.Forms.DataGridView dgv_info;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.Button btn_export;
        private System.Windows.Forms.Label label_measure_3;
        private System.Windows.Forms.TextBox t_measure_value_3;
        private System.Windows.Forms.TextBox t_measure_unit_3;
        private System.Windows.Forms.Label label_measure_4;
        private System.Windows.Forms.TextBox t_measure_value_4;
        private System.Windows.Forms.TextBox t_measure_unit_4;
        private System.Windows.Forms.Label label_measure_5;
        private System.Windows.Forms.TextBox t_measure_value_5;
        private System.Windows.Forms.Label lb_measure;
        private System.Windows.Forms.Button btn_measure_transfer;
        private System.Windows.Forms.Label label_paramSetting_1;
        private System.Windows.Forms.TextBox tb_paramSetting_value_1;
        private System.Windows.Forms.TextBox tb_paramSetting_unit_1;
        private System.Windows.Forms.Label label_paramSetting_2;
        private System.Windows.Forms.TextBox tb_paramSetting_value_2;
        private System.Windows.Forms.TextBox tb_paramSetting_unit_2;
        private System.Windows.Forms.Label label_paramSetting_5;
        private System.Windows.Forms.TextBox tb_paramSetting_value_5;
        private System.Windows.Forms.TextBox tb_paramSetting_unit_5;
        private System.Windows.Forms.Label label_paramSetting_8;
        private System.Windows.Forms.TextBox tb_paramSetting_value_8;
        private System.Windows.Forms.TextBox tb_paramSetting_unit_8;
        private System.Windows.Forms.Label lb_setting;
        private System.Windows.Forms.Button btn_setting_transfer;
    }
}
