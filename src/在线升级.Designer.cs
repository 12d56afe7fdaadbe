namespace BellaTor
{
    partial class 在线升级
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
            this.label文件 = new System.Windows.Forms.Label();
            this.textBox文件 = new System.Windows.Forms.TextBox();
            this.button选择 = new System.Windows.Forms.Button();
            this.button开始 = new System.Windows.Forms.Button();
            this.label步骤 = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label数据包 = new System.Windows.Forms.Label();
            this.progressBar2 = new System.Windows.Forms.ProgressBar();
            this.label结果 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label文件
            // 
            this.label文件.AutoSize = true;
            this.label文件.Location = new System.Drawing.Point(16, 20);
            // 
            // textBox文件
            // 
            this.textBox文件.Location = new System.Drawing.Point(110, 16);
            this.textBox文件.ReadOnly = true;
            this.textBox文件.Size = new System.Drawing.Size(330, 25);
            // 
            // button选择
            // 
            this.button选择.Location = new System.Drawing.Point(450, 14);
            this.button选择.Size = new System.Drawing.Size(110, 30);
            this.button选择.Click += new System.EventHandler(this.button选择_Click);
            // 
            // label步骤
            // 
            this.label步骤.AutoSize = true;
            this.label步骤.Location = new System.Drawing.Point(16, 64);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(110, 60);
            this.progressBar1.Size = new System.Drawing.Size(450, 24);
            // 
            // label数据包
            // 
            this.label数据包.AutoSize = true;
            this.label数据包.Location = new System.Drawing.Point(16, 104);
            // 
            // progressBar2
            // 
            this.progressBar2.Location = new System.Drawing.Point(110, 100);
            this.progressBar2.Size = new System.Drawing.Size(450, 24);
            // 
            // label结果
            // 
            this.label结果.AutoSize = true;
            this.label结果.Location = new System.Drawing.Point(16, 146);
            // 
            // button开始
            // 
            this.button开始.Enabled = false;
            this.button开始.Location = new System.Drawing.Point(450, 140);
            this.button开始.Size = new System.Drawing.Size(110, 30);
            this.button开始.Click += new System.EventHandler(this.button开始_Click);
            // 
            // 在线升级
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(580, 186);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.label文件, this.textBox文件, this.button选择, this.label步骤, this.progressBar1, this.label数据包, this.progressBar2, this.label结果, this.button开始 });
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "在线升级";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "在线升级";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.在线升级_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label文件;
        private System.Windows.Forms.TextBox textBox文件;
        private System.Windows.Forms.Button button选择;
        private System.Windows.Forms.Button button开始;
        private System.Windows.Forms.Label label步骤;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label label数据包;
        private System.Windows.Forms.ProgressBar progressBar2;
        private System.Windows.Forms.Label label结果;
    }
}
