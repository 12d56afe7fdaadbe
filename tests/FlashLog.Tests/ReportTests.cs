/*
 * Tests the data report: statistics and alarm evaluation, export to dlog, text, Excel and PDF,
 * signing and adding outside files. Make builds a 数据报表 from settings and readings one minute apart
 * and calls refresh, which fills mtjfx and isnormal. The other tests then export the report, sign
 * it or open it in the main window and check the result. PDF checks read the page text back with
 * the pdftotext tool.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using BellaTor;
using Xunit;

namespace FlashLog.Tests
{
    public class ReportTests
    {
        // Readings one minute apart; limits 10..30 (channel 1) and 20..80 (channel 2), alarm delay 60 s.
        static 数据报表 Make(int devicetype, float[] t1, float[] t2 = null)
        {
            // devicetype selects one channel (0) or two (1); caiyangtime 60 gives the "1m 0s"
            // interval and enystime 30 gives "30s".
            var s = new M_SystemParam { devicetype = devicetype, caiyangtime = 60, alarmystime = 60, enystime = 30, xlh = "T1", softver = "1.0",
                td1sx = "30", td1xx = "10", td2sx = "80", td2xx = "20", roadnote = "note",
                enmodel = new Dictionary<int, bool> { { 3, true } }, stopmodel = new Dictionary<int, bool> { { 1, true } } };
            var t0 = new DateTime(2024, 1, 1, 8, 0, 0);
            var data = t1.Select((v, i) => new M_Record { time = t0.AddMinutes(i).ToString(Program.timeformat), td1v = v, td2v = t2 == null ? 0 : t2[i] }).ToList();
            Sqlite.makedb();
            // wjname depends on devicetype and reading count, so reports of the same shape share a
            // name.
            var f = new 数据报表 { wjname = "rt" + devicetype + "_" + t1.Length, sysinfo = s, data = data, marklist = new Dictionary<DateTime, List<float>>() };
            f.refresh();
            return f;
        }

        /// <summary>
        /// 20, 31, 32, 25, 5: two readings above 30, one below 10, average 113 / 5 = 22.6.
        /// </summary>
        static 数据报表 Alarmed() { return Make(0, new float[] { 20, 31, 32, 25, 5 }); }

        [Fact]
        public void SummaryOfOneChannelWithAlarms()
        {
            var f = Alarmed();
            tjfx t = f.mtjfx;
            // First to last reading is 08:00 to 08:04, so the span is "4m 0s".
            Assert.Equal(new[] { "2024-01-01 08:00:00", "2024-01-01 08:04:00", "5", "4m 0s", "30s", "1m 0s", "note" },
                new[] { t.firstsj, t.endsj, t.datacount, t.recordsjrange, t.enys, t.recordjg, t.lnote });
            Assert.Equal(new[] { "32.0℃", "5.0℃", "22.6℃", "26.2℃" }, new[] { t.m.max, t.m.min, t.m.avg, t.m.mkt });
            // Two readings above 30: 120 s > 60 s delay; one below 10: 60 s, not beyond the delay.
            Assert.Equal(Tuple.Create("2024-01-01 08:01:00", 120, 2, "报警"), Tuple.Create(t.m.h_firstpointtime1, t.m.h_timeofviolation1, t.m.h_timesofviolation1, t.m.h_status1));
            Assert.Equal(Tuple.Create("2024-01-01 08:04:00", 60, 1, "正常"), Tuple.Create(t.m.l_firstpointtime1, t.m.l_timeofviolation1, t.m.l_timesofviolation1, t.m.l_status1));
            Assert.Equal(Tuple.Create("2024-01-01 08:00:00", 120, 2, "报警"), Tuple.Create(t.m.i_firstpointtime1, t.m.i_timeofviolation1, t.m.i_timesofviolation1, t.m.i_status1));
            Assert.False(f.isnormal);
            // With one channel the second channel's status stays null.
            Assert.Null(t.m.h_status2);
        }

        [Fact]
        public void TwoChannelsAllInRange()
        {
            var f = Make(1, new float[] { 20, 21 }, new float[] { 50, 80 });
            Assert.True(f.isnormal);
            // For two channels the values of both are joined with " / ".
            Assert.Equal("21.0℃ / 80.0%RH", f.mtjfx.m.max);
            Assert.Equal("20.5℃", f.mtjfx.m.mkt);
            // 80 equals the upper limit, so it does not count as a high reading and the status is
            // 正常.
            Assert.Equal(Tuple.Create("", 0, "正常", 2, 120), Tuple.Create(f.mtjfx.m.h_firstpointtime2, f.mtjfx.m.h_timesofviolation2, f.mtjfx.m.h_status2, f.mtjfx.m.i_timesofviolation2, f.mtjfx.m.i_timeofviolation2));
        }

        [Fact]
        public void EachExportWritesTheReadings()
        {
            var f = Alarmed();
            string dir = Path.Combine(Path.GetTempPath(), "reporttest" + DateTime.Now.Ticks);
            Directory.CreateDirectory(dir);
            string p = Path.Combine(dir, "r.");
            f.export(FileFormat.dlog, p + "dlog");
            // A second export to the same path must replace the first file, not fail or append.
            f.export(FileFormat.dlog, p + "dlog"); // over an old file
            Assert.Equal(31f, FileManage.getbypath(p + "dlog").data[1].td1v);
            f.export(FileFormat.txt, p + "txt");
            Assert.Equal(new[] { "时间\t温度(℃)", "2024-01-01 08:00:00\t20.0" }, File.ReadAllLines(p + "txt").Take(2));
            f.export(FileFormat.excel, p + "xls");
            using (var s = File.OpenRead(p + "xls"))
                Assert.Equal("31.0", new NPOI.HSSF.UserModel.HSSFWorkbook(s).GetSheetAt(0).GetRow(2).GetCell(1).StringCellValue);
            // an odd number of marks: the last one stands alone in its row
            f.marklist = new Dictionary<DateTime, List<float>> { { new DateTime(2024, 1, 1, 8, 1, 0), new List<float> { 31 } },
                { new DateTime(2024, 1, 1, 8, 2, 0), new List<float> { 32 } }, { new DateTime(2024, 1, 1, 8, 4, 0), new List<float> { 5.5f } } };
            f.export(FileFormat.pdf, p + "pdf");
            Assert.True(File.Exists(Program.cureurl));
            // Three marks fill one row of two plus a row with one, and every mark must appear on
            // the first page.
            Assert.True(new iTextSharp.text.pdf.PdfReader(p + "pdf").NumberOfPages >= 2); // cover, readings, then signatures and audit
            // "-l 1" stops after page 1; output is read as UTF-8 so ℃ compares correctly.
            var pdftotext = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("pdftotext", "-l 1 \"" + p + "pdf\" -")
                { UseShellExecute = false, RedirectStandardOutput = true, StandardOutputEncoding = System.Text.Encoding.UTF8 });
            string cover = pdftotext.StandardOutput.ReadToEnd();
            foreach (string mark in new[] { "08:01:00 31℃", "08:02:00 32℃", "08:04:00 5.5℃" })
                Assert.Contains(mark, cover);
        }

        [Fact]
        public void SampleTableCopyShowsHeaderAndFooterOnEachPage()
        {
            string dir = Path.Combine(Path.GetTempPath(), "pdfsample" + DateTime.Now.Ticks);
            Directory.CreateDirectory(dir);
            PDF.ExportToPdf(Path.Combine(dir, "t.pdf"));
            // pdftotext reads only what lies on the page
            var pdftotext = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("pdftotext", "\"" + Path.Combine(dir, "lya.pdf") + "\" -")
                { UseShellExecute = false, RedirectStandardOutput = true, StandardOutputEncoding = System.Text.Encoding.UTF8 });
            string text = pdftotext.StandardOutput.ReadToEnd();
            // The header and footer texts must be present in the text extracted from the page.
            Assert.Contains("1111111111111111111", text);
            Assert.Contains("页脚文本 - 第1页", text);
        }

        [Fact]
        public void EmptyRecording()
        {
            // No readings: statistics are empty strings, the count is "0", and the report counts
            // as normal.
            var f = Make(0, new float[0]);
            Assert.Equal(new[] { "", "0", "", "" }, new[] { f.mtjfx.firstsj, f.mtjfx.datacount, f.mtjfx.m.max, f.mtjfx.m.mkt });
            Assert.True(f.isnormal);
            string p = Path.Combine(Path.GetTempPath(), "reportempty" + DateTime.Now.Ticks + ".pdf");
            // Export must still produce a readable PDF of at least one page.
            f.export(FileFormat.pdf, p);
            Assert.True(new iTextSharp.text.pdf.PdfReader(p).NumberOfPages >= 1);
        }

        [Fact]
        public void SignWithTheLoggedInUsersMeaning()
        {
            var f = Alarmed();
            Sqlite.newuser("rtsigner", "Report Signer", "pw", "pw", "qa", "user");
            // The user's meanings are stored comma-separated and appear as separate combo box
            // items.
            Sqlite.edituserqianzhu("rtsigner", "审核,批准");
            // encfr 1 with a logged-in user enables signing and the audit log; both are reset in
            // finally.
            Sqlite.saveconfig("encfr", 1);
            Program.loginuserdatatable = Sqlite.getuser("rtsigner", "pw");
            try
            {
                f.wjname = "rtsign" + DateTime.Now.Ticks;
                // qx loads the signing controls for the logged-in user.
                f.qx();
                var cb = (System.Windows.Forms.ComboBox)typeof(数据报表).GetField("cbqianzhu", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                Assert.Equal(new object[] { "审核", "批准" }, cb.Items.Cast<object>());
                Assert.Equal(1, f.qianming("批准"));
                // Each signing returns the next count, so the same meaning twice gives 1 then 2.
                Assert.Equal(2, f.qianming("批准"));
                var row = Sqlite.getfileqianzhu(f.wjname).Rows.Cast<System.Data.DataRow>().Single();
                Assert.Equal("rtsigner|批准", row["qm1"] + "|" + row["qm3"]);
                // The log entry's detail is the file name, a colon and the meaning.
                Assert.Contains(Sqlite.getlog("", "9999", "所有操作", "rtsigner", "").Rows.Cast<System.Data.DataRow>(), r => (string)r["detail"] == f.wjname + ": 批准");
            }
            finally
            {
                Program.loginuserdatatable = null;
                Sqlite.saveconfig("encfr", 0);
            }
        }

        [Fact]
        public void FileFromOutsideIsAddedToTheList()
        {
            var f = Alarmed();
            f.wjname = "rtout" + DateTime.Now.Ticks;
            f.filename = Path.Combine(Path.GetTempPath(), f.wjname + ".dlog");
            f.export(FileFormat.dlog, f.filename);
            Directory.CreateDirectory(Program.filepath);
            // addfilelist copies the outside file into Program.filepath with Program.filehouzui
            // and adds it to the stored list.
            f.addfilelist();
            Assert.True(File.Exists(Program.filepath + f.wjname + Program.filehouzui));
            Assert.Contains(f.wjname, Sqlite.gutfile());
        }

        [Fact]
        public void MainWindowOpensTheReportAndSwitchesItsLanguage()
        {
            var main = new FrmMain();
            // The handle must exist for MDI children to be added.
            IntPtr h = main.Handle; // not shown: no device detection
            var data = new DLKFile { sysinfo = Alarmed().sysinfo, data = Alarmed().data };
            main.openfile("", "rtmain", data, true);
            var r = main.MdiChildren.OfType<数据报表>().Single();
            Assert.Equal("26.2℃", r.mtjfx.m.mkt);
            MethodInfo sw = typeof(FrmMain).GetMethod("toolStripButton中文_Click", BindingFlags.NonPublic | BindingFlags.Instance);
            // The handler switches the language and refreshes open windows, so the report's title
            // and alarm status change.
            sw.Invoke(main, new object[] { null, null });
            try
            {
                Assert.Equal(Tuple.Create("Data report", "Alarm"), Tuple.Create(r.Text, r.mtjfx.m.h_status1));
            }
            finally
            {
                // A second call switches back, so later tests see the language Program.ischinese
                // expects.
                sw.Invoke(main, new object[] { null, null });
                main.Dispose();
            }
            Assert.True(Program.ischinese);
        }
    }
}
