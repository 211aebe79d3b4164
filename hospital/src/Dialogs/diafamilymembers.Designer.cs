using System;
using System.Windows.Forms;
using System.Drawing;

namespace hospital.Dialogs
{
    public partial class diafamilymembers
    {
        private System.ComponentModel.IContainer components = null;
        private ListView lsvmembers;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lsvmembers = new ListView();
            this.SuspendLayout();
            // 
            // lsvmembers
            // 
            this.lsvmembers.Dock = DockStyle.Fill;
            this.lsvmembers.Font = new Font("Cambria", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lsvmembers.Location = new Point(0, 0);
            this.lsvmembers.Name = "lsvmembers";
            this.lsvmembers.Size = new Size(604, 301);
            this.lsvmembers.TabIndex = 0;
            this.lsvmembers.UseCompatibleStateImageBehavior = false;
            // 
            // diafamilymembers
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Beige;
            this.ClientSize = new Size(604, 301);
            this.Controls.Add(this.lsvmembers);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "diafamilymembers";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Members";
            this.ResumeLayout(false);
        }
    }
}
