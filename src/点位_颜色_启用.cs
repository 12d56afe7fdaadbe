using System;
using System.Drawing;
using System.Windows.Forms;

namespace DeviceCommSoftware
{
    /// <summary>
    /// One legend row of 验证分析: a check box that shows or hides the curve, the point's name and
    /// a colour box that picks the curve's colour. line is the curve's key.
    /// </summary>
    public partial class 点位_颜色_启用 : UserControl
    {
        public delegate void selectcolorDelegate(string line, Color c);
        public delegate void showDelegate(string line, bool visible);
        public event selectcolorDelegate selectcolor;
        public event showDelegate show;
        private string line;

        public 点位_颜色_启用(string line, string name, Color c)
        {
            InitializeComponent();
            this.line = line;
            labelName.Text = line + ". " + name;
            pictureBoxColor.BackColor = c;
        }

        private void checkBoxShow_CheckedChanged(object sender, EventArgs e)
        {
            if (show != null) show(line, checkBoxShow.Checked);
        }

        private void pictureBoxColor_Click(object sender, EventArgs e)
        {
            ColorDialog cd = new ColorDialog();
            cd.Color = pictureBoxColor.BackColor;
            if (cd.ShowDialog() != DialogResult.OK) return;
            pictureBoxColor.BackColor = cd.Color;
            if (selectcolor != null) selectcolor(line, cd.Color);
        }
    }
}
