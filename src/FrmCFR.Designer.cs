namespace BellaTor
{
    partial class FrmCFR
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.checkedListBox1 = new System.Windows.Forms.CheckedListBox();
            this.button6 = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.textBox6 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.textBox7 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textBox8 = new System.Windows.Forms.TextBox();
            this.button7 = new System.Windows.Forms.Button();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.textBox9 = new System.Windows.Forms.TextBox();
            this.button8 = new System.Windows.Forms.Button();
            this.button9 = new System.Windows.Forms.Button();
            this.button10 = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.label9 = new System.Windows.Forms.Label();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.label10 = new System.Windows.Forms.Label();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.comboBox3 = new System.Windows.Forms.ComboBox();
            this.button11 = new System.Windows.Forms.Button();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.label14 = new System.Windows.Forms.Label();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.button12 = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            this.tabControl1.Name = "tabControl1";
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.dataGridView1);
            this.tabPage1.Controls.Add(this.panel1);
            this.tabPage1.Name = "tabPage1";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.listBox1);
            this.tabPage2.Controls.Add(this.textBox9);
            this.tabPage2.Controls.Add(this.button8);
            this.tabPage2.Controls.Add(this.button9);
            this.tabPage2.Controls.Add(this.button10);
            this.tabPage2.Name = "tabPage2";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.dataGridView2);
            this.tabPage3.Controls.Add(this.panel2);
            this.tabPage3.Name = "tabPage3";
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.checkBox1);
            this.tabPage4.Controls.Add(this.label14);
            this.tabPage4.Controls.Add(this.numericUpDown1);
            this.tabPage4.Controls.Add(this.button12);
            this.tabPage4.Controls.Add(this.label15);
            this.tabPage4.Name = "tabPage4";
            // 
            // dataGridView1
            // 
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.SelectionChanged += new System.EventHandler(this.dataGridView1_SelectionChanged);
            this.dataGridView1.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dataGridView1_DataBindingComplete);
            this.dataGridView1.Name = "dataGridView1";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.groupBox3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.AutoScroll = true;
            this.panel1.Size = new System.Drawing.Size(335, 600);
            this.panel1.Name = "panel1";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.textBox1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.textBox2);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.textBox3);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.textBox4);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.textBox5);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.comboBox1);
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.button2);
            this.groupBox1.Controls.Add(this.button3);
            this.groupBox1.Controls.Add(this.button4);
            this.groupBox1.Controls.Add(this.button5);
            this.groupBox1.Location = new System.Drawing.Point(5, 5);
            this.groupBox1.Size = new System.Drawing.Size(320, 305);
            this.groupBox1.Name = "groupBox1";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.checkedListBox1);
            this.groupBox2.Controls.Add(this.button6);
            this.groupBox2.Location = new System.Drawing.Point(5, 315);
            this.groupBox2.Size = new System.Drawing.Size(320, 170);
            this.groupBox2.Name = "groupBox2";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.textBox6);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.textBox7);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.textBox8);
            this.groupBox3.Controls.Add(this.button7);
            this.groupBox3.Location = new System.Drawing.Point(5, 490);
            this.groupBox3.Size = new System.Drawing.Size(320, 170);
            this.groupBox3.Name = "groupBox3";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 28);
            this.label1.AutoSize = true;
            this.label1.Name = "label1";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(100, 25);
            this.textBox1.Size = new System.Drawing.Size(205, 25);
            this.textBox1.Name = "textBox1";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(10, 63);
            this.label2.AutoSize = true;
            this.label2.Name = "label2";
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(100, 60);
            this.textBox2.Size = new System.Drawing.Size(205, 25);
            this.textBox2.Name = "textBox2";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(10, 98);
            this.label3.AutoSize = true;
            this.label3.Name = "label3";
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(100, 95);
            this.textBox3.Size = new System.Drawing.Size(205, 25);
            this.textBox3.PasswordChar = '*';
            this.textBox3.Name = "textBox3";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(10, 133);
            this.label4.AutoSize = true;
            this.label4.Name = "label4";
            // 
            // textBox4
            // 
            this.textBox4.Location = new System.Drawing.Point(100, 130);
            this.textBox4.Size = new System.Drawing.Size(205, 25);
            this.textBox4.PasswordChar = '*';
            this.textBox4.Name = "textBox4";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(10, 168);
            this.label5.AutoSize = true;
            this.label5.Name = "label5";
            // 
            // textBox5
            // 
            this.textBox5.Location = new System.Drawing.Point(100, 165);
            this.textBox5.Size = new System.Drawing.Size(205, 25);
            this.textBox5.Name = "textBox5";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(10, 203);
            this.label6.AutoSize = true;
            this.label6.Name = "label6";
            // 
            // comboBox1
            // 
            this.comboBox1.Location = new System.Drawing.Point(100, 200);
            this.comboBox1.Size = new System.Drawing.Size(205, 25);
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.Name = "comboBox1";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(10, 240);
            this.button1.Size = new System.Drawing.Size(95, 30);
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.button1.Name = "button1";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(110, 240);
            this.button2.Size = new System.Drawing.Size(95, 30);
            this.button2.Click += new System.EventHandler(this.button2_Click);
            this.button2.Name = "button2";
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(210, 240);
            this.button3.Size = new System.Drawing.Size(95, 30);
            this.button3.Click += new System.EventHandler(this.button3_Click);
            this.button3.Name = "button3";
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(10, 273);
            this.button4.Size = new System.Drawing.Size(95, 30);
            this.button4.Click += new System.EventHandler(this.button4_Click);
            this.button4.Name = "button4";
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(110, 273);
            this.button5.Size = new System.Drawing.Size(95, 30);
            this.button5.Click += new System.EventHandler(this.button5_Click);
            this.button5.Name = "button5";
            // 
            // checkedListBox1
            // 
            this.checkedListBox1.Location = new System.Drawing.Point(10, 22);
            this.checkedListBox1.Size = new System.Drawing.Size(300, 105);
            this.checkedListBox1.CheckOnClick = true;
            this.checkedListBox1.Name = "checkedListBox1";
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(10, 132);
            this.button6.Size = new System.Drawing.Size(120, 30);
            this.button6.Click += new System.EventHandler(this.button6_Click);
            this.button6.Name = "button6";
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(10, 28);
            this.label11.AutoSize = true;
            this.label11.Name = "label11";
            // 
            // textBox6
            // 
            this.textBox6.Location = new System.Drawing.Point(100, 25);
            this.textBox6.Size = new System.Drawing.Size(205, 25);
            this.textBox6.PasswordChar = '*';
            this.textBox6.Name = "textBox6";
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(10, 63);
            this.label12.AutoSize = true;
            this.label12.Name = "label12";
            // 
            // textBox7
            // 
            this.textBox7.Location = new System.Drawing.Point(100, 60);
            this.textBox7.Size = new System.Drawing.Size(205, 25);
            this.textBox7.PasswordChar = '*';
            this.textBox7.Name = "textBox7";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(10, 98);
            this.label7.AutoSize = true;
            this.label7.Name = "label7";
            // 
            // textBox8
            // 
            this.textBox8.Location = new System.Drawing.Point(100, 95);
            this.textBox8.Size = new System.Drawing.Size(205, 25);
            this.textBox8.PasswordChar = '*';
            this.textBox8.Name = "textBox8";
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(100, 130);
            this.button7.Size = new System.Drawing.Size(120, 30);
            this.button7.Click += new System.EventHandler(this.button7_Click);
            this.button7.Name = "button7";
            // 
            // listBox1
            // 
            this.listBox1.Location = new System.Drawing.Point(10, 10);
            this.listBox1.Size = new System.Drawing.Size(300, 400);
            this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
            this.listBox1.Name = "listBox1";
            // 
            // textBox9
            // 
            this.textBox9.Location = new System.Drawing.Point(330, 10);
            this.textBox9.Size = new System.Drawing.Size(300, 25);
            this.textBox9.Name = "textBox9";
            // 
            // button8
            // 
            this.button8.Location = new System.Drawing.Point(330, 45);
            this.button8.Size = new System.Drawing.Size(95, 30);
            this.button8.Click += new System.EventHandler(this.button8_Click);
            this.button8.Name = "button8";
            // 
            // button9
            // 
            this.button9.Location = new System.Drawing.Point(435, 45);
            this.button9.Size = new System.Drawing.Size(95, 30);
            this.button9.Click += new System.EventHandler(this.button9_Click);
            this.button9.Name = "button9";
            // 
            // button10
            // 
            this.button10.Location = new System.Drawing.Point(540, 45);
            this.button10.Size = new System.Drawing.Size(95, 30);
            this.button10.Click += new System.EventHandler(this.button10_Click);
            this.button10.Name = "button10";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label8);
            this.panel2.Controls.Add(this.dateTimePicker1);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.dateTimePicker2);
            this.panel2.Controls.Add(this.label10);
            this.panel2.Controls.Add(this.comboBox2);
            this.panel2.Controls.Add(this.label13);
            this.panel2.Controls.Add(this.comboBox3);
            this.panel2.Controls.Add(this.button11);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Size = new System.Drawing.Size(900, 45);
            this.panel2.Name = "panel2";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(10, 14);
            this.label8.AutoSize = true;
            this.label8.Name = "label8";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new System.Drawing.Point(85, 10);
            this.dateTimePicker1.Size = new System.Drawing.Size(130, 25);
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker1.Name = "dateTimePicker1";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(230, 14);
            this.label9.AutoSize = true;
            this.label9.Name = "label9";
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.Location = new System.Drawing.Point(305, 10);
            this.dateTimePicker2.Size = new System.Drawing.Size(130, 25);
            this.dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker2.Name = "dateTimePicker2";
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(450, 14);
            this.label10.AutoSize = true;
            this.label10.Name = "label10";
            // 
            // comboBox2
            // 
            this.comboBox2.Location = new System.Drawing.Point(525, 10);
            this.comboBox2.Size = new System.Drawing.Size(150, 25);
            this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox2.Name = "comboBox2";
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(690, 14);
            this.label13.AutoSize = true;
            this.label13.Name = "label13";
            // 
            // comboBox3
            // 
            this.comboBox3.Location = new System.Drawing.Point(765, 10);
            this.comboBox3.Size = new System.Drawing.Size(120, 25);
            this.comboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox3.Name = "comboBox3";
            // 
            // button11
            // 
            this.button11.Location = new System.Drawing.Point(900, 8);
            this.button11.Size = new System.Drawing.Size(95, 30);
            this.button11.Click += new System.EventHandler(this.button11_Click);
            this.button11.Name = "button11";
            // 
            // dataGridView2
            // 
            this.dataGridView2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView2.ReadOnly = true;
            this.dataGridView2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView2.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dataGridView2_DataBindingComplete);
            this.dataGridView2.Name = "dataGridView2";
            // 
            // checkBox1
            // 
            this.checkBox1.Location = new System.Drawing.Point(20, 20);
            this.checkBox1.AutoSize = true;
            this.checkBox1.Name = "checkBox1";
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(20, 60);
            this.label14.AutoSize = true;
            this.label14.Name = "label14";
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Location = new System.Drawing.Point(300, 57);
            this.numericUpDown1.Size = new System.Drawing.Size(80, 25);
            this.numericUpDown1.Maximum = new decimal(new int[] { 1440, 0, 0, 0 });
            this.numericUpDown1.Name = "numericUpDown1";
            // 
            // button12
            // 
            this.button12.Location = new System.Drawing.Point(20, 100);
            this.button12.Size = new System.Drawing.Size(95, 30);
            this.button12.Click += new System.EventHandler(this.button12_Click);
            this.button12.Name = "button12";
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(130, 107);
            this.label15.AutoSize = true;
            this.label15.Name = "label15";
            // 
            // FrmCFR
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.tabControl1);
            this.Name = "FrmCFR";
            this.Text = "21 CFR";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBox5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.CheckedListBox checkedListBox1;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox textBox6;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox textBox7;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBox8;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.TextBox textBox9;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.Button button10;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.DateTimePicker dateTimePicker2;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox comboBox3;
        private System.Windows.Forms.Button button11;
        private System.Windows.Forms.DataGridView dataGridView2;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.Button button12;
        private System.Windows.Forms.Label label15;
    }
}
