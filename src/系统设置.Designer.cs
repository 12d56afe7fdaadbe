namespace BellaTor
{
    partial class 系统设置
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
            this.groupBox模板 = new System.Windows.Forms.GroupBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.col类型 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col中文名称 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col英文名称 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col存储 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col短途运输 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col长途运输 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label类型 = new System.Windows.Forms.Label();
            this.numericUpDown类型 = new System.Windows.Forms.NumericUpDown();
            this.label中文名称 = new System.Windows.Forms.Label();
            this.textBox中文名称 = new System.Windows.Forms.TextBox();
            this.label英文名称 = new System.Windows.Forms.Label();
            this.textBox英文名称 = new System.Windows.Forms.TextBox();
            this.label存储 = new System.Windows.Forms.Label();
            this.textBox存储 = new System.Windows.Forms.TextBox();
            this.label短途运输 = new System.Windows.Forms.Label();
            this.textBox短途运输 = new System.Windows.Forms.TextBox();
            this.label长途运输 = new System.Windows.Forms.Label();
            this.textBox长途运输 = new System.Windows.Forms.TextBox();
            this.button保存 = new System.Windows.Forms.Button();
            this.button删除 = new System.Windows.Forms.Button();
            this.groupBox模板.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown类型)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox模板
            // 
            this.groupBox模板.Controls.Add(this.dataGridView1);
            this.groupBox模板.Controls.Add(this.tableLayoutPanel1);
            this.groupBox模板.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox模板.Name = "groupBox模板";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col类型,
            this.col中文名称,
            this.col英文名称,
            this.col存储,
            this.col短途运输,
            this.col长途运输});
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            this.col类型.DataPropertyName = "typeid";
            this.col类型.FillWeight = 30F;
            this.col中文名称.DataPropertyName = "chname";
            this.col英文名称.DataPropertyName = "enname";
            this.col存储.DataPropertyName = "storage";
            this.col短途运输.DataPropertyName = "shorttransport";
            this.col长途运输.DataPropertyName = "longtransport";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.label类型, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.numericUpDown类型, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label中文名称, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.textBox中文名称, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label英文名称, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.textBox英文名称, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label存储, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.textBox存储, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.label短途运输, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.textBox短途运输, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.label长途运输, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.textBox长途运输, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.button保存, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.button删除, 1, 6);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 7;
            // 
            // labels
            // 
            this.label类型.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label类型.AutoSize = true;
            this.label中文名称.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label中文名称.AutoSize = true;
            this.label英文名称.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label英文名称.AutoSize = true;
            this.label存储.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label存储.AutoSize = true;
            this.label短途运输.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label短途运输.AutoSize = true;
            this.label长途运输.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label长途运输.AutoSize = true;
            // 
            // numericUpDown类型, text boxes
            // 
            this.numericUpDown类型.Name = "numericUpDown类型";
            this.textBox中文名称.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox中文名称.Name = "textBox中文名称";
            this.textBox英文名称.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox英文名称.Name = "textBox英文名称";
            this.textBox存储.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox存储.Name = "textBox存储";
            this.textBox短途运输.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox短途运输.Name = "textBox短途运输";
            this.textBox长途运输.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox长途运输.Name = "textBox长途运输";
            // 
            // buttons
            // 
            this.button保存.AutoSize = true;
            this.button保存.Name = "button保存";
            this.button保存.Click += new System.EventHandler(this.button保存_Click);
            this.button删除.AutoSize = true;
            this.button删除.Name = "button删除";
            this.button删除.Click += new System.EventHandler(this.button删除_Click);
            // 
            // 系统设置
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.groupBox模板);
            this.Name = "系统设置";
            this.groupBox模板.ResumeLayout(false);
            this.groupBox模板.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown类型)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox模板;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn col类型;
        private System.Windows.Forms.DataGridViewTextBoxColumn col中文名称;
        private System.Windows.Forms.DataGridViewTextBoxColumn col英文名称;
        private System.Windows.Forms.DataGridViewTextBoxColumn col存储;
        private System.Windows.Forms.DataGridViewTextBoxColumn col短途运输;
        private System.Windows.Forms.DataGridViewTextBoxColumn col长途运输;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label类型;
        private System.Windows.Forms.NumericUpDown numericUpDown类型;
        private System.Windows.Forms.Label label中文名称;
        private System.Windows.Forms.TextBox textBox中文名称;
        private System.Windows.Forms.Label label英文名称;
        private System.Windows.Forms.TextBox textBox英文名称;
        private System.Windows.Forms.Label label存储;
        private System.Windows.Forms.TextBox textBox存储;
        private System.Windows.Forms.Label label短途运输;
        private System.Windows.Forms.TextBox textBox短途运输;
        private System.Windows.Forms.Label label长途运输;
        private System.Windows.Forms.TextBox textBox长途运输;
        private System.Windows.Forms.Button button保存;
        private System.Windows.Forms.Button button删除;
    }
}
