namespace BellaTor
{
    partial class 验证分析
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.panel3 = new System.Windows.Forms.Panel();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.dw = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.max = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.min = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.avg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.zdcz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bdd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.button加载文件列表 = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.button加载文件夹 = new System.Windows.Forms.Button();
            this.button加载文件 = new System.Windows.Forms.Button();
            this.groupBox刷选条件 = new System.Windows.Forms.GroupBox();
            this.lts = new System.Windows.Forms.Label();
            this.button导出PDF = new System.Windows.Forms.Button();
            this.tbsdz = new System.Windows.Forms.TextBox();
            this.label温度设定值 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label上下限颜色 = new System.Windows.Forms.Label();
            this.cbfxx = new System.Windows.Forms.ComboBox();
            this.label分析项 = new System.Windows.Forms.Label();
            this.tbxx = new System.Windows.Forms.TextBox();
            this.cbxx = new System.Windows.Forms.CheckBox();
            this.tbsx = new System.Windows.Forms.TextBox();
            this.cbsx = new System.Windows.Forms.CheckBox();
            this.det = new System.Windows.Forms.DateTimePicker();
            this.label结束时间 = new System.Windows.Forms.Label();
            this.dst = new System.Windows.Forms.DateTimePicker();
            this.label开始时间 = new System.Windows.Forms.Label();
            this.button导出验证报告 = new System.Windows.Forms.Button();
            this.button查询 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox刷选条件.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            this.splitContainer1.Panel2.Controls.Add(this.groupBox刷选条件);
            this.splitContainer1.Size = new System.Drawing.Size(1520, 710);
            this.splitContainer1.SplitterDistance = 600;
            this.splitContainer1.TabIndex = 0;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Panel1.Controls.Add(this.groupBox3);
            this.splitContainer2.Panel2.Controls.Add(this.panel1);
            this.splitContainer2.Size = new System.Drawing.Size(1520, 600);
            this.splitContainer2.SplitterDistance = 908;
            this.splitContainer2.TabIndex = 0;
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.groupBox3.Controls.Add(this.tabControl1);
            this.groupBox3.Location = new System.Drawing.Point(0, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(905, 594);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(0, 16);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(905, 584);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl1.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.panel3);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(897, 555);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "曲线图";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(3, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(891, 549);
            this.panel3.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.dataGridView1);
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(897, 555);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "分析数据";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dw,
            this.max,
            this.min,
            this.avg,
            this.zdcz,
            this.fc,
            this.pc,
            this.bdd});
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(3, 3);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 27;
            this.dataGridView1.Size = new System.Drawing.Size(891, 549);
            this.dataGridView1.TabIndex = 0;
            // 
            // dw
            // 
            this.dw.DataPropertyName = "dw";
            this.dw.HeaderText = "点位";
            this.dw.Name = "dw";
            // 
            // max
            // 
            this.max.DataPropertyName = "max";
            this.max.HeaderText = "最大值";
            this.max.Name = "max";
            // 
            // min
            // 
            this.min.DataPropertyName = "min";
            this.min.HeaderText = "最小值";
            this.min.Name = "min";
            // 
            // avg
            // 
            this.avg.DataPropertyName = "avg";
            this.avg.HeaderText = "平均值";
            this.avg.Name = "avg";
            // 
            // zdcz
            // 
            this.zdcz.DataPropertyName = "zdcz";
            this.zdcz.HeaderText = "最大差值";
            this.zdcz.Name = "zdcz";
            this.zdcz.Width = 150;
            // 
            // fc
            // 
            this.fc.DataPropertyName = "fc";
            this.fc.HeaderText = "方差";
            this.fc.Name = "fc";
            // 
            // pc
            // 
            this.pc.DataPropertyName = "pc";
            this.pc.HeaderText = "偏差";
            this.pc.Name = "pc";
            // 
            // bdd
            // 
            this.bdd.DataPropertyName = "bdd";
            this.bdd.HeaderText = "波动度";
            this.bdd.Name = "bdd";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.button加载文件列表);
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.button加载文件夹);
            this.panel1.Controls.Add(this.button加载文件);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(608, 600);
            this.panel1.TabIndex = 0;
            // 
            // button加载文件列表
            // 
            this.button加载文件列表.Location = new System.Drawing.Point(350, 11);
            this.button加载文件列表.Name = "button加载文件列表";
            this.button加载文件列表.Size = new System.Drawing.Size(145, 33);
            this.button加载文件列表.TabIndex = 3;
            this.button加载文件列表.Text = "加载文件列表";
            this.button加载文件列表.UseVisualStyleBackColor = true;
            this.button加载文件列表.Click += new System.EventHandler(this.button加载文件列表_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.groupBox2.Controls.Add(this.panel2);
            this.groupBox2.Location = new System.Drawing.Point(3, 45);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(602, 549);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.BackColor = System.Drawing.SystemColors.Control;
            this.panel2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 21);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(596, 525);
            this.panel2.TabIndex = 0;
            // 
            // button加载文件夹
            // 
            this.button加载文件夹.Location = new System.Drawing.Point(185, 11);
            this.button加载文件夹.Name = "button加载文件夹";
            this.button加载文件夹.Size = new System.Drawing.Size(145, 33);
            this.button加载文件夹.TabIndex = 1;
            this.button加载文件夹.Text = "加载文件夹";
            this.button加载文件夹.UseVisualStyleBackColor = true;
            this.button加载文件夹.Click += new System.EventHandler(this.button加载文件夹_Click);
            // 
            // button加载文件
            // 
            this.button加载文件.Location = new System.Drawing.Point(10, 11);
            this.button加载文件.Name = "button加载文件";
            this.button加载文件.Size = new System.Drawing.Size(151, 33);
            this.button加载文件.TabIndex = 0;
            this.button加载文件.Text = "加载文件(多选)";
            this.button加载文件.UseVisualStyleBackColor = true;
            this.button加载文件.Click += new System.EventHandler(this.button加载文件_Click);
            // 
            // groupBox刷选条件
            // 
            this.groupBox刷选条件.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.groupBox刷选条件.Controls.Add(this.lts);
            this.groupBox刷选条件.Controls.Add(this.button导出PDF);
            this.groupBox刷选条件.Controls.Add(this.tbsdz);
            this.groupBox刷选条件.Controls.Add(this.label温度设定值);
            this.groupBox刷选条件.Controls.Add(this.pictureBox1);
            this.groupBox刷选条件.Controls.Add(this.label上下限颜色);
            this.groupBox刷选条件.Controls.Add(this.cbfxx);
            this.groupBox刷选条件.Controls.Add(this.label分析项);
            this.groupBox刷选条件.Controls.Add(this.tbxx);
            this.groupBox刷选条件.Controls.Add(this.cbxx);
            this.groupBox刷选条件.Controls.Add(this.tbsx);
            this.groupBox刷选条件.Controls.Add(this.cbsx);
            this.groupBox刷选条件.Controls.Add(this.det);
            this.groupBox刷选条件.Controls.Add(this.label结束时间);
            this.groupBox刷选条件.Controls.Add(this.dst);
            this.groupBox刷选条件.Controls.Add(this.label开始时间);
            this.groupBox刷选条件.Controls.Add(this.button导出验证报告);
            this.groupBox刷选条件.Controls.Add(this.button查询);
            this.groupBox刷选条件.Location = new System.Drawing.Point(0, 5);
            this.groupBox刷选条件.Name = "groupBox刷选条件";
            this.groupBox刷选条件.Size = new System.Drawing.Size(1520, 100);
            this.groupBox刷选条件.TabIndex = 0;
            this.groupBox刷选条件.TabStop = false;
            this.groupBox刷选条件.Text = "筛选条件";
            // 
            // lts
            // 
            this.lts.AutoSize = true;
            this.lts.ForeColor = System.Drawing.Color.Blue;
            this.lts.Location = new System.Drawing.Point(1148, 29);
            this.lts.Name = "lts";
            this.lts.Size = new System.Drawing.Size(0, 15);
            this.lts.TabIndex = 18;
            // 
            // button导出PDF
            // 
            this.button导出PDF.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.button导出PDF.Location = new System.Drawing.Point(1295, 62);
            this.button导出PDF.Name = "button导出PDF";
            this.button导出PDF.Size = new System.Drawing.Size(132, 29);
            this.button导出PDF.TabIndex = 17;
            this.button导出PDF.Text = "导出PDF";
            this.button导出PDF.UseVisualStyleBackColor = true;
            this.button导出PDF.Click += new System.EventHandler(this.button导出PDF_Click);
            // 
            // tbsdz
            // 
            this.tbsdz.Location = new System.Drawing.Point(1038, 24);
            this.tbsdz.Name = "tbsdz";
            this.tbsdz.Size = new System.Drawing.Size(81, 25);
            this.tbsdz.TabIndex = 16;
            this.tbsdz.Text = "0";
            // 
            // label温度设定值
            // 
            this.label温度设定值.AutoSize = true;
            this.label温度设定值.Location = new System.Drawing.Point(909, 31);
            this.label温度设定值.Name = "label温度设定值";
            this.label温度设定值.Size = new System.Drawing.Size(82, 15);
            this.label温度设定值.TabIndex = 15;
            this.label温度设定值.Text = "温度设定值";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Red;
            this.pictureBox1.Location = new System.Drawing.Point(756, 66);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(121, 22);
            this.pictureBox1.TabIndex = 14;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // label上下限颜色
            // 
            this.label上下限颜色.AutoSize = true;
            this.label上下限颜色.Location = new System.Drawing.Point(629, 71);
            this.label上下限颜色.Name = "label上下限颜色";
            this.label上下限颜色.Size = new System.Drawing.Size(82, 15);
            this.label上下限颜色.TabIndex = 13;
            this.label上下限颜色.Text = "上下限颜色";
            // 
            // cbfxx
            // 
            this.cbfxx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbfxx.FormattingEnabled = true;
            this.cbfxx.Items.AddRange(new object[] {
            "温度",
            "湿度"});
            this.cbfxx.Location = new System.Drawing.Point(756, 27);
            this.cbfxx.Name = "cbfxx";
            this.cbfxx.Size = new System.Drawing.Size(121, 23);
            this.cbfxx.TabIndex = 12;
            // 
            // label分析项
            // 
            this.label分析项.AutoSize = true;
            this.label分析项.Location = new System.Drawing.Point(642, 34);
            this.label分析项.Name = "label分析项";
            this.label分析项.Size = new System.Drawing.Size(52, 15);
            this.label分析项.TabIndex = 11;
            this.label分析项.Text = "分析项";
            // 
            // tbxx
            // 
            this.tbxx.Location = new System.Drawing.Point(477, 64);
            this.tbxx.Name = "tbxx";
            this.tbxx.Size = new System.Drawing.Size(100, 25);
            this.tbxx.TabIndex = 10;
            this.tbxx.Text = "-100";
            // 
            // cbxx
            // 
            this.cbxx.AutoSize = true;
            this.cbxx.Location = new System.Drawing.Point(346, 66);
            this.cbxx.Name = "cbxx";
            this.cbxx.Size = new System.Drawing.Size(89, 19);
            this.cbxx.TabIndex = 9;
            this.cbxx.Text = "超标下限";
            this.cbxx.UseVisualStyleBackColor = true;
            // 
            // tbsx
            // 
            this.tbsx.Location = new System.Drawing.Point(477, 25);
            this.tbsx.Name = "tbsx";
            this.tbsx.Size = new System.Drawing.Size(100, 25);
            this.tbsx.TabIndex = 8;
            this.tbsx.Text = "100";
            // 
            // cbsx
            // 
            this.cbsx.AutoSize = true;
            this.cbsx.Location = new System.Drawing.Point(346, 27);
            this.cbsx.Name = "cbsx";
            this.cbsx.Size = new System.Drawing.Size(89, 19);
            this.cbsx.TabIndex = 7;
            this.cbsx.Text = "超标上限";
            this.cbsx.UseVisualStyleBackColor = true;
            // 
            // det
            // 
            this.det.Location = new System.Drawing.Point(116, 64);
            this.det.Name = "det";
            this.det.Size = new System.Drawing.Size(200, 25);
            this.det.TabIndex = 5;
            // 
            // label结束时间
            // 
            this.label结束时间.AutoSize = true;
            this.label结束时间.Location = new System.Drawing.Point(13, 70);
            this.label结束时间.Name = "label结束时间";
            this.label结束时间.Size = new System.Drawing.Size(67, 15);
            this.label结束时间.TabIndex = 4;
            this.label结束时间.Text = "结束时间";
            // 
            // dst
            // 
            this.dst.Location = new System.Drawing.Point(116, 22);
            this.dst.Name = "dst";
            this.dst.Size = new System.Drawing.Size(200, 25);
            this.dst.TabIndex = 3;
            // 
            // label开始时间
            // 
            this.label开始时间.AutoSize = true;
            this.label开始时间.Location = new System.Drawing.Point(13, 28);
            this.label开始时间.Name = "label开始时间";
            this.label开始时间.Size = new System.Drawing.Size(67, 15);
            this.label开始时间.TabIndex = 2;
            this.label开始时间.Text = "开始时间";
            // 
            // button导出验证报告
            // 
            this.button导出验证报告.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.button导出验证报告.Location = new System.Drawing.Point(1141, 62);
            this.button导出验证报告.Name = "button导出验证报告";
            this.button导出验证报告.Size = new System.Drawing.Size(132, 29);
            this.button导出验证报告.TabIndex = 1;
            this.button导出验证报告.Text = "导出验证报告";
            this.button导出验证报告.UseVisualStyleBackColor = true;
            this.button导出验证报告.Click += new System.EventHandler(this.button导出验证报告_Click);
            // 
            // button查询
            // 
            this.button查询.Location = new System.Drawing.Point(955, 62);
            this.button查询.Name = "button查询";
            this.button查询.Size = new System.Drawing.Size(167, 29);
            this.button查询.TabIndex = 0;
            this.button查询.Text = "查询";
            this.button查询.UseVisualStyleBackColor = true;
            this.button查询.Click += new System.EventHandler(this.button查询_Click);
            // 
            // 验证分析
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1520, 710);
            this.Controls.Add(this.splitContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "验证分析";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "数据验证";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.数据验证_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox刷选条件.ResumeLayout(false);
            this.groupBox刷选条件.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button button加载文件夹;
        private System.Windows.Forms.Button button加载文件;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox刷选条件;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label label上下限颜色;
        private System.Windows.Forms.ComboBox cbfxx;
        private System.Windows.Forms.Label label分析项;
        private System.Windows.Forms.TextBox tbxx;
        private System.Windows.Forms.CheckBox cbxx;
        private System.Windows.Forms.TextBox tbsx;
        private System.Windows.Forms.CheckBox cbsx;
        private System.Windows.Forms.DateTimePicker det;
        private System.Windows.Forms.Label label结束时间;
        private System.Windows.Forms.DateTimePicker dst;
        private System.Windows.Forms.Label label开始时间;
        private System.Windows.Forms.Button button导出验证报告;
        private System.Windows.Forms.Button button查询;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TextBox tbsdz;
        private System.Windows.Forms.Label label温度设定值;
        private System.Windows.Forms.DataGridViewTextBoxColumn dw;
        private System.Windows.Forms.DataGridViewTextBoxColumn max;
        private System.Windows.Forms.DataGridViewTextBoxColumn min;
        private System.Windows.Forms.DataGridViewTextBoxColumn avg;
        private System.Windows.Forms.DataGridViewTextBoxColumn zdcz;
        private System.Windows.Forms.DataGridViewTextBoxColumn fc;
        private System.Windows.Forms.DataGridViewTextBoxColumn pc;
        private System.Windows.Forms.DataGridViewTextBoxColumn bdd;
        private System.Windows.Forms.Button button导出PDF;
        private System.Windows.Forms.Label lts;
        private System.Windows.Forms.Button button加载文件列表;
    }
}
