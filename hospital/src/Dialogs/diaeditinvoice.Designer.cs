using System;
using System.Windows.Forms;
using System.Drawing;

namespace hospital.Dialogs
{
    public partial class diaeditinvoice
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private TextBox txtto;
        private DataGridView dgr;
        private DataGridViewTextBoxColumn colitem;
        private DataGridViewTextBoxColumn colqty;
        private DataGridViewTextBoxColumn colcost;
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
            this.txtto = new TextBox();
            this.dgr = new DataGridView();
            this.colitem = new DataGridViewTextBoxColumn();
            this.colqty = new DataGridViewTextBoxColumn();
            this.colcost = new DataGridViewTextBoxColumn();
            this.btnSave = new Button();
            this.btnCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgr)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new Size(78, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "Invoice to:";
            // 
            // txtto
            // 
            this.txtto.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtto.Location = new Point(96, 12);
            this.txtto.Name = "txtto";
            this.txtto.Size = new Size(376, 23);
            this.txtto.TabIndex = 1;
            // 
            // dgr
            // 
            this.dgr.AllowUserToAddRows = false;
            this.dgr.AllowUserToDeleteRows = false;
            this.dgr.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgr.BackgroundColor = Color.Beige;
            this.dgr.Columns.AddRange(new DataGridViewColumn[] {
            this.colitem,
            this.colqty,
            this.colcost});
            this.dgr.Location = new Point(12, 44);
            this.dgr.Name = "dgr";
            this.dgr.RowHeadersVisible = false;
            this.dgr.Size = new Size(460, 230);
            this.dgr.TabIndex = 2;
            // 
            // colitem
            // 
            this.colitem.HeaderText = "ITEM";
            this.colitem.Name = "colitem";
            this.colitem.ReadOnly = true;
            this.colitem.Width = 240;
            // 
            // colqty
            // 
            this.colqty.HeaderText = "QTY";
            this.colqty.Name = "colqty";
            this.colqty.Width = 80;
            // 
            // colcost
            // 
            this.colcost.HeaderText = "COST";
            this.colcost.Name = "colcost";
            this.colcost.Width = 117;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnSave.Location = new Point(316, 283);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 28);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.Location = new Point(397, 283);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 28);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // diaeditinvoice
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Beige;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(484, 321);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtto);
            this.Controls.Add(this.dgr);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Font = new Font("Cambria", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "diaeditinvoice";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Accounts :: Edit invoice";
            this.Load += new EventHandler(this.diaeditinvoice_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgr)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
