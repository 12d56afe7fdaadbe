/*
 * Covers startup and main-window behavior. One test runs the built program as a separate mono
 * process and checks that it deletes unlisted recording files and creates every database table.
 * Others check the language toggle and its stored INI value, the exit confirmation, and the About
 * box. The last two save recordings with FileManage and read them back by name, by path and
 * through Sqlite.queryfile's summary row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BellaTor;
using Xunit;

namespace FlashLog.Tests
{
    public class StartTests
    {
        /// <summary>
        /// Finds a public or non-public instance method by name; an overloaded name would make
        /// GetMethod throw an AmbiguousMatchException.
        /// </summary>
        static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
        }

        static string MenuText(FrmMain f)
        {
            return ((ToolStripMenuItem)typeof(FrmMain).GetField("系统ToolStripMenuItem", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f)).Text;
        }

        /// <summary>
        /// Builds a two-channel recording with two samples: channel 1 has 20.5 and 22.5, channel 2
        /// has 40 and 50.
        /// </summary>
        static DLKFile Recording(string xlh)
        {
            return new DLKFile
            {
                sysinfo = new M_SystemParam { xlh = xlh, devicetype = 1 },
                data = new List<M_Record>
                {
                    new M_Record { time = "2026-01-01 10:00:00", td1v = 20.5f, td2v = 40f },
                    new M_Record { time = "2026-01-01 10:01:00", td1v = 22.5f, td2v = 50f },
                },
                mark = new Dictionary<DateTime, List<float>>()
            };
        }

        [Fact]
        public void StartCreatesDatabaseAndDeletesUnlistedFiles()
        {
            Directory.CreateDirectory(Program.filepath);
            Sqlite.makedb();
            // save returns the recording's name; its file is filepath + name + filehouzui, as
            // checked below.
            string listed = FileManage.save(Recording("S1"));
            // This file has the recording extension but no database row, so startup is expected to
            // delete it.
            string unlisted = Program.filepath + "unlisted" + Program.filehouzui;
            File.WriteAllText(unlisted, "{}");

            var psi = new ProcessStartInfo("mono", "FlashLog.exe") { WorkingDirectory = Application.StartupPath, UseShellExecute = false };
            // Removes FLASHLOG_DEVICE so the child process does not inherit a device path from the
            // test environment.
            psi.EnvironmentVariables.Remove("FLASHLOG_DEVICE");
            using (Process p = Process.Start(psi))
            {
                // Waits up to 100 × 200 ms = 20 s for the unlisted file to disappear, then kills
                // the process either way.
                for (int i = 0; i < 100 && File.Exists(unlisted); i++) Thread.Sleep(200);
                p.Kill();
            }
            Assert.False(File.Exists(unlisted));
            Assert.True(File.Exists(Program.filepath + listed + Program.filehouzui));
            var tables = new[] { "fileinfo", "template", "user", "qianzhu", "config", "log", "fileqianzhu" };
            using (var c = new System.Data.SQLite.SQLiteConnection("Data Source=" + Path.Combine(Application.StartupPath, "FlashLog.db")))
            {
                c.Open();
                var dt = new DataTable();
                new System.Data.SQLite.SQLiteDataAdapter("select name from sqlite_master where type='table'", c).Fill(dt);
                // Except leaves only the expected tables that are missing, so extra tables do not
                // fail the test.
                Assert.Empty(tables.Except(dt.Rows.Cast<DataRow>().Select(r => (string)r[0])));
            }
        }

        [Fact]
        public void LanguageButtonSwitchesAndIsStored()
        {
            // Starts in Chinese so the first toggle is expected to switch to English and store
            // type 1, and the second to switch back and store 0.
            Program.ischinese = true;
            using (FrmMain f = new FrmMain())
            {
                f.initlanguage();
                Call(f, "toolStripButton中文_Click", null, EventArgs.Empty);
                Assert.False(Program.ischinese);
                Assert.Equal("1", new Ini().ReadValue("language", "type"));
                Assert.Equal("System", MenuText(f));
                Call(f, "toolStripButton中文_Click", null, EventArgs.Empty);
                Assert.True(Program.ischinese);
                Assert.Equal("0", new Ini().ReadValue("language", "type"));
                Assert.Equal("系统", MenuText(f));
            }
        }

        [Fact]
        public void ExitAsksAndCancelKeepsTheWindow()
        {
            string asked = null;
            // Finds the open 提示框 by its Name, records its label text and cancels it.
            var t = new System.Windows.Forms.Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                Form q = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Name == "提示框");
                if (q == null) return;
                asked = q.Controls["label1"].Text;
                q.DialogResult = DialogResult.Cancel;
            };
            t.Start();
            using (FrmMain f = new FrmMain())
            {
                var e = new FormClosingEventArgs(CloseReason.UserClosing, false);
                // Calls the closing handler directly; Cancel set to true shows that cancelling the
                // question keeps the window open.
                Call(f, "FrmMain_FormClosing", f, e);
                t.Stop();
                Assert.True(e.Cancel);
                Assert.Equal(Language.GetMessage("sureexit", ""), asked);
            }
        }

        [Fact]
        public void AboutShowsNameAndVersion()
        {
            using (var f = new 关于())
            {
                var texts = f.Controls.Cast<Control>().Select(c => c.Text).ToList();
                Assert.Contains(Program.softname, texts);
                // The version only has to be the end of some control's text, not the whole text.
                Assert.Contains(texts, x => x.EndsWith(Program.softver));
            }
        }

        [Fact]
        public void SavedRecordingReadsBackAndIsListed()
        {
            Directory.CreateDirectory(Program.filepath);
            Sqlite.makedb();
            // Ticks make the serial number unique, so queryfile finds exactly one row for this
            // run.
            DLKFile d = Recording("RT" + DateTime.Now.Ticks);
            string name = FileManage.save(d);
            DLKFile byname = FileManage.getbyname(name);
            DLKFile bypath = FileManage.getbypath(Program.filepath + name + Program.filehouzui);
            Assert.Equal(22.5f, byname.data[1].td1v);
            Assert.Equal("2026-01-01 10:01:00", bypath.data[1].time);
            Assert.Equal(d.sysinfo.xlh, bypath.sysinfo.xlh);
            mfile row = Sqlite.queryfile("0", "9", name).Single();
            Assert.Equal(2, row.recordcount);
            // Statistics traced from Recording: channel 1 gives (20.5 + 22.5) / 2 = 21.5, and
            // channel 2 gives 45, with whole numbers printed without decimals.
            Assert.Equal("max:22.5,min:20.5,avg:21.5", row.td1tjinfo);
            Assert.Equal("max:50,min:40,avg:45", row.td2tjinfo);
        }

        [Fact]
        public void EmptyRecordingIsSavedAndListed()
        {
            Directory.CreateDirectory(Program.filepath);
            Sqlite.makedb();
            DLKFile d = Recording("EMPTY" + DateTime.Now.Ticks);
            // With no samples the recording is still saved, reads back empty, and is listed with a
            // count of 0.
            d.data.Clear();
            string name = FileManage.save(d);
            Assert.Empty(FileManage.getbyname(name).data);
            Assert.Equal(0, Sqlite.queryfile("0", "9", name).Single().recordcount);
        }
    }
}
