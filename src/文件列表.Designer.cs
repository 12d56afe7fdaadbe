namespace BellaTor
{
    partial class 文件列表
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
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.label创建时间 = new System.Windows.Forms.Label();
            this.dateTimePicker开始 = new System.Windows.Forms.DateTimePicker();
            this.label至 = new System.Windows.Forms.Label();
            this.dateTimePicker结束 = new System.Windows.Forms.DateTimePicker();
            this.label关键字 = new System.Windows.Forms.Label();
            this.textBox关键字 = new System.Windows.Forms.TextBox();
            this.button查询 = new System.Windows.Forms.Button();
            this.button打开 = new System.Windows.Forms.Button();
            this.button删除 = new System.Windows.Forms.Button();
            this.label备注 = new System.Windows.Forms.Label();
            this.textBox备注 = new System.Windows.Forms.TextBox();
            this.button修改备注 = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.colID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col设备类型 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col文件名 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col开始时间 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col结束时间 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col记录数 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col通道1最大值 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col通道1最小值 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col通道1平均值 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col通道2最大值 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col通道2最小值 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col通道2平均值 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col备注 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label创建时间,
            this.dateTimePicker开始,
            this.label至,
            this.dateTimePicker结束,
            this.label关键字,
            this.textBox关键字,
            this.button查询,
            this.button打开,
            this.button删除,
            this.label备注,
            this.textBox备注,
            this.button修改备注});
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // labels
            // 
            this.label创建时间.AutoSize = true;
            this.label创建时间.Margin = new System.Windows.Forms.Padding(3, 9, 0, 0);
            this.label至.AutoSize = true;
            this.label至.Margin = new System.Windows.Forms.Padding(0, 9, 0, 0);
            this.label至.Text = "-";
            this.label关键字.AutoSize = true;
            this.label关键字.Margin = new System.Windows.Forms.Padding(12, 9, 0, 0);
            this.label备注.AutoSize = true;
            this.label备注.Margin = new System.Windows.Forms.Padding(12, 9, 0, 0);
            // 
            // dateTimePicker开始, dateTimePicker结束
            // 
            this.dateTimePicker开始.CustomFormat = "yyyy-MM-dd";
            this.dateTimePicker开始.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker开始.Name = "dateTimePicker开始";
            this.dateTimePicker开始.Size = new System.Drawing.Size(120, 25);
            this.dateTimePicker结束.CustomFormat = "yyyy-MM-dd";
            this.dateTimePicker结束.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker结束.Name = "dateTimePicker结束";
            this.dateTimePicker结束.Size = new System.Drawing.Size(120, 25);
            // 
            // textBox关键字, textBox备注
            // 
            this.textBox关键字.Name = "textBox关键字";
            this.textBox关键字.Size = new System.Drawing.Size(140, 25);
            this.textBox备注.Name = "textBox备注";
            this.textBox备注.Size = new System.Drawing.Size(200, 25);
            // 
            // buttons
            // 
            this.button查询.AutoSize = true;
            this.button查询.Name = "button查询";
            this.button查询.Click += new System.EventHandler(this.button查询_Click);
            this.button打开.AutoSize = true;
            this.button打开.Name = "button打开";
            this.button打开.Click += new System.EventHandler(this.button打开_Click);
            this.button删除.AutoSize = true;
            this.button删除.Name = "button删除";
            this.button删除.Click += new System.EventHandler(this.button删除_Click);
            this.button修改备注.AutoSize = true;
            this.button修改备注.Name = "button修改备注";
            this.button修改备注.Click += new System.EventHandler(this.button修改备注_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colID,
            this.col设备类型,
            this.col文件名,
            this.col开始时间,
            this.col结束时间,
            this.col记录数,
            this.col通道1最大值,
            this.col通道1最小值,
            this.col通道1平均值,
            this.col通道2最大值,
            this.col通道2最小值,
            this.col通道2平均值,
            this.col备注});
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.colID.Name = "colID";
            this.colID.Visible = false;
            this.col设备类型.Name = "col设备类型";
            this.col文件名.Name = "col文件名";
            this.col开始时间.Name = "col开始时间";
            this.col结束时间.Name = "col结束时间";
            this.col记录数.Name = "col记录数";
            this.col通道1最大值.Name = "col通道1最大值";
            this.col通道1最小值.Name = "col通道1最小值";
            this.col通道1平均值.Name = "col通道1平均值";
            this.col通道2最大值.Name = "col通道2最大值";
            this.col通道2最小值.Name = "col通道2最小值";
            this.col通道2平均值.Name = "col通道2平均值";
            this.col备注.Name = "col备注";
            // 
            // 文件列表
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 600);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Name = "文件列表";
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label label创建时间;
        private System.Windows.Forms.DateTimePicker dateTimePicker开始;
        private System.Windows.Forms.Label label至;
        private System.Windows.Forms.DateTimePicker dateTimePicker结束;
        private System.Windows.Forms.Label label关键字;
        private System.Windows.Forms.TextBox textBox关键字;
        private System.Windows.Forms.Button button查询;
        private System.Windows.Forms.Button button打开;
        private System.Windows.Forms.Button button删除;
        private System.Windows.Forms.Label label备注;
        private System.Windows.Forms.TextBox textBox备注;
        private System.Windows.Forms.Button button修改备注;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colID;
        private System.Windows.Forms.DataGridViewTextBoxColumn col设备类型;
        private System.Windows.Forms.DataGridViewTextBoxColumn col文件名;
        private System.Windows.Forms.DataGridViewTextBoxColumn col开始时间;
        private System.Windows.Forms.DataGridViewTextBoxColumn col结束时间;
        private System.Windows.Forms.DataGridViewTextBoxColumn col记录数;
        private System.Windows.Forms.DataGridViewTextBoxColumn col通道1最大值;
        private System.Windows.Forms.DataGridViewTextBoxColumn col通道1最小值;
        private System.Windows.Forms.DataGridViewTextBoxColumn col通道1平均值;
        private System.Windows.Forms.DataGridViewTextBoxColumn col通道2最大值;
        private System.Windows.Forms.DataGridViewTextBoxColumn col通道2最小值;
        private System.Windows.Forms.DataGridViewTextBoxColumn col通道2平均值;
        private System.Windows.Forms.DataGridViewTextBoxColumn col备注;
    }
}
