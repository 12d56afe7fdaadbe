using System;
using System.Drawing;
using System.Windows.Forms;

namespace FlashLog
{
    // SKELETON: replaced by the issue that owns this form.
    public partial class 播放页 : Form
    {
        public 播放页() { }
    }
}
