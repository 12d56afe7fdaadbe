/*
 * Test form whose button asks for a PDF path, loads a log file from a fixed local path through
 * FileManage.getbypath, and passes it to PdfGenerator.
 */
using System;
using System.Windows.Forms;

namespace BellaTor
{
    public partial class FormTest : Form
    {
        public FormTest()
        {
            InitializeComponent();
        }

        private void FormTest_Paint(object sender, PaintEventArgs e)
        {

        }

        private void button1_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "pdf(*.pdf)|*.pdf";
            sfd.CheckFileExists = false;
            sfd.CheckPathExists = false;
            sfd.FilterIndex = 0;
            sfd.RestoreDirectory = true;
            sfd.CreatePrompt = false;
            // When the language file has no entry for "savefile", GetMessage returns the Chinese
            // text given here.
            sfd.Title = Language.GetMessage("savefile", "保存文件");
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                string filename = sfd.FileName;
                PdfGenerator pg = new PdfGenerator();
                // Any read, decrypt or generation failure is not caught, so "ok" shows only after
                // Generate returns.
                pg.model = FileManage.getbypath("C:\\Users\\demo\\Desktop\\1.dlog");
                pg.Generate(filename);
                MessageBox.Show("ok");
            }
        }
    }
}
