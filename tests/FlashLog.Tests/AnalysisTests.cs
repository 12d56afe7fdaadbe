/*
 * Drives the 验证分析 analysis window end to end. The constructor writes three sample logs to a
 * per-test temp folder and shows the form, and each test then invokes private click handlers by
 * reflection and reads private controls and fields back. Handlers that open modal dialogs go
 * through run, whose WinForms timer keeps ticking inside the modal loop and answers each dialog
 * from a queue, in the order the handler opens them. Every handler call ends with idle, which
 * pumps messages until button查询 is enabled again, so assertions only look at results after the
 * form has given the buttons back. Files put into the shared data folder are listed in saved, and
 * Dispose removes them from disk and from the database.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BellaTor;
using DeviceCommSoftware;
using NPOI.HSSF.UserModel;
using Xunit;

namespace FlashLog.Tests
{
    /// <summary>验证分析 driven through its own handlers; a timer answers the dialogs they open.</summary>
    public class AnalysisTests : IDisposable
    {
        /// <summary>
        /// Unique for each test instance, so the .dlog copies and any exported .xls or .pdf never
        /// meet another test's files; Dispose deletes the folder with everything in it.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "analysis_" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Names of files a test put into Program.filepath, the shared data folder; Dispose removes
        /// each by name from disk and from the database.
        /// </summary>
        private readonly List<string> saved = new List<string>();
        private readonly 验证分析 f;

        // Three loggers, 5-minute readings: B starts later, C misses 10:05.
        private static readonly DLKFile[] files = {
            mk("TA001", 0, new[] { 20.0f, 21.0f, 20.2f }, new[] { 50f, 52f, 51f }),
            mk("TB002", 5, new[] { 21.4f, 21.6f, 21.2f }, new[] { 55f, 54f, 53f }),
            mk("TC003", 0, new[] { 19.5f, 0, 19.9f }, new[] { 60f, 0, 62f }, 1) };

        /// <summary>
        /// Builds a log whose readings start at 10:min on 2024-05-01 and follow every five minutes,
        /// td1 from t and td2 from h. Index skip is left out, so mk("TC003", 0, ..., 1) holds 10:00
        /// and 10:10 only; the default -1 matches no index.
        /// </summary>
        private static DLKFile mk(string xlh, int min, float[] t, float[] h, int skip = -1)
        {
            // devicename is "Room " plus the serial; QueryRecomputesOverTheChosenWindow finds grid
            // rows by that name.
            var d = new DLKFile { sysinfo = new M_SystemParam { xlh = xlh, devicename = "Room " + xlh, devicetype = 1 }, data = new List<M_Record>() };
            for (int i = 0; i < t.Length; i++)
                if (i != skip) d.data.Add(new M_Record { time = new DateTime(2024, 5, 1, 10, min + 5 * i, 0).ToString(Program.timeformat), td1v = t[i], td2v = h[i] });
            return d;
        }

        public AnalysisTests()
        {
            // The database and data folder must exist before Show runs Load, and the logs must be
            // written before any test picks them in a file dialog.
            Sqlite.makedb();
            Directory.CreateDirectory(Program.filepath);
            Directory.CreateDirectory(dir);
            foreach (var d in files) FileManage.save(d, path(d.sysinfo.xlh + ".dlog"));
            f = new 验证分析 { ini = new Ini() };
            f.Show(); // Load reads the data folder
            // Each test therefore begins with button查询 enabled.
            idle();
        }

        public void Dispose()
        {
            f.Dispose();
            Directory.Delete(dir, true);
            // Only names in saved are removed here; logs in the temp folder go with
            // Directory.Delete above.
            foreach (string n in saved) { FileManage.delfilename(n); Sqlite.delfilebyname(n); }
        }

        private string path(string name) { return Path.Combine(dir, name); }
        /// <summary>
        /// Reads a private instance field by its designer name, from the given analysis window or
        /// from f when none is given.
        /// </summary>
        private T get<T>(string name, 验证分析 a = null) { return (T)typeof(验证分析).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(a ?? f); }
        /// <summary>
        /// Calls a private handler the way the UI would, with a null sender and EventArgs.Empty; an
        /// exception inside it arrives wrapped in TargetInvocationException.
        /// </summary>
        private static void call(object o, string name) { o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { null, EventArgs.Empty }); }

        /// <summary>Waits until the worker has given the buttons back.</summary>
        private void idle(验证分析 a = null)
        {
            // Gives up after 60 seconds, and the assertion below then fails the test instead of
            // letting it hang.
            var end = DateTime.Now.AddSeconds(60);
            do { Application.DoEvents(); Thread.Sleep(20); } while (!get<Button>("button查询", a).Enabled && DateTime.Now < end);
            Assert.True(get<Button>("button查询", a).Enabled);
        }

        /// <summary>Runs a handler; each dialog it opens takes the next answer (a path typed into a
        /// file dialog, or the 数据验证类型 flag); a colour dialog and message boxes get OK.</summary>
        private void run(string handler, params object[] answers) { run(f, handler, answers); }

        /// <summary>
        /// The handler runs on this thread and its dialogs are modal, so the timer fires from
        /// inside their message loops; answers must be listed in the order the dialogs open.
        /// </summary>
        private void run(Control target, string handler, params object[] answers)
        {
            var q = new Queue<object>(answers);
            var t = new System.Windows.Forms.Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                foreach (Form x in Application.OpenForms.Cast<Form>().ToList())
                {
                    // An answer of 1, 2 or 3 picks the 温度, 湿度 or 温湿度 radio button by control name;
                    // index 0 maps to an empty name and none of these tests uses it.
                    if (x is 数据验证类型)
                    {
                        ((RadioButton)x.Controls[new[] { "", "radioButton温度", "radioButton湿度", "radioButton温湿度" }[(int)q.Dequeue()]]).Checked = true;
                        ((Button)x.AcceptButton).PerformClick();
                    }
                    else if (x.GetType().Name == "DialogForm")
                    {
                        // A file dialog is recognised by its editable name box; a DialogForm
                        // without one is treated as the colour dialog and consumes no answer.
                        var name = x.Controls.OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                        object a = name == null ? "" : q.Dequeue(); // null cancels
                        if (name != null && a != null) name.Text = (string)a;
                        if (a == null || x.AcceptButton == null) // the colour dialog has no accept button
                            x.DialogResult = a == null ? DialogResult.Cancel : DialogResult.OK;
                        else ((Button)x.AcceptButton).PerformClick();
                    }
                    else if (x.GetType().Name == "MessageBoxForm")
                        x.BeginInvoke((MethodInvoker)(() => x.DialogResult = DialogResult.OK));
                }
            };
            t.Start();
            call(target, handler);
            // idle waits on f's button查询 even when target is a legend row.
            idle();
            t.Dispose();
        }

        private string[] grid(string dw)
        {
            // Single throws unless exactly one row has this dw, so a duplicated or missing logger
            // fails here.
            var row = get<DataGridView>("dataGridView1").Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["dw"].Value == dw);
            return row.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)).ToArray();
        }

        private void loadfiles()
        {
            // All three paths go into one name box, each quoted and separated by spaces, the way a
            // multi-select file dialog takes them.
            run("button加载文件_Click", string.Join(" ", files.Select(d => "\"" + path(d.sysinfo.xlh + ".dlog") + "\"")));
        }

        [Fact]
        public void LoadFilesFillsChartLegendAndStatistics()
        {
            loadfiles();
            // From 20.0, 21.0 and 20.2: max 21, min 20, mean 61.2 / 3 = 20.4, spread 1 and ±0.5,
            // half the spread; -20.4 matches 0 minus the mean, just as the query test's -0.6 is
            // setpoint 20 minus 20.6.
            Assert.Equal(new[] { "TA001", "21", "20", "20.4", "1", "0.2", "-20.4", "±0.5" }, grid("TA001"));
            // TC003 has only 19.5 and 19.9, so its spread of 0.4 gives ±0.2.
            Assert.Equal(new[] { "TC003", "19.9", "19.5", "19.7", "0.4", "0", "-19.7", "±0.2" }, grid("TC003"));
            Assert.Equal(3, get<DataGridView>("dataGridView1").Rows.Count);
            Assert.Equal(3, get<Panel>("panel2").Controls.Count);
            // TC003's skipped reading leaves its curve with two points.
            Assert.Equal(new[] { 2, 3, 3 }, get<Dictionary<string, ZedGraph.LineItem>>("cures").Values.Select(c => c.Points.Count).OrderBy(n => n));
            // x is the reading's own time (not snapped to tenths of a day)
            Assert.Contains((double)new ZedGraph.XDate(new DateTime(2024, 5, 1, 10, 5, 0)), ((ZedGraph.PointPairList)get<Dictionary<string, ZedGraph.LineItem>>("cures")["2"].Points).Select(p => p.X));
        }

        [Fact]
        public void DownloadWithTheWindowOpenReloadsItWithTheNewFile()
        {
            // cure.jpg is deleted before the download, so the last assertion proves the reload
            // wrote it again.
            string device = path("device.json"), cure = Path.Combine(Application.StartupPath, "cure.jpg");
            File.WriteAllText(device, "{" + DeviceTests.Settings + @", ""readings"": [[" + DeviceTests.T0 + @", 25.3, 60.0]], ""marks"": []}");
            // With this set, HidDevices.Enumerate reports one logger; the finally block clears it
            // so later tests see none.
            Environment.SetEnvironmentVariable("FLASHLOG_DEVICE", device);
            // Files already in the data folder, so that only the ones the download adds are queued
            // for deletion.
            var before = Directory.GetFiles(Program.filepath).Select(FileManage.getfilename).ToList();
            var boxes = new HashSet<Form>();
            var t = new System.Windows.Forms.Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                // Each message box is recorded once, even if it is still open at the next tick,
                // and then answered OK; the test asserts that none appeared.
                foreach (Form x in Application.OpenForms.Cast<Form>().Where(x => x.GetType().Name == "MessageBoxForm" && boxes.Add(x)).ToList())
                    x.BeginInvoke((MethodInvoker)(() => x.DialogResult = DialogResult.OK));
            };
            try
            {
                using (FrmMain frm = new FrmMain())
                {
                    frm.Show();
                    call(frm, "验证分析ToolStripMenuItem_Click");
                    var a = frm.MdiChildren.OfType<验证分析>().Single();
                    idle(a);
                    int n = get<DataGridView>("dataGridView1", a).Rows.Count;
                    File.Delete(cure);
                    t.Start();
                    DeviceTests.Detect(frm);
                    idle(a);
                    saved.AddRange(Directory.GetFiles(Program.filepath).Select(FileManage.getfilename).Except(before));
                    Assert.Empty(boxes);
                    // The open window gains exactly one grid row and one legend row for the
                    // downloaded file.
                    Assert.Equal(n + 1, get<DataGridView>("dataGridView1", a).Rows.Count);
                    Assert.Equal(n + 1, get<Panel>("panel2", a).Controls.Count);
                    Assert.Contains("24050001", get<DataGridView>("dataGridView1", a).Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["dw"].Value));
                    Assert.True(File.Exists(cure));
                }
            }
            finally
            {
                t.Dispose();
                Environment.SetEnvironmentVariable("FLASHLOG_DEVICE", null);
            }
        }

        [Fact]
        public void CancelledFileDialogKeepsTheLoadedFiles()
        {
            loadfiles();
            // A null answer cancels the file dialog.
            run("button加载文件_Click", (object)null);
            // datalist is a property, not a field, so get cannot read it.
            Assert.Equal(3, ((Dictionary<string, DLKFile>)typeof(验证分析).GetProperty("datalist", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f)).Count);
        }

        [Fact]
        public void LoadFolderLoadsEveryLogFileBesideTheChosenOne()
        {
            // A non-log file in the same folder must not become a row.
            File.WriteAllText(path("note.txt"), "not a log");
            // Only TB002 is chosen; the rows below show that its sibling logs were loaded too.
            run("button加载文件夹_Click", path("TB002.dlog"));
            Assert.Equal(new[] { "TA001", "TB002", "TC003" }, get<DataGridView>("dataGridView1").Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["dw"].Value).OrderBy(s => s));
        }

        [Fact]
        public void FileListReplacesTheLoadedFilesWithTheDataFolder()
        {
            // Without a path, FileManage.save writes into the data folder and returns the name
            // that Dispose later deletes.
            foreach (var d in files) saved.Add(FileManage.save(d));
            run("button加载文件_Click", path("TA001.dlog"));
            call(f, "button加载文件列表_Click");
            idle();
            // TA001 was loaded from the temp folder and is also in the data folder; exactly one
            // row proves the list replaced the earlier load instead of adding to it.
            foreach (var d in files) Assert.Equal(1, get<DataGridView>("dataGridView1").Rows.Cast<DataGridViewRow>().Count(r => (string)r.Cells["dw"].Value == d.sysinfo.xlh));
            Assert.Equal(new[] { "TB002", "21.6", "21.2", "21.4", "0.4", "0", "-21.4", "±0.2" }, grid("TB002"));
        }

        [Fact]
        public void LegendRowHidesAndRecoloursItsCurve()
        {
            loadfiles();
            // The second legend row is paired with the curve keyed "2", as the assertions below
            // show.
            var row = (点位_颜色_启用)get<Panel>("panel2").Controls[1];
            var curve = get<Dictionary<string, ZedGraph.LineItem>>("cures")["2"];
            row.Controls.OfType<CheckBox>().Single().Checked = false;
            Assert.False(curve.IsVisible);
            // The colour is set on the picture box first; the colour dialog is then accepted with
            // OK and takes no answer, and the curve ends up in this colour.
            row.Controls.OfType<PictureBox>().Single().BackColor = Color.Magenta;
            run(row, "pictureBoxColor_Click");
            Assert.Equal(Color.Magenta.ToArgb(), curve.Color.ToArgb());
        }

        [Fact]
        public void QueryRecomputesOverTheChosenWindow()
        {
            loadfiles();
            // Window 10:05 to 10:10 with setpoint 20: TA001 keeps 21.0 and 20.2, giving mean 20.6,
            // spread 0.8, 20 - 20.6 = -0.6 and ±0.4.
            get<DateTimePicker>("dst").Value = new DateTime(2024, 5, 1, 10, 5, 0);
            get<DateTimePicker>("det").Value = new DateTime(2024, 5, 1, 10, 10, 0);
            get<TextBox>("tbsdz").Text = "20";
            run("button查询_Click");
            // After a query the dw column holds the device name, not the serial.
            Assert.Equal(new[] { "Room TA001", "21", "20.2", "20.6", "0.8", "0.2", "-0.6", "±0.4" }, grid("Room TA001"));
            // TC003 has no reading at 10:05, so only 19.9 remains: spread 0 and 20 - 19.9 = 0.1.
            Assert.Equal(new[] { "Room TC003", "19.9", "19.9", "19.9", "0", "0", "0.1", "±0" }, grid("Room TC003"));
        }

        [Fact]
        public void ReportWritesEachChoiceWithPerTimeMaxMinAverage()
        {
            loadfiles();
            // One expected row per flag (1 temperature, 2 humidity, 3 both): the time, each
            // logger's value in load order, then max, min and average. A blank cell is a logger
            // with no reading at that time, such as TC003 at 10:05 or TB002 at 10:00; for flag 3
            // the mean of 20.2, 21.6 and 19.9 is 20.57, shown as 20.6.
            string[] expect = {
                "2024-05-01 10:05:00|21.0|21.4||21.4|21.0|21.2",
                "2024-05-01 10:00:00|50.0||60.0|60.0|50.0|55.0",
                "2024-05-01 10:10:00|20.2|51.0|21.6|54.0|19.9|62.0|21.6|62.0|19.9|51.0|20.6|55.7" };
            // These indexes fit data rows that start at row 2 in time order: 10:00, 10:05 and
            // 10:10 at rows 2, 3 and 4.
            int[] rows = { 3, 2, 4 };
            for (int flag = 1; flag <= 3; flag++)
            {
                string xls = path(flag + ".xls");
                // The handler asks for the flag first, then for the target path.
                run("button导出验证报告_Click", flag, xls);
                var s = new HSSFWorkbook(File.OpenRead(xls)).GetSheet("验证报告");
                Func<int, string> line = r => string.Join("|", Enumerable.Range(0, s.GetRow(r).LastCellNum).Select(c => s.GetRow(r).GetCell(c).ToString()));
                Assert.Equal(expect[flag - 1], line(rows[flag - 1]));
                // With both channels, each logger and each of max, min and average spans two
                // columns, which gives six merged regions; single-channel sheets merge nothing.
                Assert.Equal(flag == 3 ? 6 : 0, s.NumMergedRegions);
                // TB002's serial heads its column in row 0: column 2, or column 3 when TA001 takes
                // columns 1 and 2.
                Assert.Equal("TB002", s.GetRow(0).GetCell(flag == 3 ? 3 : 2).StringCellValue);
                Assert.Equal(NPOI.SS.UserModel.HorizontalAlignment.Center, s.GetRow(2).GetCell(0).CellStyle.Alignment);
                // NPOI column widths are in 1/256 of a character, so this is 60 characters.
                Assert.Equal(60 * 256, s.GetColumnWidth(0));
            }
        }

        [Fact]
        public void ChartShowsReadingsBelowZero()
        {
            var freezer = mk("TF004", 0, new[] { -18.5f, -20.1f, -19.0f }, new[] { 40f, 41f, 42f });
            FileManage.save(freezer, path("TF004.dlog"));
            run("button加载文件_Click", path("TF004.dlog"));
            // The y axis must reach down to the lowest reading, -20.1.
            Assert.True(get<ZedGraph.ZedGraphControl>("zg").GraphPane.YAxis.Scale.Min <= -20.1);
        }

        [Fact]
        public void PdfHoldsTheFourParts()
        {
            loadfiles();
            // ischinese is static and shared by every test, so it is restored in finally.
            bool chinese = Program.ischinese;
            Program.ischinese = false; // switched to English, then temperature chosen
            try
            {
                f.initlanguage();
                get<ComboBox>("cbfxx").SelectedIndex = 0;
                run("button导出PDF_Click", path("r.pdf"));
            }
            finally { Program.ischinese = chinese; }
            var r = new iTextSharp.text.pdf.PdfReader(path("r.pdf"));
            Assert.Equal(2, r.NumberOfPages);
            // Extracts the text from page 2 onward with the external pdftotext tool, which must be
            // on the PATH.
            var pdftotext = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("pdftotext", "-f 2 \"" + path("r.pdf") + "\" -")
                { UseShellExecute = false, RedirectStandardOutput = true, StandardOutputEncoding = System.Text.Encoding.UTF8 });
            string readings = pdftotext.StandardOutput.ReadToEnd();
            Assert.Contains("20.2", readings);
            // 52.0 occurs in the data only as a TA001 humidity, so its absence shows that the
            // temperature choice left humidity out.
            Assert.DoesNotContain("52.0", readings);
        }
    }
}
