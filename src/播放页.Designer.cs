namespace FlashLog
{
    partial class 播放页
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
            this.label名称 = new System.Windows.Forms.Label();
            this.label版本 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label名称
            // 
            this.label名称.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 28F, System.Drawing.FontStyle.Bold);
            this.label名称.ForeColor = System.Drawing.Color.White;
            this.label名称.Location = new System.Drawing.Point(0, 70);
            this.label名称.Name = "label名称";
            this.label名称.Size = new System.Drawing.Size(460, 60);
            this.label名称.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label版本
            // 
            this.label版本.ForeColor = System.Drawing.Color.White;
            this.label版本.Location = new System.Drawing.Point(0, 140);
            this.label版本.Name = "label版本";
            this.label版本.Size = new System.Drawing.Size(460, 30);
            this.label版本.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // 播放页
            // 
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.ClientSize = new System.Drawing.Size(460, 260);
            this.Controls.Add(this.label名称);
            this.Controls.Add(this.label版本);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "播放页";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Shown += new System.EventHandler(this.播放页_Shown);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label label名称;
        private System.Windows.Forms.Label label版本;
    }
}
