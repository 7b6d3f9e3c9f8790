using System;
using System.Drawing;
using System.Windows.Forms;

namespace IMMIS
{
    partial class Form_Con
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
            this.textBox2 = new TextBox();
            this.label4 = new Label();
            this.dateTimePicker1 = new DateTimePicker();
            this.label5 = new Label();
            this.dateTimePicker2 = new DateTimePicker();
            this.label6 = new Label();
            this.comboBox2 = new ComboBox();
            this.label7 = new Label();
            this.textBox3 = new TextBox();
            this.label8 = new Label();
            this.textBox4 = new TextBox();
            this.label9 = new Label();
            this.comboBox3 = new ComboBox();
            this.button1 = new Button();
            this.button2 = new Button();
            this.SuspendLayout();
            this.label1.Location = new Point(12, 18);
            this.label1.Text = "集中器号";
            this.textBox1.Location = new Point(115, 15);
            this.textBox1.Size = new Size(200, 21);
            this.label2.Location = new Point(12, 48);
            this.label2.Text = "类型";
            this.comboBox1.Location = new Point(115, 45);
            this.comboBox1.Size = new Size(200, 21);
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.Items.AddRange(new object[] { "MBUS", "DTU", "GPRSM" });
            this.label3.Location = new Point(12, 78);
            this.label3.Text = "SIM卡号";
            this.textBox2.Location = new Point(115, 75);
            this.textBox2.Size = new Size(200, 21);
            this.label4.Location = new Point(12, 108);
            this.label4.Text = "生产日期";
            this.dateTimePicker1.Location = new Point(115, 105);
            this.dateTimePicker1.Size = new Size(200, 21);
            this.dateTimePicker1.Format = DateTimePickerFormat.Short;
            this.label5.Location = new Point(12, 138);
            this.label5.Text = "安装日期";
            this.dateTimePicker2.Location = new Point(115, 135);
            this.dateTimePicker2.Size = new Size(200, 21);
            this.dateTimePicker2.Format = DateTimePickerFormat.Short;
            this.label6.Location = new Point(12, 168);
            this.label6.Text = "区域";
            this.comboBox2.Location = new Point(115, 165);
            this.comboBox2.Size = new Size(200, 21);
            this.comboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.label7.Location = new Point(12, 198);
            this.label7.Text = "地址";
            this.textBox3.Location = new Point(115, 195);
            this.textBox3.Size = new Size(200, 21);
            this.label8.Location = new Point(12, 228);
            this.label8.Text = "备注";
            this.textBox4.Location = new Point(115, 225);
            this.textBox4.Size = new Size(200, 21);
            this.label9.Location = new Point(12, 258);
            this.label9.Text = "定时方案";
            this.comboBox3.Location = new Point(115, 255);
            this.comboBox3.Size = new Size(200, 21);
            this.comboBox3.DropDownStyle = ComboBoxStyle.DropDownList;
            this.button1.Location = new Point(150, 290);
            this.button1.Text = "保存";
            this.button1.Click += new EventHandler(this.button1_Click);
            this.button2.Location = new Point(240, 290);
            this.button2.Text = "取消";
            this.button2.Click += new EventHandler(this.button2_Click);
            this.ClientSize = new Size(330, 325);
            this.Controls.AddRange(new Control[] {
                this.label1, this.textBox1, this.label2, this.comboBox1, this.label3, this.textBox2, this.label4, this.dateTimePicker1, this.label5, this.dateTimePicker2, this.label6, this.comboBox2, this.label7, this.textBox3, this.label8, this.textBox4, this.label9, this.comboBox3, this.button1, this.button2 });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "添加集中器";
            this.Load += new EventHandler(this.Form_Con_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Label label1;
        private TextBox textBox1;
        private Label label2;
        private ComboBox comboBox1;
        private Label label3;
        private TextBox textBox2;
        private Label label4;
        private DateTimePicker dateTimePicker1;
        private Label label5;
        private DateTimePicker dateTimePicker2;
        private Label label6;
        private ComboBox comboBox2;
        private Label label7;
        private TextBox textBox3;
        private Label label8;
        private TextBox textBox4;
        private Label label9;
        private ComboBox comboBox3;
        private Button button1;
        private Button button2;
    }
}
