using System;
using System.Drawing;
using System.Windows.Forms;

namespace BellaTor
{
    // SKELETON: replaced by the issue that owns this form.
    public partial class 提示框 : Form
    {
        public 提示框(int type, string text) { }
    }
}
