using System;
using System.Drawing;
using System.Windows.Forms;

namespace BellaTor
{
    // SKELETON: replaced by the issue that owns this form.
    public partial class FrmLogin : Form
    {
        public FrmLogin(int mode) { Name = "FrmLogin"; }
    }
}
