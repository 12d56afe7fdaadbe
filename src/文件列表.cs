/*
 * Shows stored file records in a grid, filtered by a creation-date range and a keyword, and lets
 * the user open, delete or annotate the selected ones. Every action ends in refresh, which clears
 * the grid and rebuilds it from Sqlite.queryfile, so the grid never keeps edits of its own. Rows
 * are identified by the ID in the first cell, which ids joins for the delete and note calls.
 * Opening instead uses the file-name cell and passes the loaded data to frmmain on a worker
 * thread.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace BellaTor
{
    /// <summary>
    /// The downloaded files listed in the database, by creation date and keyword.
    /// </summary>
    public partial class 文件列表 : Form
    {
        /// <summary>
        /// Must be set by whoever creates the form before button打开 is used, because the open thread
        /// calls openfile on it.
        /// </summary>
        public FrmMain frmmain;

        public 文件列表()
        {
            InitializeComponent();
            // The range defaults to the last month up to today. The constructor does not query, so
            // the grid stays empty until refresh runs.
            dateTimePicker开始.Value = DateTime.Today.AddMonths(-1);
            dateTimePicker结束.Value = DateTime.Today;
            initlanguage();
        }

        public void initlanguage()
        {
            Text = Language.GetMessage("filelist", "文件列表");
            label创建时间.Text = Language.GetMessage("chuangjianshijian", "创建时间");
            label关键字.Text = Language.GetMessage("guanjianzi", "关键字");
            label备注.Text = Language.GetMessage("beizhu", "备注");
            button查询.Text = Language.GetMessage("chaxun", "查询");
            button打开.Text = Language.GetMessage("dakaiwenjian", "打开文件");
            button删除.Text = Language.GetMessage("shanchu", "删除");
            button修改备注.Text = Language.GetMessage("xiugaibeizhu", "修改备注");
            col设备类型.HeaderText = Language.GetMessage("shebeileixing", "设备类型");
            col文件名.HeaderText = Language.GetMessage("wenjianming", "文件名");
            col开始时间.HeaderText = Language.GetMessage("kaishishijian", "开始时间");
            col结束时间.HeaderText = Language.GetMessage("jieshushijian", "结束时间");
            col记录数.HeaderText = Language.GetMessage("jilushu", "记录数");
            col备注.HeaderText = label备注.Text;
            // Channel 1 columns are labelled as temperature and channel 2 as humidity. Each prefix
            // ends in a space, so a header is the channel word, a space, then the max/min/avg
            // word.
            string td1 = Language.GetMessage("wendu", "温度") + " ", td2 = Language.GetMessage("shidu", "湿度") + " ";
            string max = Language.GetMessage("zuidazhi", "最大值"), min = Language.GetMessage("zuixiaozhi", "最小值"), avg = Language.GetMessage("pingjunzhi", "平均值");
            col通道1最大值.HeaderText = td1 + max;
            col通道1最小值.HeaderText = td1 + min;
            col通道1平均值.HeaderText = td1 + avg;
            col通道2最大值.HeaderText = td2 + max;
            col通道2最小值.HeaderText = td2 + min;
            col通道2平均值.HeaderText = td2 + avg;
        }

        /// <summary>
        /// Re-runs the query. createtime is "yyyy-MM-dd HH:mm:ss" text, so the range runs from the
        /// start of the first day to the end of the last. No row is left selected.
        /// </summary>
        public void refresh()
        {
            string st = dateTimePicker开始.Value.ToString("yyyy-MM-dd") + " 00:00:00";
            string et = dateTimePicker结束.Value.ToString("yyyy-MM-dd") + " 23:59:59";
            // Rows are added one by one, not bound, so the old ones must be cleared first or every
            // query would append duplicates.
            dataGridView1.Rows.Clear();
            foreach (mfile m in Sqlite.queryfile(st, et, textBox关键字.Text))
            {
                // Values go in designer column order. The ID must stay first, since ids reads
                // Cells[0], and tj picks each statistic out of its channel's text.
                dataGridView1.Rows.Add(m.ID, m.devicetype, m.filename, m.begintime, m.endtime, m.recordcount,
                    tj(m.td1tjinfo, "max"), tj(m.td1tjinfo, "min"), tj(m.td1tjinfo, "avg"),
                    tj(m.td2tjinfo, "max"), tj(m.td2tjinfo, "min"), tj(m.td2tjinfo, "avg"), m.note);
            }
            dataGridView1.AutoResizeColumns();
            dataGridView1.ClearSelection();
        }

        public void downloadtongbu()
        {
            refresh();
        }

        /// <summary>One value of a "max:..,min:..,avg:.." text, with one decimal.</summary>
        private static string tj(string info, string key)
        {
            // The key is matched together with its colon, and the first matching piece wins. For
            // "max:25.3,min:18,avg:21.7" and key "min", the text "18" goes through Util.o2f and
            // then Util.v2s. A missing key gives an empty cell.
            foreach (string s in info.Split(','))
            {
                if (s.StartsWith(key + ":")) return Util.v2s(Util.o2f(s.Substring(key.Length + 1)));
            }
            return "";
        }

        /// <summary>The selected rows; with none, says so.</summary>
        private List<DataGridViewRow> 选中行()
        {
            List<DataGridViewRow> rows = dataGridView1.SelectedRows.Cast<DataGridViewRow>().ToList();
            // The message is modal, and callers still receive the empty list, so each caller must
            // check the count and stop itself.
            if (rows.Count == 0) new 提示框(1, Language.GetMessage("qingxuanzewenjian", "请先选择文件")).ShowDialog();
            return rows;
        }

        private static string ids(List<DataGridViewRow> rows)
        {
            // IDs 3 and 7 become "3,7", the form passed to Sqlite.delfile and Sqlite.editfile.
            return string.Join(",", rows.Select(r => r.Cells[0].Value));
        }

        private void button查询_Click(object sender, EventArgs e)
        {
            refresh();
        }

        /// <summary>Reads the first selected file on a worker thread and shows it as the report.</summary>
        private void button打开_Click(object sender, EventArgs e)
        {
            List<DataGridViewRow> rows = 选中行();
            if (rows.Count == 0) return;
            // Only the first selected row is opened. Its name is read here on the UI thread, so
            // the worker never touches the grid.
            string name = Util.o2s(rows[0].Cells[col文件名.Index].Value);
            new Thread(() =>
            {
                try
                {
                    DLKFile data = FileManage.getbyname(name);
                    // true replaces a report that is already open.
                    frmmain.openfile(Program.filepath + name + Program.filehouzui, name, data, true);
                }
                catch (Exception ex)
                {
                    // Any failure in loading or opening lands here. The message box is a form, so
                    // it is created through Invoke on this form's thread.
                    Invoke((MethodInvoker)(() => new 提示框(1, ex.Message).ShowDialog()));
                }
            }).Start();
        }

        private void button删除_Click(object sender, EventArgs e)
        {
            List<DataGridViewRow> rows = 选中行();
            // With nothing selected, 选中行 has already shown its message, and the && skips the
            // confirmation.
            if (rows.Count > 0 && new 提示框(3, Language.GetMessage("quedingshanchu", "确定删除选中的文件吗?")).ShowDialog() == DialogResult.OK)
            {
                删除(ids(rows));
            }
        }

        /// <summary>Removes the rows, then their .dlog files, and writes an audit row.</summary>
        private void 删除(string ids)
        {
            List<string> names = new List<string>();
            // Each returned row's devicename is passed to FileManage.delfilename and kept for the
            // log.
            foreach (DataRow dr in Sqlite.delfile(ids).Rows)
            {
                names.Add(Util.o2s(dr["devicename"]));
                FileManage.delfilename(names.Last());
            }
            // The log row is written even when no record came back, in which case the name list is
            // empty.
            Sqlite.addlog(Language.GetMessage("shanchuwenjian", "删除文件"), string.Join(",", names));
            refresh();
        }

        private void button修改备注_Click(object sender, EventArgs e)
        {
            List<DataGridViewRow> rows = 选中行();
            if (rows.Count == 0) return;
            // The same note text is sent for every selected ID.
            Sqlite.editfile(ids(rows), textBox备注.Text);
            refresh();
        }
    }
}
