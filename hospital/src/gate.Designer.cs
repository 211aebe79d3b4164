using System;
using System.Windows.Forms;
using System.Drawing;

namespace hospital
{
    public partial class gate
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private TextBox txtusername;
        private Label label2;
        private TextBox txtpassword;
        private Label label3;
        private ComboBox cmbdept;
        private Button btnlogin;
        private Button btnexit;
        private ErrorProvider err;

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
            this.components = new System.ComponentModel.Container();
            this.label1 = new Label();
            this.txtusername = new TextBox();
            this.label2 = new Label();
            this.txtpassword = new TextBox();
            this.label3 = new Label();
            this.cmbdept = new ComboBox();
            this.btnlogin = new Button();
            this.btnexit = new Button();
            this.err = new ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.err)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(20, 23);
            this.label1.Name = "label1";
            this.label1.Size = new Size(70, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "Username:";
            // 
            // txtusername
            // 
            this.txtusername.Location = new Point(120, 20);
            this.txtusername.Name = "txtusername";
            this.txtusername.Size = new Size(180, 23);
            this.txtusername.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(20, 58);
            this.label2.Name = "label2";
            this.label2.Size = new Size(66, 15);
            this.label2.TabIndex = 2;
            this.label2.Text = "Password:";
            // 
            // txtpassword
            // 
            this.txtpassword.Location = new Point(120, 55);
            this.txtpassword.Name = "txtpassword";
            this.txtpassword.PasswordChar = '*';
            this.txtpassword.Size = new Size(180, 23);
            this.txtpassword.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(20, 93);
            this.label3.Name = "label3";
            this.label3.Size = new Size(80, 15);
            this.label3.TabIndex = 4;
            this.label3.Text = "Department:";
            // 
            // cmbdept
            // 
            this.cmbdept.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbdept.FormattingEnabled = true;
            this.cmbdept.Items.AddRange(new object[] {
            "Administration",
            "Reception",
            "Consultation",
            "Accounts",
            "Lab",
            "Pharmacy",
            "Wards"});
            this.cmbdept.Location = new Point(120, 90);
            this.cmbdept.Name = "cmbdept";
            this.cmbdept.Size = new Size(180, 23);
            this.cmbdept.TabIndex = 5;
            // 
            // btnlogin
            // 
            this.btnlogin.Cursor = Cursors.Hand;
            this.btnlogin.Location = new Point(120, 130);
            this.btnlogin.Name = "btnlogin";
            this.btnlogin.Size = new Size(85, 30);
            this.btnlogin.TabIndex = 6;
            this.btnlogin.Text = "Login";
            this.btnlogin.UseVisualStyleBackColor = true;
            this.btnlogin.Click += new EventHandler(this.btnlogin_Click);
            // 
            // btnexit
            // 
            this.btnexit.Cursor = Cursors.Hand;
            this.btnexit.Location = new Point(215, 130);
            this.btnexit.Name = "btnexit";
            this.btnexit.Size = new Size(85, 30);
            this.btnexit.TabIndex = 7;
            this.btnexit.Text = "Exit";
            this.btnexit.UseVisualStyleBackColor = true;
            this.btnexit.Click += new EventHandler(this.btnexit_Click);
            // 
            // err
            // 
            this.err.ContainerControl = this;
            // 
            // gate
            // 
            this.AcceptButton = this.btnlogin;
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Beige;
            this.ClientSize = new Size(334, 181);
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtusername);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtpassword);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbdept);
            this.Controls.Add(this.btnlogin);
            this.Controls.Add(this.btnexit);
            this.Font = new Font("Cambria", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "gate";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Login";
            this.FormClosing += new FormClosingEventHandler(this.gate_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.err)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
