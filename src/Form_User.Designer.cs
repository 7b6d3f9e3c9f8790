using System;
using System.Drawing;
using System.Windows.Forms;

namespace IMMIS
{
    partial class Form_User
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
            this.textBox3 = new TextBox();
            this.label4 = new Label();
            this.textBox4 = new TextBox();
            this.label5 = new Label();
            this.textBox5 = new TextBox();
            this.label6 = new Label();
            this.textBox6 = new TextBox();
            this.label7 = new Label();
            this.comboBox1 = new ComboBox();
            this.button1 = new Button();
            this.button2 = new Button();
            this.SuspendLayout();
            this.label1.Location = new Point(12, 18);
            this.label1.Text = "用户号";
            this.textBox1.Location = new Point(115, 15);
            this.textBox1.Size = new Size(200, 21);
            this.label2.Location = new Point(12, 48);
            this.label2.Text = "用户名";
            this.textBox2.Location = new Point(115, 45);
            this.textBox2.Size = new Size(200, 21);
            this.label3.Location = new Point(12, 78);
            this.label3.Text = "电话";
            this.textBox3.Location = new Point(115, 75);
            this.textBox3.Size = new Size(200, 21);
            this.label4.Location = new Point(12, 108);
            this.label4.Text = "手机";
            this.textBox4.Location = new Point(115, 105);
            this.textBox4.Size = new Size(200, 21);
            this.label5.Location = new Point(12, 138);
            this.label5.Text = "地址";
            this.textBox5.Location = new Point(115, 135);
            this.textBox5.Size = new Size(200, 21);
            this.label6.Location = new Point(12, 168);
            this.label6.Text = "备注";
            this.textBox6.Location = new Point(115, 165);
            this.textBox6.Size = new Size(200, 21);
            this.label7.Location = new Point(12, 198);
            this.label7.Text = "房屋类型";
            this.comboBox1.Location = new Point(115, 195);
            this.comboBox1.Size = new Size(200, 21);
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.button1.Location = new Point(150, 235);
            this.button1.Text = "保存";
            this.button1.Click += new EventHandler(this.button1_Click);
            this.button2.Location = new Point(240, 235);
            this.button2.Text = "取消";
            this.button2.Click += new EventHandler(this.button2_Click);
            this.ClientSize = new Size(330, 275);
            this.Controls.AddRange(new Control[] {
                this.label1, this.textBox1, this.label2, this.textBox2, this.label3, this.textBox3, this.label4, this.textBox4, this.label5, this.textBox5, this.label6, this.textBox6, this.label7, this.comboBox1, this.button1, this.button2 });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "添加用户";
            this.Load += new EventHandler(this.Form_User_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Label label1;
        private TextBox textBox1;
        private Label label2;
        private TextBox textBox2;
        private Label label3;
        private TextBox textBox3;
        private Label label4;
        private TextBox textBox4;
        private Label label5;
        private TextBox textBox5;
        private Label label6;
        private TextBox textBox6;
        private Label label7;
        private ComboBox comboBox1;
        private Button button1;
        private Button button2;
    }
}
