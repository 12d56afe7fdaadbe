/*
 * Shows one logged recording as a report window and exports it. Callers fill filename, wjname,
 * sysinfo, data and marklist before refresh(). refresh runs tongji first, because showinfo,
 * showalarm and the PDF export all read the mtjfx figures and isnormal it leaves behind; it then
 * fills the grids, the info and alarm lists and the chart. export writes dlog, pdf, excel or txt,
 * and for PDF it first renders the chart to a JPEG that PdfGenerator reads. Signing and adding to
 * the file list write through Sqlite and log the action.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ZedGraph;

namespace BellaTor
{
    /// <summary>
    /// 一个记录文件的报表：设备信息、统计、曲线图、数据表、签名；导出 dlog / pdf / excel / txt。
    /// FrmMain.openfile sets the public fields, then ShowWindow calls refresh().
    /// </summary>
    public partial class 数据报表 : Form
    {
        /// <summary>
        /// Path of the opened file. When it is empty, refresh hides the add-to-list button, and
        /// addfilelist points it at the copy in the data folder.
        /// </summary>
        public string filename = "";
        /// <summary>
        /// Name without folder or suffix. It is the chart title, the default export name and the
        /// Sqlite key for signatures, and addfilelist rebuilds a path from Program.filepath, this
        /// name and Program.filehouzui.
        /// </summary>
        public string wjname = "";
        public M_SystemParam sysinfo;
        public List<M_Record> data;
        /// <summary>
        /// Mark events by time, each holding channel 1 and then channel 2. A null value is read as
        /// no marks.
        /// </summary>
        public Dictionary<DateTime, List<float>> marklist;
        /// <summary>refresh() 的统计结果，PDF 导出用</summary>
        internal tjfx mtjfx;
        /// <summary>
        /// False as soon as any channel is in alarm; tongji sets it.
        /// </summary>
        internal bool isnormal;

        public 数据报表()
        {
            InitializeComponent();
            initlanguage();
        }

        public void initlanguage()
        {
            // FrmMain finds this window by this Text when the language changes.
            Text = Language.GetMessage("shujubaobiao", "数据报表");
            button导出.Text = Language.GetMessage("daochu", "导出");
            button加入文件列表.Text = Language.GetMessage("jiaruwenjianliebiao", "加入文件列表");
            label签注.Text = Language.GetMessage("qianzhu", "签注");
            button签名.Text = Language.GetMessage("qianming", "签名");
            chxm.Text = Language.GetMessage("xiangmu", "项目");
            chz.Text = Language.GetMessage("zhi", "值");
            chyz.Text = Language.GetMessage("baojingyuzhi", "报警阈值");
            chyc.Text = Language.GetMessage("baojingyanchi", "报警延迟");
            chqs.Text = Language.GetMessage("qishishijian", "起始时间");
            chsj.Text = Language.GetMessage("chaoxianshijian", "超限时间");
            chcs.Text = Language.GetMessage("chaoxiancishu", "超限次数");
            chzt.Text = Language.GetMessage("zhuangtai", "状态");
            tabPage曲线图.Text = Language.GetMessage("quxiantu", "曲线图");
            tabPage数据.Text = Language.GetMessage("shuju", "数据");
            tabPage签名.Text = Language.GetMessage("dataqianzhu", "数字签名");
            coltime.HeaderText = Language.GetMessage("sj", "时间");
            colqm1.HeaderText = Language.GetMessage("username", "用户名");
            colqm2.HeaderText = Language.GetMessage("truthname", "真实姓名");
            colqm3.HeaderText = Language.GetMessage("qianzhu", "签注");
            colqm4.HeaderText = Language.GetMessage("qianzhusj", "签名时间");
            // When the language changes after data is set, the report is rebuilt so that headers,
            // statuses and the alarm colouring use the new text; before data is set there is
            // nothing to rebuild.
            if (data != null) refresh();
        }

        public void refresh()
        {
            // Must come first: showinfo and showalarm read mtjfx and isnormal from this call.
            tongji();
            // The headers carry the unit. cure reuses them as curve and axis names, and table()
            // uses them as export headers, so they must be set before both.
            coltd1.HeaderText = Language.GetMessage("wendu", "温度") + "(" + sysinfo.gettd1dw() + ")";
            coltd2.HeaderText = Language.GetMessage("shidu", "湿度") + "(" + sysinfo.gettd2dw() + ")";
            coltd2.Visible = sysinfo.gettdcount() > 1;
            dgvdata.DataSource = data;
            dgvqianzhu.DataSource = Sqlite.getfileqianzhu(wjname);
            showinfo();
            showalarm();
            cure();
            // Visible only for a file outside the data folder. Both paths are normalised by full
            // and compared without case, so different slash styles or relative parts do not break
            // the prefix check.
            button加入文件列表.Visible = filename != "" && !full(filename).StartsWith(full(Program.filepath), StringComparison.OrdinalIgnoreCase);
            qx();
        }

        /// <summary>Signing only for a logged-in user, with the signature meanings of that user.</summary>
        public void qx()
        {
            bool login = Program.loginuserdatatable != null;
            label签注.Visible = cbqianzhu.Visible = button签名.Visible = login;
            cbqianzhu.Items.Clear();
            // The user's row stores signature meanings as a comma list, and empty items are
            // dropped, so "A,,B" gives two choices.
            if (login) cbqianzhu.Items.AddRange(Util.o2s(Program.loginuserdatatable.Rows[0]["qianzhu"]).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
            if (cbqianzhu.Items.Count > 0) cbqianzhu.SelectedIndex = 0;
        }

        private static string full(string p)
        {
            // Backslashes become slashes before GetFullPath, so both spellings of one folder end
            // up as the same full path.
            return Path.GetFullPath(p.Replace('\\', '/'));
        }

        private static float v(M_Record d, int ch)
        {
            // 1 reads td1v; any other channel number reads td2v.
            return ch == 1 ? d.td1v : d.td2v;
        }

        private string limstr(int ch, bool up)
        {
            // The limits stay as text so showalarm can print them as stored; lim parses them for
            // comparisons.
            return ch == 1 ? (up ? sysinfo.td1sx : sysinfo.td1xx) : (up ? sysinfo.td2sx : sysinfo.td2xx);
        }

        private float lim(int ch, bool up)
        {
            // Every comparison and both chart limit lines go through this parse.
            return Util.o2f(limstr(ch, up));
        }

        /// <summary>Strict, as PdfGenerator marks readings: a value equal to a limit is within.</summary>
        private bool beyond(M_Record d, int ch)
        {
            // With an upper limit of 8, a reading of 8.0 is within and 8.1 is beyond.
            return v(d, ch) > lim(ch, true) || v(d, ch) < lim(ch, false);
        }

        private string dw(int ch)
        {
            return ch == 1 ? sysinfo.gettd1dw() : sysinfo.gettd2dw();
        }

        private object get(string name)
        {
            // Properties are looked up by built names such as "h_status2", so names here must
            // match tjmmodel exactly.
            return typeof(tjmmodel).GetProperty(name).GetValue(mtjfx.m);
        }

        private void set(string name, object o)
        {
            typeof(tjmmodel).GetProperty(name).SetValue(mtjfx.m, o);
        }

        /// <summary>
        /// Builds mtjfx and isnormal. Sensor errors (Program.isErr) are left out of every figure.
        /// Per channel, h counts the readings above the upper limit, l those below the lower limit,
        /// i those within. Each reading stands for one log interval, so the time beyond a limit is
        /// its count times caiyangtime (seconds). A channel is in alarm (报警) when its time above
        /// the upper or below the lower limit is longer than the alarm delay alarmystime, else 正常;
        /// the i row shows the channel's status. isnormal: no channel in alarm. Max / min / average
        /// per channel ("a℃ / b%RH"); MKT over channel 1 with ΔH/R = 10000 K.
        /// </summary>
        private void tongji()
        {
            int n = data.Count;
            mtjfx = new tjfx
            {
                firstsj = n > 0 ? data[0].time : "",
                endsj = n > 0 ? data[n - 1].time : "",
                datacount = n.ToString(),
                recordsjrange = n > 0 ? Util.ConvertSeconds((int)(data[n - 1].sj - data[0].sj).TotalSeconds) : "",
                enys = Util.ConvertSeconds(sysinfo.enystime),
                recordjg = Util.ConvertSeconds(sysinfo.caiyangtime),
                enmodel = sysinfo.enmodelstr,
                stopmodel = sysinfo.stopmodelstr,
                lnote = sysinfo.roadnote ?? "",
                m = new tjmmodel()
            };
            isnormal = true;
            List<string> max = new List<string>(), min = new List<string>(), avg = new List<string>();
            // Channel 2 is included only when the device reports more than one channel.
            for (int ch = 1; ch <= sysinfo.gettdcount(); ch++)
            {
                // Error readings are dropped before every figure for this channel. If none are
                // left, the channel adds no max, min or average entry, and its counts come out as
                // 0.
                List<M_Record> ok = data.FindAll(d => !Program.isErr(v(d, ch)));
                if (ok.Count > 0)
                {
                    max.Add(Util.v2s(ok.Max(d => v(d, ch))) + dw(ch));
                    min.Add(Util.v2s(ok.Min(d => v(d, ch))) + dw(ch));
                    avg.Add(Util.v2s(ok.Average(d => v(d, ch))) + dw(ch));
                }
                bool alarm = false;
                foreach (string p in new[] { "h", "l", "i" })
                {
                    // Within means not beyond, so a reading equal to a limit counts under i, not
                    // under h or l.
                    List<M_Record> r = ok.FindAll(d => p == "h" ? v(d, ch) > lim(ch, true) : p == "l" ? v(d, ch) < lim(ch, false) : !beyond(d, ch));
                    // Each reading stands for one interval. For example, 5 readings above the
                    // limit at a 60 s interval give t = 300 s.
                    int t = r.Count * sysinfo.caiyangtime;
                    // With a delay of 600 s, 300 s stays 正常, and 11 readings (660 s) give 报警. A
                    // time exactly equal to the delay is not an alarm. The i row copies the
                    // channel's result, so i has to come after h and l.
                    bool a = p == "i" ? alarm : t > sysinfo.alarmystime;
                    alarm |= a;
                    set(p + "_firstpointtime" + ch, r.Count > 0 ? r[0].time : "");
                    set(p + "_timeofviolation" + ch, t);
                    set(p + "_timesofviolation" + ch, r.Count);
                    set(p + "_status" + ch, a ? Language.GetMessage("baojing", "报警") : Language.GetMessage("normal", "正常"));
                }
                if (alarm) isnormal = false;
            }
            // Channels join in order, for example "25.3℃ / 60.1%RH".
            mtjfx.m.max = string.Join(" / ", max);
            mtjfx.m.min = string.Join(" / ", min);
            mtjfx.m.avg = string.Join(" / ", avg);
            // Kelvin from ℃ (or ℉), and back to the channel's unit.
            List<double> k = data.Where(d => !Program.isErr(d.td1v)).Select(d => (sysinfo.wdunit == 1 ? (d.td1v - 32) / 1.8 : d.td1v) + 273.15).ToList();
            // MKT = ΔH/R divided by minus the log of the mean of exp(-ΔH/R / T). For 20 ℃ and 30 ℃
            // (293.15 K, 303.15 K), the mean of exp(-34.112) and exp(-32.987) gives a log of
            // -33.399, and 10000 / 33.399 = 299.41 K, or about 26.26 ℃. This is above the plain
            // average of 25 ℃ because warm readings weigh more.
            double mkt = k.Count > 0 ? 10000 / -Math.Log(k.Average(x => Math.Exp(-10000 / x))) - 273.15 : 0;
            // Empty when channel 1 has no valid readings. For wdunit 1 the result goes back to ℉,
            // the unit of the readings.
            mtjfx.m.mkt = k.Count > 0 ? Util.v2s(sysinfo.wdunit == 1 ? mkt * 1.8 + 32 : mkt) + dw(1) : "";
        }

        private void showinfo()
        {
            // Triplets of language key, default text and value. A null value marks a section
            // heading.
            string[] rows =
            {
                "shebeixinxi", "设备信息", null,
                "wenjianming", "文件名", wjname,
                "shebeileixing", "设备类型", sysinfo.sblx,
                "gujianbanben", "固件版本", sysinfo.softver,
                "xuliehao", "序列号", sysinfo.xlh,
                "recordjg", "记录间隔", mtjfx.recordjg,
                "kaishimoshi", "开始模式", mtjfx.enmodel,
                "tingzhimoshi", "停止模式", mtjfx.stopmodel,
                "enys", "启动延时", mtjfx.enys,
                "baojingyanchi", "报警延迟", Util.ConvertSeconds(sysinfo.alarmystime),
                "miaoshu", "描述信息", mtjfx.lnote,
                "jilutongji", "记录统计", null,
                "qishishijian", "起始时间", mtjfx.firstsj,
                "tingzhishijian", "停止时间", mtjfx.endsj,
                "yunxingshijian", "运行时间", mtjfx.recordsjrange,
                "jilushu", "记录数", mtjfx.datacount,
                "zuidazhi", "最大值", mtjfx.m.max,
                "zuixiaozhi", "最小值", mtjfx.m.min,
                "pingjunzhi", "平均值", mtjfx.m.avg,
                "mkt", "平均动力学温度", mtjfx.m.mkt,
                "zhuangtai", "状态", isnormal ? Language.GetMessage("normal", "正常") : Language.GetMessage("baojing", "报警"),
                "markshijian", "Mark事件", null
            };
            lvinfo.Items.Clear();
            for (int i = 0; i < rows.Length; i += 3)
            {
                ListViewItem it = lvinfo.Items.Add(Language.GetMessage(rows[i], rows[i + 1]));
                // Section headings are grey and have no value cell.
                if (rows[i + 2] == null) it.BackColor = Color.LightGray;
                else it.SubItems.Add(rows[i + 2]);
                if (rows[i] == "zhuangtai" && !isnormal) it.ForeColor = Color.Red;
            }
            int j = 1;
            // Marks are numbered from 1. The second value is shown only with two channels, in that
            // channel's unit.
            foreach (KeyValuePair<DateTime, List<float>> mk in marklist ?? new Dictionary<DateTime, List<float>>())
                lvinfo.Items.Add(j++ + ": " + mk.Key.ToString(Program.timeformat)).SubItems.Add(Util.v2s(mk.Value[0]) + dw(1) + (sysinfo.gettdcount() > 1 ? " " + Util.v2s(mk.Value[1]) + dw(2) : ""));
        }

        private void showalarm()
        {
            lvalarm.Items.Clear();
            for (int ch = 1; ch <= sysinfo.gettdcount(); ch++)
                foreach (string p in new[] { "h", "i", "l" })
                {
                    ListViewItem it = lvalarm.Items.Add(p == "i" ? Language.GetMessage("lixiangqujian", "理想区间")
                        : p == "h" ? "H(" + Language.GetMessage("gaoyu", "高于") + ")" + limstr(ch, true) + dw(ch)
                        : "L(" + Language.GetMessage("diyu", "低于") + ")" + limstr(ch, false) + dw(ch));
                    // The delay applies to every row, so the same value repeats.
                    it.SubItems.Add(Util.ConvertSeconds(sysinfo.alarmystime));
                    it.SubItems.Add((string)get(p + "_firstpointtime" + ch));
                    it.SubItems.Add(Util.ConvertSeconds((int)get(p + "_timeofviolation" + ch)));
                    it.SubItems.Add(get(p + "_timesofviolation" + ch).ToString());
                    it.SubItems.Add((string)get(p + "_status" + ch));
                    // The comparison is against the current translation of 正常, which holds because
                    // initlanguage reruns refresh whenever the text changes.
                    if ((string)get(p + "_status" + ch) != Language.GetMessage("normal", "正常")) it.ForeColor = Color.Red;
                }
        }

        /// <summary>Channel 1 on the Y axis, channel 2 on Y2, each with its limits as dashed lines.</summary>
        private void cure()
        {
            GraphPane p = zg.GraphPane;
            p.CurveList.Clear();
            p.Title.Text = wjname;
            p.XAxis.Type = AxisType.Date;
            p.XAxis.Scale.Format = "yyyy-MM-dd\nHH:mm:ss";
            p.XAxis.Title.Text = "";
            p.YAxis.MajorGrid.IsZeroLine = false; // it would hide a limit line at 0
            // The secondary axis is shown only when channel 2 exists.
            p.Y2Axis.IsVisible = sysinfo.gettdcount() > 1;
            Color[] cs = { Color.Blue, Color.Green }, ls = { Color.Red, Color.Orange };
            for (int ch = 1; ch <= sysinfo.gettdcount(); ch++)
            {
                PointPairList pl = new PointPairList();
                // Error readings are left out, so the line joins straight across them.
                foreach (M_Record d in data.Where(d => !Program.isErr(v(d, ch)))) pl.Add(new XDate(d.sj), v(d, ch));
                string name = ch == 1 ? coltd1.HeaderText : coltd2.HeaderText;
                (ch == 1 ? (Axis)p.YAxis : p.Y2Axis).Title.Text = name;
                // Channel 2 is drawn against Y2, keeping humidity on its own scale.
                p.AddCurve(name, pl, cs[ch - 1], SymbolType.None).IsY2Axis = ch == 2;
                // The limit lines need a first and last time, so there are none when there is no
                // data.
                if (data.Count == 0) continue;
                // Both limit lines run from the first to the last record, error readings included,
                // drawn as two-point horizontal lines.
                double[] x = { new XDate(data[0].sj), new XDate(data[data.Count - 1].sj) };
                foreach (bool up in new[] { true, false })
                {
                    LineItem l = p.AddCurve(Language.GetMessage(up ? "high" : "low", up ? "上限" : "下限"), x, new double[] { lim(ch, up), lim(ch, up) }, ls[ch - 1], SymbolType.None);
                    l.Line.Style = DashStyle.Dash;
                    l.IsY2Axis = ch == 2;
                }
            }
            // AxisChange recomputes the scales for the replaced curves, and Invalidate repaints.
            zg.AxisChange();
            zg.Invalidate();
        }

        /// <summary>The whole chart as JPEG at Program.cureurl, where PdfGenerator reads it.</summary>
        private void savecure()
        {
            // Resets any user zoom, so the image shows the full time range; the on-screen chart is
            // reset as well.
            zg.ZoomOutAll(zg.GraphPane);
            // A fixed 1000×450 image at 96 dpi, whatever the window size.
            using (Image img = zg.GraphPane.GetImage(1000, 450, 96))
            using (FileStream fs = new FileStream(Program.cureurl, FileMode.Create))
                img.Save(fs, ImageFormat.Jpeg);
        }

        private void dgvdata_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Column 0 holds the time, so column 1 or 2 maps straight to the channel number. A row
            // index outside data is ignored.
            if (e.RowIndex >= 0 && e.RowIndex < data.Count && e.ColumnIndex > 0 && beyond(data[e.RowIndex], e.ColumnIndex))
                e.CellStyle.ForeColor = Color.Red;
        }

        /// <summary>Header and one row per reading, for excel and txt.</summary>
        private List<string[]> table()
        {
            // Time plus one column per channel. Take drops the second channel's column on a
            // one-channel device.
            int c = sysinfo.gettdcount() + 1;
            List<string[]> rows = new List<string[]> { new[] { coltime.HeaderText, coltd1.HeaderText, coltd2.HeaderText }.Take(c).ToArray() };
            rows.AddRange(data.Select(d => new[] { d.time, d.td1vstr, d.td2vstr }.Take(c).ToArray()));
            return rows;
        }

        /// <summary>Writes the report in the given format; throws on failure.</summary>
        internal void export(FileFormat f, string path)
        {
            // dlog and pdf share this model of settings, readings and marks.
            DLKFile m = new DLKFile { sysinfo = sysinfo, data = data, mark = marklist };
            if (f == FileFormat.dlog)
            {
                string re = FileManage.save(m, path);
                // FileManage.save returns "" on success and otherwise a message, which is raised
                // so the caller sees it as failure.
                if (re != "") throw new Exception(re);
            }
            else if (f == FileFormat.pdf)
            {
                // savecure works on the chart control, so when export runs off the UI thread the
                // call is marshalled back to it.
                if (InvokeRequired) Invoke((MethodInvoker)savecure); else savecure();
                // The PDF's operation log covers every action from the first reading's time until
                // now.
                string st = data.Count > 0 ? data[0].time : "";
                new PdfGenerator
                {
                    model = m,
                    mtjfx = mtjfx,
                    isnormal = isnormal,
                    dataqianzhu = Sqlite.getfileqianzhu(wjname),
                    log = Sqlite.getlog(st, DateTime.Now.ToString(Program.timeformat), Language.GetMessage("alloption", "所有操作"), "", "")
                }.Generate(path);
            }
            else if (f == FileFormat.excel)
            {
                Aspose.Cells.Workbook wb = new Aspose.Cells.Workbook();
                // The new workbook's default sheet is removed, leaving only the named data sheet.
                wb.Worksheets.RemoveAt(0);
                Aspose.Cells.Cells cells = wb.Worksheets.Add(Language.GetMessage("shuju", "数据")).Cells;
                // Wider first column for the timestamps.
                cells.SetColumnWidth(0, 22);
                List<string[]> rows = table();
                for (int r = 0; r < rows.Count; r++)
                    for (int c = 0; c < rows[r].Length; c++) cells[r, c].PutValue(rows[r][c]);
                wb.Save(path);
            }
            else
                File.WriteAllLines(path, table().Select(r => string.Join("\t", r)));
        }

        private void button导出_Click(object sender, EventArgs e)
        {
            导出文件 dlg = new 导出文件();
            if (dlg.ShowDialog() != DialogResult.OK) return;
            // Indexed by the FileFormat value, so the enum order must stay dlog, pdf, excel, txt;
            // excel is saved with the xls extension.
            string ext = new[] { "dlog", "pdf", "xls", "txt" }[(int)dlg.fileformat];
            SaveFileDialog sv = new SaveFileDialog { FileName = wjname + "." + ext, Filter = ext + "(*." + ext + ")|*." + ext, AddExtension = true };
            if (sv.ShowDialog() != DialogResult.OK) return;
            string path = sv.FileName;
            // The export runs inside 操作中. Only an OK result is logged and reported as a success.
            if (new 操作中(() => export(dlg.fileformat, path), "").ShowDialog() != DialogResult.OK) return;
            Sqlite.addlog(Language.GetMessage("daochu", "导出"), wjname + " -> " + path);
            new 提示框(1, Language.GetMessage("success", "操作成功")).ShowDialog();
        }

        /// <summary>Adds the signature meaning qz of the logged-in user; 2 when already there.</summary>
        internal int qianming(string qz)
        {
            // Returns 1 when added and 2 for a duplicate. Only a new signature is logged, but the
            // grid reloads either way.
            int re = Sqlite.addfileqianzhu(wjname, Util.o2s(Program.loginuserdatatable.Rows[0]["ID"]), qz);
            if (re == 1) Sqlite.addlog(Language.GetMessage("qianming", "签名"), wjname + ": " + qz);
            dgvqianzhu.DataSource = Sqlite.getfileqianzhu(wjname);
            return re;
        }

        private void button签名_Click(object sender, EventArgs e)
        {
            // No chosen meaning, no signing.
            if (cbqianzhu.Text == "") return;
            int re = qianming(cbqianzhu.Text);
            new 提示框(1, re == 2 ? Language.GetMessage("yiqianming", "已有此签名") : Language.GetMessage("success", "操作成功")).ShowDialog();
        }

        /// <summary>Copies the file into the data folder and lists it with the figures FileManage.save stores.</summary>
        internal void addfilelist()
        {
            // Copies the file under wjname first; the list entry is added afterwards.
            FileManage.copy(filename, wjname);
            mfile m = new mfile { filename = wjname, devicetype = sysinfo.sblx, note = "" };
            // With no readings, the times, count and channel statistics are left unset.
            if (data.Count > 0)
            {
                m.begintime = data[0].time;
                m.endtime = data[data.Count - 1].time;
                m.recordcount = data.Count;
                // Stored as text such as "max:25.3,min:18.1,avg:21.7".
                m.td1tjinfo = string.Format("max:{0},min:{1},avg:{2}", data.Max(x => x.td1v), data.Min(x => x.td1v), data.Average(x => x.td1v));
                m.td2tjinfo = string.Format("max:{0},min:{1},avg:{2}", data.Max(x => x.td2v), data.Min(x => x.td2v), data.Average(x => x.td2v));
            }
            Sqlite.addfile(m);
            Sqlite.addlog(Language.GetMessage("jiaruwenjianliebiao", "加入文件列表"), wjname);
            // Now inside the data folder, so a later refresh would hide the button too; it is
            // hidden here directly.
            filename = Program.filepath + wjname + Program.filehouzui;
            button加入文件列表.Visible = false;
            // Refreshes any open file list among the MDI siblings; without an MDI parent there are
            // none.
            foreach (Form f in MdiParent == null ? new Form[0] : MdiParent.MdiChildren)
                if (f.Name == "文件列表") ((文件列表)f).refresh();
        }

        private void button加入文件列表_Click(object sender, EventArgs e)
        {
            addfilelist();
            new 提示框(1, Language.GetMessage("success", "操作成功")).ShowDialog();
        }
    }
}
