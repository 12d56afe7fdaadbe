/*
 * Edits the storage and transport templates. The grid shows what Sqlite.querytemplate returns, and
 * clicking a row copies that template into the fields. Save builds an mtemplate from the fields,
 * and delete removes the current row's template by its Chinese name. Each change reloads the whole
 * list.
 */
using System;
using System.Windows.Forms;

namespace BellaTor
{
    /// <summary>
    /// The storage / transport templates table. A template is keyed by its Chinese name: saving
    /// an existing name replaces that template.
    /// </summary>
    public partial class 系统设置 : Form
    {
        public 系统设置()
        {
            InitializeComponent();
            initlanguage();
            加载();
        }

        public void initlanguage()
        {
            Text = Language.GetMessage("xitongshezhi", "系统设置");
            groupBox模板.Text = Language.GetMessage("cunchuyunshumuban", "存储 / 运输模板");
            // The chained assignment gives each field label and its grid column header the same
            // text.
            label类型.Text = col类型.HeaderText = Language.GetMessage("leixing", "类型");
            label中文名称.Text = col中文名称.HeaderText = Language.GetMessage("zhongwenmingcheng", "中文名称");
            label英文名称.Text = col英文名称.HeaderText = Language.GetMessage("yingwenmingcheng", "英文名称");
            label存储.Text = col存储.HeaderText = Language.GetMessage("cunchu", "存储");
            label短途运输.Text = col短途运输.HeaderText = Language.GetMessage("duantuyunshu", "短途运输");
            label长途运输.Text = col长途运输.HeaderText = Language.GetMessage("changtuyunshu", "长途运输");
            button保存.Text = Language.GetMessage("baocun", "保存");
            button删除.Text = Language.GetMessage("shanchu", "删除");
        }

        /// <summary>Lists the templates by type.</summary>
        private void 加载()
        {
            // Columns bind to mtemplate properties by DataPropertyName. The casts in the delete
            // and click handlers assume every bound item is an mtemplate.
            dataGridView1.DataSource = Sqlite.querytemplate();
        }

        private void button保存_Click(object sender, EventArgs e)
        {
            // The up-down value is a decimal and is cast to int. The fields are left filled after
            // saving.
            Sqlite.addtemplate(new mtemplate
            {
                typeid = (int)numericUpDown类型.Value,
                chname = textBox中文名称.Text,
                enname = textBox英文名称.Text,
                storage = textBox存储.Text,
                shorttransport = textBox短途运输.Text,
                longtransport = textBox长途运输.Text
            });
            加载();
        }

        private void button删除_Click(object sender, EventArgs e)
        {
            // CurrentRow is null when the list is empty. Deleting asks for no confirmation.
            if (dataGridView1.CurrentRow == null) return;
            Sqlite.deltemplate(((mtemplate)dataGridView1.CurrentRow.DataBoundItem).chname);
            加载();
        }

        /// <summary>A clicked row fills the fields, ready to be changed and saved again.</summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on the column header gives row index -1.
            if (e.RowIndex < 0) return;
            mtemplate m = (mtemplate)dataGridView1.Rows[e.RowIndex].DataBoundItem;
            numericUpDown类型.Value = m.typeid;
            textBox中文名称.Text = m.chname;
            textBox英文名称.Text = m.enname;
            textBox存储.Text = m.storage;
            textBox短途运输.Text = m.shorttransport;
            textBox长途运输.Text = m.longtransport;
        }
    }
}
