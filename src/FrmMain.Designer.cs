namespace BellaTor
{
    partial class FrmMain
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
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.系统ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.系统设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.退出系统ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.登录ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cFRToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.设备ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.参数配置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.数据ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.数据下载ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.数据报表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.文件列表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.验证分析ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.关于ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.帮助ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.关于ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel未连接设备 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton设备识别 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton参数设置 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton数据下载 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton打开文件 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton数据报表 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton文件列表 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton验证分析 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton英文 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton帮助 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.系统ToolStripMenuItem,
            this.设备ToolStripMenuItem,
            this.数据ToolStripMenuItem,
            this.关于ToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(918, 28);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // 系统ToolStripMenuItem
            // 
            this.系统ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.系统设置ToolStripMenuItem,
            this.退出系统ToolStripMenuItem,
            this.登录ToolStripMenuItem,
            this.cFRToolStripMenuItem});
            this.系统ToolStripMenuItem.Name = "系统ToolStripMenuItem";
            this.系统ToolStripMenuItem.Size = new System.Drawing.Size(51, 24);
            this.系统ToolStripMenuItem.Text = "系统";
            // 
            // 系统设置ToolStripMenuItem
            // 
            this.系统设置ToolStripMenuItem.Name = "系统设置ToolStripMenuItem";
            this.系统设置ToolStripMenuItem.Size = new System.Drawing.Size(216, 26);
            this.系统设置ToolStripMenuItem.Text = "系统设置";
            this.系统设置ToolStripMenuItem.Click += new System.EventHandler(this.系统设置ToolStripMenuItem_Click);
            // 
            // 退出系统ToolStripMenuItem
            // 
            this.退出系统ToolStripMenuItem.Name = "退出系统ToolStripMenuItem";
            this.退出系统ToolStripMenuItem.Size = new System.Drawing.Size(216, 26);
            this.退出系统ToolStripMenuItem.Text = "退出系统";
            this.退出系统ToolStripMenuItem.Click += new System.EventHandler(this.退出系统ToolStripMenuItem_Click);
            // 
            // 登录ToolStripMenuItem
            // 
            this.登录ToolStripMenuItem.Name = "登录ToolStripMenuItem";
            this.登录ToolStripMenuItem.Size = new System.Drawing.Size(216, 26);
            this.登录ToolStripMenuItem.Text = "登录";
            this.登录ToolStripMenuItem.Click += new System.EventHandler(this.登录ToolStripMenuItem_Click);
            // 
            // cFRToolStripMenuItem
            // 
            this.cFRToolStripMenuItem.Name = "cFRToolStripMenuItem";
            this.cFRToolStripMenuItem.Size = new System.Drawing.Size(216, 26);
            this.cFRToolStripMenuItem.Text = "21 CFR";
            this.cFRToolStripMenuItem.Click += new System.EventHandler(this.cFRToolStripMenuItem_Click);
            // 
            // 设备ToolStripMenuItem
            // 
            this.设备ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.参数配置ToolStripMenuItem});
            this.设备ToolStripMenuItem.Name = "设备ToolStripMenuItem";
            this.设备ToolStripMenuItem.Size = new System.Drawing.Size(51, 24);
            this.设备ToolStripMenuItem.Text = "设备";
            // 
            // 参数配置ToolStripMenuItem
            // 
            this.参数配置ToolStripMenuItem.Name = "参数配置ToolStripMenuItem";
            this.参数配置ToolStripMenuItem.Size = new System.Drawing.Size(144, 26);
            this.参数配置ToolStripMenuItem.Text = "参数配置";
            this.参数配置ToolStripMenuItem.Click += new System.EventHandler(this.参数配置ToolStripMenuItem_Click);
            // 
            // 数据ToolStripMenuItem
            // 
            this.数据ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.数据下载ToolStripMenuItem,
            this.数据报表ToolStripMenuItem,
            this.文件列表ToolStripMenuItem,
            this.验证分析ToolStripMenuItem});
            this.数据ToolStripMenuItem.Name = "数据ToolStripMenuItem";
            this.数据ToolStripMenuItem.Size = new System.Drawing.Size(51, 24);
            this.数据ToolStripMenuItem.Text = "数据";
            // 
            // 数据下载ToolStripMenuItem
            // 
            this.数据下载ToolStripMenuItem.Name = "数据下载ToolStripMenuItem";
            this.数据下载ToolStripMenuItem.Size = new System.Drawing.Size(144, 26);
            this.数据下载ToolStripMenuItem.Text = "数据下载";
            this.数据下载ToolStripMenuItem.Click += new System.EventHandler(this.数据下载ToolStripMenuItem_Click);
            // 
            // 数据报表ToolStripMenuItem
            // 
            this.数据报表ToolStripMenuItem.Name = "数据报表ToolStripMenuItem";
            this.数据报表ToolStripMenuItem.Size = new System.Drawing.Size(144, 26);
            this.数据报表ToolStripMenuItem.Text = "打开文件";
            this.数据报表ToolStripMenuItem.Visible = false;
            this.数据报表ToolStripMenuItem.Click += new System.EventHandler(this.打开文件ToolStripMenuItem_Click);
            // 
            // 文件列表ToolStripMenuItem
            // 
            this.文件列表ToolStripMenuItem.Name = "文件列表ToolStripMenuItem";
            this.文件列表ToolStripMenuItem.Size = new System.Drawing.Size(144, 26);
            this.文件列表ToolStripMenuItem.Text = "文件列表";
            this.文件列表ToolStripMenuItem.Click += new System.EventHandler(this.文件列表ToolStripMenuItem_Click);
            // 
            // 验证分析ToolStripMenuItem
            // 
            this.验证分析ToolStripMenuItem.Name = "验证分析ToolStripMenuItem";
            this.验证分析ToolStripMenuItem.Size = new System.Drawing.Size(144, 26);
            this.验证分析ToolStripMenuItem.Text = "验证分析";
            this.验证分析ToolStripMenuItem.Click += new System.EventHandler(this.验证分析ToolStripMenuItem_Click);
            // 
            // 关于ToolStripMenuItem
            // 
            this.关于ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.帮助ToolStripMenuItem,
            this.关于ToolStripMenuItem1});
            this.关于ToolStripMenuItem.Name = "关于ToolStripMenuItem";
            this.关于ToolStripMenuItem.Size = new System.Drawing.Size(51, 24);
            this.关于ToolStripMenuItem.Text = "关于";
            // 
            // 帮助ToolStripMenuItem
            // 
            this.帮助ToolStripMenuItem.Name = "帮助ToolStripMenuItem";
            this.帮助ToolStripMenuItem.Size = new System.Drawing.Size(114, 26);
            this.帮助ToolStripMenuItem.Text = "帮助";
            this.帮助ToolStripMenuItem.Click += new System.EventHandler(this.帮助ToolStripMenuItem_Click);
            // 
            // 关于ToolStripMenuItem1
            // 
            this.关于ToolStripMenuItem1.Name = "关于ToolStripMenuItem1";
            this.关于ToolStripMenuItem1.Size = new System.Drawing.Size(114, 26);
            this.关于ToolStripMenuItem1.Text = "关于";
            this.关于ToolStripMenuItem1.Click += new System.EventHandler(this.关于ToolStripMenuItem1_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel未连接设备,
            this.toolStripStatusLabel2});
            this.statusStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.statusStrip1.Location = new System.Drawing.Point(0, 425);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(918, 25);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel未连接设备
            // 
            this.toolStripStatusLabel未连接设备.Name = "toolStripStatusLabel未连接设备";
            this.toolStripStatusLabel未连接设备.Size = new System.Drawing.Size(48, 20);
            this.toolStripStatusLabel未连接设备.Text = "NULL";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(167, 20);
            this.toolStripStatusLabel2.Text = "toolStripStatusLabel2";
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton设备识别,
            this.toolStripButton参数设置,
            this.toolStripButton数据下载,
            this.toolStripButton打开文件,
            this.toolStripButton数据报表,
            this.toolStripButton文件列表,
            this.toolStripButton验证分析,
            this.toolStripButton1,
            this.toolStripButton英文,
            this.toolStripButton帮助});
            this.toolStrip1.Location = new System.Drawing.Point(0, 28);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(918, 87);
            this.toolStrip1.TabIndex = 3;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton设备识别
            // 
            this.toolStripButton设备识别.Image = global::BellaTor.Properties.Resources.查找;
            this.toolStripButton设备识别.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton设备识别.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton设备识别.Name = "toolStripButton设备识别";
            this.toolStripButton设备识别.Size = new System.Drawing.Size(73, 84);
            this.toolStripButton设备识别.Text = "设备识别";
            this.toolStripButton设备识别.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton设备识别.Visible = false;
            this.toolStripButton设备识别.Click += new System.EventHandler(this.toolStripButton设备识别_Click);
            // 
            // toolStripButton参数设置
            // 
            this.toolStripButton参数设置.Image = global::BellaTor.Properties.Resources.配置;
            this.toolStripButton参数设置.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton参数设置.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton参数设置.Name = "toolStripButton参数设置";
            this.toolStripButton参数设置.Size = new System.Drawing.Size(73, 84);
            this.toolStripButton参数设置.Text = "配置设备";
            this.toolStripButton参数设置.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton参数设置.Click += new System.EventHandler(this.toolStripButton参数配置_Click);
            // 
            // toolStripButton数据下载
            // 
            this.toolStripButton数据下载.Image = global::BellaTor.Properties.Resources.下载;
            this.toolStripButton数据下载.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton数据下载.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton数据下载.Name = "toolStripButton数据下载";
            this.toolStripButton数据下载.Size = new System.Drawing.Size(73, 84);
            this.toolStripButton数据下载.Text = "数据记录";
            this.toolStripButton数据下载.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton数据下载.Click += new System.EventHandler(this.toolStripButton数据下载_Click);
            // 
            // toolStripButton打开文件
            // 
            this.toolStripButton打开文件.Image = global::BellaTor.Properties.Resources.open;
            this.toolStripButton打开文件.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton打开文件.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton打开文件.Name = "toolStripButton打开文件";
            this.toolStripButton打开文件.Size = new System.Drawing.Size(73, 84);
            this.toolStripButton打开文件.Text = "打开文件";
            this.toolStripButton打开文件.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton打开文件.Click += new System.EventHandler(this.toolStripButton打开文件_Click);
            // 
            // toolStripButton数据报表
            // 
            this.toolStripButton数据报表.Image = global::BellaTor.Properties.Resources.分析;
            this.toolStripButton数据报表.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton数据报表.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton数据报表.Name = "toolStripButton数据报表";
            this.toolStripButton数据报表.Size = new System.Drawing.Size(73, 84);
            this.toolStripButton数据报表.Text = "数据图表";
            this.toolStripButton数据报表.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton数据报表.Click += new System.EventHandler(this.toolStripButton数据图表_Click);
            // 
            // toolStripButton文件列表
            // 
            this.toolStripButton文件列表.Image = global::BellaTor.Properties.Resources.打开;
            this.toolStripButton文件列表.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton文件列表.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton文件列表.Name = "toolStripButton文件列表";
            this.toolStripButton文件列表.Size = new System.Drawing.Size(73, 84);
            this.toolStripButton文件列表.Text = "文件列表";
            this.toolStripButton文件列表.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton文件列表.Click += new System.EventHandler(this.toolStripButton文件列表_Click);
            // 
            // toolStripButton验证分析
            // 
            this.toolStripButton验证分析.Image = global::BellaTor.Properties.Resources.fx;
            this.toolStripButton验证分析.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton验证分析.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton验证分析.Name = "toolStripButton验证分析";
            this.toolStripButton验证分析.Size = new System.Drawing.Size(73, 84);
            this.toolStripButton验证分析.Text = "验证分析";
            this.toolStripButton验证分析.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton验证分析.Click += new System.EventHandler(this.toolStripButton验证分析_Click);
            // 
            // toolStripButton英文
            // 
            this.toolStripButton英文.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripButton英文.Image = global::BellaTor.Properties.Resources.语言;
            this.toolStripButton英文.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton英文.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton英文.Name = "toolStripButton英文";
            this.toolStripButton英文.Size = new System.Drawing.Size(64, 84);
            this.toolStripButton英文.Text = "英文";
            this.toolStripButton英文.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton英文.Click += new System.EventHandler(this.toolStripButton中文_Click);
            // 
            // toolStripButton帮助
            // 
            this.toolStripButton帮助.Image = global::BellaTor.Properties.Resources.帮助;
            this.toolStripButton帮助.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton帮助.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton帮助.Name = "toolStripButton帮助";
            this.toolStripButton帮助.Size = new System.Drawing.Size(64, 84);
            this.toolStripButton帮助.Text = "帮助";
            this.toolStripButton帮助.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton帮助.Click += new System.EventHandler(this.toolStripButton帮助_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Image = global::BellaTor.Properties.Resources.配置;
            this.toolStripButton1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(64, 84);
            this.toolStripButton1.Text = "21 CFR";
            this.toolStripButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(918, 450);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.IsMdiContainer = true;
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "记录仪上位机";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 系统ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 退出系统ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 设备ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 参数配置ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 数据ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 数据报表ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 关于ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 帮助ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 关于ToolStripMenuItem1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripMenuItem 数据下载ToolStripMenuItem;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton设备识别;
        private System.Windows.Forms.ToolStripButton toolStripButton参数设置;
        private System.Windows.Forms.ToolStripButton toolStripButton数据下载;
        private System.Windows.Forms.ToolStripButton toolStripButton打开文件;
        private System.Windows.Forms.ToolStripMenuItem 验证分析ToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel未连接设备;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStripButton toolStripButton验证分析;
        private System.Windows.Forms.ToolStripButton toolStripButton英文;
        private System.Windows.Forms.ToolStripButton toolStripButton帮助;
        private System.Windows.Forms.ToolStripMenuItem 系统设置ToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton toolStripButton文件列表;
        private System.Windows.Forms.ToolStripMenuItem 文件列表ToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton toolStripButton数据报表;
        private System.Windows.Forms.ToolStripMenuItem 登录ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cFRToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
    }
}
