/*
 * Asks whether to install E START and reports the choice in グanswer. The install button sets it
 * true and closes, and the close button sets it false and closes. The terms button opens the terms
 * page through the shell without closing the dialog.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace IXRETRA
{
    public class message_E_START : Form
    {
        public message_E_START()
        {
            InitializeComponent();
        }

        public bool グanswer;

        private System.ComponentModel.IContainer components;
        private Button button1;
        private Button button2;
        private Button button3;
        private TextBox textBox1;
        private Label label1;

        /// <summary>
        /// Load resets グanswer, so closing by the title bar leaves it false.
        /// </summary>
        private void message_E_START_Load(object sender, EventArgs e)
        {
            グanswer = false;
        }

        private void close_click(object sender, EventArgs e)
        {
            グanswer = false;
            Close();
        }

        private void kiyaku_click(object sender, EventArgs e)
        {
            try
            {
                // If the page cannot be opened, the error is shown in a message box and the dialog
                // stays open.
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("https://www.gmo-insight.jp/agreement") { UseShellExecute = true });
            }
            catch (Exception ex)
            {
                MessageBox.Show("利用規約を開くことができませんでした\r\n(" + ex.Message + ")");
            }
        }

        private void install_click(object sender, EventArgs e)
        {
            グanswer = true;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(message_E_START));
            this.button1 = new Button();
            this.button2 = new Button();
            this.button3 = new Button();
            this.textBox1 = new TextBox();
            this.label1 = new Label();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Image = (Image)resources.GetObject("button1.Image");
            this.button1.Location = new Point(221, 51);
            this.button1.Name = "button1";
            this.button1.Size = new Size(172, 54);
            this.button1.TabIndex = 0;
            this.button1.Text = "インストール(Install)";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.install_click);
            // 
            // button2
            // 
            this.button2.Image = IXRETRA.Properties.Resources._19;
            this.button2.Location = new Point(475, 161);
            this.button2.Name = "button2";
            this.button2.Size = new Size(129, 37);
            this.button2.TabIndex = 1;
            this.button2.Text = "インストールせず閉じる";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.close_click);
            // 
            // button3
            // 
            this.button3.Image = (Image)resources.GetObject("button3.Image");
            this.button3.Location = new Point(475, 118);
            this.button3.Name = "button3";
            this.button3.Size = new Size(129, 37);
            this.button3.TabIndex = 2;
            this.button3.Text = "利用規約";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new EventHandler(this.kiyaku_click);
            // 
            // textBox1
            // 
            this.textBox1.Location = new Point(12, 204);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(592, 156);
            this.textBox1.TabIndex = 3;
            this.textBox1.Text = resources.GetString("textBox1.Text");
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("MS UI Gothic", 22F);
            this.label1.Location = new Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new Size(414, 30);
            this.label1.TabIndex = 4;
            this.label1.Text = "E STARTをインストールしますか？";
            // 
            // message_E_START
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(616, 372);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Name = "message_E_START";
            this.Text = "message_E_START";
            this.Load += new EventHandler(this.message_E_START_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
