using System;
using System.Windows.Forms;
using System.Drawing;

namespace hospital.Dialogs
{
    public partial class diaadd_depstaff
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private ListView lsvusers;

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
            this.label1 = new Label();
            this.lsvusers = new ListView();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Cambria", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = Color.FromArgb(192, 0, 0);
            this.label1.Location = new Point(9, 9);
            this.label1.Name = "label1";
            this.label1.Size = new Size(250, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "Double-click a user to add to the department";
            // 
            // lsvusers
            // 
            this.lsvusers.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lsvusers.Font = new Font("Cambria", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lsvusers.Location = new Point(3, 34);
            this.lsvusers.Name = "lsvusers";
            this.lsvusers.Size = new Size(499, 281);
            this.lsvusers.TabIndex = 1;
            this.lsvusers.UseCompatibleStateImageBehavior = false;
            this.lsvusers.DoubleClick += new EventHandler(this.lsvusers_DoubleClick);
            // 
            // diaadd_depstaff
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Beige;
            this.ClientSize = new Size(505, 318);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lsvusers);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "diaadd_depstaff";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Add staff";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
