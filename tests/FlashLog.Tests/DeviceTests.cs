/*
 * Tests the logger protocol and the main window's detection and download against a device that is
 * simulated by a JSON file, whose path is passed in the FLASHLOG_DEVICE environment variable. Each
 * test builds that file through Device from the shared Settings fragment plus its own readings and
 * marks. It then either calls Protocol directly or drives FrmMain through reflection. Detect pumps
 * the message loop until the window's detection and download thread have finished. Static state
 * that a test changes, such as the cross-thread check, Program.filepath or the environment
 * variable, is put back in finally blocks or in Dispose, so later tests start clean.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BellaTor;
using Xunit;

namespace FlashLog.Tests
{
    /// <summary>Protocol against the logger stand-in (stubs/HidLibrary), through a temp device file.</summary>
    public class DeviceTests : IDisposable
    {
        /// <summary>
        /// A fresh file name per instance; xUnit creates one instance per test, so tests never
        /// share a device file.
        /// </summary>
        readonly string file = Path.Combine(Path.GetTempPath(), "flashlog_device_" + Guid.NewGuid().ToString("N") + ".json");
        readonly Protocol bll = new Protocol();

        /// <summary>
        /// JSON members without the outer braces, so Device can append "readings" and "marks" and
        /// close the object; tests that need other members (unplugafter) wrap it themselves.
        /// </summary>
        internal const string Settings = @"""softver"": 123, ""devicename"": ""Logger A"", ""xlh"": 24050001, ""devicetype"": 1, ""wdunit"": 0,
            ""enmodel"": 5, ""stopmodel"": 2, ""timeformat"": 1, ""areadate"": 20, ""ledshowtime"": 30, ""caiyangtime"": 60,
            ""alarmystime"": 600, ""enystime"": 120, ""dsentime"": ""2024-05-01 08:00:00"", ""recordunit"": 1, ""recordtime"": 2,
            ""sbtime"": ""2024-05-02 09:10:11"", ""td1sx"": 30.0, ""td1xx"": -5.5, ""td2sx"": 80.0, ""td2xx"": 20.0, ""td1bc"": 0.3, ""td2bc"": -1.0,
            ""usecount"": 7, ""reporttype"": 1, ""languagetype"": 1, ""roadnote"": ""路线 A"", ""companyweb"": ""www.example.com"", ""ad1"": 2048, ""ad2"": 1900,
            ""table1"": [[1000, 0], [3000, 500]]";

        internal const long T0 = 1714550400;   // 2024-05-01 08:00:00 in the device's zone (+8)

        /// <summary>
        /// Creates the database, then writes a device with one reading so every test starts with a
        /// logger present unless it deletes the file or clears the variable.
        /// </summary>
        public DeviceTests()
        {
            Sqlite.makedb();
            Device("[" + T0 + ", 25.3, 60.0]", "");
        }

        /// <summary>
        /// Clears the variable before deleting the file so no later code in this process finds a
        /// path to a removed device.
        /// </summary>
        public void Dispose()
        {
            Environment.SetEnvironmentVariable("FLASHLOG_DEVICE", null);
            File.Delete(file);
        }

        void Device(string readings, string marks)
        {
            // The environment variable is set after the write, so the device becomes visible only
            // once its file is complete.
            File.WriteAllText(file, "{" + Settings + @", ""readings"": [" + readings + @"], ""marks"": [" + marks + "]}");
            Environment.SetEnvironmentVariable("FLASHLOG_DEVICE", file);
        }

        /// <summary>
        /// Joins the settings into one pipe-separated string so one equality compares them all;
        /// text fields drop trailing '\0' padding, and each flag dictionary becomes a 0/1 digit
        /// string, e.g. enmodel 5 in Settings reads back as "101" and stopmodel 2 as "10".
        /// </summary>
        static string Fields(M_SystemParam m)
        {
            return string.Join("|", m.softver, m.devicename.TrimEnd('\0'), m.xlh, m.devicetype, m.wdunit,
                string.Concat(m.enmodel.Values.Select(v => v ? 1 : 0)), string.Concat(m.stopmodel.Values.Select(v => v ? 1 : 0)),
                m.timeformat, m.areadate, m.ledshowtime, m.caiyangtime, m.alarmystime, m.enystime, m.dsentime, m.recordunit, m.recordtime,
                m.td1sx, m.td1xx, m.td2sx, m.td2xx, m.td1bc, m.td2bc, m.usecount, m.reporttype, m.roadnote.TrimEnd('\0'), m.companyweb.TrimEnd('\0'), m.languagetype);
        }

        /// <summary>
        /// Device seconds count wall-clock time in the device's zone as if it were UTC, so
        /// zoneHours*3600 is taken off before converting to local time; with zone 8 that is 28800
        /// seconds, and T0 yields the computer's local rendering of that instant in
        /// Program.timeformat.
        /// </summary>
        static string Local(long deviceSeconds, int zoneHours)
        {
            return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(deviceSeconds - zoneHours * 3600).ToLocalTime().ToString(Program.timeformat);
        }

        static object Member(FrmMain frm, string name)
        {
            // Reads a private instance field of FrmMain by name; throws if the field is renamed
            // because GetField then returns null.
            return typeof(FrmMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm);
        }

        /// <summary>Clicks 设备识别 (as the start does), or shows the window whose Load does it, and pumps
        /// messages until detection and any download end.</summary>
        internal static FrmMain Detect(FrmMain frm = null, bool show = false)
        {
            // Reading Handle creates the window handle, which the form needs before detection runs
            // even when it is never shown.
            frm = frm ?? new FrmMain();
            IntPtr handle = frm.Handle;
            if (show) frm.Show();
            else typeof(FrmMain).GetMethod("toolStripButton设备识别_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, new object[] { null, null });
            // Detection is finished once the detect button is enabled again and the download
            // thread is either absent or no longer alive; after 30 s the form is returned as it
            // is, and the test's asserts report the failure.
            DateTime end = DateTime.Now.AddSeconds(30);
            while (DateTime.Now < end && !(((ToolStripButton)Member(frm, "toolStripButton设备识别")).Enabled
                && (Member(frm, "thdownload") == null || !((Thread)Member(frm, "thdownload")).IsAlive)))
            {
                // Messages must be pumped here because detection and download update the form
                // through its message queue.
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return frm;
        }

        [Fact]
        public void DetectionWithoutLoggerDisablesDeviceActions()
        {
            // Without the variable there is no device file, so detection must leave the
            // disconnected label, disabled actions and a null msystem.
            Environment.SetEnvironmentVariable("FLASHLOG_DEVICE", null);
            using (FrmMain frm = Detect())
            {
                Assert.Equal(Language.GetMessage("weilianjieshebei", ""), ((ToolStripStatusLabel)Member(frm, "toolStripStatusLabel未连接设备")).Text);
                Assert.False(((ToolStripButton)Member(frm, "toolStripButton数据下载")).Enabled);
                Assert.False(((ToolStripMenuItem)Member(frm, "参数配置ToolStripMenuItem")).Enabled);
                Assert.Null(FrmMain.msystem);
            }
        }

        [Fact]
        public void DetectionFindsTheLoggerAndDownloadsReadingsAndMarksIntoADataFileAndTheFileList()
        {
            // Three readings a minute apart and one mark at T0 + 60, so the file, the mark table
            // and the statistics can all be checked.
            Device(string.Format("[{0}, 25.3, 60.0], [{1}, -1.5, 70.5], [{2}, 31.2, 55.0]", T0, T0 + 60, T0 + 120),
                @"{""time"": ""2024-05-01 08:01:00"", ""values"": [30.0, 0.0, 31.2]}");
            // Downloads are saved under Program.filepath, so the folder must exist or the save
            // fails as in the next test.
            Directory.CreateDirectory(Program.filepath);
            // the window shown, with WinForms' check of controls touched from another thread on
            Control.CheckForIllegalCrossThreadCalls = true;
            try
            {
                using (FrmMain frm = Detect(show: true))
                {
                    Assert.Equal(Language.GetMessage("connected", "已连接"), ((ToolStripStatusLabel)Member(frm, "toolStripStatusLabel未连接设备")).Text);
                    Assert.True(((ToolStripButton)Member(frm, "toolStripButton参数设置")).Enabled);
                    Assert.Equal("24050001", FrmMain.msystem.xlh);
                }
            }
            finally
            {
                // The flag is static, so it is reset here or every later test would run with the
                // check on.
                Control.CheckForIllegalCrossThreadCalls = false;
            }
            // Max picks the newest of the files for this serial number by name order, which is the
            // one this download has just written.
            string name = Directory.GetFiles(Program.filepath, "24050001_*" + Program.filehouzui).Select(Path.GetFileNameWithoutExtension).Max();
            DLKFile data = FileManage.getbyname(name);
            Assert.Equal(new[] { Local(T0, 8) + " 25.3 60", Local(T0 + 60, 8) + " -1.5 70.5", Local(T0 + 120, 8) + " 31.2 55" },
                data.data.Select(r => r.time + " " + r.td1v + " " + r.td2v));
            Assert.Equal(new List<float> { 30f, 0f, 31.2f }, data.mark[new DateTime(2024, 5, 1, 8, 1, 0)]);
            // Queries the files listed within one hour of now under this name; Single fails if the
            // download is listed twice or not at all.
            mfile row = Sqlite.queryfile(DateTime.Now.AddHours(-1).ToString(Program.timeformat), DateTime.Now.AddHours(1).ToString(Program.timeformat), name).Single();
            Assert.Equal(3, row.recordcount);
            // Averages are (25.3 - 1.5 + 31.2) / 3 = 18.333... and (60 + 70.5 + 55) / 3 =
            // 61.8333..., so only the start of the string is compared.
            Assert.StartsWith("max:31.2,min:-1.5,avg:18.333", row.td1tjinfo);
            Assert.StartsWith("max:70.5,min:55,avg:61.8333", row.td2tjinfo);
        }

        [Fact]
        public void ADownloadThatCannotBeSavedSaysSoAndOpensNoReport()
        {
            // folder keeps the real path for the finally block; asked receives the text of the
            // message box.
            string folder = Program.filepath, asked = null;
            // Rows already listed for this serial number, so cleanup deletes only the rows this
            // test adds.
            var before = Sqlite.queryfile("0", "9", "24050001_").Select(r => r.filename).ToList();
            var t = new System.Windows.Forms.Timer { Interval = 100 };
            // The timer ticks on this thread while Detect pumps messages, so it can read and close
            // the modal 提示框 that the failed save opens.
            t.Tick += (s, e) =>
            {
                foreach (提示框 q in Application.OpenForms.OfType<提示框>().ToList())
                {
                    asked = q.Controls["label1"].Text;
                    q.DialogResult = DialogResult.OK;
                }
            };
            // A folder that is never created, so saving the downloaded file fails.
            Program.filepath = Path.Combine(Path.GetTempPath(), "flashlog_missing_" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            t.Start();
            try
            {
                using (FrmMain frm = Detect())
                {
                    Assert.StartsWith(Language.GetMessage("xiazaishibai", "") + " ", asked);
                    Assert.Empty(frm.MdiChildren);
                }
            }
            finally
            {
                t.Dispose();
                Program.filepath = folder;
                // Removes any list rows added for this serial number despite the failed save, so
                // other tests that list files see only their own.
                foreach (string n in Sqlite.queryfile("0", "9", "24050001_").Select(r => r.filename).Except(before)) Sqlite.delfilebyname(n);
            }
        }

        [Fact]
        public void GetSysParamReadsTheDeviceFile()
        {
            M_SystemParam m;
            // "1" means the read succeeded; softver 123 is expected as "1.2.3" and dsentime
            // without zero padding.
            Assert.Equal("1", bll.GetSysParam(out m));
            Assert.Equal("1.2.3|Logger A|24050001|1|0|101|10|1|20|30|60|600|120|2024-5-1 8:0:0|1|2|30.0|-5.5|80.0|20.0|0.3|-1.0|7|1|路线 A|www.example.com|1", Fields(m));
            Assert.Equal("2024-5-2 9:10:11", m.sbtime);
        }

        [Fact]
        public void SetSysParamWritesEverySettingSetsTheClockAndClearsReadings()
        {
            M_SystemParam m;
            bll.GetSysParam(out m);
            // Exactly 32 characters, so a name that fills the whole field must round-trip without
            // being cut.
            m.devicename = "A 32-byte name for the logger 01";
            m.xlh = "24059999"; m.wdunit = 1; m.areadate = 4;
            m.enmodel = new Dictionary<int, bool> { { 1, false }, { 2, true }, { 3, false } };
            m.stopmodel = new Dictionary<int, bool> { { 1, false }, { 2, true } };
            // 70000 is above 65535, so the round trip checks that the alarm delay is not cut to 16
            // bits.
            m.caiyangtime = 300; m.alarmystime = 70000; m.dsentime = "2025-12-31 23:59:58";
            m.td1sx = "40.5"; m.td1xx = "-20.0"; m.td2bc = "2.5"; m.usecount = "200"; m.reporttype = 0;
            m.roadnote = "新的行程"; m.companyweb = "flashlog.example"; m.languagetype = 0;
            // Captured before the write, so the read-back comparison covers every field that
            // Fields joins.
            string expected = Fields(m);

            Assert.Equal("设置成功", bll.SetSysParam(m));
            M_SystemParam back;
            Assert.Equal("1", bll.GetSysParam(out back));
            Assert.Equal(expected, Fields(back));
            // The clock read back must lie within a minute of the reference time, which shows
            // SetSysParam also set the device clock.
            TimeSpan clock = DateTime.Parse(back.sbtime) - DateTime.UtcNow.AddHours(-8);
            Assert.True(Math.Abs(clock.TotalSeconds) < 60, back.sbtime);

            List<M_Record> records; List<double> x; List<List<double>> y; Dictionary<DateTime, List<float>> marks;
            // Writing settings empties the device's readings, so the history read succeeds with no
            // records.
            Assert.Equal("读取成功", bll.GetHistory(out records, out x, out y, out marks));
            Assert.Empty(records);
        }

        [Fact]
        public void GetHistoryReadsSectorsInOrderWithTheZoneOffsetAndMarksWhenTicked()
        {
            // 600 records: a full sector of 512, then 88 followed by erased (0xFF) space.
            Device(string.Join(",", Enumerable.Range(0, 600).Select(i => string.Format("[{0}, {1}.5, {2}.0]", T0 + 60 * i, 10 - i % 50, i % 100))),
                @"{""time"": ""2024-05-01 08:30:00"", ""values"": [30.5, -2.0, 31.0]}, {""time"": ""2024-05-01 09:00:00"", ""values"": [1, 2, 3]}");
            // The progress dialog is passed in so the test can check it was closed with OK when
            // reading ended.
            进度条 jdt = new 进度条(null, 3, 0);

            List<M_Record> records; List<double> x; List<List<double>> y; Dictionary<DateTime, List<float>> marks;
            Assert.Equal("读取成功", bll.GetHistory(out records, out x, out y, out marks, jdt));

            Assert.Equal(600, records.Count);
            Assert.Equal(Local(T0, 8), records[0].time);
            // Record 512 must keep its time across the sector boundary, which shows sectors are
            // read in order.
            Assert.Equal(Local(T0 + 60 * 512, 8), records[512].time);
            Assert.Equal(Local(T0 + 60 * 599, 8), records[599].time);
            Assert.Equal(new[] { -2.5f, 12f }, new[] { records[512].td1v, records[512].td2v });
            Assert.Equal(new List<float> { 30.5f, -2f, 31f }, marks[new DateTime(2024, 5, 1, 8, 30, 0)]);
            // Both marks are returned, the second with integer values.
            Assert.Equal(2, marks.Count);
            Assert.Equal(System.Windows.Forms.DialogResult.OK, jdt.DialogResult);
        }

        [Fact]
        public void ALoggerUnpluggedMidSectorEndsTheDownloadAndSaysSo()
        {
            // unplugafter makes the simulated device stop answering part way through a sector
            // read.
            File.WriteAllText(file, "{" + Settings + @", ""unplugafter"": 10, ""readings"": [[" + T0 + @", 25.3, 60.0]], ""marks"": []}");
            var boxes = new HashSet<Form>();
            List<M_Record> records = null; List<double> xs; List<List<double>> y; Dictionary<DateTime, List<float>> marks;
            // The download thread answers its own message box (a timer of that thread); this thread only
            // waits: two threads driving X11 windows at once can deadlock under Mono.
            var download = new Thread(() =>
            {
                var t = new System.Windows.Forms.Timer { Interval = 100 };
                t.Tick += (s, e) =>
                {
                    // boxes.Add is true only for a box not seen before, so each message box is
                    // answered once and collected for the assert.
                    foreach (Form x in Application.OpenForms.Cast<Form>().Where(x => x.GetType().Name == "MessageBoxForm" && boxes.Add(x)).ToList())
                        x.DialogResult = DialogResult.OK;
                };
                t.Start();
                bll.GetHistory(out records, out xs, out y, out marks);
                t.Dispose();
            }) { IsBackground = true };
            download.Start();
            // The download must end on its own within 20 s instead of waiting forever on the
            // device.
            Assert.True(download.Join(20000));
            // The message text is held in a private field of the box, so it is read by reflection;
            // exactly one box must have been shown.
            Assert.Equal("读扇区:WaitTimedOut", (string)boxes.Single().GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(boxes.Single()));
            // An aborted download returns no records, not a partial list.
            Assert.Empty(records);
        }

        [Fact]
        public void CalibrationTableRoundTripsAndLiveValueIsRead()
        {
            List<int> real, ckv;
            // Three points with raw values up to 65000 round-trip for channel 2.
            Assert.Equal("设置成功", bll.SetAD(2, new List<int> { 100, 2000, 65000 }, new List<int> { 0, 300, 1000 }));
            Assert.Equal("读取成功", bll.GetAD(2, out real, out ckv));
            Assert.Equal(new[] { 100, 2000, 65000 }, real);
            Assert.Equal(new[] { 0, 300, 1000 }, ckv);
            // Channel 1 still returns table1 from Settings, so writing channel 2 did not touch it.
            Assert.Equal("读取成功", bll.GetAD(1, out real, out ckv));
            Assert.Equal(new[] { 1000, 3000 }, real);
            // The live value equals the "ad2" member of Settings.
            Assert.Equal(1900, bll.getCurAdVal(1, 0));
        }

        [Fact]
        public void WithoutTheDeviceReadsReportNoDevice()
        {
            // With the file gone each read fails, and the message names the step, a colon, then
            // the HID error.
            File.Delete(file);
            M_SystemParam m;
            Assert.False(bll.QueryDevice());
            Assert.Equal("读取软件版本:未找到HID设备", bll.GetSysParam(out m));
            List<int> real, ckv;
            Assert.Equal("获取AD值:未找到HID设备", bll.GetAD(1, out real, out ckv));
        }
    }
}
