using System;
using System.Windows.Forms;
using System.Drawing;

namespace hospital.Shared
{
    public partial class diachangepass
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private TextBox txtcurrent;
        private Label label2;
        private TextBox txtnew;
        private Label label3;
        private TextBox txtconfirm;
        private Button btnSave;
        private Button btnCancel;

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
            this.txtcurrent = new TextBox();
            this.label2 = new Label();
            this.txtnew = new TextBox();
            this.label3 = new Label();
            this.txtconfirm = new TextBox();
            this.btnSave = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Cambria", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(12, 18);
            this.label1.Name = "label1";
            this.label1.Size = new Size(125, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "Current password:";
            // 
            // txtcurrent
            // 
            this.txtcurrent.Font = new Font("Cambria", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtcurrent.Location = new Point(150, 15);
            this.txtcurrent.Name = "txtcurrent";
            this.txtcurrent.PasswordChar = '*';
            this.txtcurrent.Size = new Size(180, 25);
            this.txtcurrent.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Cambria", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new Point(12, 53);
            this.label2.Name = "label2";
            this.label2.Size = new Size(105, 17);
            this.label2.TabIndex = 2;
            this.label2.Text = "New password:";
            // 
            // txtnew
            // 
            this.txtnew.Font = new Font("Cambria", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtnew.Location = new Point(150, 50);
            this.txtnew.Name = "txtnew";
            this.txtnew.PasswordChar = '*';
            this.txtnew.Size = new Size(180, 25);
            this.txtnew.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Cambria", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new Point(12, 88);
            this.label3.Name = "label3";
            this.label3.Size = new Size(130, 17);
            this.label3.TabIndex = 4;
            this.label3.Text = "Confirm password:";
            // 
            // txtconfirm
            // 
            this.txtconfirm.Font = new Font("Cambria", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtconfirm.Location = new Point(150, 85);
            this.txtconfirm.Name = "txtconfirm";
            this.txtconfirm.PasswordChar = '*';
            this.txtconfirm.Size = new Size(180, 25);
            this.txtconfirm.TabIndex = 5;
            // 
            // btnSave
            // 
            this.btnSave.Font = new Font("Cambria", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Location = new Point(174, 125);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 30);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new Font("Cambria", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new Point(255, 125);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 30);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // diachangepass
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Beige;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(344, 167);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtcurrent);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtnew);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtconfirm);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "diachangepass";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Change password";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
