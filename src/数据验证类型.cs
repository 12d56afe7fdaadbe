using System;
using System.Drawing;
using System.Windows.Forms;

namespace DeviceCommSoftware
{
    // SKELETON: replaced by the issue that owns this form.
    public partial class 数据验证类型 : Form
    {
        public int flag = 3;
        public 数据验证类型() { }
    }
}
