using System;
using System.Drawing;
using System.Windows.Forms;

namespace BellaTor
{
    // SKELETON: replaced by the issue that owns this form.
    public partial class 文件列表 : Form
    {
        public FrmMain frmmain;
        public 文件列表() { Name = "文件列表"; }
        public void refresh() { }
        public void downloadtongbu() { }
        public void initlanguage() { }
    }
}
