using System;
using System.Drawing;
using System.Windows.Forms;

namespace BellaTor
{
    // SKELETON: replaced by the issue that owns this form.
    public partial class 系统设置 : Form
    {
        public 系统设置() { Name = "系统设置"; }
        public void initlanguage() { }
    }
}
