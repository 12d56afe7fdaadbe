using System;
using System.Drawing;
using System.Windows.Forms;

namespace BellaTor
{
    // SKELETON: replaced by the issue that owns this form.
    public partial class 在线升级 : Form
    {
        public 在线升级() { Name = "在线升级"; }
        public void setmax1(int v) { }
        public void step1(int v) { }
        public void setmax2(int v) { }
        public void step2(int v) { }
    }
}
