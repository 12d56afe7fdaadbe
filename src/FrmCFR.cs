using System;
using System.Drawing;
using System.Windows.Forms;

namespace BellaTor
{
    // SKELETON: replaced by the issue that owns this form.
    public partial class FrmCFR : Form
    {
        public FrmMain frmmain;
        public FrmCFR() { Name = "FrmCFR"; }
    }
}
