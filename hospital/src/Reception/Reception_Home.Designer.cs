using System;
using System.Windows.Forms;
using System.Drawing;

namespace hospital.Reception
{
    public partial class Reception_Home
    {
        private System.ComponentModel.IContainer components = null;
        private Panel panel2;
        private Label label1;
        private TextBox txtPatientId;
        private RadioButton rdbNew;
        private RadioButton rdbOld;
        private Button btnspouse;
        private Panel panel1;
        private Label label2;
        private ComboBox cmbthis;
        private CheckBox chkshow_g;
        private Button btncalendar;
        private ListView lsvapp;

        private void InitializeComponent()
        {
            this.panel2 = new Panel();
            this.label1 = new Label();
            this.txtPatientId = new TextBox();
            this.rdbNew = new RadioButton();
            this.rdbOld = new RadioButton();
            this.btnspouse = new Button();
            this.panel1 = new Panel();
            this.label2 = new Label();
            this.cmbthis = new ComboBox();
            this.chkshow_g = new CheckBox();
            this.btncalendar = new Button();
            this.lsvapp = new ListView();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.txtPatientId);
            this.panel2.Controls.Add(this.rdbNew);
            this.panel2.Controls.Add(this.rdbOld);
            this.panel2.Controls.Add(this.btnspouse);
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(984, 50);
            this.panel2.TabIndex = 1;
            this.panel2.Paint += new PaintEventHandler(this.panel2_Paint);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 17);
            this.label1.Name = "label1";
            this.label1.Size = new Size(80, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "PATIENT NO.:";
            // 
            // txtPatientId
            // 
            this.txtPatientId.Enabled = false;
            this.txtPatientId.Location = new Point(110, 14);
            this.txtPatientId.Name = "txtPatientId";
            this.txtPatientId.Size = new Size(120, 23);
            this.txtPatientId.TabIndex = 1;
            // 
            // rdbNew
            // 
            this.rdbNew.AutoSize = true;
            this.rdbNew.Checked = true;
            this.rdbNew.Location = new Point(250, 15);
            this.rdbNew.Name = "rdbNew";
            this.rdbNew.Size = new Size(100, 19);
            this.rdbNew.TabIndex = 2;
            this.rdbNew.TabStop = true;
            this.rdbNew.Text = "New patient";
            this.rdbNew.UseVisualStyleBackColor = true;
            this.rdbNew.CheckedChanged += new EventHandler(this.rdbNew_CheckedChanged);
            // 
            // rdbOld
            // 
            this.rdbOld.AutoSize = true;
            this.rdbOld.Location = new Point(360, 15);
            this.rdbOld.Name = "rdbOld";
            this.rdbOld.Size = new Size(120, 19);
            this.rdbOld.TabIndex = 3;
            this.rdbOld.Text = "Existing patient";
            this.rdbOld.UseVisualStyleBackColor = true;
            // 
            // btnspouse
            // 
            this.btnspouse.Cursor = Cursors.Hand;
            this.btnspouse.Location = new Point(500, 10);
            this.btnspouse.Name = "btnspouse";
            this.btnspouse.Size = new Size(90, 30);
            this.btnspouse.TabIndex = 4;
            this.btnspouse.Text = "Spouse";
            this.btnspouse.UseVisualStyleBackColor = true;
            this.btnspouse.Click += new EventHandler(this.btnspouse_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.cmbthis);
            this.panel1.Controls.Add(this.chkshow_g);
            this.panel1.Controls.Add(this.btncalendar);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 50);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(984, 45);
            this.panel1.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 15);
            this.label2.Name = "label2";
            this.label2.Size = new Size(95, 15);
            this.label2.TabIndex = 0;
            this.label2.Text = "APPOINTMENTS:";
            // 
            // cmbthis
            // 
            this.cmbthis.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbthis.FormattingEnabled = true;
            this.cmbthis.Items.AddRange(new object[] {
            "Today",
            "This week",
            "This month"});
            this.cmbthis.Location = new Point(110, 11);
            this.cmbthis.Name = "cmbthis";
            this.cmbthis.Size = new Size(120, 23);
            this.cmbthis.TabIndex = 1;
            this.cmbthis.SelectedIndexChanged += new EventHandler(this.cmbthis_SelectedIndexChanged);
            // 
            // chkshow_g
            // 
            this.chkshow_g.AutoSize = true;
            this.chkshow_g.Location = new Point(250, 13);
            this.chkshow_g.Name = "chkshow_g";
            this.chkshow_g.Size = new Size(110, 19);
            this.chkshow_g.TabIndex = 2;
            this.chkshow_g.Text = "Show guardian";
            this.chkshow_g.UseVisualStyleBackColor = true;
            this.chkshow_g.CheckedChanged += new EventHandler(this.cmbthis_SelectedIndexChanged);
            // 
            // btncalendar
            // 
            this.btncalendar.Cursor = Cursors.Hand;
            this.btncalendar.Location = new Point(380, 7);
            this.btncalendar.Name = "btncalendar";
            this.btncalendar.Size = new Size(90, 30);
            this.btncalendar.TabIndex = 3;
            this.btncalendar.Text = "Calendar";
            this.btncalendar.UseVisualStyleBackColor = true;
            this.btncalendar.Click += new EventHandler(this.btncalendar_Click);
            // 
            // lsvapp
            // 
            this.lsvapp.Dock = DockStyle.Fill;
            this.lsvapp.FullRowSelect = true;
            this.lsvapp.GridLines = true;
            this.lsvapp.Location = new Point(0, 95);
            this.lsvapp.Name = "lsvapp";
            this.lsvapp.Size = new Size(984, 442);
            this.lsvapp.TabIndex = 3;
            this.lsvapp.UseCompatibleStateImageBehavior = false;
            this.lsvapp.View = View.Details;
            // 
            // Reception_Home
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Beige;
            this.ClientSize = new Size(984, 561);
            this.Controls.Add(this.lsvapp);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Font = new Font("Cambria", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Name = "Reception_Home";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Reception";
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
