/*
 * Shows a fixed-size dialog centered on screen with two text labels and one button. The button is
 * the accept button, so Enter or a click closes the form.
 */
using System;
using System.Windows.Forms;
namespace LaptopGuarder
{
    public class AboutBox : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label nameLa;
        private Label makerLa;
        private Button okBt;

        public AboutBox()
        {
            InitializeComponent();
        }

        private void okBt_Click(object sender, EventArgs e)
        {
            // Close on a form shown modelessly also disposes it.
            this.Close();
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
            this.nameLa = new System.Windows.Forms.Label();
            this.makerLa = new System.Windows.Forms.Label();
            this.okBt = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // nameLa
            // 
            this.nameLa.AutoSize = true;
            this.nameLa.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.nameLa.Location = new System.Drawing.Point(24, 24);
            this.nameLa.Name = "nameLa";
            this.nameLa.Size = new System.Drawing.Size(110, 12);
            this.nameLa.TabIndex = 0;
            this.nameLa.Text = "笔记本守卫者 v1.0";
            // 
            // makerLa
            // 
            this.makerLa.AutoSize = true;
            this.makerLa.Location = new System.Drawing.Point(24, 52);
            this.makerLa.Name = "makerLa";
            this.makerLa.Size = new System.Drawing.Size(65, 12);
            this.makerLa.TabIndex = 1;
            this.makerLa.Text = "示例开发组";
            // 
            // okBt
            // 
            this.okBt.Location = new System.Drawing.Point(150, 84);
            this.okBt.Name = "okBt";
            this.okBt.Size = new System.Drawing.Size(75, 23);
            this.okBt.TabIndex = 2;
            this.okBt.Text = "确定";
            this.okBt.UseVisualStyleBackColor = true;
            this.okBt.Click += new System.EventHandler(this.okBt_Click);
            // 
            // AboutBox
            // 
            this.AcceptButton = this.okBt;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(240, 120);
            this.Controls.Add(this.okBt);
            this.Controls.Add(this.makerLa);
            this.Controls.Add(this.nameLa);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBox";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "关于";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
