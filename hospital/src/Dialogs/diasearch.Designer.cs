using System;
using System.Windows.Forms;
using System.Drawing;

namespace hospital.Dialogs
{
    public partial class diasearch
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private TextBox txtsearch;
        private ListView lsvsearch;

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
            this.txtsearch = new TextBox();
            this.lsvsearch = new ListView();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Cambria", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new Size(300, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "Name or number (double-click to select):";
            // 
            // txtsearch
            // 
            this.txtsearch.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtsearch.Font = new Font("Cambria", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtsearch.Location = new Point(12, 35);
            this.txtsearch.Name = "txtsearch";
            this.txtsearch.Size = new Size(520, 25);
            this.txtsearch.TabIndex = 1;
            this.txtsearch.TextChanged += new EventHandler(this.txtsearch_TextChanged);
            // 
            // lsvsearch
            // 
            this.lsvsearch.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lsvsearch.Font = new Font("Cambria", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lsvsearch.FullRowSelect = true;
            this.lsvsearch.GridLines = true;
            this.lsvsearch.Location = new Point(12, 68);
            this.lsvsearch.MultiSelect = false;
            this.lsvsearch.Name = "lsvsearch";
            this.lsvsearch.Size = new Size(520, 280);
            this.lsvsearch.TabIndex = 2;
            this.lsvsearch.UseCompatibleStateImageBehavior = false;
            this.lsvsearch.View = View.Details;
            this.lsvsearch.DoubleClick += new EventHandler(this.lsvsearch_DoubleClick);
            // 
            // diasearch
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Beige;
            this.ClientSize = new Size(544, 360);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtsearch);
            this.Controls.Add(this.lsvsearch);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "diasearch";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Search patient";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
