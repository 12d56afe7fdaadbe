using System;
using System.Drawing;
using System.Windows.Forms;

namespace BellaTor
{
    // SKELETON: replaced by the issue that owns this form.
    public partial class 关于 : Form
    {
        public 关于() { }
    }
}
