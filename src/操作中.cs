using System;
using System.Drawing;
using System.Windows.Forms;

namespace BellaTor
{
    // SKELETON: replaced by the issue that owns this form.
    public partial class 操作中 : Form
    {
        public delegate void WorkeDelegate();
        public 操作中(WorkeDelegate work, string text) { }
    }
}
