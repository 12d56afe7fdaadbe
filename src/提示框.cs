/*
 * Builds a localized message dialog; after ShowDialog, the caller reads the pressed button from
 * DialogResult.
 */
using System;
using System.Windows.Forms;

namespace BellaTor
{
    /// <summary>
    /// 提示框：type 1 只有确定；type 3 为确定 / 取消的询问，结果在 DialogResult 中。
    /// </summary>
    public partial class 提示框 : Form
    {
        public 提示框(int type, string text)
        {
            InitializeComponent();
            Text = Language.GetMessage("tishi", "提示");
            label1.Text = text;
            button确定.Text = Language.GetMessage("ok", "确定");
            button取消.Text = Language.GetMessage("cancel", "取消");
            // Any type other than 3 hides Cancel, leaving only OK.
            button取消.Visible = type == 3;
        }

        private void button确定_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it.
            DialogResult = DialogResult.OK;
        }

        private void button取消_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
