using System;
using System.Windows.Forms;
using System.Drawing;

namespace hospital.Dialogs
{
    public partial class diareceiptdetails
    {
        private System.ComponentModel.IContainer components = null;
        private ListView lsvdetails;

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
            this.lsvdetails = new ListView();
            this.SuspendLayout();
            // 
            // lsvdetails
            // 
            this.lsvdetails.Dock = DockStyle.Fill;
            this.lsvdetails.Font = new Font("Cambria", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lsvdetails.Location = new Point(0, 0);
            this.lsvdetails.Name = "lsvdetails";
            this.lsvdetails.Size = new Size(560, 261);
            this.lsvdetails.TabIndex = 0;
            this.lsvdetails.UseCompatibleStateImageBehavior = false;
            // 
            // diareceiptdetails
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Beige;
            this.ClientSize = new Size(560, 261);
            this.Controls.Add(this.lsvdetails);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "diareceiptdetails";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Receipt details";
            this.ResumeLayout(false);
        }
    }
}
