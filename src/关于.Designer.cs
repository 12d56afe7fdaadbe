namespace BellaTor
{
    partial class 关于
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
            this.button确定 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label名称
            // 
            this.label名称.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 16F, System.Drawing.FontStyle.Bold);
            this.label名称.Location = new System.Drawing.Point(20, 20);
            this.label名称.Name = "label名称";
            this.label名称.Size = new System.Drawing.Size(300, 35);
            this.label名称.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label版本
            // 
            this.label版本.Location = new System.Drawing.Point(20, 60);
            this.label版本.Name = "label版本";
            this.label版本.Size = new System.Drawing.Size(300, 25);
            this.label版本.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button确定
            // 
            this.button确定.Location = new System.Drawing.Point(125, 100);
            this.button确定.Name = "button确定";
            this.button确定.Size = new System.Drawing.Size(90, 30);
            this.button确定.Click += new System.EventHandler(this.button确定_Click);
            // 
            // 关于
            // 
            this.AcceptButton = this.button确定;
            this.ClientSize = new System.Drawing.Size(340, 145);
            this.Controls.Add(this.label名称);
            this.Controls.Add(this.label版本);
            this.Controls.Add(this.button确定);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "关于";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label label名称;
        private System.Windows.Forms.Label label版本;
        private System.Windows.Forms.Button button确定;
    }
}
