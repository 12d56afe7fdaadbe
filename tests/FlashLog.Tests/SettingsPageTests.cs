/*
 * Drives the 系统设置 template form through its private controls and click handlers, found by
 * reflection, against the SQLite database that Sqlite.makedb prepares. One test adds, replaces and
 * deletes templates and then checks the result on a freshly opened form. The other opens the form
 * as an MDI child of FrmMain and checks that toggling the language relabels it while it is open,
 * then restores Chinese for later tests.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BellaTor;
using Xunit;

namespace FlashLog.Tests
{
    public class SettingsPageTests
    {
        /// <summary>
        /// Reads a private instance field by name; if the field is renamed, GetField returns null
        /// and the call throws.
        /// </summary>
        static T Get<T>(object o, string field) =>
            (T)o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        /// <summary>
        /// Invokes the private handler named button + "_Click" with a null sender and empty event
        /// args, as a click would.
        /// </summary>
        static void Click(object o, string button) =>
            o.GetType().GetMethod(button + "_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { null, EventArgs.Empty });

        /// <summary>
        /// Fills every template field, derives the English name from the Chinese one, then presses
        /// save, so each call adds or replaces one template keyed by its Chinese name.
        /// </summary>
        static void Save(系统设置 f, int type, string ch, string storage)
        {
            Get<NumericUpDown>(f, "numericUpDown类型").Value = type;
            Get<TextBox>(f, "textBox中文名称").Text = ch;
            Get<TextBox>(f, "textBox英文名称").Text = ch + "-en";
            Get<TextBox>(f, "textBox存储").Text = storage;
            Get<TextBox>(f, "textBox短途运输").Text = "short";
            Get<TextBox>(f, "textBox长途运输").Text = "long";
            Click(f, "button保存");
        }

        /// <summary>
        /// Reads the mtemplate behind each grid row and keeps only names that start with this run's
        /// tag, so rows left by other runs in the shared database are ignored; each entry is
        /// "typeid chname enname storage".
        /// </summary>
        static string[] Listed(系统设置 f, string tag) =>
            Get<DataGridView>(f, "dataGridView1").Rows.Cast<DataGridViewRow>().Select(r => (mtemplate)r.DataBoundItem)
                .Where(m => m.chname.StartsWith(tag)).Select(m => m.typeid + " " + m.chname + " " + m.enname + " " + m.storage).ToArray();

        [Fact]
        public void TemplatesAreAddedReplacedDeletedAndKept()
        {
            Sqlite.makedb();
            // Eight hex characters from a new GUID make this run's template names unique.
            string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
            var f = new 系统设置();
            f.Show();
            Save(f, 2, tag + "冷藏", "2-8");
            Save(f, 1, tag + "冷冻", "-20");
            // Saving 冷藏 again replaces the earlier template instead of adding a second one: the
            // list holds two entries, and 冷藏 now has type 1 and storage 2-10.
            Save(f, 1, tag + "冷藏", "2-10");
            Assert.Equal(new[] { "1 " + tag + "冷冻 " + tag + "冷冻-en -20", "1 " + tag + "冷藏 " + tag + "冷藏-en 2-10" }, Listed(f, tag));

            var grid = Get<DataGridView>(f, "dataGridView1");
            // The delete handler acts on the row of the current cell, so the test moves
            // CurrentCell to the 冷冻 row first.
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => ((mtemplate)r.DataBoundItem).chname == tag + "冷冻").Cells[0];
            Click(f, "button删除");
            f.Close();

            // A new form reloads from the database, which shows that the delete was stored and
            // that 冷藏 was kept.
            Assert.Equal(new[] { "1 " + tag + "冷藏 " + tag + "冷藏-en 2-10" }, Listed(new 系统设置(), tag));
        }

        [Fact]
        public void LanguageSwitchRelabelsTheOpenWindow()
        {
            Sqlite.makedb();
            var main = new FrmMain();
            // Reading Handle creates the main window's handle before the menu handler opens the
            // child form inside it.
            IntPtr h = main.Handle;
            typeof(FrmMain).GetMethod("系统设置ToolStripMenuItem_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { null, EventArgs.Empty });
            var f = (系统设置)main.MdiChildren.Single(c => c.Name == "系统设置");
            // The same handler toggles the language on each call: the first call is expected to
            // switch to English and the second to switch back.
            var toEnglish = main.GetType().GetMethod("toolStripButton中文_Click", BindingFlags.NonPublic | BindingFlags.Instance);
            try
            {
                toEnglish.Invoke(main, new object[] { null, EventArgs.Empty });
                Assert.Equal("Save", Get<Button>(f, "button保存").Text);
                Assert.Equal("System settings", f.Text);
                toEnglish.Invoke(main, new object[] { null, EventArgs.Empty });
                Assert.Equal("保存", Get<Button>(f, "button保存").Text);
            }
            finally
            {
                // Runs even after a failed assert, so the global language is back to Chinese and
                // the main window is disposed before other tests run.
                Program.ischinese = true;
                main.Dispose();
            }
        }
    }
}
