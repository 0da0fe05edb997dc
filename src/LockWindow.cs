/*
 * Puts up a borderless, maximized, topmost window with no control box that asks for a password. It
 * closes only when the typed text equals the string given to the constructor. A wrong entry shows
 * a message box and leaves the window open.
 */
using System;
using System.Windows.Forms;
namespace LaptopGuarder
{
    /// <summary>
    /// Covers the screen while the guard is armed. It closes itself only on the password it was
    /// made with, and its closing disarms the guard.
    /// </summary>
    public class LockWindow : Form
    {
        private string password;

        private System.ComponentModel.IContainer components = null;
        private Label passwdLa;
        private TextBox passwdTB;
        private Button okBt;

        public LockWindow(string password)
        {
            this.password = password;
            InitializeComponent();
        }

        private void okBt_Click(object sender, EventArgs e)
        {
            // An ordinal string comparison, so case and whitespace must match exactly.
            if (passwdTB.Text == password)
            {
                this.Close();
            }
            else
            {
                MessageBox.Show("密码错误！");
            }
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
            this.passwdLa = new System.Windows.Forms.Label();
            this.passwdTB = new System.Windows.Forms.TextBox();
            this.okBt = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // passwdLa
            // 
            this.passwdLa.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.passwdLa.AutoSize = true;
            this.passwdLa.Location = new System.Drawing.Point(40, 44);
            this.passwdLa.Name = "passwdLa";
            this.passwdLa.Size = new System.Drawing.Size(59, 12);
            this.passwdLa.TabIndex = 0;
            this.passwdLa.Text = "取消密码:";
            // 
            // passwdTB
            // 
            this.passwdTB.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.passwdTB.Location = new System.Drawing.Point(105, 40);
            this.passwdTB.Name = "passwdTB";
            this.passwdTB.Size = new System.Drawing.Size(100, 21);
            this.passwdTB.TabIndex = 1;
            this.passwdTB.UseSystemPasswordChar = true;
            // 
            // okBt
            // 
            this.okBt.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.okBt.Location = new System.Drawing.Point(215, 39);
            this.okBt.Name = "okBt";
            this.okBt.Size = new System.Drawing.Size(75, 23);
            this.okBt.TabIndex = 2;
            this.okBt.Text = "确定";
            this.okBt.UseVisualStyleBackColor = true;
            this.okBt.Click += new System.EventHandler(this.okBt_Click);
            // 
            // LockWindow
            // 
            this.AcceptButton = this.okBt;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(330, 100);
            this.ControlBox = false;
            this.Controls.Add(this.okBt);
            this.Controls.Add(this.passwdTB);
            this.Controls.Add(this.passwdLa);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "LockWindow";
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
