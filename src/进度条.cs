using System;
using System.Windows.Forms;

namespace BellaTor
{
    /// <summary>
    /// 下载进度：Protocol.GetHistory 在下载线程里调用 set1s / set1 / setmaxnum2 / set2 / set2s 和
    /// getmarkxzflag，这里都经 Invoke 交给界面线程。set1 到 max1 时以 OK 自行关闭；关闭按钮停止下载。
    /// </summary>
    public partial class 进度条 : Form
    {
        private readonly FrmMain frm;

        public 进度条(FrmMain frm, int max1, int max2)
        {
            InitializeComponent();
            this.frm = frm;
            progressBar1.Maximum = max1;
            progressBar2.Maximum = max2;
            initlanguage();
            // FrmMain starts the download thread before ShowDialog: with the handle made here, the
            // thread's first calls wait in Invoke until the dialog's message loop runs them.
            CreateHandle();
        }

        public void initlanguage()
        {
            Text = Language.GetMessage("shujuxiazai", "数据下载");
            checkBox标记.Text = Language.GetMessage("xiazaimark", "下载标记");
            button关闭.Text = Language.GetMessage("guanbi", "关闭");
        }

        private void ui(MethodInvoker a)
        {
            if (IsHandleCreated) Invoke(a); else a();
        }

        public void set1s(string s)
        {
            ui(() => label1.Text = s);
        }

        public void set1(int v)
        {
            ui(() =>
            {
                progressBar1.Value = v;
                if (v >= progressBar1.Maximum) DialogResult = DialogResult.OK;
            });
        }

        public void setmaxnum2(int v)
        {
            ui(() => progressBar2.Maximum = v);
        }

        public void set2(int v)
        {
            ui(() => progressBar2.Value = v);
        }

        public void set2s(string s)
        {
            ui(() => label2.Text = s);
        }

        public bool getmarkxzflag()
        {
            bool f = false;
            ui(() => f = checkBox标记.Checked);
            return f;
        }

        private void button关闭_Click(object sender, EventArgs e)
        {
            frm.关闭下载();
            Close();
        }
    }
}
