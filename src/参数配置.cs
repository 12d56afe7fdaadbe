using System;
using System.Drawing;
using System.Windows.Forms;

namespace BellaTor
{
    // SKELETON: replaced by the issue that owns this form.
    public partial class 参数配置 : Form
    {
        public 参数配置(Protocol bll) { Name = "参数配置"; }
        public void refresh() { }
        public void initlanguage() { }
        public void qx() { }
    }
}
