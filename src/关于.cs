/*
 * An about box that fills its title, product name, version line and button caption from Language
 * lookups and Program fields, and closes when the button is clicked.
 */
using System;
using System.Windows.Forms;

namespace BellaTor
{
    public partial class 关于 : Form
    {
        public 关于()
        {
            InitializeComponent();
            Text = Language.GetMessage("guanyu", "关于");
            label名称.Text = Program.softname;
            label版本.Text = Language.GetMessage("version", "版本") + " " + Program.softver;
            button确定.Text = Language.GetMessage("ok", "确定");
        }

        private void button确定_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
