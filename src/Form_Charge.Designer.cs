using System;
using System.Drawing;
using System.Windows.Forms;

namespace IMMIS
{
    partial class Form_Charge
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
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.textBox1 = new TextBox();
            this.button1 = new Button();
            this.button2 = new Button();
            this.SuspendLayout();
            this.label1.Location = new Point(12, 18);
            this.label1.AutoSize = true;
            this.label2.Location = new Point(12, 48);
            this.label2.AutoSize = true;
            this.label3.Location = new Point(12, 78);
            this.label3.AutoSize = true;
            this.label4.Location = new Point(12, 108);
            this.label4.AutoSize = true;
            this.label5.Location = new Point(12, 138);
            this.label5.Text = "充值量";
            this.textBox1.Location = new Point(115, 135);
            this.textBox1.Size = new Size(200, 21);
            this.button1.Location = new Point(150, 175);
            this.button1.Text = "保存";
            this.button1.Click += new EventHandler(this.button1_Click);
            this.button2.Location = new Point(240, 175);
            this.button2.Text = "取消";
            this.button2.Click += new EventHandler(this.button2_Click);
            this.ClientSize = new Size(330, 215);
            this.Controls.AddRange(new Control[] {
                this.label1, this.label2, this.label3, this.label4, this.label5, this.textBox1, this.button1, this.button2 });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "充值";
            this.Load += new EventHandler(this.Form_Charge_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private TextBox textBox1;
        private Button button1;
        private Button button2;
    }
}
