using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace BellaTor
{
    /// <summary>
    /// mode 2: the super pair (menu 登录), Yes on success. mode 1: login at start, mode 0: idle lock
    /// screen; both check the user table and give OK. The lock screen closes only after a login.
    /// </summary>
    public partial class FrmLogin : Form
    {
        private int mode;

        public FrmLogin(int mode)
        {
            InitializeComponent();
            this.mode = mode;
            button2.Visible = mode != 0;
            ControlBox = mode != 0;
            initlanguage();
        }

        public void initlanguage()
        {
            Text = mode == 0 ? Language.GetMessage("lockscreen", "系统锁定") : Language.GetMessage("login", "登录");
            label1.Text = Language.GetMessage("username", "用户名");
            label2.Text = Language.GetMessage("password", "密码");
            button1.Text = Language.GetMessage("login", "登录");
            button2.Text = Language.GetMessage("cancel", "取消");
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (mode == 2)
            {
                if (textBox1.Text == Program.superloginer && textBox2.Text == Program.superloginpass) DialogResult = DialogResult.Yes;
                else new 提示框(1, Language.GetMessage("loginerr", "用户名或密码错误")).ShowDialog();
                return;
            }
            DataTable dt = Sqlite.getuser(textBox1.Text, textBox2.Text);
            if (dt.Rows.Count == 0)
            {
                new 提示框(1, Language.GetMessage("loginerr", "用户名或密码错误")).ShowDialog();
                return;
            }
            if (Util.o2i(dt.Rows[0]["status"]) == 1)
            {
                new 提示框(1, Language.GetMessage("userlocked", "该用户已被锁定")).ShowDialog();
                return;
            }
            Program.loginuserdatatable = dt;
            // Right 1 opens 参数配置, right 5 opens 21 CFR.
            string role = Util.o2s(dt.Rows[0]["role"]);
            Program.rightlist = role == "gly" ? new List<int> { 1, 5 } : role == "zg" ? new List<int> { 1 } : new List<int>();
            Sqlite.addlog(Language.GetMessage("login", "登录"), Text);
            DialogResult = DialogResult.OK;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void FrmLogin_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (mode == 0 && DialogResult != DialogResult.OK) e.Cancel = true;
        }
    }
}
