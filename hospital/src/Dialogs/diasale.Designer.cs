using System;
using System.Windows.Forms;
using System.Drawing;

namespace hospital.Dialogs
{
    public partial class diasale
    {
        private System.ComponentModel.IContainer components = null;
        private TextBox txtbalance;
        private Label label4;
        private TextBox txtpaid;
        private Label label3;
        private TextBox txtcost;
        private Label lbltoto;
        private Button btnCancel;
        private Button btnComplete;
        private CheckBox chkcredit;
        private ComboBox cmbmode;
        private Label label1;
        private TextBox txtdiscount;
        private Label label2;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(diasale));
            this.txtbalance = new TextBox();
            this.label4 = new Label();
            this.txtpaid = new TextBox();
            this.label3 = new Label();
            this.txtcost = new TextBox();
            this.lbltoto = new Label();
            this.btnCancel = new Button();
            this.btnComplete = new Button();
            this.chkcredit = new CheckBox();
            this.cmbmode = new ComboBox();
            this.label1 = new Label();
            this.txtdiscount = new TextBox();
            this.label2 = new Label();
            this.SuspendLayout();
            // 
            // txtbalance
            // 
            this.txtbalance.BackColor = Color.Beige;
            this.txtbalance.Font = new Font("Times New Roman", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtbalance.Location = new Point(139, 143);
            this.txtbalance.Name = "txtbalance";
            this.txtbalance.ReadOnly = true;
            this.txtbalance.Size = new Size(151, 29);
            this.txtbalance.TabIndex = 19;
            this.txtbalance.Text = "0.00";
            this.txtbalance.TextAlign = HorizontalAlignment.Right;
            this.txtbalance.TextChanged += new EventHandler(this.txtbalance_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Calibri", 14F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = Color.Gray;
            this.label4.Location = new Point(36, 145);
            this.label4.Name = "label4";
            this.label4.Size = new Size(83, 23);
            this.label4.TabIndex = 18;
            this.label4.Text = "CHANGE:";
            // 
            // txtpaid
            // 
            this.txtpaid.Font = new Font("Times New Roman", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtpaid.Location = new Point(139, 57);
            this.txtpaid.Name = "txtpaid";
            this.txtpaid.Size = new Size(151, 29);
            this.txtpaid.TabIndex = 17;
            this.txtpaid.Text = "0.00";
            this.txtpaid.TextAlign = HorizontalAlignment.Right;
            this.txtpaid.TextChanged += new EventHandler(this.txtpaid_TextChanged);
            this.txtpaid.LostFocus += new EventHandler(this.txtpaid_LostFocus);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Calibri", 14F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = Color.Gray;
            this.label3.Location = new Point(66, 59);
            this.label3.Name = "label3";
            this.label3.Size = new Size(53, 23);
            this.label3.TabIndex = 16;
            this.label3.Text = "PAID:";
            // 
            // txtcost
            // 
            this.txtcost.BackColor = Color.Beige;
            this.txtcost.Font = new Font("Times New Roman", 15F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtcost.ForeColor = Color.FromArgb(0, 0, 192);
            this.txtcost.Location = new Point(139, 14);
            this.txtcost.Name = "txtcost";
            this.txtcost.ReadOnly = true;
            this.txtcost.Size = new Size(151, 30);
            this.txtcost.TabIndex = 13;
            this.txtcost.Text = "0.00";
            this.txtcost.TextAlign = HorizontalAlignment.Right;
            // 
            // lbltoto
            // 
            this.lbltoto.AutoSize = true;
            this.lbltoto.Font = new Font("Calibri", 14F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lbltoto.ForeColor = Color.Gray;
            this.lbltoto.Location = new Point(11, 16);
            this.lbltoto.Name = "lbltoto";
            this.lbltoto.Size = new Size(108, 23);
            this.lbltoto.TabIndex = 12;
            this.lbltoto.Text = "TOTAL COST:";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.Cursor = Cursors.Hand;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Font = new Font("Calibri", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Image = ((Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new Point(237, 231);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(66, 35);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnComplete
            // 
            this.btnComplete.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnComplete.Cursor = Cursors.Hand;
            this.btnComplete.Enabled = false;
            this.btnComplete.Font = new Font("Calibri", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnComplete.Image = ((Image)(resources.GetObject("btnComplete.Image")));
            this.btnComplete.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnComplete.Location = new Point(116, 231);
            this.btnComplete.Name = "btnComplete";
            this.btnComplete.Size = new Size(86, 35);
            this.btnComplete.TabIndex = 10;
            this.btnComplete.Text = "Complete";
            this.btnComplete.TextAlign = ContentAlignment.MiddleRight;
            this.btnComplete.UseVisualStyleBackColor = true;
            this.btnComplete.Click += new EventHandler(this.btnComplete_Click);
            // 
            // chkcredit
            // 
            this.chkcredit.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.chkcredit.AutoSize = true;
            this.chkcredit.Font = new Font("Calibri", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.chkcredit.Location = new Point(12, 241);
            this.chkcredit.Name = "chkcredit";
            this.chkcredit.Size = new Size(84, 18);
            this.chkcredit.TabIndex = 20;
            this.chkcredit.Text = "Accumulate";
            this.chkcredit.UseVisualStyleBackColor = true;
            this.chkcredit.CheckedChanged += new EventHandler(this.chkcredit_CheckedChanged);
            // 
            // cmbmode
            // 
            this.cmbmode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbmode.Font = new Font("Times New Roman", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbmode.FormattingEnabled = true;
            this.cmbmode.Items.AddRange(new object[] {
            "Cash",
            "Bank slip",
            "Cheque",
            "M-Pesa",
            "Zap",
            "YU-Cash"});
            this.cmbmode.Location = new Point(139, 189);
            this.cmbmode.Name = "cmbmode";
            this.cmbmode.Size = new Size(151, 29);
            this.cmbmode.TabIndex = 22;
            this.cmbmode.SelectedIndexChanged += new EventHandler(this.cmbmode_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Calibri", 14F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = Color.Gray;
            this.label1.Location = new Point(53, 190);
            this.label1.Name = "label1";
            this.label1.Size = new Size(66, 23);
            this.label1.TabIndex = 21;
            this.label1.Text = "MODE:";
            // 
            // txtdiscount
            // 
            this.txtdiscount.Font = new Font("Times New Roman", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtdiscount.Location = new Point(139, 100);
            this.txtdiscount.Name = "txtdiscount";
            this.txtdiscount.Size = new Size(151, 29);
            this.txtdiscount.TabIndex = 24;
            this.txtdiscount.Text = "0.00";
            this.txtdiscount.TextAlign = HorizontalAlignment.Right;
            this.txtdiscount.TextChanged += new EventHandler(this.txtdiscount_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Calibri", 14F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = Color.Gray;
            this.label2.Location = new Point(22, 102);
            this.label2.Name = "label2";
            this.label2.Size = new Size(97, 23);
            this.label2.TabIndex = 23;
            this.label2.Text = "DISCOUNT:";
            // 
            // diasale
            // 
            this.AcceptButton = this.btnComplete;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Beige;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(314, 278);
            this.Controls.Add(this.txtdiscount);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbmode);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.chkcredit);
            this.Controls.Add(this.txtbalance);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtpaid);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtcost);
            this.Controls.Add(this.lbltoto);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnComplete);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new Size(330, 350);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(330, 280);
            this.Name = "diasale";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Complete Transaction";
            this.Load += new EventHandler(this.diasale_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
