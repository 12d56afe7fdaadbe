/*
 * Reads the logger's system parameters on a worker thread, shows them in the form's controls and
 * writes them back after a confirmation. Every device call started from this form goes through
 * run, which sets the wait cursor, starts a thread and passes the returned string to a callback on
 * the UI thread. show keeps the object it was given in msys, and getparam copies the controls back
 * into that same object. A write therefore needs an earlier successful read, so setwrite keeps the
 * write buttons disabled until one succeeds. The factory group also reads and writes two AD
 * calibration tables, one per channel, row by row.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace BellaTor
{
    /// <summary>
    /// 记录仪参数配置：读出 M_SystemParam 显示在各控件里，改后用 SetSysParam 写回（会清空记录仪内存）。
    /// 有超级权限时显示出厂部分：序列号、设备类型、通讯测试、两个通道的校准表和在线升级。
    /// </summary>
    public partial class 参数配置 : Form
    {
        /// <summary>
        /// Protocol object from the caller; run calls it from worker threads, and it is handed on
        /// to the upgrade dialog.
        /// </summary>
        private Protocol bll;
        /// <summary>最后读到的参数；控件里没有的字段（版本、单位、时间格式等）按读到的原样写回</summary>
        internal M_SystemParam msys = null;

        public 参数配置(Protocol bll)
        {
            this.bll = bll;
            InitializeComponent();
            // Adds 25 entries from UTC-12 to UTC+12, so index 0 is UTC-12 and index 12 is UTC+0;
            // show and getparam use this index directly as areadate.
            for (int i = -12; i <= 12; i++) comboBox时区.Items.Add("UTC" + (i < 0 ? "" : "+") + i);
            // The grids need their columns before initlanguage looks them up by name to set the
            // header texts.
            initgrid(dataGridView校准1);
            initgrid(dataGridView校准2);
            initlanguage();
            qx();
            // Writing stays off until a read succeeds, because getparam edits msys, which is still
            // null here.
            setwrite(false);
        }

        private static void initgrid(DataGridView g)
        {
            g.Columns.Add("real", "");
            g.Columns.Add("ckv", "");
            // The button column shows the column's Text in every cell; clicking it fetches a live
            // AD value into that row.
            g.Columns.Add(new DataGridViewButtonColumn { Name = "live", UseColumnTextForButtonValue = true });
        }

        public void initlanguage()
        {
            // Before any read, a new M_SystemParam supplies the text shown in parentheses after
            // each channel label; after a read, the text comes from the parameters that were read.
            M_SystemParam u = msys ?? new M_SystemParam();
            string td = Language.GetMessage("tongdao", "通道");
            button读取.Text = Language.GetMessage("duqucanshu", "读取参数");
            button写入.Text = Language.GetMessage("xierucanshu", "写入参数");
            label名称.Text = Language.GetMessage("shebeimingcheng", "设备名称");
            label时区.Text = Language.GetMessage("shiqu", "时区");
            label启动方式.Text = Language.GetMessage("qidongfangshi", "启动方式");
            label停止方式.Text = Language.GetMessage("tingzhifangshi", "停止方式");
            checkBox按键启动.Text = Language.GetMessage("ajqd", "按键启动");
            checkBox定时启动.Text = Language.GetMessage("dsqd", "定时启动");
            checkBox立即启动.Text = Language.GetMessage("ljqd", "立即启动");
            checkBox按键停止.Text = Language.GetMessage("ajtz", "按键停止");
            checkBox存满停止.Text = Language.GetMessage("cmtz", "存满停止");
            label定时启动.Text = Language.GetMessage("dingshiqidongshijian", "定时启动时间");
            label间隔.Text = Language.GetMessage("jilujiange", "记录间隔(秒)");
            label报警延时.Text = Language.GetMessage("baojingyanshi", "报警延时(秒)");
            label启动延时.Text = Language.GetMessage("qidongyanshi", "启动延时(秒)");
            label上限1.Text = td + " 1 " + Language.GetMessage("high", "上限") + " (" + u.gettd1dw() + ")";
            label下限1.Text = td + " 1 " + Language.GetMessage("low", "下限") + " (" + u.gettd1dw() + ")";
            label补偿1.Text = td + " 1 " + Language.GetMessage("buchang", "补偿") + " (" + u.gettd1dw() + ")";
            label上限2.Text = td + " 2 " + Language.GetMessage("high", "上限") + " (" + u.gettd2dw() + ")";
            label下限2.Text = td + " 2 " + Language.GetMessage("low", "下限") + " (" + u.gettd2dw() + ")";
            label补偿2.Text = td + " 2 " + Language.GetMessage("buchang", "补偿") + " (" + u.gettd2dw() + ")";
            label备注.Text = Language.GetMessage("beizhu", "备注");
            label网址.Text = Language.GetMessage("gongsiwangzhi", "公司网址");
            label语言.Text = Language.GetMessage("shebeiyuyan", "设备语言");
            label报表.Text = Language.GetMessage("baobiaoleixing", "报表类型");
            label次数.Text = Language.GetMessage("shiyongcishu", "使用次数");
            // setitems keeps the selection while the item texts are swapped, so switching language
            // keeps the chosen device language and type.
            setitems(comboBox语言, Language.GetMessage("zhongwen", "中文"), Language.GetMessage("yingwen", "英文"));
            groupBox出厂.Text = Language.GetMessage("chuchangshezhi", "出厂设置");
            label序列号.Text = Language.GetMessage("xuliehao", "序列号");
            label类型.Text = Language.GetMessage("shebeileixing", "设备类型");
            setitems(comboBox类型, Language.GetMessage("wdjly", "温度记录仪"), Language.GetMessage("wsdjly", "温湿度记录仪"));
            button通讯测试.Text = Language.GetMessage("tongxunceshi", "通讯测试");
            button升级.Text = Language.GetMessage("zaixianshengji", "在线升级");
            label校准1.Text = td + " 1 " + Language.GetMessage("jiaozhunbiao", "校准表");
            label校准2.Text = td + " 2 " + Language.GetMessage("jiaozhunbiao", "校准表");
            button读AD1.Text = button读AD2.Text = Language.GetMessage("duqu", "读取");
            button写AD1.Text = button写AD2.Text = Language.GetMessage("xieru", "写入");
            foreach (DataGridView g in new[] { dataGridView校准1, dataGridView校准2 })
            {
                g.Columns["real"].HeaderText = Language.GetMessage("adzhi", "AD值");
                g.Columns["ckv"].HeaderText = Language.GetMessage("cankaozhi", "参考值");
                g.Columns["live"].HeaderText = Language.GetMessage("shishiad", "实时AD");
                ((DataGridViewButtonColumn)g.Columns["live"]).Text = Language.GetMessage("duqu", "读取");
            }
            showinfo();
        }

        private static void setitems(ComboBox c, params string[] items)
        {
            // The index is saved first because Items.Clear resets the selection; both callers pass
            // two items, so the saved index stays valid.
            int i = c.SelectedIndex;
            c.Items.Clear();
            c.Items.AddRange(items);
            c.SelectedIndex = i;
        }

        private void showinfo()
        {
            // Stays empty until a read succeeds, then shows the device's software version and
            // clock from the parameters that were read.
            label信息.Text = msys == null ? "" : Language.GetMessage("version", "版本") + ": " + msys.softver + "    " + Language.GetMessage("shebeishijian", "设备时间") + ": " + msys.sbtime;
        }

        /// <summary>出厂部分只在超级登录后显示</summary>
        public void qx()
        {
            groupBox出厂.Visible = Program.havesuperrights;
        }

        /// <summary>有设备时重新读取，没有时不能写入</summary>
        public void refresh()
        {
            // A non-null FrmMain.msystem starts a new read; otherwise only the write buttons are
            // disabled and the shown values stay.
            if (FrmMain.msystem != null) 读取();
            else setwrite(false);
        }

        private void setwrite(bool f)
        {
            button写入.Enabled = button写AD1.Enabled = button写AD2.Enabled = f;
        }

        /// <summary>在工作线程上跑 work，完成后在界面线程上把它返回的文字交给 done</summary>
        private void run(Func<string> work, Action<string> done)
        {
            UseWaitCursor = true;
            // work runs off the UI thread and must not touch controls; its results come back
            // through captured variables and the returned string.
            new Thread(() =>
            {
                string re = work();
                // The callback runs only after work has returned; if the form is already disposed,
                // the result is dropped.
                if (!IsDisposed) BeginInvoke((MethodInvoker)(() => { UseWaitCursor = false; done(re); }));
            }).Start();
        }

        private static void tip(string text)
        {
            new 提示框(1, text).ShowDialog();
        }

        private void 读取()
        {
            M_SystemParam m = null;
            // m is assigned on the worker thread and read in the callback only after GetSysParam
            // has returned.
            run(() => bll.GetSysParam(out m), re =>
            {
                // GetSysParam returns "1" on success; any other string is shown as the failure
                // detail, and the write buttons follow the outcome.
                bool ok = re == "1";
                if (ok) show(m);
                else tip(Language.GetMessage("duqushibai", "读取失败") + " " + re);
                setwrite(ok);
            });
        }

        /// <summary>参数显示到控件</summary>
        internal void show(M_SystemParam m)
        {
            msys = m;
            // Device strings may be padded with NUL characters, which are trimmed off here.
            textBox名称.Text = m.devicename.TrimEnd('\0');
            // The index must be between 0 and 24, the range filled in the constructor; assigning
            // any other index throws.
            comboBox时区.SelectedIndex = m.areadate;
            // enmodel keys 1, 2 and 3 feed the three start boxes in that order, and stopmodel keys
            // 1 and 2 feed the two stop boxes; getparam rebuilds both dictionaries with the same
            // keys.
            checkBox按键启动.Checked = m.enmodel[1];
            checkBox定时启动.Checked = m.enmodel[2];
            checkBox立即启动.Checked = m.enmodel[3];
            checkBox按键停止.Checked = m.stopmodel[1];
            checkBox存满停止.Checked = m.stopmodel[2];
            DateTime d;
            // A time that fails to parse or is earlier than MinDate falls back to now, because
            // assigning a value below MinDate throws.
            dateTimePicker定时.Value = DateTime.TryParse(m.dsentime, out d) && d >= dateTimePicker定时.MinDate ? d : DateTime.Now;
            // NumericUpDown throws if a value is outside its Minimum and Maximum; for example, an
            // interval of 0 fails against Minimum 1.
            numericUpDown间隔.Value = m.caiyangtime;
            numericUpDown报警延时.Value = m.alarmystime;
            numericUpDown启动延时.Value = m.enystime;
            numericUpDown上限1.Value = (decimal)Util.o2f(m.td1sx);
            numericUpDown下限1.Value = (decimal)Util.o2f(m.td1xx);
            numericUpDown补偿1.Value = (decimal)Util.o2f(m.td1bc);
            numericUpDown上限2.Value = (decimal)Util.o2f(m.td2sx);
            numericUpDown下限2.Value = (decimal)Util.o2f(m.td2xx);
            numericUpDown补偿2.Value = (decimal)Util.o2f(m.td2bc);
            // The channel 2 fields can be edited only when the device reports two channels, but
            // getparam writes them back either way.
            numericUpDown上限2.Enabled = numericUpDown下限2.Enabled = numericUpDown补偿2.Enabled = m.gettdcount() == 2;
            textBox备注.Text = m.roadnote.TrimEnd('\0');
            textBox网址.Text = m.companyweb.TrimEnd('\0');
            // A code at or above the item count leaves the box unselected, and getparam then keeps
            // the code that was read.
            comboBox语言.SelectedIndex = m.languagetype < comboBox语言.Items.Count ? m.languagetype : -1;
            numericUpDown报表.Value = m.reporttype;
            numericUpDown次数.Value = Util.o2i(m.usecount);
            textBox序列号.Text = m.xlh;
            comboBox类型.SelectedIndex = m.devicetype < comboBox类型.Items.Count ? m.devicetype : -1;
            // Runs last, so the channel labels use the new msys and the info line shows the
            // version and time just read.
            initlanguage();
        }

        /// <summary>控件里的值放进最后读到的参数（改的是 msys 本身）</summary>
        internal M_SystemParam getparam()
        {
            // No copy is made; if a write fails, msys still holds the edited values until the next
            // read.
            M_SystemParam m = msys;
            m.devicename = textBox名称.Text;
            m.areadate = comboBox时区.SelectedIndex;
            m.enmodel = new Dictionary<int, bool> { { 1, checkBox按键启动.Checked }, { 2, checkBox定时启动.Checked }, { 3, checkBox立即启动.Checked } };
            m.stopmodel = new Dictionary<int, bool> { { 1, checkBox按键停止.Checked }, { 2, checkBox存满停止.Checked } };
            // Writes the date and time without zero padding; for example, month 03 and hour 08
            // become 3 and 8.
            m.dsentime = dateTimePicker定时.Value.ToString("yyyy-M-d H:m:s");
            m.caiyangtime = (int)numericUpDown间隔.Value;
            m.alarmystime = (int)numericUpDown报警延时.Value;
            m.enystime = (int)numericUpDown启动延时.Value;
            m.td1sx = dec(numericUpDown上限1);
            m.td1xx = dec(numericUpDown下限1);
            m.td1bc = dec(numericUpDown补偿1);
            m.td2sx = dec(numericUpDown上限2);
            m.td2xx = dec(numericUpDown下限2);
            m.td2bc = dec(numericUpDown补偿2);
            m.roadnote = textBox备注.Text;
            m.companyweb = textBox网址.Text;
            // When nothing is selected, the code read from the device is kept instead of writing
            // -1.
            if (comboBox语言.SelectedIndex >= 0) m.languagetype = comboBox语言.SelectedIndex;
            m.reporttype = (int)numericUpDown报表.Value;
            m.usecount = ((int)numericUpDown次数.Value).ToString();
            m.xlh = textBox序列号.Text;
            if (comboBox类型.SelectedIndex >= 0) m.devicetype = comboBox类型.SelectedIndex;
            return m;
        }

        private static string dec(NumericUpDown n)
        {
            // The invariant culture forces a dot and exactly one decimal place, so 25.5 becomes
            // "25.5" even under a culture that uses a comma.
            return n.Value.ToString("0.0", CultureInfo.InvariantCulture);
        }

        private void button读取_Click(object sender, EventArgs e)
        {
            读取();
        }

        private void button写入_Click(object sender, EventArgs e)
        {
            // The write goes ahead only if the confirmation dialog returns OK.
            if (new 提示框(3, Language.GetMessage("xieruqueren", "写入参数会清空记录仪里的记录数据，确定写入吗？")).ShowDialog() != DialogResult.OK) return;
            M_SystemParam m = getparam();
            // The result text is logged under the button's current caption and also shown to the
            // user.
            run(() => bll.SetSysParam(m), re => { Sqlite.addlog(button写入.Text, re); tip(re); });
        }

        private void checkBox定时启动_CheckedChanged(object sender, EventArgs e)
        {
            dateTimePicker定时.Enabled = checkBox定时启动.Checked;
        }

        private void button通讯测试_Click(object sender, EventArgs e)
        {
            // The text GetTest returns is shown unchanged in the read-only box.
            run(bll.GetTest, re => textBox测试.Text = re);
        }

        private DataGridView grid(object button)
        {
            // Any sender other than the two channel-1 buttons maps to the channel 2 grid.
            return button == button读AD1 || button == button写AD1 ? dataGridView校准1 : dataGridView校准2;
        }

        private void button读AD_Click(object sender, EventArgs e)
        {
            // The channel number is 1-based here, unlike the 0-based channel used for the live AD
            // read in the cell click handler.
            int td = sender == button读AD1 ? 1 : 2;
            DataGridView g = grid(sender);
            List<int> real = null, ckv = null;
            run(() => bll.GetAD(td, out real, out ckv), re =>
            {
                g.Rows.Clear();
                // Rebuilds the grid with one row per value in real, paired by index with ckv.
                for (int i = 0; i < real.Count; i++) g.Rows.Add(real[i], ckv[i]);
                // Only the exact string "读取成功" counts as success; any other text is shown after
                // the returned rows are filled in.
                if (re != "读取成功") tip(re);
            });
        }

        private void button写AD_Click(object sender, EventArgs e)
        {
            int td = sender == button写AD1 ? 1 : 2;
            List<int> real = new List<int>(), ckv = new List<int>();
            foreach (DataGridViewRow r in grid(sender).Rows)
            {
                // Skips the grid's empty new-row placeholder at the bottom.
                if (r.IsNewRow) continue;
                real.Add(Util.o2i(r.Cells["real"].Value));
                ckv.Add(Util.o2i(r.Cells["ckv"].Value));
            }
            // tip is passed as the callback, so the text SetAD returns is always shown.
            run(() => bll.SetAD(td, real, ckv), tip);
        }

        /// <summary>行里的“实时AD”按钮：读通道当前的 AD 值填进这一行</summary>
        private void dataGridView校准_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView g = (DataGridView)sender;
            // Ignores header clicks, clicks in other columns and the new-row placeholder.
            if (e.RowIndex < 0 || g.Columns[e.ColumnIndex].Name != "live" || g.Rows[e.RowIndex].IsNewRow) return;
            // The channel here is 0-based; the row index is captured so the value lands in the
            // clicked row even if the user clicks elsewhere while the read is running.
            int channel = g == dataGridView校准1 ? 0 : 1, row = e.RowIndex;
            run(() => bll.getCurAdVal(channel, row).ToString(), re => g.Rows[row].Cells["real"].Value = re);
        }

        private void button升级_Click(object sender, EventArgs e)
        {
            // The upgrade dialog gets the same protocol object and is shown modally.
            new 在线升级(bll).ShowDialog();
        }
    }
}
