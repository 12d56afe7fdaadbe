/*
 * Small dialog that chooses the content of a verification report. The caller reads flag after
 * ShowDialog returns Yes; Cancel closes the dialog and leaves flag as it was.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BellaTor;

namespace DeviceCommSoftware
{
    /// <summary>
    /// Asks what the verification report holds: flag 1 temperature, 2 humidity, 3 both.
    /// OK closes with DialogResult.Yes.
    /// </summary>
    public partial class 数据验证类型 : Form
    {
        /// <summary>
        /// Starts at 3, matching the radio button checked by default.
        /// </summary>
        public int flag = 3;

        public 数据验证类型()
        {
            InitializeComponent();
            initlanguage();
        }

        public void initlanguage()
        {
            this.Text = Language.GetMessage("daochuyanzhengbaogao", "导出验证报告");
            radioButton温度.Text = Language.GetMessage("wendu", "温度");
            radioButton湿度.Text = Language.GetMessage("shidu", "湿度");
            radioButton温湿度.Text = Language.GetMessage("wenshidu", "温度和湿度");
            button确定.Text = Language.GetMessage("ok", "确定");
            button取消.Text = Language.GetMessage("cancel", "取消");
        }

        private void button确定_Click(object sender, EventArgs e)
        {
            // Checked in order; if neither of the first two is checked, the result is 3.
            flag = radioButton温度.Checked ? 1 : radioButton湿度.Checked ? 2 : 3;
            // Setting DialogResult closes the modal dialog.
            this.DialogResult = DialogResult.Yes;
        }
    }
}
