namespace BellaTor
{
    partial class 进度条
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
            this.label1 = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label2 = new System.Windows.Forms.Label();
            this.progressBar2 = new System.Windows.Forms.ProgressBar();
            this.checkBox标记 = new System.Windows.Forms.CheckBox();
            this.button关闭 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(20, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(380, 20);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(20, 38);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(380, 22);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(20, 72);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(380, 20);
            // 
            // progressBar2
            // 
            this.progressBar2.Location = new System.Drawing.Point(20, 95);
            this.progressBar2.Name = "progressBar2";
            this.progressBar2.Size = new System.Drawing.Size(380, 22);
            // 
            // checkBox标记
            // 
            this.checkBox标记.Checked = true;
            this.checkBox标记.Location = new System.Drawing.Point(20, 135);
            this.checkBox标记.Name = "checkBox标记";
            this.checkBox标记.Size = new System.Drawing.Size(260, 24);
            // 
            // button关闭
            // 
            this.button关闭.Location = new System.Drawing.Point(310, 132);
            this.button关闭.Name = "button关闭";
            this.button关闭.Size = new System.Drawing.Size(90, 30);
            this.button关闭.Click += new System.EventHandler(this.button关闭_Click);
            // 
            // 进度条
            // 
            this.ClientSize = new System.Drawing.Size(420, 175);
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.progressBar2);
            this.Controls.Add(this.checkBox标记);
            this.Controls.Add(this.button关闭);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "进度条";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ProgressBar progressBar2;
        private System.Windows.Forms.CheckBox checkBox标记;
        private System.Windows.Forms.Button button关闭;
    }
}
