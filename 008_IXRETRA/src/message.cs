/*
 * Shows the static text グtext in a multiline box, with an OK button that closes the form. Callers
 * must set グtext before constructing the form, since the constructor copies it into the box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace IXRETRA
{
    public class message : Form
    {
        public static string グtext;

        private System.ComponentModel.IContainer components;
        private TextBox textBox1;
        private Button button1;

        public message()
        {
            InitializeComponent();
            @async();
        }
        private void @async()
        {
            textBox1.Text = グtext;
        }

        /// <summary>
        /// Any edit puts グtext back. Assigning the value the box already holds raises no further
        /// TextChanged, so this does not loop.
        /// </summary>
        private void textchanged(object sender, EventArgs e)
        {
            textBox1.Text = グtext;
        }

        private void click(object sender, EventArgs e)
        {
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
            this.textBox1 = new TextBox();
            this.button1 = new Button();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.Location = new Point(12, 37);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(382, 134);
            this.textBox1.TabIndex = 0;
            this.textBox1.TextChanged += new EventHandler(this.textchanged);
            // 
            // button1
            // 
            this.button1.Location = new Point(295, 178);
            this.button1.Name = "button1";
            this.button1.Size = new Size(89, 29);
            this.button1.TabIndex = 1;
            this.button1.Text = "OK";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.click);
            // 
            // message
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(406, 219);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.textBox1);
            this.Name = "message";
            this.Text = "message";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
