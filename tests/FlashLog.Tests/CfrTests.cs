/*
 * Exercises login, user administration, signature meanings and the audit log through FrmLogin,
 * FrmCFR and FrmMain, calling their private handlers by reflection against the shared FlashLog
 * database. Each test creates users whose names end in a random six-character id, so rows left by
 * other tests or runs cannot clash. Messages appear as 提示框 forms. Notes runs an action under a
 * timer that closes each 提示框 and collects its text, and assertions compare those texts with
 * Language.GetMessage rather than fixed strings. The constructor and Dispose reset encfr,
 * loginbaohutime and the static login state, so one test's login or settings never carry into the
 * next.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BellaTor;
using Xunit;

namespace FlashLog.Tests
{
    public class CfrTests : IDisposable
    {
        const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// The first six hex characters of a new GUID.
        /// </summary>
        readonly string id = Guid.NewGuid().ToString("N").Substring(0, 6);

        public CfrTests()
        {
            Sqlite.makedb();
            Sqlite.saveconfig("encfr", 0);
            Program.loginuserdatatable = null;
            Program.rightlist = null;
        }

        public void Dispose()
        {
            Sqlite.saveconfig("encfr", 0);
            Sqlite.saveconfig("loginbaohutime", 0);
            Program.loginuserdatatable = null;
            Program.rightlist = null;
        }

        /// <summary>
        /// Reads a private instance field by its designer name.
        /// </summary>
        static T F<T>(object f, string name) => (T)f.GetType().GetField(name, Any).GetValue(f);
        /// <summary>
        /// Runs a private handler with a null sender and EventArgs.Empty; exceptions come wrapped
        /// in TargetInvocationException, which SettingsSaveLogThenRestart relies on.
        /// </summary>
        static void Click(object f, string name) => f.GetType().GetMethod(name, Any).Invoke(f, new object[] { null, EventArgs.Empty });
        static string M(string key) => Language.GetMessage(key, "");

        // Runs a, closing every 提示框 it opens; returns their texts.
        static List<string> Notes(Action a)
        {
            var seen = new List<string>();
            // The 50 ms timer fires inside any modal loop the action starts, so a modal 提示框 is
            // read and closed and the action can go on.
            var t = new Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.OfType<提示框>().ToList())
                {
                    // The first Label is taken as the message text.
                    seen.Add(f.Controls.OfType<Label>().First().Text);
                    f.Close();
                }
            };
            t.Start();
            try { a(); } finally { t.Dispose(); }
            return seen;
        }

        /// <summary>
        /// mode is passed straight to FrmLogin; these tests use 1 for a normal login, 0 for the
        /// lock screen and 2 for the super pair.
        /// </summary>
        static FrmLogin Login(int mode, string u, string p, List<string> notes = null)
        {
            var f = new FrmLogin(mode);
            F<TextBox>(f, "textBox1").Text = u;
            F<TextBox>(f, "textBox2").Text = p;
            var n = Notes(() => Click(f, "button1_Click"));
            notes?.AddRange(n);
            return f;
        }

        string NewUser(string role)
        {
            string name = role + id;
            // newuser returns 1 when it creates the user; the password and its confirmation are
            // both "pw".
            Assert.Equal(1, Sqlite.newuser(name, "T " + role, "pw", "pw", "QA", role));
            return name;
        }

        static FrmCFR Cfr(FrmMain main = null)
        {
            // frmmain stays null unless a test passes one in.
            var f = new FrmCFR { frmmain = main };
            f.Show();
            return f;
        }

        static void Fill(FrmCFR f, params string[] values)
        {
            // Values fill textBox1, textBox2 and so on in order; the users tab test passes name,
            // full name, password, confirmation and position.
            for (int i = 0; i < values.Length; i++) F<TextBox>(f, "textBox" + (i + 1)).Text = values[i];
        }

        [Fact]
        public void LoginGivesRightsPerRoleAndMainMenuChecksThem()
        {
            // Expected rightlist for each role: gly gets 1 and 5, zg only 1, user none.
            var rights = new Dictionary<string, int[]> { { "gly", new[] { 1, 5 } }, { "zg", new[] { 1 } }, { "user", new int[0] } };
            foreach (var r in rights)
            {
                string name = NewUser(r.Key);
                Assert.Equal(DialogResult.OK, Login(1, name, "pw").DialogResult);
                Assert.Equal(r.Value, Program.rightlist.ToArray());
                Assert.Equal(name, Program.loginuserdatatable.Rows[0]["name"]);
            }
            // Still logged in as the role 'user': both menus say so.
            var main = new FrmMain();
            // After the loop the last login is the user role, so both menus refuse with
            // have_no_right.
            var notes = Notes(() => { Click(main, "cFRToolStripMenuItem_Click"); Click(main, "参数配置ToolStripMenuItem_Click"); });
            Assert.Equal(new[] { M("have_no_right"), M("have_no_right") }, notes);
            // Logging in as this test's gly user replaces the rights, and the same menu now opens
            // FrmCFR.
            Login(1, "gly" + id, "pw");
            Click(main, "cFRToolStripMenuItem_Click");
            Assert.Contains(main.MdiChildren, c => c is FrmCFR);
            main.Dispose();
        }

        [Fact]
        public void WrongPasswordAndLockedUserAreRefused()
        {
            string name = NewUser("user");
            var notes = new List<string>();
            // A wrong password leaves a DialogResult other than OK and shows loginerr.
            Assert.NotEqual(DialogResult.OK, Login(1, name, "bad", notes).DialogResult);
            var cfr = Cfr();
            Fill(cfr, name);
            // button3 locks the user named in textBox1.
            Click(cfr, "button3_Click");
            // While the user is locked even the right password is refused, with userlocked.
            Assert.NotEqual(DialogResult.OK, Login(1, name, "pw", notes).DialogResult);
            Assert.Equal(new[] { M("loginerr"), M("userlocked") }, notes);
            // Neither attempt logged anyone in.
            Assert.Null(Program.loginuserdatatable);
            // button4 unlocks the same user.
            Click(cfr, "button4_Click");
            Assert.Equal(DialogResult.OK, Login(1, name, "pw").DialogResult);
            cfr.Dispose();
        }

        [Fact]
        public void LockScreenClosesOnlyAfterLogin()
        {
            string name = NewUser("zg");
            var f = new FrmLogin(0);
            f.Show();
            // Before anyone logs in, the lock screen (mode 0) stays open on Close, and its button2
            // is hidden.
            f.Close();
            Assert.True(f.Visible);
            Assert.False(F<Button>(f, "button2").Visible);
            F<TextBox>(f, "textBox1").Text = name;
            F<TextBox>(f, "textBox2").Text = "pw";
            Click(f, "button1_Click");
            f.Close();
            // After a login the same Close disposes the form.
            Assert.True(f.IsDisposed);
        }

        [Fact]
        public void SuperPairGivesYesOthersRefused()
        {
            var notes = new List<string>();
            // Mode 2 with a wrong password leaves DialogResult None; the right super pair gives
            // Yes, not OK.
            Assert.Equal(DialogResult.None, Login(2, Program.superloginer, "x", notes).DialogResult);
            Assert.Equal(new[] { M("loginerr") }, notes);
            Assert.Equal(DialogResult.Yes, Login(2, Program.superloginer, Program.superloginpass).DialogResult);
        }

        [Fact]
        public void UsersTabCreatesAndEditsUsersAndShowsReturnCodes()
        {
            var cfr = Cfr();
            string name = "n" + id;
            var notes = Notes(() =>
            {
                // Four attempts in order: an empty full name, differing passwords, then the same
                // valid entry twice. The first valid one creates the user without any 提示框, and the
                // second is refused with nametaken.
                Fill(cfr, name, "", "a", "a", "QA");
                Click(cfr, "button1_Click");
                Fill(cfr, name, "Full", "a", "b", "QA");
                Click(cfr, "button1_Click");
                for (int i = 0; i < 2; i++)
                {
                    Fill(cfr, name, "Full", "a", "a", "QA");
                    Click(cfr, "button1_Click");
                }
            });
            Assert.Equal(new[] { M("emptyfield"), M("passworddiffer"), M("nametaken") }, notes);
            var grid = F<DataGridView>(cfr, "dataGridView1");
            Assert.Contains(grid.Rows.Cast<DataGridViewRow>(), r => (string)r.Cells["name"].Value == name);
            // The grid lists users with the password column hidden.
            Assert.False(grid.Columns["password"].Visible);
            // Index 0 of comboBox1 is role gly, as asserted below; button2 then saves password b
            // and position Boss for the existing name.
            F<ComboBox>(cfr, "comboBox1").SelectedIndex = 0;
            Fill(cfr, name, "Full", "b", "b", "Boss");
            Click(cfr, "button2_Click");
            DataRow u = Sqlite.getuser(name, "b").Rows[0];
            Assert.Equal("gly", u["role"]);
            Assert.Equal("Boss", u["zhiwei"]);
            cfr.Dispose();
        }

        [Fact]
        public void ResetAndOwnPasswordChange()
        {
            string name = NewUser("gly");
            Login(1, name, "pw");
            var cfr = Cfr();
            Fill(cfr, name);
            var notes = Notes(() => Click(cfr, "button5_Click"));
            // The reset's message ends with the new password, taken as its last space-separated
            // word.
            string np = notes.Single().Split(' ').Last();
            Assert.Equal(1, Sqlite.getuser(name, np).Rows.Count);
            F<TextBox>(cfr, "textBox6").Text = "pw";
            F<TextBox>(cfr, "textBox7").Text = "new1";
            F<TextBox>(cfr, "textBox8").Text = "new1";
            // pw is no longer the old password after the reset, so this gives oldpassworderr and
            // the reset password still works.
            notes = Notes(() => Click(cfr, "button7_Click"));
            Assert.Equal(1, Sqlite.getuser(name, np).Rows.Count);
            F<TextBox>(cfr, "textBox6").Text = np;
            F<TextBox>(cfr, "textBox8").Text = "new2";
            // The old password is right but new2 differs from new1, giving passworddiffer; the
            // next click with matching values gives success.
            notes.AddRange(Notes(() => Click(cfr, "button7_Click")));
            F<TextBox>(cfr, "textBox8").Text = "new1";
            notes.AddRange(Notes(() => Click(cfr, "button7_Click")));
            Assert.Equal(new[] { M("oldpassworderr"), M("passworddiffer"), M("success") }, notes);
            Assert.Equal(1, Sqlite.getuser(name, "new1").Rows.Count);
            cfr.Dispose();
        }

        [Fact]
        public void PasswordsAreKeptHashedAndAnOlderDatabasesPlainOnesStillLogIn()
        {
            string name = NewUser("user"), old = "old" + id;
            // Opens the same database file directly, to write a row without going through the
            // program's own calls.
            using (var c = new SQLiteConnection("Data Source = " + Application.StartupPath + "\\FlashLog.db"))
            {
                c.Open();
                // a row as an earlier version wrote it, the password in plain text
                var insert = new SQLiteCommand("insert into user(name,password,role) values(@p0,@p1,@p2)", c);
                insert.Parameters.AddWithValue("@p0", old);
                insert.Parameters.AddWithValue("@p1", "pw");
                insert.Parameters.AddWithValue("@p2", "user");
                insert.ExecuteNonQuery();
                // Running makedb again over the plain row means neither stored value reads "pw"
                // afterwards.
                Sqlite.makedb();
                var read = new SQLiteCommand("select password from user where name in (@p0,@p1)", c);
                read.Parameters.AddWithValue("@p0", name);
                read.Parameters.AddWithValue("@p1", old);
                using (var r = read.ExecuteReader())
                    for (int n = 0; n < 2; n++)
                    {
                        // Both rows must come back, each with a stored password other than "pw".
                        Assert.True(r.Read());
                        Assert.NotEqual("pw", r.GetString(0));
                    }
            }
            // The converted row still accepts the original password.
            Assert.Equal(DialogResult.OK, Login(1, old, "pw").DialogResult);
        }

        [Fact]
        public void SignatureMeaningsAndAUsersMeanings()
        {
            string name = NewUser("zg"), a = "A" + id, b = "B" + id;
            var cfr = Cfr();
            var box = F<TextBox>(cfr, "textBox9");
            var list = F<ListBox>(cfr, "listBox1");
            box.Text = a; Click(cfr, "button8_Click");
            box.Text = "X" + id; Click(cfr, "button8_Click");
            // button9 renames the selected meaning to the text in textBox9.
            list.SelectedItem = "X" + id; box.Text = b; Click(cfr, "button9_Click");
            box.Text = b;
            // Adding b a second time is refused with nametaken.
            Assert.Equal(new[] { M("nametaken") }, Notes(() => Click(cfr, "button8_Click")));
            Assert.Contains(b, list.Items.Cast<string>());
            Assert.DoesNotContain("X" + id, list.Items.Cast<string>());
            Fill(cfr, name);
            var qz = F<CheckedListBox>(cfr, "checkedListBox1");
            qz.SetItemChecked(qz.Items.IndexOf(a), true);
            qz.SetItemChecked(qz.Items.IndexOf(b), true);
            Click(cfr, "button6_Click");
            // The checked meanings are stored in qianzhu as one comma-joined string.
            Assert.Equal(a + "," + b, Sqlite.getuser(name, "pw").Rows[0]["qianzhu"]);
            // button10 deletes the selected meaning.
            list.SelectedItem = a; Click(cfr, "button10_Click");
            Assert.DoesNotContain(a, list.Items.Cast<string>());
            cfr.Dispose();
        }

        [Fact]
        public void AuditLogListsLoginsAndOperationsAndFilters()
        {
            string admin = NewUser("gly"), other = NewUser("user");
            // encfr 1 turns the audit log on for this test; Dispose sets it back to 0.
            Sqlite.saveconfig("encfr", 1);
            Login(1, admin, "pw");
            var cfr = Cfr();
            Fill(cfr, other);
            Click(cfr, "button3_Click");
            // other is still locked, so this lock-screen login is refused and leaves no login
            // entry; admin stays logged in and unlocks other next.
            Login(0, other, "pw");
            Click(cfr, "button4_Click");
            // This second attempt succeeds and is logged as other's login with detail lockscreen.
            Login(0, other, "pw");
            F<TabControl>(cfr, "tabControl1").SelectedIndex = 2;
            var log = F<DataGridView>(cfr, "dataGridView2");
            var user = F<ComboBox>(cfr, "comboBox3");
            var op = F<ComboBox>(cfr, "comboBox2");
            Func<string[]> rows = () => { Click(cfr, "button11_Click"); return log.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["user"].Value + " " + r.Cells["option"].Value + " " + r.Cells["detail"].Value).ToArray(); };
            user.SelectedItem = admin;
            // admin's entries: the login itself, then lockuser and unlockuser, each with other as
            // the detail.
            Assert.Equal(new[] { admin + " " + M("login") + " " + M("login"), admin + " " + M("lockuser") + " " + other, admin + " " + M("unlockuser") + " " + other }, rows());
            user.SelectedItem = other;
            op.SelectedItem = M("login");
            Assert.Equal(new[] { other + " " + M("login") + " " + M("lockscreen") }, rows());
            // Moving dateTimePicker2 back to yesterday filters out every entry, since all of them
            // were written today.
            F<DateTimePicker>(cfr, "dateTimePicker2").Value = DateTime.Today.AddDays(-1);
            Assert.Empty(rows());
            cfr.Dispose();
        }

        [Fact]
        public void SettingsSaveLogThenRestart()
        {
            string admin = NewUser("gly");
            Sqlite.saveconfig("encfr", 1);
            Login(1, admin, "pw");
            var cfr = Cfr();
            F<CheckBox>(cfr, "checkBox1").Checked = false;
            // checkBox1 unchecked and the number 1 become encfr=0 and loginbaohutime=1 in the
            // saved settings.
            F<NumericUpDown>(cfr, "numericUpDown1").Value = 1;
            // frmmain is left null: reaching frmmain.restart() throws here instead of restarting the runner.
            var ex = Assert.Throws<TargetInvocationException>(() => Click(cfr, "button12_Click"));
            // Both settings and the log entry are in place even though the call stops at the null
            // frmmain.
            Assert.IsType<NullReferenceException>(ex.InnerException);
            Assert.Equal("0", Sqlite.getconfig("encfr"));
            Assert.Equal("1", Sqlite.getconfig("loginbaohutime"));
            // The first row getlog returns is the save entry, listing both new values.
            DataRow last = Sqlite.getlog("", "9999", M("save"), admin, "").Rows[0];
            Assert.Equal("encfr=0, loginbaohutime=1", last["detail"]);
            cfr.Dispose();
        }
    }
}
