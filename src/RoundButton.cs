/*
 * Button that clips itself to a rounded rectangle on every paint. Four 90-degree arcs of 20-pixel
 * diameter, one per corner, are joined into a closed path that becomes the control's Region before
 * the base painting runs.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing;

namespace BellaTor
{
    public class RoundButton : Button
    {
        protected override void OnPaint(PaintEventArgs pevent)
        {
            int d = 20;
            GraphicsPath Path = new GraphicsPath();
            Rectangle r = new Rectangle(0, 0, this.Width, this.Height);
            // The arcs go clockwise from the top-left corner (start 180°), and each lies in a d×d
            // box at its corner, so the corner radius is 10 pixels.
            Path.AddArc(r.X, r.Y, d, d, 180, 90); //0
            Path.AddArc(r.X + r.Width - d, r.Y, d, d, 270, 90); //1
            Path.AddArc(r.X + r.Width - d, r.Y + r.Height - d, d, d, 0, 90);  //2
            Path.AddArc(r.X, r.Y + r.Height - d, d, d, 90, 90);   //3
            Path.CloseFigure();         //闭合曲线
            // The Region is rebuilt on each paint, so it follows any change in Width or Height.
            this.Region = new Region(Path);      //设置控件的区域对象
            Path.Dispose();
            base.OnPaint(pevent);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // RoundButton
            // 
            this.BackgroundImage = global::BellaTor.Properties.Resources.action_btn;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ForeColor = System.Drawing.SystemColors.InfoText;
            this.Text = "查询";
            this.Click += new System.EventHandler(this.RoundButton_Click);
            this.ResumeLayout(false);

        }

        private void RoundButton_Click(object sender, EventArgs e)
        {
            MessageBox.Show("哈哈哈哈哈");
        }

    }
}
