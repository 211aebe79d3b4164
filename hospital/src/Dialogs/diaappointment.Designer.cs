using System;
using System.Windows.Forms;
using System.Drawing;

namespace hospital.Dialogs
{
    public partial class diaappointment
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private Label lblname;
        private Label label2;
        private DateTimePicker dtpdate;
        private Label label3;
        private DateTimePicker dtptime;
        private Label label4;
        private TextBox txtnotes;
        private LinkLabel lnkproc;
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
            this.lblname = new Label();
            this.label2 = new Label();
            this.dtpdate = new DateTimePicker();
            this.label3 = new Label();
            this.dtptime = new DateTimePicker();
            this.label4 = new Label();
            this.txtnotes = new TextBox();
            this.lnkproc = new LinkLabel();
            this.btnSave = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new Size(54, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "Patient:";
            // 
            // lblname
            // 
            this.lblname.Font = new Font("Cambria", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblname.Location = new Point(80, 15);
            this.lblname.Name = "lblname";
            this.lblname.Size = new Size(292, 17);
            this.lblname.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 46);
            this.label2.Name = "label2";
            this.label2.Size = new Size(37, 15);
            this.label2.TabIndex = 2;
            this.label2.Text = "Date:";
            // 
            // dtpdate
            // 
            this.dtpdate.CustomFormat = "dd-MMM-yyyy";
            this.dtpdate.Format = DateTimePickerFormat.Custom;
            this.dtpdate.Location = new Point(80, 42);
            this.dtpdate.Name = "dtpdate";
            this.dtpdate.Size = new Size(130, 23);
            this.dtpdate.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(222, 46);
            this.label3.Name = "label3";
            this.label3.Size = new Size(38, 15);
            this.label3.TabIndex = 4;
            this.label3.Text = "Time:";
            // 
            // dtptime
            // 
            this.dtptime.Format = DateTimePickerFormat.Time;
            this.dtptime.Location = new Point(266, 42);
            this.dtptime.Name = "dtptime";
            this.dtptime.ShowUpDown = true;
            this.dtptime.Size = new Size(106, 23);
            this.dtptime.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(12, 76);
            this.label4.Name = "label4";
            this.label4.Size = new Size(44, 15);
            this.label4.TabIndex = 6;
            this.label4.Text = "Notes:";
            // 
            // txtnotes
            // 
            this.txtnotes.Location = new Point(12, 96);
            this.txtnotes.Multiline = true;
            this.txtnotes.Name = "txtnotes";
            this.txtnotes.ScrollBars = ScrollBars.Vertical;
            this.txtnotes.Size = new Size(360, 120);
            this.txtnotes.TabIndex = 7;
            // 
            // lnkproc
            // 
            this.lnkproc.AutoSize = true;
            this.lnkproc.LinkBehavior = LinkBehavior.HoverUnderline;
            this.lnkproc.Location = new Point(266, 76);
            this.lnkproc.Name = "lnkproc";
            this.lnkproc.Size = new Size(106, 15);
            this.lnkproc.TabIndex = 8;
            this.lnkproc.TabStop = true;
            this.lnkproc.Text = "Add procedure...";
            this.lnkproc.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkproc_LinkClicked);
            // 
            // btnSave
            // 
            this.btnSave.Location = new Point(216, 226);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 28);
            this.btnSave.TabIndex = 9;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(297, 226);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 28);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // diaappointment
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Beige;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(384, 264);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblname);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dtpdate);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dtptime);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtnotes);
            this.Controls.Add(this.lnkproc);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Font = new Font("Cambria", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "diaappointment";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Appointment :: New";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
