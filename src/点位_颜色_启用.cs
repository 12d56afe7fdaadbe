using System;
using System.Drawing;
using System.Windows.Forms;

namespace DeviceCommSoftware
{
    // SKELETON: replaced by the issue that owns this form.
    public partial class 点位_颜色_启用 : UserControl
    {
        public delegate void selectcolorDelegate(string line, Color c);
        public delegate void showDelegate(string line, bool visible);
        public event selectcolorDelegate selectcolor;
        public event showDelegate show;
        public 点位_颜色_启用(string line, string name, Color c) { }
    }
}
