namespace DeviceCommSoftware
{
    partial class 数据验证类型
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

        private void InitializeComponent()
        {
            this.radioButton温度 = new System.Windows.Forms.RadioButton();
            this.radioButton湿度 = new System.Windows.Forms.RadioButton();
            this.radioButton温湿度 = new System.Windows.Forms.RadioButton();
            this.button确定 = new System.Windows.Forms.Button();
            this.button取消 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // radioButton温度
            // 
            this.radioButton温度.Location = new System.Drawing.Point(30, 20);
            this.radioButton温度.Name = "radioButton温度";
            this.radioButton温度.Size = new System.Drawing.Size(240, 24);
            this.radioButton温度.TabIndex = 0;
            // 
            // radioButton湿度
            // 
            this.radioButton湿度.Location = new System.Drawing.Point(30, 50);
            this.radioButton湿度.Name = "radioButton湿度";
            this.radioButton湿度.Size = new System.Drawing.Size(240, 24);
            this.radioButton湿度.TabIndex = 1;
            // 
            // radioButton温湿度
            // 
            this.radioButton温湿度.Checked = true;
            this.radioButton温湿度.Location = new System.Drawing.Point(30, 80);
            this.radioButton温湿度.Name = "radioButton温湿度";
            this.radioButton温湿度.Size = new System.Drawing.Size(240, 24);
            this.radioButton温湿度.TabIndex = 2;
            this.radioButton温湿度.TabStop = true;
            // 
            // button确定
            // 
            this.button确定.Location = new System.Drawing.Point(50, 120);
            this.button确定.Name = "button确定";
            this.button确定.Size = new System.Drawing.Size(90, 30);
            this.button确定.TabIndex = 3;
            this.button确定.Click += new System.EventHandler(this.button确定_Click);
            // 
            // button取消
            // 
            this.button取消.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button取消.Location = new System.Drawing.Point(160, 120);
            this.button取消.Name = "button取消";
            this.button取消.Size = new System.Drawing.Size(90, 30);
            this.button取消.TabIndex = 4;
            // 
            // 数据验证类型
            // 
            this.AcceptButton = this.button确定;
            this.CancelButton = this.button取消;
            this.ClientSize = new System.Drawing.Size(300, 170);
            this.Controls.Add(this.radioButton温度);
            this.Controls.Add(this.radioButton湿度);
            this.Controls.Add(this.radioButton温湿度);
            this.Controls.Add(this.button确定);
            this.Controls.Add(this.button取消);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "数据验证类型";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.RadioButton radioButton温度;
        private System.Windows.Forms.RadioButton radioButton湿度;
        private System.Windows.Forms.RadioButton radioButton温湿度;
        private System.Windows.Forms.Button button确定;
        private System.Windows.Forms.Button button取消;
    }
}
