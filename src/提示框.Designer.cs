namespace BellaTor
{
    partial class 提示框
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
            this.button确定 = new System.Windows.Forms.Button();
            this.button取消 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(20, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(340, 70);
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button确定
            // 
            this.button确定.Location = new System.Drawing.Point(90, 100);
            this.button确定.Name = "button确定";
            this.button确定.Size = new System.Drawing.Size(90, 30);
            this.button确定.Click += new System.EventHandler(this.button确定_Click);
            // 
            // button取消
            // 
            this.button取消.Location = new System.Drawing.Point(200, 100);
            this.button取消.Name = "button取消";
            this.button取消.Size = new System.Drawing.Size(90, 30);
            this.button取消.Click += new System.EventHandler(this.button取消_Click);
            // 
            // 提示框
            // 
            this.AcceptButton = this.button确定;
            this.CancelButton = this.button取消;
            this.ClientSize = new System.Drawing.Size(380, 145);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button确定);
            this.Controls.Add(this.button取消);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "提示框";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button确定;
        private System.Windows.Forms.Button button取消;
    }
}
