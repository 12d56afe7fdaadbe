using System;
using System.Drawing;
using System.Windows.Forms;

namespace BellaTor
{
    // SKELETON: replaced by the issue that owns this form.
    public partial class 进度条 : Form
    {
        public 进度条(FrmMain frm, int max1, int max2) { Name = "进度条"; }
        public void set1s(string s) { }
        public void set1(int v) { }
        public void setmaxnum2(int v) { }
        public void set2(int v) { }
        public void set2s(string s) { }
        public bool getmarkxzflag() { return false; }
    }
}
