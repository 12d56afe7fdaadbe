/*
 * Manages users, signature meanings, the operation log and two startup settings, all through
 * static Sqlite calls. Selecting a user row fills the edit fields through userrow. Each action
 * button passes the field values to Sqlite and hands the integer result to done, which either
 * shows a message or logs the action and reloads everything through loaddata. The settings tab
 * writes two config keys and then restarts the program through frmmain, so that field must be
 * assigned before the save button is used.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace BellaTor
{
    /// <summary>
    /// 21 CFR: users, signature meanings, the audit log and the audit trail / idle lock settings.
    /// </summary>
    public partial class FrmCFR : Form
    {
        /// <summary>
        /// Used only by button12_Click to restart, so it must be set by whoever opens this form.
        /// </summary>
        public FrmMain frmmain;
        /// <summary>
        /// The order here is the order of comboBox1's items, so comboBox1.SelectedIndex maps
        /// straight to the stored role value and back.
        /// </summary>
        private string[] roles = { "gly", "zg", "user" };

        public FrmCFR()
        {
            InitializeComponent();
            initlanguage();
            // Index 2 makes the last role the default; initlanguage must run first because it is
            // what fills the items.
            comboBox1.SelectedIndex = 2;
            // The log query starts one month before today; the end picker keeps its default.
            dateTimePicker1.Value = DateTime.Today.AddMonths(-1);
            // Only a stored "1" checks the box; any other value leaves it unchecked.
            checkBox1.Checked = Sqlite.getconfig("encfr") == "1";
            numericUpDown1.Value = Util.o2i(Sqlite.getconfig("loginbaohutime"));
            // Changing one's own password needs a logged-in user.
            groupBox3.Enabled = Program.loginuserdatatable != null;
            // The filter lists are filled here by calling the tab handler directly, so they are
            // ready before any tab change; the handler ignores its arguments.
            loaddata();
            tabControl1_SelectedIndexChanged(null, null);
        }

        public void initlanguage()
        {
            tabPage1.Text = Language.GetMessage("usermanage", "用户管理");
            tabPage2.Text = Language.GetMessage("qianzhu", "签注");
            tabPage3.Text = Language.GetMessage("shenji", "审计");
            tabPage4.Text = Language.GetMessage("settings", "设置");
            groupBox1.Text = Language.GetMessage("userinfo", "用户信息");
            groupBox2.Text = Language.GetMessage("qianzhu", "签注");
            groupBox3.Text = Language.GetMessage("editpassword", "修改密码");
            label1.Text = Language.GetMessage("username", "用户名");
            label2.Text = Language.GetMessage("truthname", "真实姓名");
            label3.Text = Language.GetMessage("password", "密码");
            label12.Text = Language.GetMessage("newpassword", "新密码");
            label4.Text = label7.Text = Language.GetMessage("repassword", "确认密码");
            label5.Text = Language.GetMessage("zhiwei", "职位");
            label6.Text = Language.GetMessage("role", "角色");
            label11.Text = Language.GetMessage("oldpassword", "原密码");
            label8.Text = Language.GetMessage("kaishishijian", "开始时间");
            label9.Text = Language.GetMessage("jieshushijian", "结束时间");
            label10.Text = Language.GetMessage("caozuo", "操作");
            label13.Text = Language.GetMessage("user", "用户");
            label14.Text = Language.GetMessage("lockminutes", "闲置锁定(分钟, 0 为不锁定)");
            label15.Text = Language.GetMessage("cfrrestart", "更改设置后程序将重新启动");
            button1.Text = button8.Text = Language.GetMessage("new", "新建");
            button2.Text = button9.Text = Language.GetMessage("edit", "修改");
            button3.Text = Language.GetMessage("lockuser", "锁定");
            button4.Text = Language.GetMessage("unlockuser", "解锁");
            button5.Text = Language.GetMessage("resetpassword", "重置密码");
            button6.Text = Language.GetMessage("saveqianzhu", "保存签注");
            button7.Text = Language.GetMessage("editpassword", "修改密码");
            button10.Text = Language.GetMessage("delete", "删除");
            button11.Text = Language.GetMessage("chaxun", "查询");
            button12.Text = Language.GetMessage("save", "保存");
            checkBox1.Text = Language.GetMessage("enablecfr", "启用审计追踪和登录");
            // Clearing the items resets SelectedIndex to -1, so the role choice is saved here and
            // restored after the translated names are added back.
            int i = comboBox1.SelectedIndex;
            comboBox1.Items.Clear();
            foreach (string r in roles) comboBox1.Items.Add(Language.GetMessage(r, ""));
            comboBox1.SelectedIndex = i;
        }

        /// <summary>Reloads the users (keeping the one in the name field selected) and the signature meanings.</summary>
        private void loaddata()
        {
            // Rebinding can move the current row and fire SelectionChanged, and userrow would then
            // overwrite the name field, so the name is read first.
            string name = textBox1.Text;
            dataGridView1.DataSource = Sqlite.getuser();
            foreach (DataGridViewRow r in dataGridView1.Rows)
                if (Util.o2s(r.Cells["name"].Value) == name) dataGridView1.CurrentCell = r.Cells["name"];
            listBox1.Items.Clear();
            checkedListBox1.Items.Clear();
            // Both lists get the same names in the same order, so an index in one matches the same
            // index in the other.
            foreach (DataRow dr in Sqlite.getqianzhu().Rows)
            {
                listBox1.Items.Add(Util.o2s(dr["qz"]));
                checkedListBox1.Items.Add(Util.o2s(dr["qz"]));
            }
            // Selection events fired during rebinding ran before the checked list was refilled, so
            // the fields and check marks are filled again here.
            userrow();
        }

        /// <summary>The log filters: every operation found in the log, every user. Reloaded when the log tab opens.</summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            string all = Language.GetMessage("alloption", "所有操作");
            // The operation list is built from the log itself: for example, logged options A, B, A
            // give [all, A, B]. Because this runs on every tab change, each list is rebuilt and
            // its selection resets.
            comboBox2.DataSource = new[] { all }.Concat(Sqlite.getlog("", "9999", all, "", "").Rows.Cast<DataRow>().Select(r => Util.o2s(r["option"])).Distinct()).ToList();
            // The leading empty entry is passed to getlog as an empty user filter.
            comboBox3.DataSource = new[] { "" }.Concat(Sqlite.getuser().Rows.Cast<DataRow>().Select(r => Util.o2s(r["name"]))).ToList();
        }

        private void dataGridView1_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            headers(dataGridView1, "name|username|用户名", "truthname|truthname|真实姓名", "zhiwei|zhiwei|职位", "rolestr|role|角色",
                "zt|status|状态", "qianzhu|qianzhu|签注", "createtime|createtime|创建时间");
        }

        private void dataGridView2_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            headers(dataGridView2, "sj|sj|时间", "user|user|用户", "option|caozuo|操作", "detail|detail|详情");
        }

        /// <summary>Shows only the listed columns ("column|key|default") with their headers.</summary>
        private void headers(DataGridView g, params string[] cols)
        {
            // All columns are hidden first, so any column that is not listed stays hidden; each
            // listed column must exist in the bound table.
            foreach (DataGridViewColumn c in g.Columns) c.Visible = false;
            foreach (string s in cols)
            {
                string[] a = s.Split('|');
                g.Columns[a[0]].HeaderText = Language.GetMessage(a[1], a[2]);
                g.Columns[a[0]].Visible = true;
            }
        }

        /// <summary>Fills the user fields and the user's signature meanings from the selected row.</summary>
        private void userrow()
        {
            // Returns without changes when the grid is empty or the row is not bound to a
            // DataRowView.
            if (dataGridView1.CurrentRow == null || !(dataGridView1.CurrentRow.DataBoundItem is DataRowView r)) return;
            textBox1.Text = Util.o2s(r["name"]);
            textBox2.Text = Util.o2s(r["truthname"]);
            textBox5.Text = Util.o2s(r["zhiwei"]);
            // The password fields are cleared so passwords typed for one user are not reused for
            // another.
            textBox3.Text = textBox4.Text = "";
            // An unknown role gives IndexOf -1, which Math.Max turns into 0, the first role.
            comboBox1.SelectedIndex = Math.Max(0, Array.IndexOf(roles, Util.o2s(r["role"])));
            // The stored value is comma-separated and matched exactly: "A,B" checks A and B, but
            // "A, B" would not check B.
            string[] qz = Util.o2s(r["qianzhu"]).Split(',');
            for (int i = 0; i < checkedListBox1.Items.Count; i++)
                checkedListBox1.SetItemChecked(i, qz.Contains(checkedListBox1.Items[i].ToString()));
        }

        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            userrow();
        }

        /// <summary>
        /// Sqlite's return codes 2 (empty field), 3 (passwords differ; for a signature meaning: it
        /// exists), 4 (name taken) and 5 (wrong old password) become a message; any other result is
        /// logged and reloads.
        /// </summary>
        private bool done(int r, Button b, string detail, bool qz = false)
        {
            string msg = r == 2 ? Language.GetMessage("emptyfield", "请填写完整")
                : r == 3 && !qz ? Language.GetMessage("passworddiffer", "两次输入的密码不一致")
                : r == 3 || r == 4 ? Language.GetMessage("nametaken", "名称已存在")
                : r == 5 ? Language.GetMessage("oldpassworderr", "原密码错误") : null;
            if (msg != null)
            {
                new 提示框(1, msg).ShowDialog();
                return false;
            }
            // The button caption is logged as the operation, so log entries carry translated text;
            // that is also why the filter list is read back from the log.
            Sqlite.addlog(b.Text, detail);
            loaddata();
            return true;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // The role index is valid here because the constructor and userrow both set it to 0 or
            // more.
            done(Sqlite.newuser(textBox1.Text, textBox2.Text, textBox3.Text, textBox4.Text, textBox5.Text, roles[comboBox1.SelectedIndex]), button1, textBox1.Text);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            done(Sqlite.edituser(textBox1.Text, textBox3.Text, textBox4.Text, textBox5.Text, roles[comboBox1.SelectedIndex]), button2, textBox1.Text);
        }

        private void button3_Click(object sender, EventArgs e)
        {
            done(Sqlite.lockuser(textBox1.Text), button3, textBox1.Text);
        }

        private void button4_Click(object sender, EventArgs e)
        {
            done(Sqlite.unlockuser(textBox1.Text), button4, textBox1.Text);
        }

        private void button5_Click(object sender, EventArgs e)
        {
            // This handler calls done with a fixed 1, so the reset is always logged and the grid
            // reloaded before the new password is shown.
            string np = Sqlite.resetpassword(textBox1.Text);
            done(1, button5, textBox1.Text);
            new 提示框(1, Language.GetMessage("newpassword", "新密码") + ": " + np).ShowDialog();
        }

        private void button6_Click(object sender, EventArgs e)
        {
            // Checked items are joined with commas, the same format userrow splits: for example,
            // checking A and C stores "A,C".
            string qzs = string.Join(",", checkedListBox1.CheckedItems.Cast<object>());
            done(Sqlite.edituserqianzhu(textBox1.Text, qzs), button6, textBox1.Text + ": " + qzs);
        }

        private void button7_Click(object sender, EventArgs e)
        {
            // This handler reads row 0 of the logged-in user table; groupBox3 is disabled when
            // that table is null, so the button can't be reached without a login.
            string name = Util.o2s(Program.loginuserdatatable.Rows[0]["name"]);
            if (done(Sqlite.editpassword(name, textBox6.Text, textBox7.Text, textBox8.Text), button7, name))
            {
                // The fields are cleared only on success, so after an error the user can correct
                // what they typed.
                textBox6.Text = textBox7.Text = textBox8.Text = "";
                new 提示框(1, Language.GetMessage("success", "操作成功")).ShowDialog();
            }
        }

        private void button8_Click(object sender, EventArgs e)
        {
            // Passing true makes code 3 show as "name taken" instead of "passwords differ".
            done(Sqlite.newqianzhu(textBox9.Text), button8, textBox9.Text, true);
        }

        private void button9_Click(object sender, EventArgs e)
        {
            if (listBox1.SelectedItem == null) return;
            // The log detail records the change as "old -> new".
            done(Sqlite.editqianzhu(listBox1.SelectedItem.ToString(), textBox9.Text), button9, listBox1.SelectedItem + " -> " + textBox9.Text, true);
        }

        private void button10_Click(object sender, EventArgs e)
        {
            if (listBox1.SelectedItem == null) return;
            done(Sqlite.delqianzhu(listBox1.SelectedItem.ToString()), button10, listBox1.SelectedItem.ToString(), true);
        }

        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected name is copied into the box, so an edit starts from the current name.
            if (listBox1.SelectedItem != null) textBox9.Text = listBox1.SelectedItem.ToString();
        }

        private void button11_Click(object sender, EventArgs e)
        {
            // The date range covers whole days: it runs from midnight of the start date to
            // 23:59:59 of the end date.
            dataGridView2.DataSource = Sqlite.getlog(dateTimePicker1.Value.ToString("yyyy-MM-dd 00:00:00"), dateTimePicker2.Value.ToString("yyyy-MM-dd 23:59:59"),
                comboBox2.Text, comboBox3.Text, "");
        }

        private void button12_Click(object sender, EventArgs e)
        {
            string en = checkBox1.Checked ? "1" : "0";
            int minutes = (int)numericUpDown1.Value;
            // If both settings are unchanged, for example "1" stored and the box still checked
            // with the same minutes, the handler returns without logging or restarting.
            if (en == Util.o2i(Sqlite.getconfig("encfr")).ToString() && minutes == Util.o2i(Sqlite.getconfig("loginbaohutime"))) return;
            // Logged before saving: addlog needs encfr as it was (on only with a user logged in).
            Sqlite.addlog(button12.Text, "encfr=" + en + ", loginbaohutime=" + minutes);
            // The minutes are saved before encfr; both saves happen before the restart, which then
            // reads the new values.
            Sqlite.saveconfig("loginbaohutime", minutes);
            Sqlite.saveconfig("encfr", en);
            // Both settings are read at start (播放页 and FrmMain_Load).
            frmmain.restart();
        }
    }
}
