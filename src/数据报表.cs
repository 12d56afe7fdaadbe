using System;
using System.Drawing;
using System.Windows.Forms;

namespace BellaTor
{
    // SKELETON: replaced by the issue that owns this form.
    public partial class 数据报表 : Form
    {
        public string filename = "";
        public string wjname = "";
        public M_SystemParam sysinfo;
        public System.Collections.Generic.List<M_Record> data;
        public System.Collections.Generic.Dictionary<DateTime, System.Collections.Generic.List<float>> marklist;
        public 数据报表() { Name = "数据报表"; }
        public void refresh() { }
        public void initlanguage() { }
        public void qx() { }
    }
}
