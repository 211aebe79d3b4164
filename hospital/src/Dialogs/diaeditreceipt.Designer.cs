using System;
using System.Windows.Forms;
using System.Drawing;

namespace hospital.Dialogs
{
    public partial class diaeditreceipt
    {
        private System.ComponentModel.IContainer components = null;
        private Label lbltoto;
        private TextBox txtcost;
        private Label label1;
        private TextBox txtpaid;
        private Label label2;
        private TextBox txtdiscount;
        private Label label3;
        private ComboBox cmbmode;
        private Label label4;
        private TextBox txtcode;
        private Button btnsave;
        private Button btncancel;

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
            this.lbltoto = new Label();
            this.txtcost = new TextBox();
            this.label1 = new Label();
            this.txtpaid = new TextBox();
            this.label2 = new Label();
            this.txtdiscount = new TextBox();
            this.label3 = new Label();
            this.cmbmode = new ComboBox();
            this.label4 = new Label();
            this.txtcode = new TextBox();
            this.btnsave = new Button();
            this.btncancel = new Button();
            this.SuspendLayout();
            // 
            // lbltoto
            // 
            this.lbltoto.AutoSize = true;
            this.lbltoto.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lbltoto.ForeColor = Color.Gray;
            this.lbltoto.Location = new Point(12, 15);
            this.lbltoto.Name = "lbltoto";
            this.lbltoto.Size = new Size(95, 17);
            this.lbltoto.TabIndex = 0;
            this.lbltoto.Text = "TOTAL COST:";
            // 
            // txtcost
            // 
            this.txtcost.BackColor = Color.Beige;
            this.txtcost.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtcost.Location = new Point(130, 12);
            this.txtcost.Name = "txtcost";
            this.txtcost.ReadOnly = true;
            this.txtcost.Size = new Size(160, 26);
            this.txtcost.TabIndex = 1;
            this.txtcost.TextAlign = HorizontalAlignment.Right;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = Color.Gray;
            this.label1.Location = new Point(12, 52);
            this.label1.Name = "label1";
            this.label1.Size = new Size(46, 17);
            this.label1.TabIndex = 2;
            this.label1.Text = "PAID:";
            // 
            // txtpaid
            // 
            this.txtpaid.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtpaid.Location = new Point(130, 49);
            this.txtpaid.Name = "txtpaid";
            this.txtpaid.Size = new Size(160, 26);
            this.txtpaid.TabIndex = 3;
            this.txtpaid.TextAlign = HorizontalAlignment.Right;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = Color.Gray;
            this.label2.Location = new Point(12, 89);
            this.label2.Name = "label2";
            this.label2.Size = new Size(82, 17);
            this.label2.TabIndex = 4;
            this.label2.Text = "DISCOUNT:";
            // 
            // txtdiscount
            // 
            this.txtdiscount.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtdiscount.Location = new Point(130, 86);
            this.txtdiscount.Name = "txtdiscount";
            this.txtdiscount.Size = new Size(160, 26);
            this.txtdiscount.TabIndex = 5;
            this.txtdiscount.TextAlign = HorizontalAlignment.Right;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = Color.Gray;
            this.label3.Location = new Point(12, 126);
            this.label3.Name = "label3";
            this.label3.Size = new Size(52, 17);
            this.label3.TabIndex = 6;
            this.label3.Text = "MODE:";
            // 
            // cmbmode
            // 
            this.cmbmode.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbmode.FormattingEnabled = true;
            this.cmbmode.Items.AddRange(new object[] {
            "Cash",
            "Bank slip",
            "Cheque",
            "M-Pesa",
            "Zap",
            "YU-Cash"});
            this.cmbmode.Location = new Point(130, 123);
            this.cmbmode.Name = "cmbmode";
            this.cmbmode.Size = new Size(160, 27);
            this.cmbmode.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = Color.Gray;
            this.label4.Location = new Point(12, 163);
            this.label4.Name = "label4";
            this.label4.Size = new Size(50, 17);
            this.label4.TabIndex = 8;
            this.label4.Text = "CODE:";
            // 
            // txtcode
            // 
            this.txtcode.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtcode.Location = new Point(130, 160);
            this.txtcode.Name = "txtcode";
            this.txtcode.Size = new Size(160, 26);
            this.txtcode.TabIndex = 9;
            // 
            // btnsave
            // 
            this.btnsave.Font = new Font("Cambria", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnsave.Location = new Point(130, 202);
            this.btnsave.Name = "btnsave";
            this.btnsave.Size = new Size(75, 30);
            this.btnsave.TabIndex = 10;
            this.btnsave.Text = "Save";
            this.btnsave.UseVisualStyleBackColor = true;
            this.btnsave.Click += new EventHandler(this.btnsave_Click);
            // 
            // btncancel
            // 
            this.btncancel.Font = new Font("Cambria", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btncancel.Location = new Point(215, 202);
            this.btncancel.Name = "btncancel";
            this.btncancel.Size = new Size(75, 30);
            this.btncancel.TabIndex = 11;
            this.btncancel.Text = "Cancel";
            this.btncancel.UseVisualStyleBackColor = true;
            this.btncancel.Click += new EventHandler(this.btncancel_Click);
            // 
            // diaeditreceipt
            // 
            this.AcceptButton = this.btnsave;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Beige;
            this.CancelButton = this.btncancel;
            this.ClientSize = new Size(304, 244);
            this.Controls.Add(this.lbltoto);
            this.Controls.Add(this.txtcost);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtpaid);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtdiscount);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbmode);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtcode);
            this.Controls.Add(this.btnsave);
            this.Controls.Add(this.btncancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "diaeditreceipt";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Edit receipt";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
