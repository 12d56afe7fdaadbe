/*
 * Runs a firmware upgrade from a chosen file. The start button hands this form to bll through 升级
 * and calls bll.Upgrade on a new thread. Upgrade reports progress through setmax1/step1 and
 * setmax2/step2, which ui marshals to the UI thread. While running is true, closing is refused and
 * both buttons stay disabled.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace BellaTor
{
    /// <summary>
    /// 固件在线升级：选一个固件文件，在工作线程上跑 bll.Upgrade；Upgrade 从工作线程调
    /// setmax1/step1（步骤）和 setmax2/step2（数据包）推动两个进度条。
    /// </summary>
    public partial class 在线升级 : Form
    {
        private Protocol bll;
        /// <summary>
        /// Set by the start click and cleared by the BeginInvoke callback, both on the UI thread;
        /// FormClosing reads it.
        /// </summary>
        private bool running = false;

        public 在线升级(Protocol bll)
        {
            this.bll = bll;
            InitializeComponent();
            initlanguage();
        }

        public void initlanguage()
        {
            Text = Language.GetMessage("zaixianshengji", "在线升级");
            label文件.Text = Language.GetMessage("gujianwenjian", "固件文件");
            button选择.Text = Language.GetMessage("xuanzewenjian", "选择文件");
            button开始.Text = Language.GetMessage("kaishishengji", "开始升级");
            label步骤.Text = Language.GetMessage("shengjibuzhou", "升级步骤");
            label数据包.Text = Language.GetMessage("shujubao", "数据包");
        }

        /// <summary>
        /// Runs a directly when already on the UI thread; otherwise the worker blocks in Invoke
        /// until the UI thread has run it.
        /// </summary>
        private void ui(MethodInvoker a)
        {
            if (InvokeRequired) Invoke(a);
            else a();
        }

        public void setmax1(int v)
        {
            // Each new maximum also resets Value to 0, so the bar restarts for every phase Upgrade
            // announces.
            ui(() => { progressBar1.Maximum = v; progressBar1.Value = 0; });
        }

        /// <summary>Upgrade 走完要 step1 七次而 setmax1 是 6，到头就停在最大值</summary>
        public void step1(int v)
        {
            ui(() => progressBar1.Value = Math.Min(progressBar1.Value + v, progressBar1.Maximum));
        }

        public void setmax2(int v)
        {
            ui(() => { progressBar2.Maximum = v; progressBar2.Value = 0; });
        }

        public void step2(int v)
        {
            // Clamped like step1, so extra steps leave the bar full instead of exceeding Maximum.
            ui(() => progressBar2.Value = Math.Min(progressBar2.Value + v, progressBar2.Maximum));
        }

        private void button选择_Click(object sender, EventArgs e)
        {
            OpenFileDialog d = new OpenFileDialog();
            if (d.ShowDialog() != DialogResult.OK) return;
            textBox文件.Text = d.FileName;
            button开始.Enabled = true;
        }

        private void button开始_Click(object sender, EventArgs e)
        {
            // The path is read here on the UI thread, because the worker thread below must not
            // touch controls.
            string path = textBox文件.Text;
            running = true;
            button选择.Enabled = button开始.Enabled = false;
            label结果.Text = "";
            // This must be set before Upgrade starts so its progress calls reach this form.
            bll.升级 = this;
            new Thread(() =>
            {
                string re = bll.Upgrade(path);
                // BeginInvoke queues the reset without blocking the worker; the string Upgrade
                // returns becomes the result label.
                BeginInvoke((MethodInvoker)(() =>
                {
                    running = false;
                    button选择.Enabled = button开始.Enabled = true;
                    label结果.Text = re;
                }));
            }).Start();
        }

        /// <summary>升级中不能关：工作线程还要回到这个窗口</summary>
        private void 在线升级_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = running;
        }
    }
}
