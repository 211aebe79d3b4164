using System;
using System.Windows.Forms;
using System.Drawing;

namespace hospital.Dialogs
{
    public partial class diadosage
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private TextBox txtdosage;
        private Button btnadd;
        private ListView lsvdosage;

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
            this.txtdosage = new TextBox();
            this.btnadd = new Button();
            this.lsvdosage = new ListView();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Cambria", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(9, 12);
            this.label1.Name = "label1";
            this.label1.Size = new Size(58, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "Dosage:";
            // 
            // txtdosage
            // 
            this.txtdosage.Font = new Font("Cambria", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtdosage.Location = new Point(73, 9);
            this.txtdosage.Name = "txtdosage";
            this.txtdosage.Size = new Size(210, 25);
            this.txtdosage.TabIndex = 1;
            // 
            // btnadd
            // 
            this.btnadd.Font = new Font("Cambria", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnadd.Location = new Point(289, 8);
            this.btnadd.Name = "btnadd";
            this.btnadd.Size = new Size(66, 27);
            this.btnadd.TabIndex = 2;
            this.btnadd.Text = "Add";
            this.btnadd.UseVisualStyleBackColor = true;
            this.btnadd.Click += new EventHandler(this.btnadd_Click);
            // 
            // lsvdosage
            // 
            this.lsvdosage.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lsvdosage.Font = new Font("Cambria", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lsvdosage.Location = new Point(3, 42);
            this.lsvdosage.Name = "lsvdosage";
            this.lsvdosage.Size = new Size(358, 220);
            this.lsvdosage.TabIndex = 3;
            this.lsvdosage.UseCompatibleStateImageBehavior = false;
            // 
            // diadosage
            // 
            this.AcceptButton = this.btnadd;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Beige;
            this.ClientSize = new Size(364, 265);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtdosage);
            this.Controls.Add(this.btnadd);
            this.Controls.Add(this.lsvdosage);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "diadosage";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Dosage";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
