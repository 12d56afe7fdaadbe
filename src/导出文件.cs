/*
 * Small modal dialog for choosing an export format. Clicking any of the four pictures records its
 * format in fileformat and sets DialogResult to OK, which closes a form shown with ShowDialog. The
 * caller then reads fileformat; closing the dialog any other way leaves a result other than OK.
 */
using System;
using System.Windows.Forms;

namespace BellaTor
{
    public class 导出文件 : Form
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Chosen export format; it starts as dlog and keeps that value until a picture is clicked.
        /// </summary>
        public FileFormat fileformat = FileFormat.dlog;

        public 导出文件()
        {
            InitializeComponent();
        }

        private void pbdlog_Click(object sender, EventArgs e)
        {
            fileformat = FileFormat.dlog;
            // Setting DialogResult closes the modal form, so the format has to be assigned before
            // it, as in each handler.
            DialogResult = DialogResult.OK;
        }

        private void pbpdf_Click(object sender, EventArgs e)
        {
            fileformat = FileFormat.pdf;
            DialogResult = DialogResult.OK;
        }

        private void pbexcel_Click(object sender, EventArgs e)
        {
            fileformat = FileFormat.excel;
            DialogResult = DialogResult.OK;
        }

        private void pbtxt_Click(object sender, EventArgs e)
        {
            fileformat = FileFormat.txt;
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.pbdlog = new System.Windows.Forms.PictureBox();
            this.pbpdf = new System.Windows.Forms.PictureBox();
            this.pbexcel = new System.Windows.Forms.PictureBox();
            this.pbtxt = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pbdlog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbpdf)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbexcel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbtxt)).BeginInit();
            this.SuspendLayout();
            // 
            // pbdlog
            // 
            this.pbdlog.Image = global::BellaTor.Properties.Resources.export_log;
            this.pbdlog.Location = new System.Drawing.Point(27, 35);
            this.pbdlog.Name = "pbdlog";
            this.pbdlog.Size = new System.Drawing.Size(68, 62);
            this.pbdlog.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbdlog.TabIndex = 0;
            this.pbdlog.TabStop = false;
            this.pbdlog.Click += new System.EventHandler(this.pbdlog_Click);
            // 
            // pbpdf
            // 
            this.pbpdf.Image = global::BellaTor.Properties.Resources.export_pdf;
            this.pbpdf.Location = new System.Drawing.Point(125, 35);
            this.pbpdf.Name = "pbpdf";
            this.pbpdf.Size = new System.Drawing.Size(68, 62);
            this.pbpdf.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbpdf.TabIndex = 1;
            this.pbpdf.TabStop = false;
            this.pbpdf.Click += new System.EventHandler(this.pbpdf_Click);
            // 
            // pbexcel
            // 
            this.pbexcel.Image = global::BellaTor.Properties.Resources.export_xls;
            this.pbexcel.Location = new System.Drawing.Point(221, 35);
            this.pbexcel.Name = "pbexcel";
            this.pbexcel.Size = new System.Drawing.Size(71, 62);
            this.pbexcel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbexcel.TabIndex = 2;
            this.pbexcel.TabStop = false;
            this.pbexcel.Click += new System.EventHandler(this.pbexcel_Click);
            // 
            // pbtxt
            // 
            this.pbtxt.Image = global::BellaTor.Properties.Resources.export_txt;
            this.pbtxt.Location = new System.Drawing.Point(317, 35);
            this.pbtxt.Name = "pbtxt";
            this.pbtxt.Size = new System.Drawing.Size(73, 62);
            this.pbtxt.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbtxt.TabIndex = 3;
            this.pbtxt.TabStop = false;
            this.pbtxt.Click += new System.EventHandler(this.pbtxt_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(42, 100);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(39, 15);
            this.label1.TabIndex = 4;
            this.label1.Text = "dlog";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(143, 100);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(31, 15);
            this.label2.TabIndex = 5;
            this.label2.Text = "pdf";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(236, 100);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 15);
            this.label3.TabIndex = 6;
            this.label3.Text = "excel";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(341, 100);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(31, 15);
            this.label4.TabIndex = 7;
            this.label4.Text = "txt";
            // 
            // 导出文件
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 150);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pbtxt);
            this.Controls.Add(this.pbexcel);
            this.Controls.Add(this.pbpdf);
            this.Controls.Add(this.pbdlog);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "导出文件";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "导出文件";
            ((System.ComponentModel.ISupportInitialize)(this.pbdlog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbpdf)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbexcel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbtxt)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pbdlog;
        private System.Windows.Forms.PictureBox pbpdf;
        private System.Windows.Forms.PictureBox pbexcel;
        private System.Windows.Forms.PictureBox pbtxt;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
    }
}
