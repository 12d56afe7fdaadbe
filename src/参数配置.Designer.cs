namespace BellaTor
{
    partial class 参数配置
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.flowLayoutPanel顶 = new System.Windows.Forms.FlowLayoutPanel();
            this.button读取 = new System.Windows.Forms.Button();
            this.button写入 = new System.Windows.Forms.Button();
            this.label信息 = new System.Windows.Forms.Label();
            this.tableLayoutPanel参数 = new System.Windows.Forms.TableLayoutPanel();
            this.label名称 = new System.Windows.Forms.Label();
            this.textBox名称 = new System.Windows.Forms.TextBox();
            this.label时区 = new System.Windows.Forms.Label();
            this.comboBox时区 = new System.Windows.Forms.ComboBox();
            this.label启动方式 = new System.Windows.Forms.Label();
            this.flowLayoutPanel启动 = new System.Windows.Forms.FlowLayoutPanel();
            this.checkBox按键启动 = new System.Windows.Forms.CheckBox();
            this.checkBox定时启动 = new System.Windows.Forms.CheckBox();
            this.checkBox立即启动 = new System.Windows.Forms.CheckBox();
            this.label停止方式 = new System.Windows.Forms.Label();
            this.flowLayoutPanel停止 = new System.Windows.Forms.FlowLayoutPanel();
            this.checkBox按键停止 = new System.Windows.Forms.CheckBox();
            this.checkBox存满停止 = new System.Windows.Forms.CheckBox();
            this.label定时启动 = new System.Windows.Forms.Label();
            this.dateTimePicker定时 = new System.Windows.Forms.DateTimePicker();
            this.label间隔 = new System.Windows.Forms.Label();
            this.numericUpDown间隔 = new System.Windows.Forms.NumericUpDown();
            this.label报警延时 = new System.Windows.Forms.Label();
            this.numericUpDown报警延时 = new System.Windows.Forms.NumericUpDown();
            this.label启动延时 = new System.Windows.Forms.Label();
            this.numericUpDown启动延时 = new System.Windows.Forms.NumericUpDown();
            this.label上限1 = new System.Windows.Forms.Label();
            this.numericUpDown上限1 = new System.Windows.Forms.NumericUpDown();
            this.label下限1 = new System.Windows.Forms.Label();
            this.numericUpDown下限1 = new System.Windows.Forms.NumericUpDown();
            this.label补偿1 = new System.Windows.Forms.Label();
            this.numericUpDown补偿1 = new System.Windows.Forms.NumericUpDown();
            this.label次数 = new System.Windows.Forms.Label();
            this.numericUpDown次数 = new System.Windows.Forms.NumericUpDown();
            this.label上限2 = new System.Windows.Forms.Label();
            this.numericUpDown上限2 = new System.Windows.Forms.NumericUpDown();
            this.label下限2 = new System.Windows.Forms.Label();
            this.numericUpDown下限2 = new System.Windows.Forms.NumericUpDown();
            this.label补偿2 = new System.Windows.Forms.Label();
            this.numericUpDown补偿2 = new System.Windows.Forms.NumericUpDown();
            this.label报表 = new System.Windows.Forms.Label();
            this.numericUpDown报表 = new System.Windows.Forms.NumericUpDown();
            this.label备注 = new System.Windows.Forms.Label();
            this.textBox备注 = new System.Windows.Forms.TextBox();
            this.label网址 = new System.Windows.Forms.Label();
            this.textBox网址 = new System.Windows.Forms.TextBox();
            this.label语言 = new System.Windows.Forms.Label();
            this.comboBox语言 = new System.Windows.Forms.ComboBox();
            this.groupBox出厂 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel出厂 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel序列号 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel测试 = new System.Windows.Forms.FlowLayoutPanel();
            this.label序列号 = new System.Windows.Forms.Label();
            this.textBox序列号 = new System.Windows.Forms.TextBox();
            this.label类型 = new System.Windows.Forms.Label();
            this.comboBox类型 = new System.Windows.Forms.ComboBox();
            this.button通讯测试 = new System.Windows.Forms.Button();
            this.textBox测试 = new System.Windows.Forms.TextBox();
            this.button升级 = new System.Windows.Forms.Button();
            this.flowLayoutPanelAD1 = new System.Windows.Forms.FlowLayoutPanel();
            this.label校准1 = new System.Windows.Forms.Label();
            this.button读AD1 = new System.Windows.Forms.Button();
            this.button写AD1 = new System.Windows.Forms.Button();
            this.flowLayoutPanelAD2 = new System.Windows.Forms.FlowLayoutPanel();
            this.label校准2 = new System.Windows.Forms.Label();
            this.button读AD2 = new System.Windows.Forms.Button();
            this.button写AD2 = new System.Windows.Forms.Button();
            this.dataGridView校准1 = new System.Windows.Forms.DataGridView();
            this.dataGridView校准2 = new System.Windows.Forms.DataGridView();
            this.SuspendLayout();
            // 
            // flowLayoutPanel顶
            // 
            this.flowLayoutPanel顶.AutoSize = true;
            this.flowLayoutPanel顶.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel顶.Padding = new System.Windows.Forms.Padding(6);
            this.flowLayoutPanel顶.Controls.AddRange(new System.Windows.Forms.Control[] { this.button读取, this.button写入, this.label信息 });
            this.button读取.AutoSize = true;
            this.button读取.Click += new System.EventHandler(this.button读取_Click);
            this.button写入.AutoSize = true;
            this.button写入.Click += new System.EventHandler(this.button写入_Click);
            this.label信息.AutoSize = true;
            this.label信息.Margin = new System.Windows.Forms.Padding(20, 9, 3, 0);
            // 
            // tableLayoutPanel参数
            // 
            this.tableLayoutPanel参数.AutoSize = true;
            this.tableLayoutPanel参数.ColumnCount = 4;
            this.tableLayoutPanel参数.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel参数.Padding = new System.Windows.Forms.Padding(6);
            this.tableLayoutPanel参数.Controls.Add(this.label名称, 0, 0);
            this.tableLayoutPanel参数.Controls.Add(this.textBox名称, 1, 0);
            this.tableLayoutPanel参数.Controls.Add(this.label时区, 2, 0);
            this.tableLayoutPanel参数.Controls.Add(this.comboBox时区, 3, 0);
            this.tableLayoutPanel参数.Controls.Add(this.label启动方式, 0, 1);
            this.tableLayoutPanel参数.Controls.Add(this.flowLayoutPanel启动, 1, 1);
            this.tableLayoutPanel参数.Controls.Add(this.label停止方式, 2, 1);
            this.tableLayoutPanel参数.Controls.Add(this.flowLayoutPanel停止, 3, 1);
            this.tableLayoutPanel参数.Controls.Add(this.label定时启动, 0, 2);
            this.tableLayoutPanel参数.Controls.Add(this.dateTimePicker定时, 1, 2);
            this.tableLayoutPanel参数.Controls.Add(this.label间隔, 2, 2);
            this.tableLayoutPanel参数.Controls.Add(this.numericUpDown间隔, 3, 2);
            this.tableLayoutPanel参数.Controls.Add(this.label报警延时, 0, 3);
            this.tableLayoutPanel参数.Controls.Add(this.numericUpDown报警延时, 1, 3);
            this.tableLayoutPanel参数.Controls.Add(this.label启动延时, 2, 3);
            this.tableLayoutPanel参数.Controls.Add(this.numericUpDown启动延时, 3, 3);
            this.tableLayoutPanel参数.Controls.Add(this.label上限1, 0, 4);
            this.tableLayoutPanel参数.Controls.Add(this.numericUpDown上限1, 1, 4);
            this.tableLayoutPanel参数.Controls.Add(this.label下限1, 2, 4);
            this.tableLayoutPanel参数.Controls.Add(this.numericUpDown下限1, 3, 4);
            this.tableLayoutPanel参数.Controls.Add(this.label补偿1, 0, 5);
            this.tableLayoutPanel参数.Controls.Add(this.numericUpDown补偿1, 1, 5);
            this.tableLayoutPanel参数.Controls.Add(this.label次数, 2, 5);
            this.tableLayoutPanel参数.Controls.Add(this.numericUpDown次数, 3, 5);
            this.tableLayoutPanel参数.Controls.Add(this.label上限2, 0, 6);
            this.tableLayoutPanel参数.Controls.Add(this.numericUpDown上限2, 1, 6);
            this.tableLayoutPanel参数.Controls.Add(this.label下限2, 2, 6);
            this.tableLayoutPanel参数.Controls.Add(this.numericUpDown下限2, 3, 6);
            this.tableLayoutPanel参数.Controls.Add(this.label补偿2, 0, 7);
            this.tableLayoutPanel参数.Controls.Add(this.numericUpDown补偿2, 1, 7);
            this.tableLayoutPanel参数.Controls.Add(this.label报表, 2, 7);
            this.tableLayoutPanel参数.Controls.Add(this.numericUpDown报表, 3, 7);
            this.tableLayoutPanel参数.Controls.Add(this.label备注, 0, 8);
            this.tableLayoutPanel参数.Controls.Add(this.textBox备注, 1, 8);
            this.tableLayoutPanel参数.Controls.Add(this.label网址, 2, 8);
            this.tableLayoutPanel参数.Controls.Add(this.textBox网址, 3, 8);
            this.tableLayoutPanel参数.Controls.Add(this.label语言, 0, 9);
            this.tableLayoutPanel参数.Controls.Add(this.comboBox语言, 1, 9);
            this.tableLayoutPanel参数.RowCount = 10;
            // the cells' labels: sized to their text, vertically centred in the row
            foreach (System.Windows.Forms.Label l in new System.Windows.Forms.Label[] { this.label名称, this.label时区, this.label启动方式, this.label停止方式, this.label定时启动, this.label间隔, this.label报警延时, this.label启动延时, this.label上限1, this.label下限1, this.label补偿1, this.label次数, this.label上限2, this.label下限2, this.label补偿2, this.label报表, this.label备注, this.label网址, this.label语言 })
            {
                l.AutoSize = true;
                l.Anchor = System.Windows.Forms.AnchorStyles.Left;
            }
            this.textBox名称.MaxLength = 32;
            this.textBox名称.Width = 240;
            this.comboBox时区.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.flowLayoutPanel启动.AutoSize = true;
            this.flowLayoutPanel启动.WrapContents = false;
            this.flowLayoutPanel启动.Controls.AddRange(new System.Windows.Forms.Control[] { this.checkBox按键启动, this.checkBox定时启动, this.checkBox立即启动 });
            this.checkBox按键启动.AutoSize = true;
            this.checkBox定时启动.AutoSize = true;
            this.checkBox定时启动.CheckedChanged += new System.EventHandler(this.checkBox定时启动_CheckedChanged);
            this.checkBox立即启动.AutoSize = true;
            this.flowLayoutPanel停止.AutoSize = true;
            this.flowLayoutPanel停止.WrapContents = false;
            this.flowLayoutPanel停止.Controls.AddRange(new System.Windows.Forms.Control[] { this.checkBox按键停止, this.checkBox存满停止 });
            this.checkBox按键停止.AutoSize = true;
            this.checkBox存满停止.AutoSize = true;
            this.dateTimePicker定时.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dateTimePicker定时.Enabled = false;
            this.dateTimePicker定时.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker定时.MaxDate = new System.DateTime(2255, 12, 31, 23, 59, 59);
            this.dateTimePicker定时.MinDate = new System.DateTime(2000, 1, 1);
            this.dateTimePicker定时.Width = 240;
            this.numericUpDown间隔.Maximum = 65535;
            this.numericUpDown间隔.Minimum = 1;
            this.numericUpDown报警延时.Maximum = int.MaxValue;
            this.numericUpDown启动延时.Maximum = int.MaxValue;
            // limits and offsets go to the logger as signed 16-bit tenths
            foreach (System.Windows.Forms.NumericUpDown n in new System.Windows.Forms.NumericUpDown[] { this.numericUpDown上限1, this.numericUpDown下限1, this.numericUpDown补偿1, this.numericUpDown上限2, this.numericUpDown下限2, this.numericUpDown补偿2 })
            {
                n.DecimalPlaces = 1;
                n.Increment = 0.1M;
                n.Maximum = 3276.7M;
                n.Minimum = -3276.8M;
            }
            this.numericUpDown次数.Maximum = 255;
            this.numericUpDown报表.Maximum = 255;
            this.textBox备注.MaxLength = 60;
            this.textBox备注.Width = 240;
            this.textBox网址.MaxLength = 60;
            this.textBox网址.Width = 240;
            this.comboBox语言.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // groupBox出厂
            // 
            this.groupBox出厂.AutoSize = true;
            this.groupBox出厂.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox出厂.Controls.Add(this.tableLayoutPanel出厂);
            this.tableLayoutPanel出厂.AutoSize = true;
            this.tableLayoutPanel出厂.ColumnCount = 2;
            this.tableLayoutPanel出厂.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel出厂.Controls.Add(this.flowLayoutPanel序列号, 0, 0);
            this.tableLayoutPanel出厂.SetColumnSpan(this.flowLayoutPanel序列号, 2);
            this.tableLayoutPanel出厂.Controls.Add(this.flowLayoutPanel测试, 0, 1);
            this.tableLayoutPanel出厂.SetColumnSpan(this.flowLayoutPanel测试, 2);
            this.tableLayoutPanel出厂.Controls.Add(this.flowLayoutPanelAD1, 0, 2);
            this.tableLayoutPanel出厂.Controls.Add(this.flowLayoutPanelAD2, 1, 2);
            this.tableLayoutPanel出厂.Controls.Add(this.dataGridView校准1, 0, 3);
            this.tableLayoutPanel出厂.Controls.Add(this.dataGridView校准2, 1, 3);
            this.tableLayoutPanel出厂.RowCount = 4;
            this.flowLayoutPanel序列号.AutoSize = true;
            this.flowLayoutPanel序列号.Controls.AddRange(new System.Windows.Forms.Control[] { this.label序列号, this.textBox序列号, this.label类型, this.comboBox类型 });
            this.flowLayoutPanel测试.AutoSize = true;
            this.flowLayoutPanel测试.Controls.AddRange(new System.Windows.Forms.Control[] { this.button通讯测试, this.textBox测试, this.button升级 });
            this.label序列号.AutoSize = true;
            this.label序列号.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.label类型.AutoSize = true;
            this.label类型.Margin = new System.Windows.Forms.Padding(20, 6, 3, 0);
            this.textBox序列号.Width = 240;
            this.comboBox类型.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox类型.Width = 160;
            this.button通讯测试.AutoSize = true;
            this.button通讯测试.Click += new System.EventHandler(this.button通讯测试_Click);
            this.textBox测试.Multiline = true;
            this.textBox测试.ReadOnly = true;
            this.textBox测试.Size = new System.Drawing.Size(420, 40);
            this.button升级.AutoSize = true;
            this.button升级.Click += new System.EventHandler(this.button升级_Click);
            this.flowLayoutPanelAD1.AutoSize = true;
            this.flowLayoutPanelAD1.Controls.AddRange(new System.Windows.Forms.Control[] { this.label校准1, this.button读AD1, this.button写AD1 });
            this.flowLayoutPanelAD2.AutoSize = true;
            this.flowLayoutPanelAD2.Controls.AddRange(new System.Windows.Forms.Control[] { this.label校准2, this.button读AD2, this.button写AD2 });
            this.label校准1.AutoSize = true;
            this.label校准1.Margin = new System.Windows.Forms.Padding(3, 9, 3, 0);
            this.label校准2.AutoSize = true;
            this.label校准2.Margin = new System.Windows.Forms.Padding(3, 9, 3, 0);
            this.button读AD1.AutoSize = true;
            this.button读AD1.Click += new System.EventHandler(this.button读AD_Click);
            this.button写AD1.AutoSize = true;
            this.button写AD1.Click += new System.EventHandler(this.button写AD_Click);
            this.button读AD2.AutoSize = true;
            this.button读AD2.Click += new System.EventHandler(this.button读AD_Click);
            this.button写AD2.AutoSize = true;
            this.button写AD2.Click += new System.EventHandler(this.button写AD_Click);
            this.dataGridView校准1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView校准1.Size = new System.Drawing.Size(420, 220);
            this.dataGridView校准1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView校准_CellContentClick);
            this.dataGridView校准2.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView校准2.Size = new System.Drawing.Size(420, 220);
            this.dataGridView校准2.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView校准_CellContentClick);
            // 
            // 参数配置
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(918, 700);
            this.Controls.Add(this.groupBox出厂);
            this.Controls.Add(this.tableLayoutPanel参数);
            this.Controls.Add(this.flowLayoutPanel顶);
            this.Name = "参数配置";
            this.Text = "参数配置";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel顶;
        private System.Windows.Forms.Button button读取;
        private System.Windows.Forms.Button button写入;
        private System.Windows.Forms.Label label信息;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel参数;
        private System.Windows.Forms.Label label名称;
        private System.Windows.Forms.TextBox textBox名称;
        private System.Windows.Forms.Label label时区;
        private System.Windows.Forms.ComboBox comboBox时区;
        private System.Windows.Forms.Label label启动方式;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel启动;
        private System.Windows.Forms.CheckBox checkBox按键启动;
        private System.Windows.Forms.CheckBox checkBox定时启动;
        private System.Windows.Forms.CheckBox checkBox立即启动;
        private System.Windows.Forms.Label label停止方式;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel停止;
        private System.Windows.Forms.CheckBox checkBox按键停止;
        private System.Windows.Forms.CheckBox checkBox存满停止;
        private System.Windows.Forms.Label label定时启动;
        private System.Windows.Forms.DateTimePicker dateTimePicker定时;
        private System.Windows.Forms.Label label间隔;
        private System.Windows.Forms.NumericUpDown numericUpDown间隔;
        private System.Windows.Forms.Label label报警延时;
        private System.Windows.Forms.NumericUpDown numericUpDown报警延时;
        private System.Windows.Forms.Label label启动延时;
        private System.Windows.Forms.NumericUpDown numericUpDown启动延时;
        private System.Windows.Forms.Label label上限1;
        private System.Windows.Forms.NumericUpDown numericUpDown上限1;
        private System.Windows.Forms.Label label下限1;
        private System.Windows.Forms.NumericUpDown numericUpDown下限1;
        private System.Windows.Forms.Label label补偿1;
        private System.Windows.Forms.NumericUpDown numericUpDown补偿1;
        private System.Windows.Forms.Label label次数;
        private System.Windows.Forms.NumericUpDown numericUpDown次数;
        private System.Windows.Forms.Label label上限2;
        private System.Windows.Forms.NumericUpDown numericUpDown上限2;
        private System.Windows.Forms.Label label下限2;
        private System.Windows.Forms.NumericUpDown numericUpDown下限2;
        private System.Windows.Forms.Label label补偿2;
        private System.Windows.Forms.NumericUpDown numericUpDown补偿2;
        private System.Windows.Forms.Label label报表;
        private System.Windows.Forms.NumericUpDown numericUpDown报表;
        private System.Windows.Forms.Label label备注;
        private System.Windows.Forms.TextBox textBox备注;
        private System.Windows.Forms.Label label网址;
        private System.Windows.Forms.TextBox textBox网址;
        private System.Windows.Forms.Label label语言;
        private System.Windows.Forms.ComboBox comboBox语言;
        private System.Windows.Forms.GroupBox groupBox出厂;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel出厂;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel序列号;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel测试;
        private System.Windows.Forms.Label label序列号;
        private System.Windows.Forms.TextBox textBox序列号;
        private System.Windows.Forms.Label label类型;
        private System.Windows.Forms.ComboBox comboBox类型;
        private System.Windows.Forms.Button button通讯测试;
        private System.Windows.Forms.TextBox textBox测试;
        private System.Windows.Forms.Button button升级;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelAD1;
        private System.Windows.Forms.Label label校准1;
        private System.Windows.Forms.Button button读AD1;
        private System.Windows.Forms.Button button写AD1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelAD2;
        private System.Windows.Forms.Label label校准2;
        private System.Windows.Forms.Button button读AD2;
        private System.Windows.Forms.Button button写AD2;
        private System.Windows.Forms.DataGridView dataGridView校准1;
        private System.Windows.Forms.DataGridView dataGridView校准2;
    }
}
