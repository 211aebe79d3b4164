using System;
using System.Windows.Forms;
using System.Drawing;

namespace hospital.Dialogs
{
    public partial class InputBox
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblprompt;
        private TextBox txtvalue;
        private Button btnOK;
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
            this.lblprompt = new Label();
            this.txtvalue = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lblprompt
            // 
            this.lblprompt.Font = new Font("Cambria", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblprompt.Location = new Point(12, 12);
            this.lblprompt.Name = "lblprompt";
            this.lblprompt.Size = new Size(330, 40);
            this.lblprompt.TabIndex = 0;
            // 
            // txtvalue
            // 
            this.txtvalue.Font = new Font("Cambria", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtvalue.Location = new Point(12, 57);
            this.txtvalue.Name = "txtvalue";
            this.txtvalue.Size = new Size(330, 25);
            this.txtvalue.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.Font = new Font("Cambria", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.Location = new Point(186, 95);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 30);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new Font("Cambria", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new Point(267, 95);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 30);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // InputBox
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Beige;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(354, 137);
            this.Controls.Add(this.lblprompt);
            this.Controls.Add(this.txtvalue);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InputBox";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
