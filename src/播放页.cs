/*
 * Shows the program name and version, asks for a login when configured, then hides and opens the
 * main window.
 */
using System;
using System.Windows.Forms;
using BellaTor;

namespace FlashLog
{
    /// <summary>
    /// 启动页：显示名称和版本；开启审计追踪时先登录，然后隐藏自己并打开主窗口。
    /// </summary>
    public partial class 播放页 : Form
    {
        public 播放页()
        {
            InitializeComponent();
            label名称.Text = Program.softname;
            label版本.Text = Program.softver;
        }

        private void 播放页_Shown(object sender, EventArgs e)
        {
            // Lets the splash paint before a possibly blocking login dialog.
            Application.DoEvents();
            // Login is required only when config encfr is "1"; cancelling it closes the splash
            // without opening the main window.
            if (Sqlite.getconfig("encfr") == "1" && new FrmLogin(1).ShowDialog() != DialogResult.OK)
            {
                Close();
                return;
            }
            Hide();
            FrmMain frm = new FrmMain();
            // The splash stays hidden while the main window is open, and closing the main window
            // closes the splash too.
            frm.FormClosed += (s, a) => Close();
            frm.Show();
        }
    }
}
