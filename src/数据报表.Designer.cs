namespace BellaTor
{
    partial class 数据报表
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.button导出 = new System.Windows.Forms.Button();
            this.button加入文件列表 = new System.Windows.Forms.Button();
            this.label签注 = new System.Windows.Forms.Label();
            this.cbqianzhu = new System.Windows.Forms.ComboBox();
            this.button签名 = new System.Windows.Forms.Button();
            this.lvinfo = new System.Windows.Forms.ListView();
            this.chxm = new System.Windows.Forms.ColumnHeader();
            this.chz = new System.Windows.Forms.ColumnHeader();
            this.lvalarm = new System.Windows.Forms.ListView();
            this.chyz = new System.Windows.Forms.ColumnHeader();
            this.chyc = new System.Windows.Forms.ColumnHeader();
            this.chqs = new System.Windows.Forms.ColumnHeader();
            this.chsj = new System.Windows.Forms.ColumnHeader();
            this.chcs = new System.Windows.Forms.ColumnHeader();
            this.chzt = new System.Windows.Forms.ColumnHeader();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage曲线图 = new System.Windows.Forms.TabPage();
            this.zg = new ZedGraph.ZedGraphControl();
            this.tabPage数据 = new System.Windows.Forms.TabPage();
            this.dgvdata = new System.Windows.Forms.DataGridView();
            this.coltime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.coltd1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.coltd2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage签名 = new System.Windows.Forms.TabPage();
            this.dgvqianzhu = new System.Windows.Forms.DataGridView();
            this.colqm1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colqm2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colqm3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colqm4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage曲线图.SuspendLayout();
            this.tabPage数据.SuspendLayout();
            this.tabPage签名.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvdata)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvqianzhu)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.button签名);
            this.panel1.Controls.Add(this.cbqianzhu);
            this.panel1.Controls.Add(this.label签注);
            this.panel1.Controls.Add(this.button加入文件列表);
            this.panel1.Controls.Add(this.button导出);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1000, 40);
            // 
            // button导出
            // 
            this.button导出.Location = new System.Drawing.Point(8, 7);
            this.button导出.Name = "button导出";
            this.button导出.Size = new System.Drawing.Size(110, 27);
            this.button导出.Click += new System.EventHandler(this.button导出_Click);
            // 
            // button加入文件列表
            // 
            this.button加入文件列表.Location = new System.Drawing.Point(126, 7);
            this.button加入文件列表.Name = "button加入文件列表";
            this.button加入文件列表.Size = new System.Drawing.Size(150, 27);
            this.button加入文件列表.Click += new System.EventHandler(this.button加入文件列表_Click);
            // 
            // label签注
            // 
            this.label签注.Location = new System.Drawing.Point(300, 12);
            this.label签注.Name = "label签注";
            this.label签注.Size = new System.Drawing.Size(120, 20);
            this.label签注.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbqianzhu
            // 
            this.cbqianzhu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbqianzhu.Location = new System.Drawing.Point(426, 9);
            this.cbqianzhu.Name = "cbqianzhu";
            this.cbqianzhu.Size = new System.Drawing.Size(180, 23);
            // 
            // button签名
            // 
            this.button签名.Location = new System.Drawing.Point(614, 7);
            this.button签名.Name = "button签名";
            this.button签名.Size = new System.Drawing.Size(90, 27);
            this.button签名.Click += new System.EventHandler(this.button签名_Click);
            // 
            // lvinfo
            // 
            this.lvinfo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.chxm, this.chz });
            this.lvinfo.Dock = System.Windows.Forms.DockStyle.Left;
            this.lvinfo.FullRowSelect = true;
            this.lvinfo.GridLines = true;
            this.lvinfo.Name = "lvinfo";
            this.lvinfo.Size = new System.Drawing.Size(340, 560);
            this.lvinfo.View = System.Windows.Forms.View.Details;
            this.chxm.Width = 130;
            this.chz.Width = 200;
            // 
            // lvalarm
            // 
            this.lvalarm.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.chyz, this.chyc, this.chqs, this.chsj, this.chcs, this.chzt });
            this.lvalarm.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lvalarm.FullRowSelect = true;
            this.lvalarm.GridLines = true;
            this.lvalarm.Name = "lvalarm";
            this.lvalarm.Size = new System.Drawing.Size(660, 150);
            this.lvalarm.View = System.Windows.Forms.View.Details;
            this.chyz.Width = 150;
            this.chyc.Width = 90;
            this.chqs.Width = 160;
            this.chsj.Width = 120;
            this.chcs.Width = 90;
            this.chzt.Width = 80;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage曲线图);
            this.tabControl1.Controls.Add(this.tabPage数据);
            this.tabControl1.Controls.Add(this.tabPage签名);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPage曲线图
            // 
            this.tabPage曲线图.Controls.Add(this.zg);
            this.tabPage曲线图.Name = "tabPage曲线图";
            // 
            // zg
            // 
            this.zg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zg.Name = "zg";
            this.zg.IsShowPointValues = true;
            // 
            // tabPage数据
            // 
            this.tabPage数据.Controls.Add(this.dgvdata);
            this.tabPage数据.Name = "tabPage数据";
            // 
            // dgvdata
            // 
            this.dgvdata.AllowUserToAddRows = false;
            this.dgvdata.AllowUserToDeleteRows = false;
            this.dgvdata.AutoGenerateColumns = false;
            this.dgvdata.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.coltime, this.coltd1, this.coltd2 });
            this.dgvdata.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvdata.Name = "dgvdata";
            this.dgvdata.ReadOnly = true;
            this.dgvdata.RowHeadersVisible = false;
            this.dgvdata.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvdata_CellFormatting);
            this.coltime.DataPropertyName = "time";
            this.coltime.Width = 160;
            this.coltd1.DataPropertyName = "td1vstr";
            this.coltd1.Width = 120;
            this.coltd2.DataPropertyName = "td2vstr";
            this.coltd2.Width = 120;
            // 
            // tabPage签名
            // 
            this.tabPage签名.Controls.Add(this.dgvqianzhu);
            this.tabPage签名.Name = "tabPage签名";
            // 
            // dgvqianzhu
            // 
            this.dgvqianzhu.AllowUserToAddRows = false;
            this.dgvqianzhu.AllowUserToDeleteRows = false;
            this.dgvqianzhu.AutoGenerateColumns = false;
            this.dgvqianzhu.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colqm1, this.colqm2, this.colqm3, this.colqm4 });
            this.dgvqianzhu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvqianzhu.Name = "dgvqianzhu";
            this.dgvqianzhu.ReadOnly = true;
            this.dgvqianzhu.RowHeadersVisible = false;
            this.colqm1.DataPropertyName = "qm1";
            this.colqm1.Width = 120;
            this.colqm2.DataPropertyName = "qm2";
            this.colqm2.Width = 120;
            this.colqm3.DataPropertyName = "qm3";
            this.colqm3.Width = 160;
            this.colqm4.DataPropertyName = "qm4";
            this.colqm4.Width = 160;
            // 
            // 数据报表
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 600);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.lvalarm);
            this.Controls.Add(this.lvinfo);
            this.Controls.Add(this.panel1);
            this.Name = "数据报表";
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage曲线图.ResumeLayout(false);
            this.tabPage数据.ResumeLayout(false);
            this.tabPage签名.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvdata)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvqianzhu)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button button导出;
        private System.Windows.Forms.Button button加入文件列表;
        private System.Windows.Forms.Label label签注;
        private System.Windows.Forms.ComboBox cbqianzhu;
        private System.Windows.Forms.Button button签名;
        private System.Windows.Forms.ListView lvinfo;
        private System.Windows.Forms.ColumnHeader chxm;
        private System.Windows.Forms.ColumnHeader chz;
        private System.Windows.Forms.ListView lvalarm;
        private System.Windows.Forms.ColumnHeader chyz;
        private System.Windows.Forms.ColumnHeader chyc;
        private System.Windows.Forms.ColumnHeader chqs;
        private System.Windows.Forms.ColumnHeader chsj;
        private System.Windows.Forms.ColumnHeader chcs;
        private System.Windows.Forms.ColumnHeader chzt;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage曲线图;
        private ZedGraph.ZedGraphControl zg;
        private System.Windows.Forms.TabPage tabPage数据;
        private System.Windows.Forms.DataGridView dgvdata;
        private System.Windows.Forms.DataGridViewTextBoxColumn coltime;
        private System.Windows.Forms.DataGridViewTextBoxColumn coltd1;
        private System.Windows.Forms.DataGridViewTextBoxColumn coltd2;
        private System.Windows.Forms.TabPage tabPage签名;
        private System.Windows.Forms.DataGridView dgvqianzhu;
        private System.Windows.Forms.DataGridViewTextBoxColumn colqm1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colqm2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colqm3;
        private System.Windows.Forms.DataGridViewTextBoxColumn colqm4;
    }
}
