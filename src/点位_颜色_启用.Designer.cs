namespace DeviceCommSoftware
{
    partial class 点位_颜色_启用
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
            this.checkBoxShow = new System.Windows.Forms.CheckBox();
            this.labelName = new System.Windows.Forms.Label();
            this.pictureBoxColor = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxColor)).BeginInit();
            this.SuspendLayout();
            // 
            // checkBoxShow
            // 
            this.checkBoxShow.Checked = true;
            this.checkBoxShow.Location = new System.Drawing.Point(8, 6);
            this.checkBoxShow.Name = "checkBoxShow";
            this.checkBoxShow.Size = new System.Drawing.Size(18, 18);
            this.checkBoxShow.TabIndex = 0;
            this.checkBoxShow.CheckedChanged += new System.EventHandler(this.checkBoxShow_CheckedChanged);
            // 
            // labelName
            // 
            this.labelName.Location = new System.Drawing.Point(32, 7);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(230, 18);
            this.labelName.TabIndex = 1;
            // 
            // pictureBoxColor
            // 
            this.pictureBoxColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxColor.Location = new System.Drawing.Point(270, 5);
            this.pictureBoxColor.Name = "pictureBoxColor";
            this.pictureBoxColor.Size = new System.Drawing.Size(60, 20);
            this.pictureBoxColor.TabIndex = 2;
            this.pictureBoxColor.TabStop = false;
            this.pictureBoxColor.Click += new System.EventHandler(this.pictureBoxColor_Click);
            // 
            // 点位_颜色_启用
            // 
            this.Controls.Add(this.checkBoxShow);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.pictureBoxColor);
            this.Name = "点位_颜色_启用";
            this.Size = new System.Drawing.Size(340, 30);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxColor)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.CheckBox checkBoxShow;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.PictureBox pictureBoxColor;
    }
}
