/*
 * Tests the 参数配置 parameter form and the 在线升级 upgrade form against a device that is a JSON file
 * named by the FLASHLOG_DEVICE environment variable. xUnit creates a new instance for each test,
 * so the constructor gives every test a fresh copy of the file and resets the shared statics, and
 * Dispose undoes them and deletes every temp file that shares the copy's name. The forms report
 * through dialogs and finish asynchronously. Answer dismisses the dialogs from a polling timer,
 * and Until pumps the message loop until an expected state appears.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BellaTor;
using Newtonsoft.Json.Linq;
using Xunit;

namespace FlashLog.Tests
{
    /// <summary>参数配置 and 在线升级 against a copy of stubs/device.json.</summary>
    public class SettingsTests : IDisposable
    {
        /// <summary>
        /// Each test instance gets its own copy; the .away, .fw and .firmware.bin files made by the
        /// tests share this prefix, so Dispose's wildcard deletes them too.
        /// </summary>
        readonly string file = Path.Combine(Path.GetTempPath(), "flashlog_settings_" + Guid.NewGuid().ToString("N") + ".json");
        readonly Protocol bll = new Protocol();
        readonly List<Form> forms = new List<Form>();
        /// <summary>
        /// Created by Answer and stopped in Dispose; it stays null in tests that never expect a
        /// dialog.
        /// </summary>
        Timer closer;

        public SettingsTests()
        {
            Sqlite.makedb();
            // Climbs five levels from the test output directory to the repository's stubs folder;
            // File.Copy does not overwrite, and the GUID name avoids any clash.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/device.json"), file);
            Environment.SetEnvironmentVariable("FLASHLOG_DEVICE", file);
            // A non-null msystem is needed for the write button to be enabled;
            // ReadShowsTheDeviceFile sets it to null and then sees the button disabled.
            FrmMain.msystem = new M_SystemParam();
            // Without super rights the factory calibration group stays hidden, unless a test turns
            // them on.
            Program.havesuperrights = false;
        }

        public void Dispose()
        {
            closer?.Stop();
            forms.ForEach(f => f.Dispose());
            Environment.SetEnvironmentVariable("FLASHLOG_DEVICE", null);
            FrmMain.msystem = null;
            Program.havesuperrights = false;
            // The wildcard also removes the copies' derived files (moved-away device, firmware
            // input and written image).
            foreach (string f in Directory.GetFiles(Path.GetTempPath(), Path.GetFileName(file) + "*")) File.Delete(f);
        }

        static T F<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        static void Call(object o, string method, params object[] args)
        {
            o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        /// <summary>
        /// Polls for up to 30 seconds, calling DoEvents so UI timers and BeginInvoke callbacks can
        /// run; the final assert fails if the time ran out first.
        /// </summary>
        static void Until(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!done() && DateTime.Now < end) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
            Assert.True(done());
        }

        /// <summary>Answers every 提示框 (and the message boxes Protocol opens) with r; returns the texts shown.</summary>
        List<string> Answer(DialogResult r)
        {
            List<string> texts = new List<string>();
            closer = new Timer { Interval = 100 };
            closer.Tick += (s, e) =>
            {
                // ToList takes a snapshot, because closing a form changes Application.OpenForms
                // while it is being enumerated.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Setting DialogResult ends a 提示框's modal loop; the message box form, matched
                    // by type name, is closed through BeginInvoke so that the close runs after
                    // this tick.
                    if (f is 提示框) { texts.Add(F<Label>(f, "label1").Text); f.DialogResult = r; }
                    else if (f.GetType().Name == "MessageBoxForm") { texts.Add("MessageBox"); f.BeginInvoke((MethodInvoker)f.Close); }
                }
            };
            closer.Start();
            return texts;
        }

        /// <summary>
        /// Shows the form, calls qx and then refresh, and waits until the device name box is
        /// filled, which marks the end of the read.
        /// </summary>
        参数配置 Read()
        {
            参数配置 f = new 参数配置(bll);
            forms.Add(f);
            f.Show();
            f.qx();
            f.refresh();
            Until(() => F<TextBox>(f, "textBox名称").Text != "");
            return f;
        }

        [Fact]
        public void ReadShowsTheDeviceFile()
        {
            参数配置 f = Read();
            // The expected values are the contents of the copied stub device file.
            Assert.Equal("TH Logger", F<TextBox>(f, "textBox名称").Text);
            Assert.Equal("UTC+0", F<ComboBox>(f, "comboBox时区").Text);
            Assert.Equal(300, F<NumericUpDown>(f, "numericUpDown间隔").Value);
            Assert.Equal(30.0M, F<NumericUpDown>(f, "numericUpDown上限1").Value);
            Assert.Equal(80.0M, F<NumericUpDown>(f, "numericUpDown上限2").Value);
            Assert.True(F<CheckBox>(f, "checkBox按键启动").Checked);
            Assert.True(F<CheckBox>(f, "checkBox按键停止").Checked);
            Assert.True(F<NumericUpDown>(f, "numericUpDown上限2").Enabled);
            Assert.True(F<Button>(f, "button写入").Enabled);
            // The factory group is hidden because the constructor turned super rights off.
            Assert.False(F<GroupBox>(f, "groupBox出厂").Visible);

            // Once msystem is null, refresh disables the write button.
            FrmMain.msystem = null;
            f.refresh();
            Assert.False(F<Button>(f, "button写入").Enabled);
        }

        [Fact]
        public void WriteChangesTheDeviceClearsReadingsAndReopeningShowsIt()
        {
            参数配置 f = Read();
            F<TextBox>(f, "textBox名称").Text = "Cold Room 7";
            F<NumericUpDown>(f, "numericUpDown上限1").Value = 8.5M;
            F<NumericUpDown>(f, "numericUpDown间隔").Value = 120;
            // Dialog answering must start before the click; the write shows two dialogs, and the
            // second holds the result text.
            List<string> shown = Answer(DialogResult.OK);
            string user = "writer" + Guid.NewGuid().ToString("N");
            // With encfr set to 1 and a logged-in user table, the write is logged under that user;
            // the unique name makes the first log row for the user this run's entry, and finally
            // restores both globals.
            Sqlite.saveconfig("encfr", 1);
            Program.loginuserdatatable = new System.Data.DataTable { Columns = { "name" } };
            Program.loginuserdatatable.Rows.Add(user);
            try
            {
                Call(f, "button写入_Click", null, EventArgs.Empty);
                Until(() => shown.Count == 2);
            }
            finally { Sqlite.saveconfig("encfr", 0); Program.loginuserdatatable = null; }
            Assert.Equal("设置成功", shown[1]);
            Assert.Equal("设置成功", Sqlite.getlog("0", "9", Language.GetMessage("alloption", "所有操作"), user, "").Rows[0]["detail"]);

            JObject dev = JObject.Parse(File.ReadAllText(file));
            Assert.Equal("Cold Room 7", (string)dev["devicename"]);
            Assert.Equal(8.5, (double)dev["td1sx"]);
            Assert.Equal(120, (int)dev["caiyangtime"]);
            // Writing the parameters also empties the readings array in the device file.
            Assert.Empty(dev["readings"]);

            // A new form reads the device file again, which shows that the written values were
            // kept.
            f = Read();
            Assert.Equal("Cold Room 7", F<TextBox>(f, "textBox名称").Text);
            Assert.Equal(8.5M, F<NumericUpDown>(f, "numericUpDown上限1").Value);
            Assert.Equal(120, F<NumericUpDown>(f, "numericUpDown间隔").Value);
        }

        [Fact]
        public void WriteAfterUnplugShowsTheTextAndChangesNothing()
        {
            参数配置 f = Read();
            F<TextBox>(f, "textBox名称").Text = "Other";
            string before = File.ReadAllText(file);
            // With the device file moved away, the write fails at its first step: the second
            // dialog names that step, no new device file appears, and the moved contents are
            // unchanged.
            File.Move(file, file + ".away");
            List<string> shown = Answer(DialogResult.OK);
            Call(f, "button写入_Click", null, EventArgs.Empty);
            Until(() => shown.Count == 2);
            Assert.Equal("设置设备名称:未找到HID设备", shown[1]);
            Assert.False(File.Exists(file));
            Assert.Equal(before, File.ReadAllText(file + ".away"));
        }

        [Fact]
        public void CalibrationReadChangeWriteReadBack()
        {
            // Super rights must be set before Read so the factory calibration group is shown.
            Program.havesuperrights = true;
            参数配置 f = Read();
            Assert.True(F<GroupBox>(f, "groupBox出厂").Visible);
            DataGridView g = F<DataGridView>(f, "dataGridView校准1");
            // Flattens the grid's real rows (skipping the new-row placeholder) into
            // "cell0,cell1;..." so the state can be compared as a single string.
            Func<string> table = () => string.Join(";", g.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells[0].Value + "," + r.Cells[1].Value));
            // The channel-1 read button is passed as the sender, so the shared handler picks the
            // channel from its sender.
            Call(f, "button读AD_Click", F<Button>(f, "button读AD1"), EventArgs.Empty);
            Until(() => table() == "1000,0;2000,250;3000,500");

            g.Rows[1].Cells["ckv"].Value = "260";
            // A content click on column 2 of row 0 changes that row from 1000,0 to 2048,0 and
            // keeps the 260 edited into row 1.
            Call(f, "dataGridView校准_CellContentClick", g, new DataGridViewCellEventArgs(2, 0));
            Until(() => table() == "2048,0;2000,260;3000,500");
            // Answering starts only after the edits, and the write shows exactly one dialog, its
            // result.
            List<string> shown = Answer(DialogResult.OK);
            Call(f, "button写AD_Click", F<Button>(f, "button写AD1"), EventArgs.Empty);
            Until(() => shown.Count == 1);
            Assert.Equal("设置成功", shown[0]);

            // Clearing the grid before reading again shows that the rows come back from the
            // device, not from the grid.
            g.Rows.Clear();
            Call(f, "button读AD_Click", F<Button>(f, "button读AD1"), EventArgs.Empty);
            Until(() => table() == "2048,0;2000,260;3000,500");
        }

        [Fact]
        public void UpgradeAdvancesBothBarsAndTheDeviceGetsThePaddedImage()
        {
            // starts with a 4-byte UTF-8 sequence, as any binary may
            byte[] image = new byte[] { 0xF0, 0x9F, 0x98, 0x80 }.Concat(Enumerable.Range(0, 996).Select(i => (byte)(i * 7))).ToArray();
            // The firmware file shares the copy's name prefix so Dispose deletes it; the written
            // image is expected at file + ".firmware.bin".
            File.WriteAllBytes(file + ".fw", image);
            在线升级 u = new 在线升级(bll);
            forms.Add(u);
            u.Show();
            F<TextBox>(u, "textBox文件").Text = file + ".fw";
            List<string> shown = Answer(DialogResult.OK);
            Call(u, "button开始_Click", null, EventArgs.Empty);
            // The result label stays empty until the upgrade finishes.
            Until(() => F<Label>(u, "label结果").Text != "");
            Assert.Equal("升级成功!", F<Label>(u, "label结果").Text);
            ProgressBar p1 = F<ProgressBar>(u, "progressBar1"), p2 = F<ProgressBar>(u, "progressBar2");
            Assert.Equal(p1.Maximum, p1.Value);
            // 1000 bytes padded to 1008 give 1008 / 56 = 18 packets, so the second bar counts
            // packets and ends full.
            Assert.Equal(18, p2.Maximum);
            Assert.Equal(18, p2.Value);
            // padded with zeros to a multiple of 56: 1008 bytes
            Assert.Equal(image.Concat(new byte[8]), File.ReadAllBytes(file + ".firmware.bin"));
        }

        [Fact]
        public void FieldsToModelKeepWhatTheWindowDoesNotShow()
        {
            // The form is never shown here: show(m) fills the controls directly and getparam
            // builds a model back from them.
            参数配置 f = new 参数配置(bll);
            forms.Add(f);
            M_SystemParam m = new M_SystemParam
            {
                softver = "1.2.3", devicename = "A\0\0", xlh = "77", devicetype = 0, wdunit = 1, timeformat = 1, areadate = 0,
                ledshowtime = 30, caiyangtime = 60, alarmystime = 5, enystime = 9, dsentime = "2021-3-5 7:4:9", recordunit = 2, recordtime = 3,
                enmodel = new Dictionary<int, bool> { { 1, false }, { 2, true }, { 3, true } }, stopmodel = new Dictionary<int, bool> { { 1, false }, { 2, true } },
                td1sx = "25", td1xx = "-5.5", td2sx = "0.0", td2xx = "0.0", td1bc = "0.3", td2bc = "0.0", usecount = "4", reporttype = 2,
                roadnote = "n\0", companyweb = "w", languagetype = 7
            };
            f.show(m);
            // areadate 0 is shown as UTC-12; selecting index 24 below is read back as areadate 24.
            Assert.Equal("UTC-12", F<ComboBox>(f, "comboBox时区").Text);
            // wdunit 1 labels the limits in ℉, and devicetype 0 disables the channel-2 limit.
            Assert.Equal("通道 1 上限 (℉)", F<Label>(f, "label上限1").Text);
            Assert.False(F<NumericUpDown>(f, "numericUpDown上限2").Enabled);
            F<ComboBox>(f, "comboBox时区").SelectedIndex = 24;
            M_SystemParam r = f.getparam();
            // Expected round trip: trailing NULs are trimmed from devicename and roadnote, td1sx
            // "25" comes back as "25.0", the mode dictionaries keep key order (011 and 01), and
            // the fields the form does not show are copied from m unchanged.
            Assert.Equal("1.2.3|A|77|0|1|1|24|30|60|5|9|2021-3-5 7:4:9|2|3|011|01|25.0|-5.5|0.3|4|2|n|w|7",
                string.Join("|", r.softver, r.devicename, r.xlh, r.devicetype, r.wdunit, r.timeformat, r.areadate, r.ledshowtime, r.caiyangtime,
                    r.alarmystime, r.enystime, r.dsentime, r.recordunit, r.recordtime, string.Concat(r.enmodel.Values.Select(v => v ? 1 : 0)),
                    string.Concat(r.stopmodel.Values.Select(v => v ? 1 : 0)), r.td1sx, r.td1xx, r.td1bc, r.usecount, r.reporttype, r.roadnote, r.companyweb, r.languagetype));
        }
    }
}
