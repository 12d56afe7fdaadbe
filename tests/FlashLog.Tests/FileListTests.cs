/*
 * Tests the file list form: saving downloads, listing them with filters, opening one as a report,
 * saving notes on selected rows and deleting a file. Rows are saved through FileManage.save under
 * a fresh serial-number prefix, so a keyword search returns only this test's files even when the
 * database holds earlier ones. Private controls and handlers of the form are reached through the
 * reflection helpers Get, Call and Click.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BellaTor;
using Xunit;

namespace FlashLog.Tests
{
    public class FileListTests
    {
        /// <summary>
        /// Reads a private instance field by name; throws if the name does not exist.
        /// </summary>
        static T Get<T>(object o, string field) =>
            (T)o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        static void Call(object o, string method, params object[] args) =>
            o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);

        /// <summary>
        /// Runs a button's Click handler with a null sender and empty EventArgs, as a click would.
        /// </summary>
        static void Click(object o, string button) => Call(o, button + "_Click", null, EventArgs.Empty);

        /// <summary>Two saved downloads under a fresh serial-number prefix; returns that prefix.</summary>
        static string SaveTwo()
        {
            Sqlite.makedb();
            Directory.CreateDirectory(Program.filepath);
            // Eight hex digits from a new Guid, so the serial numbers of each run are distinct.
            string tag = "T" + Guid.NewGuid().ToString("N").Substring(0, 8);
            foreach (string x in new[] { "A", "B" })
            {
                var data = new List<M_Record> {
                    new M_Record { time = "2024-01-01 00:00:00", td1v = 20f, td2v = 50 },
                    new M_Record { time = "2024-01-01 00:01:00", td1v = 25.4f, td2v = 60 } };
                // Each save lists a file whose name starts with the serial number and an
                // underscore, which the tests split on.
                FileManage.save(new DLKFile { sysinfo = new M_SystemParam { xlh = tag + x, devicetype = 1 }, data = data });
            }
            return tag;
        }

        static 文件列表 ListOf(string keyword)
        {
            var f = new 文件列表();
            Get<TextBox>(f, "textBox关键字").Text = keyword;
            // refresh fills the grid from the keyword box and date pickers, so the keyword must be
            // set first.
            f.refresh();
            return f;
        }

        static List<DataGridViewRow> Rows(文件列表 f) => Get<DataGridView>(f, "dataGridView1").Rows.Cast<DataGridViewRow>().ToList();

        /// <summary>
        /// Grid columns are named "col" plus the shown name.
        /// </summary>
        static string Cell(DataGridViewRow r, string col) => Convert.ToString(r.Cells["col" + col].Value);

        [Fact]
        public void DownloadsAreListedAndFilteredByKeywordAndDate()
        {
            string tag = SaveTwo();
            var f = ListOf(tag);
            f.downloadtongbu();
            var rows = Rows(f);
            Assert.Equal(new[] { tag + "A", tag + "B" }, rows.Select(r => Cell(r, "文件名").Split('_')[0]).OrderBy(s => s));
            Assert.Equal("2", Cell(rows[0], "记录数"));
            // Two readings give max 25.4, min 20.0 and average (20 + 25.4) / 2 = 22.7; channel 2
            // peaks at 60.0.
            Assert.Equal(new[] { "25.4", "20.0", "22.7", "60.0" },
                new[] { "通道1最大值", "通道1最小值", "通道1平均值", "通道2最大值" }.Select(c => Cell(rows[0], c)));

            Get<TextBox>(f, "textBox关键字").Text = tag + "B";
            f.refresh();
            Assert.Single(Rows(f));

            // Both files were saved today, so an end date of yesterday must leave the list empty.
            Get<DateTimePicker>(f, "dateTimePicker结束").Value = DateTime.Today.AddDays(-1);
            f.refresh();
            Assert.Empty(Rows(f));
        }

        [Fact]
        public void OpenShowsTheSelectedFileAsReport()
        {
            var f = ListOf(SaveTwo() + "A");
            var main = new FrmMain();
            // Reading Handle creates the main window's handle without showing it, so no detection
            // starts.
            IntPtr h = main.Handle;
            f.frmmain = main;
            Rows(f)[0].Selected = true;
            Click(f, "button打开");
            var until = DateTime.Now.AddSeconds(10);
            while (!main.MdiChildren.Any(c => c.Name == "数据报表") && DateTime.Now < until) Application.DoEvents();
            var report = (数据报表)main.MdiChildren.Single(c => c.Name == "数据报表");
            Assert.Equal(Cell(Rows(f)[0], "文件名"), report.wjname);
            // The report's path is Program.filepath + name + Program.filehouzui.
            Assert.Equal(Program.filepath + report.wjname + Program.filehouzui, report.filename);
            Assert.Equal(2, report.data.Count);
            main.Dispose();
        }

        [Fact]
        public void NoteIsSavedForTheSelectedRows()
        {
            string tag = SaveTwo();
            var f = ListOf(tag);
            Rows(f).ForEach(r => r.Selected = true);
            Get<TextBox>(f, "textBox备注").Text = "batch 7";
            Click(f, "button修改备注");
            // A fresh list is built so the notes are read back from storage, not from the open
            // grid.
            Assert.Equal(new[] { "batch 7", "batch 7" }, Rows(ListOf(tag)).Select(r => Cell(r, "备注")));
        }

        [Fact]
        public void DeleteRemovesRowAndFileAndWritesAuditRow()
        {
            var f = ListOf(SaveTwo());
            var row = Rows(f)[0];
            string name = Cell(row, "文件名");
            // encfr 1 together with a login user makes deletion write an audit row under "tester";
            // both are static and are reset in finally.
            Sqlite.saveconfig("encfr", 1);
            Program.loginuserdatatable = new DataTable { Columns = { "name" } };
            Program.loginuserdatatable.Rows.Add("tester");
            try { Call(f, "删除", Convert.ToString(row.Cells["colID"].Value)); }
            finally { Sqlite.saveconfig("encfr", 0); Program.loginuserdatatable = null; }

            Assert.DoesNotContain(name, Rows(f).Select(r => Cell(r, "文件名")));
            Assert.Single(Rows(f));
            Assert.False(File.Exists(Program.filepath + name + Program.filehouzui));
            // The file must leave both the folder and the stored file list.
            Assert.DoesNotContain(name, Sqlite.gutfile());
            Assert.Contains(Sqlite.getlog("0", "9", Language.GetMessage("alloption", "所有操作"), "tester", "").Rows.Cast<DataRow>(), r => (string)r["detail"] == name);
        }
    }
}
