using System;
using System.Drawing;
using System.Windows.Forms;

namespace IMMIS
{
    partial class Form_Timing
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
            this.textBox2 = new TextBox();
            this.label3 = new Label();
            this.checkBox1 = new CheckBox();
            this.checkBox2 = new CheckBox();
            this.checkBox3 = new CheckBox();
            this.checkBox4 = new CheckBox();
            this.checkBox5 = new CheckBox();
            this.checkBox6 = new CheckBox();
            this.checkBox7 = new CheckBox();
            this.label4 = new Label();
            this.dateTimePicker1 = new DateTimePicker();
            this.button1 = new Button();
            this.button2 = new Button();
            this.SuspendLayout();
            this.label1.Location = new Point(12, 18);
            this.label1.Text = "方案名称";
            this.textBox1.Location = new Point(115, 15);
            this.textBox1.Size = new Size(200, 21);
            this.label2.Location = new Point(12, 48);
            this.label2.Text = "备注";
            this.textBox2.Location = new Point(115, 45);
            this.textBox2.Size = new Size(200, 21);
            this.label3.Location = new Point(12, 78);
            this.label3.Text = "星期";
            this.checkBox1.Location = new Point(115, 78);
            this.checkBox1.Size = new Size(45, 20);
            this.checkBox1.Text = "一";
            this.checkBox2.Location = new Point(160, 78);
            this.checkBox2.Size = new Size(45, 20);
            this.checkBox2.Text = "二";
            this.checkBox3.Location = new Point(205, 78);
            this.checkBox3.Size = new Size(45, 20);
            this.checkBox3.Text = "三";
            this.checkBox4.Location = new Point(250, 78);
            this.checkBox4.Size = new Size(45, 20);
            this.checkBox4.Text = "四";
            this.checkBox5.Location = new Point(115, 103);
            this.checkBox5.Size = new Size(45, 20);
            this.checkBox5.Text = "五";
            this.checkBox6.Location = new Point(160, 103);
            this.checkBox6.Size = new Size(45, 20);
            this.checkBox6.Text = "六";
            this.checkBox7.Location = new Point(205, 103);
            this.checkBox7.Size = new Size(45, 20);
            this.checkBox7.Text = "日";
            this.label4.Location = new Point(12, 138);
            this.label4.Text = "时间";
            this.dateTimePicker1.Location = new Point(115, 135);
            this.dateTimePicker1.Size = new Size(200, 21);
            this.dateTimePicker1.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker1.CustomFormat = "HH:mm";
            this.dateTimePicker1.ShowUpDown = true;
            this.button1.Location = new Point(150, 170);
            this.button1.Text = "保存";
            this.button1.Click += new EventHandler(this.button1_Click);
            this.button2.Location = new Point(240, 170);
            this.button2.Text = "取消";
            this.button2.Click += new EventHandler(this.button2_Click);
            this.ClientSize = new Size(330, 205);
            this.Controls.AddRange(new Control[] {
                this.label1, this.textBox1, this.label2, this.textBox2, this.label3, this.checkBox1, this.checkBox2, this.checkBox3, this.checkBox4, this.checkBox5, this.checkBox6, this.checkBox7, this.label4, this.dateTimePicker1, this.button1, this.button2 });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "添加定时方案";
            this.Load += new EventHandler(this.Form_Timing_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Label label1;
        private TextBox textBox1;
        private Label label2;
        private TextBox textBox2;
        private Label label3;
        private CheckBox checkBox1;
        private CheckBox checkBox2;
        private CheckBox checkBox3;
        private CheckBox checkBox4;
        private CheckBox checkBox5;
        private CheckBox checkBox6;
        private CheckBox checkBox7;
        private Label label4;
        private DateTimePicker dateTimePicker1;
        private Button button1;
        private Button button2;
    }
}
