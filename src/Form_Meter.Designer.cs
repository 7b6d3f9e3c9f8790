using System;
using System.Drawing;
using System.Windows.Forms;

namespace IMMIS
{
    partial class Form_Meter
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
            this.label1 = new Label();
            this.textBox1 = new TextBox();
            this.label2 = new Label();
            this.comboBox1 = new ComboBox();
            this.label3 = new Label();
            this.comboBox2 = new ComboBox();
            this.label4 = new Label();
            this.comboBox6 = new ComboBox();
            this.label5 = new Label();
            this.comboBox7 = new ComboBox();
            this.label6 = new Label();
            this.comboBox8 = new ComboBox();
            this.label7 = new Label();
            this.comboBox9 = new ComboBox();
            this.label8 = new Label();
            this.comboBox3 = new ComboBox();
            this.label9 = new Label();
            this.comboBox4 = new ComboBox();
            this.label10 = new Label();
            this.comboBox5 = new ComboBox();
            this.label11 = new Label();
            this.dateTimePicker1 = new DateTimePicker();
            this.label12 = new Label();
            this.dateTimePicker2 = new DateTimePicker();
            this.label13 = new Label();
            this.textBox2 = new TextBox();
            this.label14 = new Label();
            this.textBox3 = new TextBox();
            this.button1 = new Button();
            this.button2 = new Button();
            this.SuspendLayout();
            this.label1.Location = new Point(12, 18);
            this.label1.Text = "表号";
            this.textBox1.Location = new Point(115, 15);
            this.textBox1.Size = new Size(160, 21);
            this.textBox1.KeyPress += new KeyPressEventHandler(this.textBox1_KeyPress);
            this.label2.Location = new Point(12, 48);
            this.label2.Text = "集中器";
            this.comboBox1.Location = new Point(115, 45);
            this.comboBox1.Size = new Size(160, 21);
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.label3.Location = new Point(12, 78);
            this.label3.Text = "用户";
            this.comboBox2.Location = new Point(115, 75);
            this.comboBox2.Size = new Size(160, 21);
            this.comboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.label4.Location = new Point(12, 108);
            this.label4.Text = "类型";
            this.comboBox6.Location = new Point(115, 105);
            this.comboBox6.Size = new Size(160, 21);
            this.comboBox6.DropDownStyle = ComboBoxStyle.DropDownList;
            this.label5.Location = new Point(12, 138);
            this.label5.Text = "协议";
            this.comboBox7.Location = new Point(115, 135);
            this.comboBox7.Size = new Size(160, 21);
            this.comboBox7.DropDownStyle = ComboBoxStyle.DropDownList;
            this.label6.Location = new Point(12, 168);
            this.label6.Text = "通道";
            this.comboBox8.Location = new Point(115, 165);
            this.comboBox8.Size = new Size(160, 21);
            this.comboBox8.DropDownStyle = ComboBoxStyle.DropDownList;
            this.label7.Location = new Point(12, 198);
            this.label7.Text = "水价";
            this.comboBox9.Location = new Point(115, 195);
            this.comboBox9.Size = new Size(160, 21);
            this.comboBox9.DropDownStyle = ComboBoxStyle.DropDownList;
            this.label8.Location = new Point(295, 18);
            this.label8.Text = "小区";
            this.comboBox3.Location = new Point(398, 15);
            this.comboBox3.Size = new Size(160, 21);
            this.comboBox3.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox3.SelectedIndexChanged += new EventHandler(this.comboBox3_SelectedIndexChanged);
            this.label9.Location = new Point(295, 48);
            this.label9.Text = "楼栋";
            this.comboBox4.Location = new Point(398, 45);
            this.comboBox4.Size = new Size(160, 21);
            this.comboBox4.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox4.SelectedIndexChanged += new EventHandler(this.comboBox4_SelectedIndexChanged);
            this.label10.Location = new Point(295, 78);
            this.label10.Text = "单元";
            this.comboBox5.Location = new Point(398, 75);
            this.comboBox5.Size = new Size(160, 21);
            this.comboBox5.DropDownStyle = ComboBoxStyle.DropDownList;
            this.label11.Location = new Point(295, 108);
            this.label11.Text = "生产日期";
            this.dateTimePicker1.Location = new Point(398, 105);
            this.dateTimePicker1.Size = new Size(160, 21);
            this.dateTimePicker1.Format = DateTimePickerFormat.Short;
            this.label12.Location = new Point(295, 138);
            this.label12.Text = "安装日期";
            this.dateTimePicker2.Location = new Point(398, 135);
            this.dateTimePicker2.Size = new Size(160, 21);
            this.dateTimePicker2.Format = DateTimePickerFormat.Short;
            this.label13.Location = new Point(295, 168);
            this.label13.Text = "地址";
            this.textBox2.Location = new Point(398, 165);
            this.textBox2.Size = new Size(160, 21);
            this.label14.Location = new Point(295, 198);
            this.label14.Text = "备注";
            this.textBox3.Location = new Point(398, 195);
            this.textBox3.Size = new Size(160, 21);
            this.button1.Location = new Point(393, 235);
            this.button1.Text = "保存";
            this.button1.Click += new EventHandler(this.button1_Click);
            this.button2.Location = new Point(483, 235);
            this.button2.Text = "取消";
            this.button2.Click += new EventHandler(this.button2_Click);
            this.ClientSize = new Size(575, 275);
            this.Controls.AddRange(new Control[] {
                this.label1, this.textBox1, this.label2, this.comboBox1, this.label3, this.comboBox2, this.label4, this.comboBox6, this.label5, this.comboBox7, this.label6, this.comboBox8, this.label7, this.comboBox9, this.label8, this.comboBox3, this.label9, this.comboBox4, this.label10, this.comboBox5, this.label11, this.dateTimePicker1, this.label12, this.dateTimePicker2, this.label13, this.textBox2, this.label14, this.textBox3, this.button1, this.button2 });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "添加表具";
            this.Load += new EventHandler(this.Form_Meter_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Label label1;
        private TextBox textBox1;
        private Label label2;
        private ComboBox comboBox1;
        private Label label3;
        private ComboBox comboBox2;
        private Label label4;
        private ComboBox comboBox6;
        private Label label5;
        private ComboBox comboBox7;
        private Label label6;
        private ComboBox comboBox8;
        private Label label7;
        private ComboBox comboBox9;
        private Label label8;
        private ComboBox comboBox3;
        private Label label9;
        private ComboBox comboBox4;
        private Label label10;
        private ComboBox comboBox5;
        private Label label11;
        private DateTimePicker dateTimePicker1;
        private Label label12;
        private DateTimePicker dateTimePicker2;
        private Label label13;
        private TextBox textBox2;
        private Label label14;
        private TextBox textBox3;
        private Button button1;
        private Button button2;
    }
}
