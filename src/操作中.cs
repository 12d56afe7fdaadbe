/*
 * Modal busy dialog. Once shown, it runs the given delegate on a background thread. Back on the UI
 * thread, it sets OK on success, or shows the exception message and sets Cancel; either value
 * closes the dialog.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace BellaTor
{
    /// <summary>
    /// 忙碌提示：显示时在后台线程运行 work，完成后以 OK 关闭；出错时显示错误并以 Cancel 关闭。
    /// </summary>
    public partial class 操作中 : Form
    {
        public delegate void WorkeDelegate();

        private readonly WorkeDelegate work;

        public 操作中(WorkeDelegate work, string text)
        {
            InitializeComponent();
            this.work = work;
            // An empty text falls back to the localized default message.
            label1.Text = text == "" ? Language.GetMessage("operationing", "操作中..") : text;
        }

        private void 操作中_Shown(object sender, EventArgs e)
        {
            new Thread(() =>
            {
                string err = null;
                try
                {
                    work();
                }
                catch (Exception ex)
                {
                    // Only the message is kept; the caller learns of failure from the Cancel
                    // result.
                    err = ex.Message;
                }
                // DialogResult and MessageBox must be used on the UI thread, so the outcome is
                // marshalled back with Invoke.
                Invoke((MethodInvoker)(() =>
                {
                    if (err != null) MessageBox.Show(err);
                    DialogResult = err == null ? DialogResult.OK : DialogResult.Cancel;
                }));
            }) { IsBackground = true }.Start();
        }
    }
}
