/*
 * Loads logger data files, computes per-file statistics for temperature (td1v) or humidity (td2v),
 * and shows them as a ZedGraph chart, a list of per-file row controls with color and visibility
 * switches, and a statistics grid. The three load buttons and the form's Load event pass file
 * paths to loadfiles, which reads them into datalist on a background thread and then calls
 * LoadData. The query button filters datalist by a time range and calls LoadData again with
 * isquery set. LoadData stores the list it shows in tempdatalist and temptjs and saves the chart
 * to cure.jpg; the Excel and PDF exports read those fields and that image, so they reflect the
 * most recent load or query. Worker threads reach controls only through Invoke, and before() and
 * after() bracket each job by disabling and then restoring the action buttons.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using NPOI.HSSF.UserModel;
using iTextSharp.text.pdf;
using iTextSharp.text;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using ZedGraph;
using DeviceCommSoftware;

namespace BellaTor
{
    public partial class 验证分析 : Form
    {
        /// <summary>
        /// Files shown by the latest LoadData call, in display order. After a query these are
        /// filtered copies that hold only the records inside the chosen time range. Both exports
        /// read this list, not datalist.
        /// </summary>
        private List<DLKFile> tempdatalist;
        /// <summary>
        /// Statistics rows from the latest LoadData call, one per entry of tempdatalist and in the
        /// same order; the PDF statistics and conclusion sections read them.
        /// </summary>
        private List<Tjinfo> temptjs;
        /// <summary>
        /// 文件路径 数据集
        /// </summary>
        private Dictionary<string, DLKFile> datalist { get; set; }
        /// <summary>
        /// Curve palette indexed by file position: file n takes colorArray[n] both for its row
        /// control in panel2 and for its chart curve, so the two start out matching. LoadData
        /// indexes it directly, so the number of files shown at once is bounded by this array's
        /// length.
        /// </summary>
        private Color[] colorArray = new Color[]{
        Color.Blue, Color.Red, Color.Green,Color.Orange,Color.Black,Color.Yellow,Color.RosyBrown, Color.Pink, Color.DarkSeaGreen, Color.Indigo, Color.MintCream, Color.MistyRose, Color.Turquoise, Color.MediumPurple, Color.MediumSeaGreen, Color.MediumSlateBlue, Color.MediumSpringGreen, Color.MediumTurquoise, Color.MediumVioletRed, Color.MidnightBlue, Color.MediumOrchid, Color.Moccasin, Color.NavajoWhite, Color.Navy, Color.OldLace, Color.Olive, Color.OliveDrab, Color.OrangeRed,Color.MediumBlue,Color.Maroon, Color.LightBlue, Color.LightCoral, Color.LightGoldenrodYellow, Color.LightGreen, Color.LightGray, Color.LightPink, Color.LightSalmon, Color.MediumAquamarine, Color.LightSeaGreen, Color.LightSlateGray, Color.LightSteelBlue, Color.LightYellow, Color.Lime, Color.LimeGreen,Color.Linen, Color.Magenta, Color.LightSkyBlue, Color.LemonChiffon,Color.Orchid,Color.PaleGreen,Color.SlateBlue,Color.SlateGray,Color.Snow,Color.SpringGreen,Color.SteelBlue,Color.Tan,Color.Teal,Color.SkyBlue,Color.Thistle,Color.Violet,Color.Wheat,Color.YellowGreen,Color.Tomato,Color.PaleGoldenrod,Color.Silver,Color.SeaShell,Color.PaleTurquoise,Color.PaleVioletRed,Color.PapayaWhip,Color.PeachPuff,Color.Peru,Color.Plum,Color.Sienna,Color.PowderBlue,Color.RoyalBlue,Color.SaddleBrown,Color.Salmon,Color.SandyBrown,Color.SeaGreen,Color.Purple,Color.LawnGreen,Color.LightCyan,Color.Lavender,Color.DarkKhaki,Color.DarkGreen,Color.DarkGray,Color.DarkGoldenrod,Color.DarkCyan,Color.DarkBlue,Color.Cyan,Color.Crimson,Color.Cornsilk,Color.LavenderBlush,Color.Coral,Color.Chocolate,Color.Chartreuse,Color.DarkMagenta,Color.CadetBlue,Color.Brown,Color.BlueViolet,Color.Blue,Color.BlanchedAlmond,Color.Bisque,Color.Beige,Color.Azure,Color.Aquamarine,Color.Aqua,Color.AntiqueWhite,Color.AliceBlue,Color.BurlyWood,Color.DarkOliveGreen,Color.CornflowerBlue,Color.DarkOrchid,Color.Khaki,Color.Ivory,Color.DarkOrange,Color.IndianRed,Color.HotPink,Color.Honeydew,Color.GreenYellow,Color.Gray,Color.Goldenrod,Color.GhostWhite,Color.Gainsboro,Color.Fuchsia,Color.Gold,Color.FloralWhite,Color.DarkRed,Color.DarkSalmon,Color.ForestGreen,Color.DarkSlateGray,Color.DarkTurquoise,Color.DarkSlateBlue,Color.DeepPink,Color.DeepSkyBlue,Color.DimGray,Color.DodgerBlue,Color.Firebrick,Color.DarkViolet};
        /// <summary>
        /// Set value that each file's average is subtracted from to give pc. The query button reads
        /// it from tbsdz; when TryParse fails it becomes 0.
        /// </summary>
        private double TemperatureSetting = 0; //温度设定值
        /// <summary>
        /// Settings store read for the initial folder of both open-file dialogs; the creator must
        /// assign it before either dialog-based load button is clicked.
        /// </summary>
        public Ini ini { get; set; }
        /// <summary>
        /// Chart image written by every LoadData call and embedded by the PDF export, so the PDF
        /// shows the chart as LoadData last drew it, not later color or visibility changes.
        /// </summary>
        private string cureurl = Path.Combine(Application.StartupPath, "cure.jpg");
        /// <summary>
        /// Curves keyed by their 1-based position text ("1", "2", ...), the same text passed as the
        /// first argument to each row control. changecolor and hidecure look curves up here;
        /// LoadData clears and refills it.
        /// </summary>
        private Dictionary<string, LineItem> cures = new Dictionary<string, LineItem>();
        /// <summary>
        /// Color for the limit lines; set by the color picker and re-read from pictureBox1 by the
        /// query button.
        /// </summary>
        private Color updowncolor = Color.Red;
        private bool cbsxen = true;
        private bool cbxxen = true;
        private float xx = 2;
        private float sx = 8;
        /// <summary>
        /// Chooses td1v (value 1) or td2v (any other value) for statistics and the chart. Only the
        /// query button changes it, so the first load always analyses td1v.
        /// </summary>
        private int fxx = 1; //1: 温度 2: 湿度
        /// <summary>
        /// Chart control created with the form and placed into panel3 by initzg during Load;
        /// LoadData reuses its single GraphPane and clears its curves each time.
        /// </summary>
        private ZedGraphControl zg = new ZedGraphControl();
        /// <summary>
        /// True while the shown files came from Program.filepath (the initial load or the file-list
        /// button); the two dialog-based loads clear it. downloadtongbu reloads only when it is
        /// true.
        /// </summary>
        private bool isloadffilelist = true;
        /// <summary>
        /// Builds the designer controls, then makes the window icon from the ico resource through
        /// an HICON handle.
        /// </summary>
        public 验证分析()
        {
            InitializeComponent();
            Bitmap bm = new Bitmap(Properties.Resources.ico);
            this.Icon = System.Drawing.Icon.FromHandle(bm.GetHicon());
        }

        /// <summary>
        /// Loads one or more user-picked files. datalist is replaced only when the dialog returns
        /// OK, so cancelling keeps the current data, chart and grid.
        /// </summary>
        private void button加载文件_Click(object sender, EventArgs e)
        {
            // Dialog loads are not tied to Program.filepath, so a later sync must not replace them
            // through downloadtongbu.
            isloadffilelist = false;
            OpenFileDialog m_FileDialog = new OpenFileDialog();
            // Opens in the folder stored under key path of section file in the ini settings.
            m_FileDialog.InitialDirectory = ini.ReadValue("file", "path");
            m_FileDialog.Title = Program.filehouzui + "";
            m_FileDialog.Filter = Program.filehouzui+" files(*" + Program.filehouzui + ")|*" + Program.filehouzui + "";
            m_FileDialog.FilterIndex = 1;
            m_FileDialog.Multiselect = true;
            if (m_FileDialog.ShowDialog() == DialogResult.OK)
            {     
                // A new dictionary drops earlier files; loadfiles then fills it by file name.
                datalist = new Dictionary<string, DLKFile>();
                string[] selectfiles = m_FileDialog.FileNames;
                if(selectfiles.Count()==0)
                {
                    return;
                }
                loadfiles(selectfiles);
            }
        }

        /// <summary>
        /// Runs on the UI thread before each background job: disables the load, query and export
        /// buttons and shows ".." on them so a second job cannot start while one runs. after()
        /// undoes it.
        /// </summary>
        private void before()
        {
            button加载文件.Enabled = false;
            button加载文件夹.Enabled = false;
            button查询.Enabled = false;
            button导出验证报告.Enabled = false;
            button导出PDF.Enabled = false;
            button加载文件.Text = "..";
            button加载文件夹.Text = "..";
            button查询.Text = "..";
            button导出验证报告.Text = "..";
            button导出PDF.Text = "..";
        }
        /// <summary>
        /// Called from worker threads' finally blocks, so it marshals to the UI thread with Invoke.
        /// It re-enables the buttons and restores their captions from Language, whether the job
        /// succeeded or threw.
        /// </summary>
        private void after()
        {
            this.Invoke(new MethodInvoker(() =>
            {
                button加载文件.Enabled = true;
                button加载文件夹.Enabled = true;
                button查询.Enabled = true;
                button导出验证报告.Enabled = true;
                button导出PDF.Enabled = true;
                button查询.Text = Language.GetMessage("chaxun");
                button导出验证报告.Text = Language.GetMessage("daochuyanzhengbaogao");
                button加载文件.Text = Language.GetMessage("jiazaiwenjian");
                button加载文件夹.Text = Language.GetMessage("jiazaiwenjianjia");
                button导出PDF.Text = Language.GetMessage("pdf", "导出PDF");
            }));
        }

        /// <summary>
        /// Loads every matching file in the folder of the file the user picks; the picked file only
        /// names the folder.
        /// </summary>
        private void button加载文件夹_Click(object sender, EventArgs e)
        {
            isloadffilelist = false;
            OpenFileDialog m_FileDialog = new OpenFileDialog();
            m_FileDialog.InitialDirectory = ini.ReadValue("file", "path");
            // Localized title with the given fallback text; the extension filter is the same one
            // the other loaders use.
            m_FileDialog.Title = Language.GetMessage("choosefolder", Program.filehouzui + "，即可加载当前文件夹下所有" + Program.filehouzui + "文件");
            m_FileDialog.Filter = Program.filehouzui + " files(*" + Program.filehouzui + ")|*" + Program.filehouzui + "";
            m_FileDialog.FilterIndex = 1;
            m_FileDialog.Multiselect = false;
            if (m_FileDialog.ShowDialog() == DialogResult.OK)
            {
                datalist = new Dictionary<string, DLKFile>();
                string path = Path.GetDirectoryName(m_FileDialog.FileName);
                DirectoryInfo root = new DirectoryInfo(path);
                // GetFiles lists the top level only, so subfolders are not scanned.
                FileInfo[] infos = root.GetFiles();
                if (infos.Any())
                {
                    // Extension includes the leading dot and == compares ordinally, so a file
                    // whose extension differs from Program.filehouzui only in letter case is
                    // skipped.
                    string[] files = infos.Where(d => d.Extension == Program.filehouzui).Select(d=>d.FullName).ToArray();
                    if (files.Count() == 0)
                    {
                        return;
                    }
                    loadfiles(files);
                }
            }

        }
        /// <summary>
        /// Reads the given paths into datalist and computes one Tjinfo per file on a new thread,
        /// then hands both to LoadData. Entries are keyed by FileManage.getfilename, so a second
        /// path with the same name is skipped and the first kept. Statistics use the current fxx
        /// and TemperatureSetting fields, which only the query button changes. Exceptions are shown
        /// in a message box, and after() always runs to re-enable the buttons.
        /// </summary>
        private void loadfiles(string[] files)
        {
            // Must run on the UI thread before the worker starts, so the buttons are disabled at
            // once.
            before();
            new System.Threading.Thread(() =>
            {
                try
                {
                    // The work runs inside the 操作中 dialog's callback. The dialog is shown on the UI
                    // thread (Mono's X11 driver hangs when two threads drive windows); its modal loop
                    // handles the Invoke calls made by ts and LoadData, and this thread waits.
                    操作中 frm = new 操作中(() =>
                    {
                        // Progress total is the number of paths, including ones later skipped as
                        // duplicate names.
                        int d = files.Length;
                        int i = 1;
                        foreach (string s in files)
                        {
                            string name = FileManage.getfilename(s);
                            // A duplicate name keeps the file loaded first.
                            if (!datalist.ContainsKey(name))
                            {
                                DLKFile dlf = FileManage.getbypath(s);
                                datalist.Add(name, dlf);
                            }
                            ts(string.Format("加载文件:{0}\\{1}", i++, d));
                        }
                        // With no files loaded, LoadData is not called and the previous chart and
                        // grid remain.
                        if (datalist.Count > 0)
                        {
                            
                            List<Tjinfo> ltj = new List<Tjinfo>();
                            Tjinfo tj = null;
                            i = 1;
                            foreach (DLKFile dlkfile in datalist.Values)
                            {
                                tj = new Tjinfo();
                                // Rows from a load are labelled with the file's xlh; the query
                                // button uses devicename instead.
                                tj.dw = dlkfile.sysinfo.xlh;
                                // A file with no records yields a row with only dw set.
                                if (dlkfile.data.Count > 0)
                                {
                                    if (fxx == 1)
                                    {
                                        // Worked example for td1v values 20.0, 21.0 and 23.0 with
                                        // a set value of 22: min 20, max 23, avg 64/3 rounded to
                                        // 21.3, fc ((-1.3)² + (-0.3)² + 1.7²)/3 = 4.67/3 rounded
                                        // to 1.6, pc 22 - 21.3 = 0.7, bdd "±1.5", zdcz 3.0.
                                        tj.min = dlkfile.data.Min(x => x.td1v);
                                        tj.max = dlkfile.data.Max(x => x.td1v);
                                        tj.avg = Math.Round(dlkfile.data.Average(x => x.td1v), 1);
                                        // fc is the population variance (divided by Count, not
                                        // Count - 1), measured from the already rounded average.
                                        tj.fc = Math.Round(dlkfile.data.Sum(x => Math.Pow(x.td1v - tj.avg, 2)) / dlkfile.data.Count, 1);
                                        // pc is set value minus average, so it is positive when
                                        // the average lies below the set value.
                                        tj.pc = TemperatureSetting - tj.avg;
                                        // bdd is half the range as text with a ± prefix, rounded
                                        // to two decimals, unlike the one-decimal numeric fields.
                                        tj.bdd = "±" + Math.Round((tj.max - tj.min) / 2, 2).ToString();
                                        tj.zdcz = Math.Round(tj.max - tj.min, 1);
                                    }
                                    else
                                    {
                                        // Same formulas as the td1v branch, applied to td2v.
                                        tj.min = dlkfile.data.Min(x => x.td2v);
                                        tj.max = dlkfile.data.Max(x => x.td2v);
                                        tj.avg = Math.Round(dlkfile.data.Average(x => x.td2v), 1);
                                        tj.fc = Math.Round(dlkfile.data.Sum(x => Math.Pow(x.td2v - tj.avg, 2)) / dlkfile.data.Count, 1);
                                        tj.pc = TemperatureSetting - tj.avg;
                                        tj.bdd = "±" + Math.Round((tj.max - tj.min) / 2, 2).ToString();
                                        tj.zdcz = Math.Round(tj.max - tj.min, 1);
                                    }

                                }
                                ltj.Add(tj);

                                // Progress reuses d, the path count, as its total.
                                ts(string.Format("分析数据:{0}\\{1}", i++, d));
                            }
                            // datalist.Values and ltj are in the same order, so grid rows, row
                            // controls and curves line up by index.
                            LoadData(datalist.Values.ToList(), ltj);
                        }
                    }, "");
                    // Invoke blocks this worker until ShowDialog returns on the UI thread, so
                    // after() in the finally block runs only once the dialog has closed.
                    this.Invoke(new MethodInvoker(() => frm.ShowDialog()));
                }
                catch (Exception e1)
                {
                    MessageBox.Show(e1.Message);
                }
                finally
                {
                    after();
                }
            }).Start();
        }
      
        /// <summary>
        /// Redraws everything from a file list and its statistics: the row controls (unless
        /// isquery), the chart curves, optional limit lines, the saved chart image and the grid.
        /// Both lists are stored first so the exports match what is shown. The body runs on the UI
        /// thread through Invoke; ts and the inner Invoke are then called from the UI thread
        /// itself, where Invoke runs the delegate at once. With isquery set, the row controls and
        /// the limit and time boxes are left as they are.
        /// </summary>
        private void LoadData(List<DLKFile> list, List<Tjinfo> tjs, bool isquery = false)
        {
            tempdatalist = list;
            temptjs = tjs;
            // The whole redraw runs on the UI thread while the calling worker waits.
            this.Invoke(new MethodInvoker(() =>
            {
                //清除曲线图
                zg.GraphPane.CurveList.Clear();
                //清除统计信息
                dataGridView1.Rows.Clear();
                if (!isquery)
                {
                    // Each row control is removed and disposed one at a time; Controls.Clear alone
                    // would not dispose them.
                    while (panel2.Controls.Count > 0)
                    {
                        Control c = panel2.Controls[0];
                        panel2.Controls.Remove(c);
                        c.Dispose();
                    }
                    panel2.Controls.Clear();

                    int i = 1;
                    int c2 = list.Count;
                    for (int n = 0; n < list.Count; n++)
                    {
                        //启用 线明称 设备名称 颜色
                        var c = new 点位_颜色_启用((n+1).ToString(), list[n].sysinfo.xlh, colorArray[n]);
                        // Row events route to changecolor and hidecure, which find the curve by
                        // its key in cures.
                        c.selectcolor += changecolor;
                        c.show += hidecure;
                        if (n > 0)
                        {
                            // Rows are stacked by moving each down by n row heights; the first
                            // keeps its designed Top.
                            c.Top += c.Height * n;
                        }
                        panel2.Controls.Add(c);
                        ts(string.Format("绘制右边:{0}\\{1}", i++, c2));
                    }
                }
                ts("绘制曲线图");
                GraphPane myPane = zg.GraphPane;//创建ZedGraphControl画布对象
                // Hovering shows the value of the point under the cursor.
                zg.IsShowPointValues = true;
                //定义x轴为按序号排列的日期
                myPane.XAxis.Type = AxisType.DateAsOrdinal;
                //设置格式为yyyy-MM-dd HH:mm:ss
                myPane.XAxis.Scale.Format = "yyyy-MM-dd\nHH:mm:ss";
                //设置字体大小为9
                myPane.XAxis.Scale.FontSpec.Size = 9f;
                // Make the labels a little closer to the axis than the default
                myPane.XAxis.Scale.LabelGap = 0.2f;
                myPane.XAxis.MajorGrid.IsVisible = false;
                //设置X轴名称为空白，不然在X轴体右边的“Date-Time”和X轴有冲突
                myPane.XAxis.Title.Text = "";
                myPane.XAxis.Title.IsOmitMag = true;
                myPane.XAxis.MajorTic.IsBetweenLabels = true;
                myPane.XAxis.MajorTic.Size = 3;
                myPane.XAxis.MinorTic.Size = 2.5f;
                //设置Y轴名称为空白
                myPane.YAxis.Title.Text = "";
                //设置网格线为显示
                myPane.YAxis.MajorGrid.IsVisible = true;
                //设置字体大小为9
                myPane.YAxis.Scale.FontSpec.Size = 9f;
                // ZedGraph treats an explicit Min as turning auto off, so MinAuto is turned on
                // after it: AxisChange sets the floor from the data, below zero too.
                myPane.YAxis.Scale.Min = 0;
                myPane.YAxis.Scale.MinAuto = true;
                // Y labels show one decimal, matching the rounding of plotted values.
                myPane.YAxis.Scale.Format = "0.0";
                // The pane's curves were cleared above; the key map is reset to match before being
                // refilled.
                cures.Clear();
                // Extremes of all plotted points across all files. If no file has records they
                // stay 0 and both times stay DateTime.Now.
                double minx = 0;
                double maxx = 0;
                double miny = 0;
                double maxy = 0;
                bool needremark = true;
                DateTime mintime = DateTime.Now;
                DateTime maxtime = DateTime.Now;
                List<double> times = new List<double>();

                // Finds the file with the most records; its timestamps become the x values of the
                // limit lines. With counts 120, 300 and 300 the file at index 1 wins, because a
                // tie does not replace the earlier one.
                int dcount = 0;
                int dindex = 0;
                for (int i = 0; i < list.Count; i++)
                {
                    if (list[i].data.Count > dcount)
                    {
                        dcount = list[i].data.Count;
                        dindex = i;
                    }
                }

                for (int d = 0; d < list.Count; d++)
                {
                    // One point list per file, with x from XDate and y rounded to one decimal.
                    PointPairList dt = new PointPairList();
                    foreach (M_Record record in list[d].data)
                    {
                        // XDate converts the timestamp to an OLE day number, also used by the limit lines.
                        double x = new XDate(record.sj);
                        // fxx 1 plots td1v, any other value td2v.
                        double y = fxx == 1 ? record.td1v : record.td2v;
                        y = Math.Round(y, 1);//保留一位小数
                                             //求最大最小
                        if (needremark)
                        {
                            // The first point of the whole list seeds all extremes; later points
                            // only widen them.
                            needremark = false;
                            minx = x;
                            maxx = x;
                            miny = y;
                            maxy = y;
                            mintime = record.sj;
                            maxtime = record.sj;
                        }
                        else
                        {
                            if (x < minx) minx = x;
                            if (x > maxx) maxx = x;
                            if (y < miny) miny = y;
                            if (y > maxy) maxy = y;
                            if (record.sj < mintime) mintime = record.sj;
                            if (record.sj > maxtime) maxtime = record.sj;
                        }
                        dt.Add(new PointPair(x, y));
                        // Only the longest file's x values are collected, in its record order.
                        if (dindex == d) times.Add(x);
                    }
                    // Curve keys are 1-based positions, the same text given as the first argument
                    // to the row controls.
                    string dname = string.Format("{0}", d + 1);
                    // AddCurve returns the LineItem, kept so the row controls can recolor or hide
                    // it later.
                    cures.Add(dname, myPane.AddCurve(dname, dt, colorArray[d], SymbolType.None));
                }

                // On a fresh load the limit boxes become the data's minimum and maximum and the
                // time pickers span all records; a query keeps what the user entered.
                if (!isquery)
                {
                    tbxx.Text = Math.Round(miny, 1).ToString();
                    tbsx.Text = Math.Round(maxy, 1).ToString();
                    dst.Value = mintime;
                    det.Value = maxtime;
                }

                // Limits come from the text boxes through Util.o2f, not from the xx and sx fields.
                float a = Util.o2f(tbxx.Text);
                float b = Util.o2f(tbsx.Text);
                // The lower limit is drawn as a dashed curve with one point per timestamp of the
                // longest file, plus a dashed horizontal line from addtext.
                if (cbxx.Checked)
                {
                    List<double> listy = new List<double>();
                    for (int d = 0; d < times.Count; d++)
                    {
                        listy.Add(a);
                    }
                    // The limit curve is named by the localized "low" message and is not added to
                    // cures, so the row controls do not reach it.
                    LineItem lineItem = myPane.AddCurve(Language.GetMessage("low", "下限"), times.ToArray(), listy.ToArray(), updowncolor, SymbolType.None);
                    lineItem.Line.Style = DashStyle.Dash;
                    addtext(myPane, updowncolor, a, "下限");
                }
                // Same as the lower limit, using the upper value b.
                if (cbsx.Checked)
                {
                    List<double> listy = new List<double>();
                    for (int d = 0; d < times.Count; d++)
                    {
                        listy.Add(b);
                    }
                    LineItem lineItem = myPane.AddCurve(Language.GetMessage("high", "上限"), times.ToArray(), listy.ToArray(), updowncolor, SymbolType.None);
                    lineItem.Line.Style = DashStyle.Dash;
                    addtext(myPane, updowncolor, b, "上限");
                }
                // AxisChange recomputes the scales from the curves, including the automatic
                // minimum set above, before the repaint.
                zg.AxisChange();
                zg.Invalidate();//重绘

                // The pane is zoomed out fully before the image is taken. The saved cure.jpg
                // therefore shows the whole range, whatever zoom the user had. It is drawn at a
                // fixed size, as the report's is: a window covered by another has no usable size.
                zg.ZoomOutAll(zg.GraphPane);
                // The image size does not depend on the on-screen control: 1000 by 450 pixels at
                // 96 dpi.
                var biao1 = zg.GraphPane.GetImage(1000, 450, 96);
                if (File.Exists(cureurl)) File.Delete(cureurl);
                biao1.Save(cureurl);
                biao1.Dispose();

                ts("加载分析数据页");
                // Grid rows follow tjs order. max, min and pc are rounded here for display, while
                // avg, zdcz and fc were already rounded when computed.
                if (tjs.Count > 0)
                {
                    // This code already runs on the UI thread, so this Invoke runs the loop
                    // immediately.
                    this.Invoke(new MethodInvoker(() => 
                    {
                        foreach (var v in tjs)
                        {
                            int rowindex = dataGridView1.Rows.Add();
                            dataGridView1.Rows[rowindex].Cells["dw"].Value = v.dw;
                            dataGridView1.Rows[rowindex].Cells["max"].Value = Math.Round(v.max, 1);
                            dataGridView1.Rows[rowindex].Cells["min"].Value = Math.Round(v.min, 1);
                            dataGridView1.Rows[rowindex].Cells["avg"].Value = v.avg;
                            dataGridView1.Rows[rowindex].Cells["zdcz"].Value = v.zdcz;
                            dataGridView1.Rows[rowindex].Cells["fc"].Value = v.fc;
                            dataGridView1.Rows[rowindex].Cells["pc"].Value = Math.Round(v.pc, 1);
                            dataGridView1.Rows[rowindex].Cells["bdd"].Value = v.bdd;
                        }
                    }));
                }
            }));
            // Runs after the UI work has finished, since Invoke waits; this is the last status
            // shown.
            ts("success!");
        }

        private void addtext(GraphPane myPane, Color c,double v, string t)
        {
            var l = myPane.AddHLine(c, null);
            l.Style = DashStyle.Dash;
            l.Value = v;
            l.Tag = t;
            l.Width = 1.5f;
        }

        /// <summary>
        /// Filters every loaded file to records with sj from dst to det, both ends inclusive,
        /// recomputes statistics for the chosen item and set value, and redraws with isquery so the
        /// row controls and limit boxes stay. All control values are read here on the UI thread
        /// before the worker starts; the worker reaches controls only through LoadData, ts and
        /// after. A failed parse leaves xx, sx or TemperatureSetting at 0.
        /// </summary>
        private void button查询_Click(object sender, EventArgs e)
        {
            DateTime st = dst.Value;
            DateTime et = det.Value;
            updowncolor = pictureBox1.BackColor;
            cbsxen = cbsx.Checked;
            cbxxen = cbxx.Checked;
            float.TryParse(tbxx.Text, out xx);
            float.TryParse(tbsx.Text, out sx);
            // Index 0 gives 1 (td1v) and index 1 gives 2 (td2v); no selection gives 0, which the
            // fxx == 1 tests treat like humidity.
            fxx = cbfxx.SelectedIndex + 1;
            double.TryParse(tbsdz.Text, out TemperatureSetting);
            before();
            new System.Threading.Thread(() =>
            {
                try
                {
                    List<DLKFile> list = new List<DLKFile>();
                    DLKFile dlkfile = null;
                    // Walking datalist.Values keeps the load's file order, so row control n still
                    // matches curve n.
                    foreach (DLKFile item in datalist.Values)
                    {
                        dlkfile = new DLKFile();
                        // Filtered records go into a new DLKFile and the datalist entry keeps all
                        // its records, so a later query with a wider range still finds them.
                        dlkfile.data = item.data.FindAll(x => x.sj >= st && x.sj <= et);
                        dlkfile.sysinfo = item.sysinfo;
                        list.Add(dlkfile);
                    }
                    // True whenever any file is loaded, even if the range removed every record;
                    // each file then has an empty list and only dw in its row.
                    if (list.Count > 0)
                    {
                        List<Tjinfo> ltj = new List<Tjinfo>();
                        Tjinfo tj = null;
                        foreach (DLKFile dlkfile1 in list)
                        {
                            tj = new Tjinfo();
                            // Query rows are labelled with devicename, where loadfiles uses xlh.
                            tj.dw = dlkfile1.sysinfo.devicename;
                            if (dlkfile1.data.Count > 0)
                            {
                                if (fxx == 1)
                                {
                                    tj.min = dlkfile1.data.Min(x => x.td1v);
                                    tj.max = dlkfile1.data.Max(x => x.td1v);
                                    tj.avg = Math.Round(dlkfile1.data.Average(x => x.td1v), 1);
                                    // Same formulas as in loadfiles: population variance around
                                    // the rounded average, and half the range as bdd.
                                    tj.fc = Math.Round(dlkfile1.data.Sum(x => Math.Pow(x.td1v - tj.avg, 2)) / dlkfile1.data.Count, 1);
                                    tj.pc = TemperatureSetting - tj.avg;
                                    tj.bdd = "±" + Math.Round((tj.max - tj.min) / 2,2).ToString();
                                    tj.zdcz = Math.Round(tj.max - tj.min, 1);
                                }
                                else
                                {
                                    tj.min = dlkfile1.data.Min(x => x.td2v);
                                    tj.max = dlkfile1.data.Max(x => x.td2v);
                                    tj.avg = Math.Round(dlkfile1.data.Average(x => x.td2v), 1);
                                    tj.fc = Math.Round(dlkfile1.data.Sum(x => Math.Pow(x.td2v - tj.avg, 2)) / dlkfile1.data.Count, 1);
                                    tj.pc = TemperatureSetting- tj.avg;
                                    tj.bdd ="±" + Math.Round((tj.max - tj.min) / 2, 2).ToString();
                                    tj.zdcz = Math.Round(tj.max - tj.min, 1);
                                }

                            }
                            ltj.Add(tj);
                        }
                        // isquery keeps panel2's rows and the limit and time boxes unchanged.
                        LoadData(list, ltj,true);
                    }
                }
                catch (Exception e1)
                {
                    MessageBox.Show(e1.Message);
                }
                finally
                {
                    after();
                }
            }).Start();

        }

        /// <summary>
        /// Writes a per-timestamp Excel sheet for the shown files (tempdatalist) after the user
        /// picks temperature, humidity or both in 数据验证类型 and a target path. Row 0 holds the device
        /// xlh headers, then 最大, 最小 and 平均值; row 1 names the item under each column; each later row
        /// holds one distinct timestamp with each device's value and that row's extremes and
        /// averages. In mode 3 every row-0 header spans two columns. The workbook is built with
        /// Aspose.Cells on a worker thread between before() and after().
        /// </summary>
        private void button导出验证报告_Click(object sender, EventArgs e)
        {
            int outtype = 0;//1:温度 2:湿度 3:温度和湿度
            数据验证类型 frm = new 数据验证类型();
            if (frm.ShowDialog() == DialogResult.Yes)
            {
                // flag is read only when the dialog returns Yes; any other result leaves outtype 0
                // and the export stops.
                outtype = frm.flag;
            }
            if (outtype == 0) return;
            SaveFileDialog sv = new SaveFileDialog();
            sv.AddExtension = true;
            sv.Filter = "excel(*.xls)|*.xls";
            if (sv.ShowDialog() == DialogResult.OK)
            {
                string path = sv.FileName;
                before();
                new System.Threading.Thread(() =>
                {
                    try
                    {
                        // Union of all timestamps, made distinct and sorted ascending; each
                        // becomes one data row.
                        List<DateTime> alltimes = new List<DateTime>();
                        foreach (DLKFile dlkfile in tempdatalist)
                        {
                            alltimes.AddRange(dlkfile.data.Select(x => x.sj));
                        }
                        alltimes = alltimes.Distinct().ToList();//去重
                        alltimes.Sort();//时间排序
                                        //创建工作簿
                        Aspose.Cells.Workbook webook = new Aspose.Cells.Workbook();
                        // The default sheet is removed so the workbook holds only the report
                        // sheet.
                        webook.Worksheets.RemoveAt(0);//删除默认sheet1
                        var workSheet = webook.Worksheets.Add("验证报告");
                        // Column 0 holds the timestamps.
                        workSheet.Cells.SetColumnWidth(0, 60);//设置第一列Width
                        Aspose.Cells.Style style0 = new Aspose.Cells.Style();
                        style0.Font.Name = "宋体";
                        style0.HorizontalAlignment = Aspose.Cells.TextAlignmentType.Center;
                        var cells = workSheet.Cells;
                        int start = 1;
                        // Headers come from datalist while data rows come from tempdatalist; both
                        // hold the same files in the same order, because tempdatalist is always
                        // built from datalist.Values.
                        foreach (DLKFile dlkfile in datalist.Values)
                        {
                            // Example with two devices in mode 3: device headers span columns 1-2
                            // and 3-4, then 最大 5-6, 最小 7-8 and 平均值 9-10. In modes 1 and 2 each
                            // takes one column: devices 1-2, then 3, 4 and 5.
                            if (outtype == 3)
                                cells.Merge(0, start, 1, 2);
                            cells[0, start].PutValue(dlkfile.sysinfo.xlh);
                            cells[0, start].SetStyle(style0);
                            if (outtype == 3)
                                start += 2;
                            else start++;
                        }
                        if (outtype == 3)
                            cells.Merge(0, start, 1, 2);
                        cells[0, start].PutValue("最大");
                        cells[0, start].SetStyle(style0);
                        if (outtype == 3)
                            start += 2;
                        else start++;
                        if (outtype == 3)
                            cells.Merge(0, start, 1, 2);
                        cells[0, start].PutValue("最小");
                        cells[0, start].SetStyle(style0);
                        if (outtype == 3)
                            start += 2;
                        else start++;
                        if (outtype == 3)
                            cells.Merge(0, start, 1, 2);
                        cells[0, start].PutValue("平均值");
                        cells[0, start].SetStyle(style0);
                        cells[1, 0].PutValue("时间");
                        cells[1, 0].SetStyle(style0);
                        // start goes back to column 1 for the row-1 item names, which follow the
                        // same column layout as row 0.
                        start = 1;
                        for (int i = 0; i < datalist.Count; i++)
                        {
                            switch (outtype)
                            {
                                case 1:
                                    cells[1, start].PutValue("温度");
                                    cells[1, start++].SetStyle(style0);
                                    break;
                                case 2:
                                    cells[1, start].PutValue("湿度");
                                    cells[1, start++].SetStyle(style0);
                                    break;
                                case 3:
                                    cells[1, start].PutValue("温度");
                                    cells[1, start++].SetStyle(style0);
                                    cells[1, start].PutValue("湿度");
                                    cells[1, start++].SetStyle(style0);
                                    break;
                            }
                        }
                        // Item names under the three summary groups; in mode 3 they alternate 温度
                        // and 湿度 beneath each merged header.
                        switch (outtype)
                        {
                            case 1:
                                cells[1, start].PutValue("温度");
                                cells[1, start++].SetStyle(style0);
                                cells[1, start].PutValue("温度");
                                cells[1, start++].SetStyle(style0);
                                cells[1, start].PutValue("温度");
                                cells[1, start++].SetStyle(style0);
                                break;
                            case 2:
                                cells[1, start].PutValue("湿度");
                                cells[1, start++].SetStyle(style0);
                                cells[1, start].PutValue("湿度");
                                cells[1, start++].SetStyle(style0);
                                cells[1, start].PutValue("湿度");
                                cells[1, start++].SetStyle(style0);
                                break;
                            case 3:
                                cells[1, start].PutValue("温度");
                                cells[1, start++].SetStyle(style0);
                                cells[1, start].PutValue("湿度");
                                cells[1, start++].SetStyle(style0);
                                cells[1, start].PutValue("温度");
                                cells[1, start++].SetStyle(style0);
                                cells[1, start].PutValue("湿度");
                                cells[1, start++].SetStyle(style0);
                                cells[1, start].PutValue("温度");
                                cells[1, start++].SetStyle(style0);
                                cells[1, start].PutValue("湿度");
                                cells[1, start++].SetStyle(style0);
                                break;
                        }



                        // Data starts on row 2, below both header rows.
                        int rowstart = 2;//行标
                        double max1 = 0;
                        double max2 = 0;
                        double avg1 = 0;
                        double min1 = 0;
                        double min2 = 0;
                        double avg2 = 0;
                        // Per row, the first device with a record seeds the extremes and sums;
                        // later devices widen or add to them.
                        bool firstnumber = true;//用于标记首次设置
                        foreach (DateTime dtime in alltimes)
                        {
                            max1 = 0;
                            max2 = 0;
                            avg1 = 0;
                            min1 = 0;
                            min2 = 0;
                            avg2 = 0;
                            firstnumber = true;
                            // Timestamps are written as text, not as Excel dates.
                            cells[rowstart, 0].PutValue(dtime.ToString("yyyy-MM-dd HH:mm:ss"));
                            cells[rowstart, 0].SetStyle(style0);
                            start = 1;
                            // Counts devices with a record at this time. It is at least 1, since
                            // every time in alltimes comes from some file in tempdatalist, so the
                            // averages below never divide by zero.
                            int shujucount = 0;
                            foreach (DLKFile dlkfile in tempdatalist)
                            {
                                // Records match by exact timestamp; if a file holds the same time
                                // twice, Find returns the earlier one.
                                var m = dlkfile.data.Find(x => x.sj == dtime);
                                if (m != null)
                                {
                                    if (firstnumber)
                                    {
                                        firstnumber = false;
                                        // Roles by code: max1 and max2 hold the largest and
                                        // smallest td1v, min1 and min2 the largest and smallest
                                        // td2v, and avg1 and avg2 the sums of td1v and td2v.
                                        switch (outtype)
                                        {
                                            case 1:
                                                max1 = m.td1v;
                                                max2 = m.td1v;
                                                avg1 = m.td1v;
                                                break;
                                            case 2:
                                                min1 = m.td2v;
                                                min2 = m.td2v;
                                                avg2 = m.td2v;
                                                break;
                                            case 3:
                                                max1 = m.td1v;
                                                max2 = m.td1v;
                                                avg1 = m.td1v;
                                                min1 = m.td2v;
                                                min2 = m.td2v;
                                                avg2 = m.td2v;
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        switch (outtype)
                                        {
                                            case 1:
                                                if (m.td1v > max1) max1 = m.td1v;
                                                if (m.td1v < max2) max2 = m.td1v;
                                                avg1 += m.td1v;
                                                break;
                                            case 2:
                                                if (m.td2v > min1) min1 = m.td2v;
                                                if (m.td2v < min2) min2 = m.td2v;
                                                avg2 += m.td2v;
                                                break;
                                            case 3:
                                                if (m.td1v > max1) max1 = m.td1v;
                                                if (m.td1v < max2) max2 = m.td1v;
                                                avg1 += m.td1v;
                                                if (m.td2v > min1) min1 = m.td2v;
                                                if (m.td2v < min2) min2 = m.td2v;
                                                avg2 += m.td2v;
                                                break;
                                        }

                                    }
                                    // The device's value goes into its own column or columns with
                                    // one decimal.
                                    switch (outtype)
                                    {
                                        case 1:
                                            cells[rowstart, start].PutValue(m.td1v.ToString("f1"));
                                            cells[rowstart, start++].SetStyle(style0);
                                            break;
                                        case 2:
                                            cells[rowstart, start].PutValue(m.td2v.ToString("f1"));
                                            cells[rowstart, start++].SetStyle(style0);
                                            break;
                                        case 3:
                                            cells[rowstart, start].PutValue(m.td1v.ToString("f1"));
                                            cells[rowstart, start++].SetStyle(style0);
                                            cells[rowstart, start].PutValue(m.td2v.ToString("f1"));
                                            cells[rowstart, start++].SetStyle(style0);
                                            break;
                                    }
                                    shujucount++;
                                }
                                else
                                {
                                    // A device with no record at this time gets blank cells so the
                                    // later columns stay aligned.
                                    switch (outtype)
                                    {
                                        case 1:
                                            cells[rowstart, start].PutValue("");
                                            cells[rowstart, start++].SetStyle(style0);
                                            break;
                                        case 2:
                                            cells[rowstart, start].PutValue("");
                                            cells[rowstart, start++].SetStyle(style0);
                                            break;
                                        case 3:
                                            cells[rowstart, start].PutValue("");
                                            cells[rowstart, start++].SetStyle(style0);
                                            cells[rowstart, start].PutValue("");
                                            cells[rowstart, start++].SetStyle(style0);
                                            break;
                                    }
                                }
                            }
                            // Extremes and sums are rounded to one decimal; each average is the
                            // rounded sum divided by shujucount, rounded again.
                            max1 = Math.Round(max1, 1);
                            max2 = Math.Round(max2, 1);
                            avg1 = Math.Round(avg1, 1);
                            min1 = Math.Round(min1, 1);
                            min2 = Math.Round(min2, 1);
                            avg2 = Math.Round(avg2, 1);
                            // Example, mode 1, td1v values 20.0 and 21.2 at one time: max1 21.2,
                            // max2 20.0, avg1 41.2 / 2 = 20.6. Mode 3 writes max1, min1, max2,
                            // min2, avg1 and avg2, which puts the td1v and td2v results under the
                            // alternating 温度 and 湿度 headers.
                            switch (outtype)
                            {
                                case 1:
                                    cells[rowstart, start].PutValue(max1.ToString("f1"));
                                    cells[rowstart, start++].SetStyle(style0);
                                    cells[rowstart, start].PutValue(max2.ToString("f1"));
                                    cells[rowstart, start++].SetStyle(style0);
                                    cells[rowstart, start].PutValue(Math.Round(avg1 / shujucount, 1).ToString("f1"));
                                    cells[rowstart, start++].SetStyle(style0);
                                    break;
                                case 2:
                                    cells[rowstart, start].PutValue(min1.ToString("f1"));
                                    cells[rowstart, start++].SetStyle(style0);
                                    cells[rowstart, start].PutValue(min2.ToString("f1"));
                                    cells[rowstart, start++].SetStyle(style0);
                                    cells[rowstart, start].PutValue(Math.Round(avg2 / shujucount, 1).ToString("f1"));
                                    cells[rowstart, start++].SetStyle(style0);
                                    break;
                                case 3:
                                    cells[rowstart, start].PutValue(max1.ToString("f1"));
                                    cells[rowstart, start++].SetStyle(style0);
                                    cells[rowstart, start].PutValue(min1.ToString("f1"));
                                    cells[rowstart, start++].SetStyle(style0);
                                    cells[rowstart, start].PutValue(max2.ToString("f1"));
                                    cells[rowstart, start++].SetStyle(style0);
                                    cells[rowstart, start].PutValue(min2.ToString("f1"));
                                    cells[rowstart, start++].SetStyle(style0);
                                    cells[rowstart, start].PutValue(Math.Round(avg1 / shujucount, 1).ToString("f1"));
                                    cells[rowstart, start++].SetStyle(style0);
                                    cells[rowstart, start].PutValue(Math.Round(avg2 / shujucount, 1).ToString("f1"));
                                    cells[rowstart, start++].SetStyle(style0);
                                    break;
                            }
                            rowstart++;
                        }
                        webook.Save(path);//保存
                        MessageBox.Show(Language.GetMessage("success", "操作成功"));
                    }
                    catch (Exception e1)
                    {
                        MessageBox.Show(e1.Message);
                    }
                    finally
                    {
                        after();
                    }
                }).Start();
            }
        }

        /// <summary>
        /// iTextSharp page event that stamps a centered page number "第N页" below the content area as
        /// each page ends; the PDF export attaches it to its writer.
        /// </summary>
        public class yemaevent:PdfPageEventHelper
        {

            public static int allrecordcount = 0;
            public static int allyema = 0;
            /// <summary>
            /// Builds the font on every page end from simsun.ttc in the startup folder, where the
            /// ",1" suffix selects a face by index within that TrueType collection. The text is
            /// placed 5 points below document.Bottom at x = document.Right / 2.
            /// </summary>
            public override void OnEndPage(PdfWriter writer, Document document)
            {
                string fontPath = Application.StartupPath + "\\simsun.ttc,1";
                BaseFont basefont = BaseFont.CreateFont(fontPath, BaseFont.IDENTITY_H, false);//创建字体
                iTextSharp.text.Font wordfont = new iTextSharp.text.Font(basefont, 8);
                wordfont.Color = BaseColor.Black;
                PdfContentByte cb = writer.DirectContent;
                cb.SetCharacterSpacing( 1.3f);
                Phrase footer = new Phrase(string.Format("第{0}页", writer.PageNumber), wordfont);
                ColumnText.ShowTextAligned(cb, Element.ALIGN_CENTER, footer, (document.Right / 2),document.Bottom - 5, 0);
            }

        }

        /// <summary>
        /// Exports the shown data to PDF in four numbered sections: the saved chart image, a
        /// statistics table from temptjs, a conclusion block naming the devices with the extreme
        /// averages and values, and, on a new page, every device's raw values per timestamp.
        /// Control texts are copied on the UI thread before the worker starts. Every table is 10
        /// columns and 483 points wide. The worker reads tempdatalist, temptjs and cure.jpg, all
        /// left by the latest LoadData.
        /// </summary>
        private void button导出PDF_Click(object sender, EventArgs e)
        {
            string houzhui = "pdf";
            SaveFileDialog m_FileDialog = new SaveFileDialog();
            m_FileDialog.DefaultExt = houzhui;
            m_FileDialog.AddExtension = true;
            m_FileDialog.Filter = houzhui+" files(*."+houzhui+")|*."+houzhui;
            if (m_FileDialog.ShowDialog() == DialogResult.OK)
            {
                string path = m_FileDialog.FileName;
                // This local shadows the fxx field and holds the combo's display text. The
                // raw-data section compares it with the temperature text to choose td1v.
                string fxx = cbfxx.Text;
                // Limits and item text are copied now, so the worker does not read controls.
                string LowerLimit = tbxx.Text;
                string UpperLimit = tbsx.Text;
                before();
                new System.Threading.Thread(() =>
                {
                    try
                    {
                        // Same sorted, distinct timestamp union as the Excel export. Its first and
                        // last entries give the time span in the conclusion, so the shown files
                        // must hold at least one record.
                        List<DateTime> alltimes = new List<DateTime>();
                        foreach (DLKFile dlkfile in tempdatalist)
                        {
                            alltimes.AddRange(dlkfile.data.Select(x => x.sj));
                        }
                        alltimes = alltimes.Distinct().ToList();//去重
                        alltimes.Sort();//时间排序
                        using (Document doc = new Document())
                        {
                            // The writer closes the FileStream when the document is closed.
                            PdfWriter pdfwriter = PdfWriter.GetInstance(doc, new FileStream(path,FileMode.Create));
                            pdfwriter.PageEvent = new yemaevent();
                            doc.Open();
                            string fontPath = Application.StartupPath + "\\simsun.ttc,1";
                            BaseFont basefont = BaseFont.CreateFont(fontPath, BaseFont.IDENTITY_H, false);//创建字体
                            // Column count shared by every table; the colspans in each row add up
                            // to it.
                            int pdfcolcount = 10;
                            PdfPTable pdfview = new PdfPTable(pdfcolcount);
                            pdfview.TotalWidth = 483;
                            iTextSharp.text.Font wordfont1 = new iTextSharp.text.Font(basefont, 12);
                            iTextSharp.text.Font wordfont = new iTextSharp.text.Font(basefont, 8);//创建字号
                            PdfPCell cell1 = new PdfPCell(new Phrase("一、曲线图", wordfont1));
                            cell1.Colspan = pdfcolcount;
                            pdfview.AddCell(cell1);
                            doc.Add(pdfview);

                            //绘制图片
                            pdfview = new PdfPTable(pdfcolcount);
                            pdfview.TotalWidth = 483;
                            // GetInstance reads cure.jpg from disk, and PdfPCell(image, true)
                            // scales it to fit the full-width cell.
                            iTextSharp.text.Image jpg1 = iTextSharp.text.Image.GetInstance(cureurl);
                            cell1 = new PdfPCell(jpg1, true);
                            cell1.Colspan = pdfcolcount;
                            pdfview.AddCell(cell1);
                            doc.Add(pdfview);  //把pdfview加入文档中

                            //开始写统计表格
                            pdfview = new PdfPTable(pdfcolcount);
                            pdfview.TotalWidth = 483;
                            cell1 = new PdfPCell(new Phrase("二、统计", wordfont1));
                            cell1.Colspan = pdfcolcount;
                            pdfview.AddCell(cell1);
                            // Header colspans 2+1+1+1+2+1+1+1 fill the 10 columns, matching each
                            // data row below.
                            cell1 = new PdfPCell(new Phrase("点位", wordfont));
                            cell1.Colspan = 2;
                            pdfview.AddCell(cell1);
                            cell1 = new PdfPCell(new Phrase("最大值", wordfont));
                            cell1.Colspan = 1;
                            pdfview.AddCell(cell1);
                            cell1 = new PdfPCell(new Phrase("最小值", wordfont));
                            cell1.Colspan = 1;
                            pdfview.AddCell(cell1);
                            cell1 = new PdfPCell(new Phrase("平均值", wordfont));
                            cell1.Colspan = 1;
                            pdfview.AddCell(cell1);
                            cell1 = new PdfPCell(new Phrase("最大差值", wordfont));
                            cell1.Colspan = 2;
                            pdfview.AddCell(cell1);
                            cell1 = new PdfPCell(new Phrase("方差", wordfont));
                            cell1.Colspan = 1;
                            pdfview.AddCell(cell1);
                            cell1 = new PdfPCell(new Phrase("偏差", wordfont));
                            cell1.Colspan = 1;
                            pdfview.AddCell(cell1);
                            cell1 = new PdfPCell(new Phrase("波动度", wordfont));
                            cell1.Colspan = 1;
                            pdfview.AddCell(cell1);
                            double avgmax = 0;
                            double avgmin = 0;
                            double maxvalue = 0;
                            double minvalue = 0;
                            string avgmaxname = "";//平均最大 设备
                            string avgminname = "";//平均最小 设备
                            string maxname = "";//最大最小 设备
                            string minname = "";//最小最小 设备
                            // Extremes across devices: only strict comparisons replace the current
                            // best, so ties keep the earliest device. With no rows the values stay
                            // 0 and the names empty.
                            bool first = true;//标记是否首次
                            foreach (Tjinfo tj in temptjs)
                            {
                                if (first)
                                {
                                    first = false;
                                    avgmax = tj.avg;
                                    avgmaxname = tj.dw;
                                    avgmin = tj.avg;
                                    avgminname = tj.dw;
                                    maxvalue = tj.max;
                                    maxname = tj.dw;
                                    minvalue = tj.min;
                                    minname = tj.dw;
                                }
                                else
                                {
                                    if (avgmax < tj.avg)
                                    {
                                        avgmax = tj.avg;
                                        avgmaxname = tj.dw;
                                    }
                                    if (avgmin > tj.avg)
                                    {
                                        avgmin = tj.avg;
                                        avgminname = tj.dw;
                                    }
                                    if (maxvalue < tj.max)
                                    {
                                        maxvalue = tj.max;
                                        maxname = tj.dw;
                                    }
                                    if (minvalue > tj.min)
                                    {
                                        minvalue = tj.min;
                                        minname = tj.dw;
                                    }
                                }
                                cell1 = new PdfPCell(new Phrase(tj.dw, wordfont));
                                cell1.Colspan = 2;
                                pdfview.AddCell(cell1);
                                // max and min are formatted by Util.v2s; the other numbers use
                                // one-decimal format.
                                cell1 = new PdfPCell(new Phrase(Util.v2s(tj.max), wordfont));
                                cell1.Colspan = 1;
                                pdfview.AddCell(cell1);
                                cell1 = new PdfPCell(new Phrase(Util.v2s(tj.min), wordfont));
                                cell1.Colspan = 1;
                                pdfview.AddCell(cell1);
                                cell1 = new PdfPCell(new Phrase(tj.avg.ToString("f1"), wordfont));
                                cell1.Colspan = 1;
                                pdfview.AddCell(cell1);
                                cell1 = new PdfPCell(new Phrase(tj.zdcz.ToString("f1"), wordfont));
                                cell1.Colspan = 2;
                                pdfview.AddCell(cell1);
                                cell1 = new PdfPCell(new Phrase(tj.fc.ToString("f1"), wordfont));
                                cell1.Colspan = 1;
                                pdfview.AddCell(cell1);
                                cell1 = new PdfPCell(new Phrase(tj.pc.ToString("f1"), wordfont));
                                cell1.Colspan = 1;
                                pdfview.AddCell(cell1);
                                cell1 = new PdfPCell(new Phrase(tj.bdd, wordfont));
                                cell1.Colspan = 1;
                                pdfview.AddCell(cell1);
                            }

                            doc.Add(pdfview);  //把pdfview加入文档中
                            pdfview = new PdfPTable(pdfcolcount);
                            pdfview.TotalWidth = 483;
                            cell1 = new PdfPCell(new Phrase("三、结论", wordfont1));
                            cell1.Colspan = pdfcolcount;
                            pdfview.AddCell(cell1);
                            // One row: iTextSharp.LGPLv2.Core cannot add a cell below a full-width row span.
                            cell1 = new PdfPCell(new Phrase("工艺要求", wordfont));
                            cell1.Colspan = 2;
                            pdfview.AddCell(cell1);
                            // The span shows the first and last timestamps in DateTime's default
                            // string form; fxx here is the item text, and the limits are the text
                            // boxes' contents whether or not the limit checkboxes are ticked.
                            string gyyq = string.Format("时长({0}~{1})，{2}要求{3}到{4}之间", alltimes[0], alltimes[alltimes.Count - 1], fxx, LowerLimit, UpperLimit);
                            cell1 = new PdfPCell(new Phrase(gyyq, wordfont));
                            cell1.Colspan = 8;
                            pdfview.AddCell(cell1);
                            // The label takes two columns and four rows; the four 8-column cells
                            // that follow fill the rows beside it.
                            cell1 = new PdfPCell(new Phrase("在工艺时间段内结论", wordfont));
                            cell1.Colspan = 2;
                            cell1.Rowspan = 4;
                            pdfview.AddCell(cell1);
                            // The four conclusion lines stack beside the 4-row label cell.
                            // Only the outer edges have borders, so they read as one block.
                            cell1 = new PdfPCell(new Phrase(string.Format("平均值最大值：{0}， 点位：{1}", avgmax, avgmaxname), wordfont));
                            cell1.Colspan = 8;
                            cell1.Rowspan = 1;
                            cell1.BorderWidthBottom = 0;
                            cell1.BorderWidthTop = 0;
                            pdfview.AddCell(cell1);
                            cell1 = new PdfPCell(new Phrase(string.Format("平均值最小值：{0}， 点位：{1}", avgmin, avgminname), wordfont));
                            cell1.Colspan = 8;
                            cell1.Rowspan = 1;
                            cell1.BorderWidthBottom = 0;
                            cell1.BorderWidthTop = 0;
                            pdfview.AddCell(cell1);
                            cell1 = new PdfPCell(new Phrase(string.Format("工艺时间最大值：{0},点位：{1}", Util.v2s(maxvalue), maxname), wordfont));
                            cell1.Colspan = 8;
                            cell1.Rowspan = 1;
                            cell1.BorderWidthBottom = 0;
                            cell1.BorderWidthTop = 0;
                            pdfview.AddCell(cell1);
                            cell1 = new PdfPCell(new Phrase(string.Format("工艺时间最小值：{0},点位：{1}", Util.v2s(minvalue), minname), wordfont));
                            cell1.Colspan = 8;
                            cell1.Rowspan = 1;
                            cell1.BorderWidthTop = 0;
                            pdfview.AddCell(cell1);
                            doc.Add(pdfview);  //把pdfview加入文档中
                            // Raw data starts on a new page.
                            doc.NewPage();
                            pdfview = new PdfPTable(pdfcolcount);
                            pdfview.TotalWidth = 483;
                            cell1 = new PdfPCell(new Phrase("四、附上所有设备的数据", wordfont1));
                            cell1.Colspan = pdfcolcount;
                            pdfview.AddCell(cell1);
                            // Devices go in bands of eight columns after the two-column time
                            // column. daicount is the number of bands; 20 devices give ceil(20/8)
                            // = 3, and zero devices still yield one band.
                            int everycount = 8;
                            int daicount = (int)Math.Ceiling((double)tempdatalist.Count / everycount);
                            int daiindex = 0;
                            if(daicount==0) daicount = 1;
                            for (int daii = 0; daii < daicount; daii++)
                            {
                                // Every band except the last takes exactly eight devices.
                                if (daii != (daicount - 1))
                                {
                                    cell1 = new PdfPCell(new Phrase("时间", wordfont));
                                    cell1.Colspan = 2;
                                    pdfview.AddCell(cell1);
                                    DLKFile dlk = null;
                                    List<DLKFile> dlks = new List<DLKFile>();
                                    for (int jj = 0; jj < everycount; jj++)
                                    {
                                        // daiindex walks tempdatalist across all bands, so each
                                        // device appears in exactly one band.
                                        dlk = tempdatalist[daiindex++];
                                        cell1 = new PdfPCell(new Phrase(dlk.sysinfo.xlh, wordfont));
                                        cell1.Colspan = 1;
                                        pdfview.AddCell(cell1);
                                        dlks.Add(dlk);
                                    }
                                    // Every band lists all timestamps, so a time that none of its
                                    // devices recorded shows as a row of blanks.
                                    foreach (DateTime dtime in alltimes)
                                    {
                                        cell1 = new PdfPCell(new Phrase(dtime.ToString("yyyy-MM-dd HH:mm:ss"), wordfont));
                                        cell1.Colspan = 2;
                                        pdfview.AddCell(cell1);
                                        string s = "";
                                        M_Record m = null;
                                        for (int jj = 0; jj < everycount; jj++)
                                        {
                                            s = "";
                                            m = dlks[jj].data.Find(x=>x.sj==dtime);
                                            if(m!=null)
                                            {
                                                // initlanguage fills cbfxx's items from these
                                                // Language messages, so the temperature entry
                                                // matches exactly.
                                                if (fxx == Language.GetMessage("wendu"))
                                                    s = m.td1v.ToString("f1");
                                                else s = m.td2v.ToString("f1");
                                            }
                                            cell1 = new PdfPCell(new Phrase(s, wordfont));
                                            cell1.Colspan = 1;
                                            pdfview.AddCell(cell1);
                                        }
                                    }
                                }
                                else
                                {
                                    // Width of the last band. Traces: 5 devices give 5; 16 devices
                                    // give 16 - 2*8 = 0, replaced by 8; 20 devices give 20 - 3*8 =
                                    // -4, then 20 - 2*8 = 4.
                                    int tempchangdu = 0;
                                    if (tempdatalist.Count <= everycount)
                                        tempchangdu = tempdatalist.Count;
                                    else tempchangdu = tempdatalist.Count - daicount * everycount;
                                    if (tempchangdu == 0) tempchangdu = everycount;
                                    else if (tempchangdu < 0)
                                        tempchangdu = tempdatalist.Count - (daicount-1) * everycount;
                                    if (tempchangdu > 0)
                                    {
                                        cell1 = new PdfPCell(new Phrase("时间", wordfont));
                                        cell1.Colspan = 2;
                                        pdfview.AddCell(cell1);
                                        DLKFile dlk = null;
                                        List<DLKFile> dlks = new List<DLKFile>();
                                        for (int jj = 0; jj < tempchangdu; jj++)
                                        {
                                            dlk = tempdatalist[daiindex++];
                                            cell1 = new PdfPCell(new Phrase(dlk.sysinfo.xlh, wordfont));
                                            cell1.Colspan = 1;
                                            pdfview.AddCell(cell1);
                                            dlks.Add(dlk);
                                        }
                                        // Unused columns of the last band get blank cells so each
                                        // row still fills 10 columns.
                                        for (int jj = 0; jj < everycount - tempchangdu; jj++)
                                        {
                                            cell1 = new PdfPCell(new Phrase("", wordfont));
                                            cell1.Colspan = 1;
                                            pdfview.AddCell(cell1);
                                        }
                                        foreach (DateTime dtime in alltimes)
                                        {
                                            cell1 = new PdfPCell(new Phrase(dtime.ToString("yyyy-MM-dd HH:mm:ss"), wordfont));
                                            cell1.Colspan = 2;
                                            pdfview.AddCell(cell1);
                                            string s = "";
                                            M_Record m = null;
                                            for (int jj = 0; jj < tempchangdu; jj++)
                                            {
                                                s = "";
                                                m = dlks[jj].data.Find(x => x.sj == dtime);
                                                if (m != null)
                                                {
                                                    if (fxx == Language.GetMessage("wendu"))
                                                        s = m.td1v.ToString("f1");
                                                    else s = m.td2v.ToString("f1");
                                                }
                                                cell1 = new PdfPCell(new Phrase(s, wordfont));
                                                cell1.Colspan = 1;
                                                pdfview.AddCell(cell1);
                                            }
                                            for (int jj = 0; jj < everycount - tempchangdu; jj++)
                                            {
                                                cell1 = new PdfPCell(new Phrase("", wordfont));
                                                cell1.Colspan = 1;
                                                pdfview.AddCell(cell1);
                                            }
                                        }
                                    }
                                }
                                // A blank full-width row separates the bands.
                                cell1 = new PdfPCell(new Phrase("", wordfont));
                                cell1.Colspan = pdfcolcount;
                                pdfview.AddCell(cell1);
                            }
                            // All bands go into one table, added once; iTextSharp continues it
                            // across pages as needed.
                            doc.Add(pdfview);  //把pdfview加入文档中
                            doc.Close();
                            MessageBox.Show(Language.GetMessage("success", "操作成功"));
                        }
                    }
                    catch (Exception e1)
                    {
                        MessageBox.Show(e1.Message);
                    }
                    finally
                    {
                        after();
                    }
                }).Start();


            }
        }


        /// <summary>
        /// Row-control handler: recolors the curve under key line and repaints; unknown keys are
        /// ignored. cure.jpg is not redrawn, so the PDF keeps the colors from the last LoadData.
        /// </summary>
        private void changecolor(string line,Color c)
        {
            if(cures.ContainsKey(line))
            {
                cures[line].Color = c;
                zg.Invalidate();
            }
        }
        /// <summary>
        /// Shows or hides a curve by key, with b true meaning visible. Like changecolor, it only
        /// repaints the control.
        /// </summary>
        private void hidecure(string line, bool b)
        {
            if (cures.ContainsKey(line))
            {
                cures[line].IsVisible = b;
                zg.Invalidate();
            }
        }
        /// <summary>
        /// Sizes the chart to panel3 less 10 pixels of width and 90 of height, anchors it on all
        /// sides so it resizes with the panel, and hides the titles and legend; curves are told
        /// apart only by the rows in panel2.
        /// </summary>
        private void initzg()
        {
            zg.Width = panel3.Width-10;
            zg.Height = panel3.Height - 90;
            zg.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            zg.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            zg.GraphPane.Title.Text = "";
            zg.GraphPane.XAxis.Title.Text = "";
            zg.GraphPane.YAxis.Title.Text = "";
            zg.GraphPane.Legend.IsVisible = false;
            panel3.Controls.Add(zg);
        }
        /// <summary>
        /// Applies the language texts, mounts the chart, selects temperature, sets a one-day
        /// default window, and loads every matching file from Program.filepath.
        /// </summary>
        private void 数据验证_Load(object sender, EventArgs e)
        {
            // initlanguage refills cbfxx, so SelectedIndex is set after it.
            initlanguage();
            initzg();
            cbfxx.SelectedIndex = 0;
            // The pickers show the time too, so a window within one day can be chosen.
            dst.Format = det.Format = DateTimePickerFormat.Custom;
            dst.CustomFormat = det.CustomFormat = Program.timeformat;
            // Start defaults to one day before the end picker's initial value.
            dst.Value = det.Value.AddDays(-1);
            // isloadffilelist keeps its initial true here, so a later sync reloads this folder.
            datalist = new Dictionary<string, DLKFile>();
            DirectoryInfo root = new DirectoryInfo(Program.filepath);
            FileInfo[] infos = root.GetFiles();
            if (infos.Any())
            {
                string[] files = infos.Where(d => d.Extension == Program.filehouzui).Select(d => d.FullName).ToArray();
                if (files.Count() == 0)
                {
                    return;
                }
                loadfiles(files);
            }
        }
        /// <summary>
        /// Writes a status message to lts on the UI thread; Invoke blocks the caller until the
        /// label is updated, so progress messages appear in order.
        /// </summary>
        private void ts(string c)
        {
            this.Invoke(new MethodInvoker(() =>
            {
                lts.Text = c;
            }));
        }

        /// <summary>
        /// Reloads every matching file from Program.filepath and marks the view as folder-based, so
        /// downloadtongbu reloads it again after a sync.
        /// </summary>
        private void button加载文件列表_Click(object sender, EventArgs e)
        {
            isloadffilelist = true;
            datalist = new Dictionary<string, DLKFile>();
            DirectoryInfo root = new DirectoryInfo(Program.filepath);
            FileInfo[] infos = root.GetFiles();
            if (infos.Any())
            {
                string[] files = infos.Where(d => d.Extension == Program.filehouzui).Select(d => d.FullName).ToArray();
                if (files.Count() == 0)
                {
                    return;
                }
                loadfiles(files);
            }
        }
        /// <summary>
        /// 同步后重新加载文件列表
        /// </summary>
        public void downloadtongbu()
        {
            // Skipped when the user loaded files by dialog, so that choice is not replaced.
            if (isloadffilelist)
            {
                // The handler ignores sender and e, so nulls are accepted.
                button加载文件列表_Click(null,null);
            }
        }

        /// <summary>
        /// 初始化语言
        /// </summary>
        public void initlanguage()
        {
            this.Text = Language.GetMessage("yanzhengfenxi");
            this.tabControl1.TabPages[0].Text = Language.GetMessage("quxiantu");
            this.tabControl1.TabPages[1].Text = Language.GetMessage("fenxishuju");
            this.groupBox刷选条件.Text = Language.GetMessage("shaixuantiaojian");
            this.label开始时间.Text = Language.GetMessage("kaishishijian");
            this.label结束时间.Text = Language.GetMessage("jieshushijian");
            this.cbsx.Text = Language.GetMessage("chaobiaoshangxian");
            this.cbxx.Text = Language.GetMessage("chaobiaoxiaxian");
            this.label分析项.Text = Language.GetMessage("fenxixiang");
            this.label上下限颜色.Text = Language.GetMessage("shangxiaxianyanse");
            this.label温度设定值.Text = Language.GetMessage("wendushedingzhi");
            this.button查询.Text = Language.GetMessage("chaxun");
            this.button导出验证报告.Text = Language.GetMessage("daochuyanzhengbaogao");
            this.button加载文件.Text = Language.GetMessage("jiazaiwenjian");
            this.button加载文件夹.Text = Language.GetMessage("jiazaiwenjianjia");
            button加载文件列表.Text = Language.GetMessage("filelist","文件列表");
            this.dataGridView1.Columns["dw"].HeaderText = Language.GetMessage("dianwei");
            this.dataGridView1.Columns["max"].HeaderText = Language.GetMessage("zuidazhi");
            this.dataGridView1.Columns["min"].HeaderText = Language.GetMessage("zuixiaozhi");
            this.dataGridView1.Columns["avg"].HeaderText = Language.GetMessage("pingjunzhi");
            this.dataGridView1.Columns["zdcz"].HeaderText = Language.GetMessage("zuidachazhi");
            this.dataGridView1.Columns["fc"].HeaderText = Language.GetMessage("fangcha");
            this.dataGridView1.Columns["pc"].HeaderText = Language.GetMessage("piancha");
            this.dataGridView1.Columns["bdd"].HeaderText = Language.GetMessage("bodongdu");
            // Replacing the items clears the selection; callers must set SelectedIndex again
            // afterwards, as the Load handler does.
            this.cbfxx.Items.Clear();
            this.cbfxx.Items.Add(Language.GetMessage("wendu"));
            this.cbfxx.Items.Add(Language.GetMessage("shidu"));
        }

        /// <summary>
        /// Lets the user pick the limit-line color. The swatch changes at once, but the lines
        /// change only at the next LoadData.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            ColorDialog cd = new ColorDialog();
            if (cd.ShowDialog() == DialogResult.Cancel) return;
            pictureBox1.BackColor = cd.Color;
            updowncolor = cd.Color;
        }
    }
}
