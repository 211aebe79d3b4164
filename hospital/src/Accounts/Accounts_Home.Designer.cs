using System;
using System.Windows.Forms;
using System.Drawing;

namespace hospital.Accounts
{
    public partial class Accounts_Home
    {
        // Controls and fields declared in Accounts_Home.cs; only these two are new here.
        private ToolStripMenuItem ExitToolsStripMenuItem;
        private CheckBox chkOTC;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip = new MenuStrip();
            this.tshome = new ToolStripMenuItem();
            this.tsacc = new ToolStripMenuItem();
            this.reportsToolStripMenuItem = new ToolStripMenuItem();
            this.recordsToolStripMenuItem = new ToolStripMenuItem();
            this.tsOtcSales = new ToolStripMenuItem();
            this.jumpToToolStripMenuItem = new ToolStripMenuItem();
            this.administratorToolStripMenuItem = new ToolStripMenuItem();
            this.receptionToolStripMenuItem = new ToolStripMenuItem();
            this.consultationToolStripMenuItem = new ToolStripMenuItem();
            this.accountsToolStripMenuItem = new ToolStripMenuItem();
            this.labToolStripMenuItem = new ToolStripMenuItem();
            this.wardsToolStripMenuItem = new ToolStripMenuItem();
            this.pharmacyToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.changePasswordToolStripMenuItem = new ToolStripMenuItem();
            this.logOutToolStripMenuItem = new ToolStripMenuItem();
            this.ExitToolsStripMenuItem = new ToolStripMenuItem();
            this.toolTip = new ToolTip(this.components);
            this.tbc = new TabControl();
            this.tphome = new TabPage();
            this.label6 = new Label();
            this.chkcleared = new CheckBox();
            this.chkshow_g = new CheckBox();
            this.checkBox1 = new CheckBox();
            this.textBox1 = new TextBox();
            this.label13 = new Label();
            this.cmbPatientLimit = new ComboBox();
            this.lsvqueue = new ListView();
            this.groupBox1 = new GroupBox();
            this.label1 = new Label();
            this.label8 = new Label();
            this.cmbServiceLimit = new ComboBox();
            this.lsvacharges = new ListView();
            this.label2 = new Label();
            this.label9 = new Label();
            this.cmbProceduresLimit = new ComboBox();
            this.lsvprocs = new ListView();
            this.groupBox7 = new GroupBox();
            this.label16 = new Label();
            this.lblname = new Label();
            this.label11 = new Label();
            this.lblVisitDate = new Label();
            this.label10 = new Label();
            this.lblInvoiceNo = new Label();
            this.label12 = new Label();
            this.lblBalance = new Label();
            this.label3 = new Label();
            this.dtpdt = new DateTimePicker();
            this.btnsearch = new Button();
            this.btnbill = new Button();
            this.btninvoice = new Button();
            this.dgr = new DataGridView();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.Column3 = new DataGridViewTextBoxColumn();
            this.Column4 = new DataGridViewButtonColumn();
            this.label18 = new Label();
            this.lbltoto = new Label();
            this.btncancel = new Button();
            this.btncomplete = new Button();
            this.tpaccounts = new TabPage();
            this.rdbpatients = new RadioButton();
            this.rdbfamilies = new RadioButton();
            this.rdbcompanies = new RadioButton();
            this.chkGuardian = new CheckBox();
            this.chkZeroBalances = new CheckBox();
            this.label37 = new Label();
            this.txtsearchpts = new TextBox();
            this.label17 = new Label();
            this.cmbLimit = new ComboBox();
            this.btnpt1print = new Button();
            this.lsvaccounts = new ListView();
            this.csaccounts = new ContextMenuStrip(this.components);
            this.viewMembersToolStripMenuItem = new ToolStripMenuItem();
            this.receToolStripMenuItem = new ToolStripMenuItem();
            this.sendBackToConsultationToolStripMenuItem = new ToolStripMenuItem();
            this.tpreports = new TabPage();
            this.panel1 = new Panel();
            this.label4 = new Label();
            this.dtprf = new DateTimePicker();
            this.label5 = new Label();
            this.dtprt = new DateTimePicker();
            this.btnrinvoices = new Button();
            this.cmbins = new ComboBox();
            this.btnsum = new Button();
            this.label7 = new Label();
            this.lblrselected = new Label();
            this.lnkrs = new LinkLabel();
            this.btnfetch = new Button();
            this.rdbrp = new RadioButton();
            this.rdbri = new RadioButton();
            this.rdbrf = new RadioButton();
            this.viewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.tprecords = new TabPage();
            this.chkreceipts = new CheckBox();
            this.chkinvoices = new CheckBox();
            this.label49 = new Label();
            this.dtpreportsfrom = new DateTimePicker();
            this.label48 = new Label();
            this.dtpreportsto = new DateTimePicker();
            this.rdball = new RadioButton();
            this.rdbpat = new RadioButton();
            this.rdbdoc = new RadioButton();
            this.lblrq = new Label();
            this.txtreports = new TextBox();
            this.btnreports = new Button();
            this.btnreportsprint = new Button();
            this.lsvreports = new ListView();
            this.csreports = new ContextMenuStrip(this.components);
            this.viewDetailsToolStripMenuItem = new ToolStripMenuItem();
            this.editReceiptToolStripMenuItem = new ToolStripMenuItem();
            this.printToolStripMenuItem1 = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.cancelReceiptToolStripMenuItem = new ToolStripMenuItem();
            this.dgrx = new DataGridView();
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumn1 = new DataGridViewButtonColumn();
            this.tpOTCSALESR = new TabPage();
            this.label20 = new Label();
            this.label14 = new Label();
            this.txtSearchOTC = new TextBox();
            this.label15 = new Label();
            this.dtpfrom = new DateTimePicker();
            this.label19 = new Label();
            this.dtpTo = new DateTimePicker();
            this.button1 = new Button();
            this.chkOTC = new CheckBox();
            this.lsvOtc = new ListView();
            this.statusStrip = new StatusStrip();
            this.toolStripStatusLabel13 = new ToolStripStatusLabel();
            this.toolStripStatusLabel = new ToolStripStatusLabel();
            this.toolStripStatusLabel12 = new ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new ToolStripStatusLabel();
            this.toolStripStatusLabel10 = new ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new ToolStripStatusLabel();
            this.toolStripStatusLabel9 = new ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new ToolStripStatusLabel();
            this.toolStripStatusLabel8 = new ToolStripStatusLabel();
            this.toolStripStatusLabel4 = new ToolStripStatusLabel();
            this.toolStripStatusLabel11 = new ToolStripStatusLabel();
            this.toolStripStatusLabel5 = new ToolStripStatusLabel();
            this.toolStripStatusLabel7 = new ToolStripStatusLabel();
            this.toolStripStatusLabel6 = new ToolStripStatusLabel();
            this.toolStripStatusLabel14 = new ToolStripStatusLabel();
            this.toolStripStatusLabel15 = new ToolStripStatusLabel();
            this.lblloggedin = new ToolStripStatusLabel();
            this.menuStrip.SuspendLayout();
            this.tbc.SuspendLayout();
            this.tphome.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgr)).BeginInit();
            this.tpaccounts.SuspendLayout();
            this.csaccounts.SuspendLayout();
            this.tpreports.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tprecords.SuspendLayout();
            this.csreports.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgrx)).BeginInit();
            this.tpOTCSALESR.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new ToolStripItem[] {
            this.tshome,
            this.tsacc,
            this.reportsToolStripMenuItem,
            this.recordsToolStripMenuItem,
            this.tsOtcSales,
            this.jumpToToolStripMenuItem});
            this.menuStrip.Location = new Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new Size(1000, 24);
            this.menuStrip.TabIndex = 0;
            // 
            // tshome
            // 
            this.tshome.Name = "tshome";
            this.tshome.Text = "Home";
            this.tshome.Click += new EventHandler(this.tshome_Click);
            // 
            // tsacc
            // 
            this.tsacc.Name = "tsacc";
            this.tsacc.Text = "Balances";
            this.tsacc.Click += new EventHandler(this.tsacc_Click);
            // 
            // reportsToolStripMenuItem
            // 
            this.reportsToolStripMenuItem.Name = "reportsToolStripMenuItem";
            this.reportsToolStripMenuItem.Text = "Statements";
            this.reportsToolStripMenuItem.Click += new EventHandler(this.reportsToolStripMenuItem_Click);
            // 
            // recordsToolStripMenuItem
            // 
            this.recordsToolStripMenuItem.Name = "recordsToolStripMenuItem";
            this.recordsToolStripMenuItem.Text = "Records";
            this.recordsToolStripMenuItem.Click += new EventHandler(this.recordsToolStripMenuItem_Click);
            // 
            // tsOtcSales
            // 
            this.tsOtcSales.Name = "tsOtcSales";
            this.tsOtcSales.Text = "OTC Sales";
            this.tsOtcSales.Click += new EventHandler(this.tsOtcSales_Click);
            // 
            // jumpToToolStripMenuItem
            // 
            this.jumpToToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.administratorToolStripMenuItem,
            this.receptionToolStripMenuItem,
            this.consultationToolStripMenuItem,
            this.accountsToolStripMenuItem,
            this.labToolStripMenuItem,
            this.wardsToolStripMenuItem,
            this.pharmacyToolStripMenuItem,
            this.toolStripSeparator1,
            this.changePasswordToolStripMenuItem,
            this.logOutToolStripMenuItem,
            this.ExitToolsStripMenuItem});
            this.jumpToToolStripMenuItem.Name = "jumpToToolStripMenuItem";
            this.jumpToToolStripMenuItem.Text = "Jump To";
            // 
            // administratorToolStripMenuItem
            // 
            this.administratorToolStripMenuItem.Name = "administratorToolStripMenuItem";
            this.administratorToolStripMenuItem.Text = "Administration";
            this.administratorToolStripMenuItem.Click += new EventHandler(this.administratorToolStripMenuItem_Click);
            // 
            // receptionToolStripMenuItem
            // 
            this.receptionToolStripMenuItem.Name = "receptionToolStripMenuItem";
            this.receptionToolStripMenuItem.Text = "Reception";
            this.receptionToolStripMenuItem.Click += new EventHandler(this.receptionToolStripMenuItem_Click);
            // 
            // consultationToolStripMenuItem
            // 
            this.consultationToolStripMenuItem.Name = "consultationToolStripMenuItem";
            this.consultationToolStripMenuItem.Text = "Consultation";
            this.consultationToolStripMenuItem.Click += new EventHandler(this.consultationToolStripMenuItem_Click);
            // 
            // accountsToolStripMenuItem
            // 
            this.accountsToolStripMenuItem.Name = "accountsToolStripMenuItem";
            this.accountsToolStripMenuItem.Text = "Accounts";
            this.accountsToolStripMenuItem.Click += new EventHandler(this.accountsToolStripMenuItem_Click);
            // 
            // labToolStripMenuItem
            // 
            this.labToolStripMenuItem.Name = "labToolStripMenuItem";
            this.labToolStripMenuItem.Text = "Laboratory";
            this.labToolStripMenuItem.Click += new EventHandler(this.labToolStripMenuItem_Click);
            // 
            // wardsToolStripMenuItem
            // 
            this.wardsToolStripMenuItem.Name = "wardsToolStripMenuItem";
            this.wardsToolStripMenuItem.Text = "Wards";
            this.wardsToolStripMenuItem.Click += new EventHandler(this.wardsToolStripMenuItem_Click);
            // 
            // pharmacyToolStripMenuItem
            // 
            this.pharmacyToolStripMenuItem.Name = "pharmacyToolStripMenuItem";
            this.pharmacyToolStripMenuItem.Text = "Pharmacy";
            this.pharmacyToolStripMenuItem.Click += new EventHandler(this.pharmacyToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // changePasswordToolStripMenuItem
            // 
            this.changePasswordToolStripMenuItem.Name = "changePasswordToolStripMenuItem";
            this.changePasswordToolStripMenuItem.Text = "Change Password";
            this.changePasswordToolStripMenuItem.Click += new EventHandler(this.changePasswordToolStripMenuItem_Click);
            // 
            // logOutToolStripMenuItem
            // 
            this.logOutToolStripMenuItem.Name = "logOutToolStripMenuItem";
            this.logOutToolStripMenuItem.Text = "Log out";
            this.logOutToolStripMenuItem.Click += new EventHandler(this.logOutToolStripMenuItem_Click);
            // 
            // ExitToolsStripMenuItem
            // 
            this.ExitToolsStripMenuItem.Name = "ExitToolsStripMenuItem";
            this.ExitToolsStripMenuItem.Text = "Exit";
            this.ExitToolsStripMenuItem.Visible = false;
            this.ExitToolsStripMenuItem.Click += new EventHandler(this.ExitToolsStripMenuItem_Click);
            // 
            // tbc
            // 
            this.tbc.Controls.Add(this.tphome);
            this.tbc.Controls.Add(this.tpaccounts);
            this.tbc.Controls.Add(this.tpreports);
            this.tbc.Controls.Add(this.tprecords);
            this.tbc.Controls.Add(this.tpOTCSALESR);
            this.tbc.Dock = DockStyle.Fill;
            this.tbc.Location = new Point(0, 24);
            this.tbc.Name = "tbc";
            this.tbc.SelectedIndex = 0;
            this.tbc.Size = new Size(1000, 654);
            this.tbc.TabIndex = 1;
            this.tbc.SelectedIndexChanged += new EventHandler(this.tbc_SelectedIndexChanged);
            // 
            // tphome
            // 
            this.tphome.BackColor = Color.Beige;
            this.tphome.Controls.Add(this.label6);
            this.tphome.Controls.Add(this.chkcleared);
            this.tphome.Controls.Add(this.chkshow_g);
            this.tphome.Controls.Add(this.checkBox1);
            this.tphome.Controls.Add(this.textBox1);
            this.tphome.Controls.Add(this.label13);
            this.tphome.Controls.Add(this.cmbPatientLimit);
            this.tphome.Controls.Add(this.lsvqueue);
            this.tphome.Controls.Add(this.groupBox1);
            this.tphome.Controls.Add(this.groupBox7);
            this.tphome.Location = new Point(4, 24);
            this.tphome.Name = "tphome";
            this.tphome.Size = new Size(992, 626);
            this.tphome.TabIndex = 0;
            this.tphome.Text = "HOME";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new Font("Cambria", 11F, FontStyle.Bold);
            this.label6.Location = new Point(8, 8);
            this.label6.Name = "label6";
            this.label6.TabIndex = 0;
            this.label6.Text = "PATIENTS TO PAY";
            // 
            // chkcleared
            // 
            this.chkcleared.AutoSize = true;
            this.chkcleared.Location = new Point(8, 34);
            this.chkcleared.Name = "chkcleared";
            this.chkcleared.Size = new Size(115, 19);
            this.chkcleared.TabIndex = 1;
            this.chkcleared.Text = "Cleared today";
            this.chkcleared.CheckedChanged += new EventHandler(this.chkcleared_CheckedChanged);
            // 
            // chkshow_g
            // 
            this.chkshow_g.AutoSize = true;
            this.chkshow_g.Location = new Point(130, 34);
            this.chkshow_g.Name = "chkshow_g";
            this.chkshow_g.Size = new Size(120, 19);
            this.chkshow_g.TabIndex = 2;
            this.chkshow_g.Text = "Show guardian";
            this.chkshow_g.CheckedChanged += new EventHandler(this.chkshow_g_CheckedChanged);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new Point(170, 8);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new Size(78, 19);
            this.checkBox1.TabIndex = 3;
            this.checkBox1.Text = "Debtors:";
            this.checkBox1.CheckedChanged += new EventHandler(this.checkBox1_CheckedChanged);
            // 
            // textBox1
            // 
            this.textBox1.Location = new Point(250, 5);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(120, 23);
            this.textBox1.TabIndex = 4;
            this.toolTip.SetToolTip(this.textBox1, "Search debtors by name or patient number");
            this.textBox1.TextChanged += new EventHandler(this.textBox1_TextChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new Point(380, 9);
            this.label13.Name = "label13";
            this.label13.TabIndex = 5;
            this.label13.Text = "Limit:";
            // 
            // cmbPatientLimit
            // 
            this.cmbPatientLimit.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbPatientLimit.Items.AddRange(new object[] { "50", "100", "500", "1000", "5000" });
            this.cmbPatientLimit.Location = new Point(423, 5);
            this.cmbPatientLimit.Name = "cmbPatientLimit";
            this.cmbPatientLimit.Size = new Size(70, 23);
            this.cmbPatientLimit.TabIndex = 6;
            this.cmbPatientLimit.SelectedIndexChanged += new EventHandler(this.cmbPatientLimit_SelectedIndexChanged);
            // 
            // lsvqueue
            // 
            this.lsvqueue.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lsvqueue.FullRowSelect = true;
            this.lsvqueue.GridLines = true;
            this.lsvqueue.HideSelection = false;
            this.lsvqueue.Location = new Point(8, 58);
            this.lsvqueue.MultiSelect = false;
            this.lsvqueue.Name = "lsvqueue";
            this.lsvqueue.Size = new Size(540, 218);
            this.lsvqueue.TabIndex = 7;
            this.lsvqueue.View = View.Details;
            this.lsvqueue.SelectedIndexChanged += new EventHandler(this.lsvqueue_SelectedIndexChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.cmbServiceLimit);
            this.groupBox1.Controls.Add(this.lsvacharges);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.cmbProceduresLimit);
            this.groupBox1.Controls.Add(this.lsvprocs);
            this.groupBox1.Location = new Point(8, 282);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(540, 336);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "PRICE LISTS";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Cambria", 9.75F, FontStyle.Bold);
            this.label1.Location = new Point(8, 24);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "CHARGES";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(150, 24);
            this.label8.Name = "label8";
            this.label8.TabIndex = 1;
            this.label8.Text = "Limit:";
            // 
            // cmbServiceLimit
            // 
            this.cmbServiceLimit.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbServiceLimit.Items.AddRange(new object[] { "50", "100", "500", "1000", "5000" });
            this.cmbServiceLimit.Location = new Point(193, 20);
            this.cmbServiceLimit.Name = "cmbServiceLimit";
            this.cmbServiceLimit.Size = new Size(65, 23);
            this.cmbServiceLimit.TabIndex = 2;
            // 
            // lsvacharges
            // 
            this.lsvacharges.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.lsvacharges.FullRowSelect = true;
            this.lsvacharges.GridLines = true;
            this.lsvacharges.HideSelection = false;
            this.lsvacharges.Location = new Point(8, 48);
            this.lsvacharges.MultiSelect = false;
            this.lsvacharges.Name = "lsvacharges";
            this.lsvacharges.Size = new Size(258, 280);
            this.lsvacharges.TabIndex = 3;
            this.lsvacharges.View = View.Details;
            this.lsvacharges.SelectedIndexChanged += new EventHandler(this.lsvacharges_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Cambria", 9.75F, FontStyle.Bold);
            this.label2.Location = new Point(274, 24);
            this.label2.Name = "label2";
            this.label2.TabIndex = 4;
            this.label2.Text = "PROCEDURES";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new Point(416, 24);
            this.label9.Name = "label9";
            this.label9.TabIndex = 5;
            this.label9.Text = "Limit:";
            // 
            // cmbProceduresLimit
            // 
            this.cmbProceduresLimit.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbProceduresLimit.Items.AddRange(new object[] { "50", "100", "500", "1000", "5000" });
            this.cmbProceduresLimit.Location = new Point(459, 20);
            this.cmbProceduresLimit.Name = "cmbProceduresLimit";
            this.cmbProceduresLimit.Size = new Size(65, 23);
            this.cmbProceduresLimit.TabIndex = 6;
            // 
            // lsvprocs
            // 
            this.lsvprocs.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lsvprocs.FullRowSelect = true;
            this.lsvprocs.GridLines = true;
            this.lsvprocs.HideSelection = false;
            this.lsvprocs.Location = new Point(274, 48);
            this.lsvprocs.MultiSelect = false;
            this.lsvprocs.Name = "lsvprocs";
            this.lsvprocs.Size = new Size(258, 280);
            this.lsvprocs.TabIndex = 7;
            this.lsvprocs.View = View.Details;
            this.lsvprocs.SelectedIndexChanged += new EventHandler(this.lsvprocs_SelectedIndexChanged);
            // 
            // groupBox7
            // 
            this.groupBox7.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            this.groupBox7.Controls.Add(this.label16);
            this.groupBox7.Controls.Add(this.lblname);
            this.groupBox7.Controls.Add(this.label11);
            this.groupBox7.Controls.Add(this.lblVisitDate);
            this.groupBox7.Controls.Add(this.label10);
            this.groupBox7.Controls.Add(this.lblInvoiceNo);
            this.groupBox7.Controls.Add(this.label12);
            this.groupBox7.Controls.Add(this.lblBalance);
            this.groupBox7.Controls.Add(this.label3);
            this.groupBox7.Controls.Add(this.dtpdt);
            this.groupBox7.Controls.Add(this.btnsearch);
            this.groupBox7.Controls.Add(this.btnbill);
            this.groupBox7.Controls.Add(this.btninvoice);
            this.groupBox7.Controls.Add(this.dgr);
            this.groupBox7.Controls.Add(this.label18);
            this.groupBox7.Controls.Add(this.lbltoto);
            this.groupBox7.Controls.Add(this.btncancel);
            this.groupBox7.Controls.Add(this.btncomplete);
            this.groupBox7.Location = new Point(556, 5);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new Size(436, 613);
            this.groupBox7.TabIndex = 9;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "BILL";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new Point(10, 24);
            this.label16.Name = "label16";
            this.label16.TabIndex = 0;
            this.label16.Text = "PATIENT:";
            // 
            // lblname
            // 
            this.lblname.Font = new Font("Cambria", 9.75F, FontStyle.Bold);
            this.lblname.ForeColor = Color.Navy;
            this.lblname.Location = new Point(100, 24);
            this.lblname.Name = "lblname";
            this.lblname.Size = new Size(330, 20);
            this.lblname.TabIndex = 1;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new Point(10, 48);
            this.label11.Name = "label11";
            this.label11.TabIndex = 2;
            this.label11.Text = "VISIT DATE:";
            // 
            // lblVisitDate
            // 
            this.lblVisitDate.Location = new Point(100, 48);
            this.lblVisitDate.Name = "lblVisitDate";
            this.lblVisitDate.Size = new Size(110, 20);
            this.lblVisitDate.TabIndex = 3;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new Point(220, 48);
            this.label10.Name = "label10";
            this.label10.TabIndex = 4;
            this.label10.Text = "INVOICE NO:";
            // 
            // lblInvoiceNo
            // 
            this.lblInvoiceNo.Location = new Point(315, 48);
            this.lblInvoiceNo.Name = "lblInvoiceNo";
            this.lblInvoiceNo.Size = new Size(115, 20);
            this.lblInvoiceNo.TabIndex = 5;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new Point(10, 72);
            this.label12.Name = "label12";
            this.label12.TabIndex = 6;
            this.label12.Text = "BALANCE:";
            // 
            // lblBalance
            // 
            this.lblBalance.Font = new Font("Cambria", 9.75F, FontStyle.Bold);
            this.lblBalance.Location = new Point(100, 72);
            this.lblBalance.Name = "lblBalance";
            this.lblBalance.Size = new Size(110, 20);
            this.lblBalance.TabIndex = 7;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(220, 72);
            this.label3.Name = "label3";
            this.label3.TabIndex = 8;
            this.label3.Text = "DATE:";
            // 
            // dtpdt
            // 
            this.dtpdt.Format = DateTimePickerFormat.Short;
            this.dtpdt.Location = new Point(315, 68);
            this.dtpdt.Name = "dtpdt";
            this.dtpdt.Size = new Size(115, 23);
            this.dtpdt.TabIndex = 9;
            // 
            // btnsearch
            // 
            this.btnsearch.Location = new Point(10, 100);
            this.btnsearch.Name = "btnsearch";
            this.btnsearch.Size = new Size(100, 28);
            this.btnsearch.TabIndex = 10;
            this.btnsearch.Text = "Find Visit";
            this.btnsearch.UseVisualStyleBackColor = true;
            this.btnsearch.Click += new EventHandler(this.btnsearch_Click);
            // 
            // btnbill
            // 
            this.btnbill.Location = new Point(116, 100);
            this.btnbill.Name = "btnbill";
            this.btnbill.Size = new Size(100, 28);
            this.btnbill.TabIndex = 11;
            this.btnbill.Text = "Invoices";
            this.btnbill.UseVisualStyleBackColor = true;
            this.btnbill.Click += new EventHandler(this.btnbill_Click);
            // 
            // btninvoice
            // 
            this.btninvoice.Location = new Point(222, 100);
            this.btninvoice.Name = "btninvoice";
            this.btninvoice.Size = new Size(100, 28);
            this.btninvoice.TabIndex = 12;
            this.btninvoice.Text = "Invoice Bill";
            this.btninvoice.UseVisualStyleBackColor = true;
            this.btninvoice.Click += new EventHandler(this.btninvoice_Click);
            // 
            // dgr
            // 
            this.dgr.AllowUserToAddRows = false;
            this.dgr.AllowUserToDeleteRows = false;
            this.dgr.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgr.BackgroundColor = Color.Beige;
            this.dgr.Columns.AddRange(new DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4});
            this.dgr.Location = new Point(10, 134);
            this.dgr.Name = "dgr";
            this.dgr.RowHeadersWidth = 60;
            this.dgr.Size = new Size(420, 400);
            this.dgr.TabIndex = 13;
            this.dgr.CellValueChanged += new DataGridViewCellEventHandler(this.dgr_CellValueChanged);
            this.dgr.CellClick += new DataGridViewCellEventHandler(this.dgr_CellClick);
            this.dgr.CellContentClick += new DataGridViewCellEventHandler(this.dgr_CellContentClick);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "ITEM";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 150;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "QTY";
            this.Column2.Name = "Column2";
            this.Column2.Width = 50;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "COST";
            this.Column3.Name = "Column3";
            this.Column3.Width = 80;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "";
            this.Column4.Name = "Column4";
            this.Column4.Text = "Remove";
            this.Column4.UseColumnTextForButtonValue = true;
            this.Column4.Width = 65;
            // 
            // label18
            // 
            this.label18.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label18.AutoSize = true;
            this.label18.Font = new Font("Cambria", 11F, FontStyle.Bold);
            this.label18.Location = new Point(10, 544);
            this.label18.Name = "label18";
            this.label18.TabIndex = 14;
            this.label18.Text = "TOTAL:";
            // 
            // lbltoto
            // 
            this.lbltoto.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lbltoto.Font = new Font("Cambria", 11F, FontStyle.Bold);
            this.lbltoto.ForeColor = Color.Navy;
            this.lbltoto.Location = new Point(80, 544);
            this.lbltoto.Name = "lbltoto";
            this.lbltoto.Size = new Size(150, 20);
            this.lbltoto.TabIndex = 15;
            // 
            // btncancel
            // 
            this.btncancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btncancel.Location = new Point(244, 574);
            this.btncancel.Name = "btncancel";
            this.btncancel.Size = new Size(90, 30);
            this.btncancel.TabIndex = 16;
            this.btncancel.Text = "Cancel";
            this.btncancel.UseVisualStyleBackColor = true;
            this.btncancel.Click += new EventHandler(this.btncancel_Click);
            // 
            // btncomplete
            // 
            this.btncomplete.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btncomplete.Location = new Point(340, 574);
            this.btncomplete.Name = "btncomplete";
            this.btncomplete.Size = new Size(90, 30);
            this.btncomplete.TabIndex = 17;
            this.btncomplete.Text = "Complete";
            this.btncomplete.UseVisualStyleBackColor = true;
            this.btncomplete.Click += new EventHandler(this.btncomplete_Click);
            // 
            // tpaccounts
            // 
            this.tpaccounts.BackColor = Color.Beige;
            this.tpaccounts.Controls.Add(this.rdbpatients);
            this.tpaccounts.Controls.Add(this.rdbfamilies);
            this.tpaccounts.Controls.Add(this.rdbcompanies);
            this.tpaccounts.Controls.Add(this.chkGuardian);
            this.tpaccounts.Controls.Add(this.chkZeroBalances);
            this.tpaccounts.Controls.Add(this.label37);
            this.tpaccounts.Controls.Add(this.txtsearchpts);
            this.tpaccounts.Controls.Add(this.label17);
            this.tpaccounts.Controls.Add(this.cmbLimit);
            this.tpaccounts.Controls.Add(this.btnpt1print);
            this.tpaccounts.Controls.Add(this.lsvaccounts);
            this.tpaccounts.Location = new Point(4, 24);
            this.tpaccounts.Name = "tpaccounts";
            this.tpaccounts.Size = new Size(992, 626);
            this.tpaccounts.TabIndex = 1;
            this.tpaccounts.Text = "BALANCES";
            // 
            // rdbpatients
            // 
            this.rdbpatients.AutoSize = true;
            this.rdbpatients.Checked = true;
            this.rdbpatients.Location = new Point(8, 8);
            this.rdbpatients.Name = "rdbpatients";
            this.rdbpatients.Size = new Size(80, 19);
            this.rdbpatients.TabIndex = 0;
            this.rdbpatients.TabStop = true;
            this.rdbpatients.Text = "Patients";
            this.rdbpatients.CheckedChanged += new EventHandler(this.rdbpatients_CheckedChanged);
            // 
            // rdbfamilies
            // 
            this.rdbfamilies.AutoSize = true;
            this.rdbfamilies.Location = new Point(95, 8);
            this.rdbfamilies.Name = "rdbfamilies";
            this.rdbfamilies.Size = new Size(80, 19);
            this.rdbfamilies.TabIndex = 1;
            this.rdbfamilies.Text = "Families";
            this.rdbfamilies.CheckedChanged += new EventHandler(this.rdbfamilies_CheckedChanged);
            // 
            // rdbcompanies
            // 
            this.rdbcompanies.AutoSize = true;
            this.rdbcompanies.Location = new Point(182, 8);
            this.rdbcompanies.Name = "rdbcompanies";
            this.rdbcompanies.Size = new Size(95, 19);
            this.rdbcompanies.TabIndex = 2;
            this.rdbcompanies.Text = "Companies";
            this.rdbcompanies.CheckedChanged += new EventHandler(this.rdbcompanies_CheckedChanged);
            // 
            // chkGuardian
            // 
            this.chkGuardian.AutoSize = true;
            this.chkGuardian.Location = new Point(290, 8);
            this.chkGuardian.Name = "chkGuardian";
            this.chkGuardian.Size = new Size(115, 19);
            this.chkGuardian.TabIndex = 3;
            this.chkGuardian.Text = "Show guardian";
            this.chkGuardian.CheckedChanged += new EventHandler(this.chkGuardian_CheckedChanged);
            // 
            // chkZeroBalances
            // 
            this.chkZeroBalances.AutoSize = true;
            this.chkZeroBalances.Location = new Point(415, 8);
            this.chkZeroBalances.Name = "chkZeroBalances";
            this.chkZeroBalances.Size = new Size(115, 19);
            this.chkZeroBalances.TabIndex = 4;
            this.chkZeroBalances.Text = "Zero balances";
            this.chkZeroBalances.CheckedChanged += new EventHandler(this.chkZeroBalances_CheckedChanged);
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new Point(540, 9);
            this.label37.Name = "label37";
            this.label37.TabIndex = 5;
            this.label37.Text = "Search:";
            // 
            // txtsearchpts
            // 
            this.txtsearchpts.Location = new Point(595, 5);
            this.txtsearchpts.Name = "txtsearchpts";
            this.txtsearchpts.Size = new Size(150, 23);
            this.txtsearchpts.TabIndex = 6;
            this.txtsearchpts.TextChanged += new EventHandler(this.txtsearchpts_TextChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new Point(755, 9);
            this.label17.Name = "label17";
            this.label17.TabIndex = 7;
            this.label17.Text = "Limit:";
            // 
            // cmbLimit
            // 
            this.cmbLimit.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbLimit.Items.AddRange(new object[] { "50", "100", "500", "1000", "5000" });
            this.cmbLimit.Location = new Point(798, 5);
            this.cmbLimit.Name = "cmbLimit";
            this.cmbLimit.Size = new Size(65, 23);
            this.cmbLimit.TabIndex = 8;
            this.cmbLimit.SelectedIndexChanged += new EventHandler(this.cmbLimit_SelectedIndexChanged);
            // 
            // btnpt1print
            // 
            this.btnpt1print.Location = new Point(873, 3);
            this.btnpt1print.Name = "btnpt1print";
            this.btnpt1print.Size = new Size(80, 27);
            this.btnpt1print.TabIndex = 9;
            this.btnpt1print.Text = "Print";
            this.btnpt1print.UseVisualStyleBackColor = true;
            this.btnpt1print.Click += new EventHandler(this.btnpt1print_Click);
            // 
            // lsvaccounts
            // 
            this.lsvaccounts.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lsvaccounts.ContextMenuStrip = this.csaccounts;
            this.lsvaccounts.FullRowSelect = true;
            this.lsvaccounts.GridLines = true;
            this.lsvaccounts.HideSelection = false;
            this.lsvaccounts.Location = new Point(8, 36);
            this.lsvaccounts.MultiSelect = false;
            this.lsvaccounts.Name = "lsvaccounts";
            this.lsvaccounts.Size = new Size(976, 582);
            this.lsvaccounts.TabIndex = 10;
            this.lsvaccounts.View = View.Details;
            this.lsvaccounts.SelectedIndexChanged += new EventHandler(this.lsvaccounts_SelectedIndexChanged);
            this.lsvaccounts.DoubleClick += new EventHandler(this.lsvaccounts_DoubleClick);
            // 
            // csaccounts
            // 
            this.csaccounts.Items.AddRange(new ToolStripItem[] {
            this.viewMembersToolStripMenuItem,
            this.receToolStripMenuItem,
            this.sendBackToConsultationToolStripMenuItem});
            this.csaccounts.Name = "csaccounts";
            // 
            // viewMembersToolStripMenuItem
            // 
            this.viewMembersToolStripMenuItem.Name = "viewMembersToolStripMenuItem";
            this.viewMembersToolStripMenuItem.Text = "View Members";
            this.viewMembersToolStripMenuItem.Click += new EventHandler(this.lsvaccounts_DoubleClick);
            // 
            // receToolStripMenuItem
            // 
            this.receToolStripMenuItem.Name = "receToolStripMenuItem";
            this.receToolStripMenuItem.Text = "Print Invoice";
            this.receToolStripMenuItem.Click += new EventHandler(this.receToolStripMenuItem_Click);
            // 
            // sendBackToConsultationToolStripMenuItem
            // 
            this.sendBackToConsultationToolStripMenuItem.Name = "sendBackToConsultationToolStripMenuItem";
            this.sendBackToConsultationToolStripMenuItem.Text = "Send Back to Consultation";
            this.sendBackToConsultationToolStripMenuItem.Click += new EventHandler(this.sendBackToConsultationToolStripMenuItem_Click);
            // 
            // tpreports
            // 
            this.tpreports.BackColor = Color.Beige;
            this.tpreports.Controls.Add(this.viewer1);
            this.tpreports.Controls.Add(this.panel1);
            this.tpreports.Location = new Point(4, 24);
            this.tpreports.Name = "tpreports";
            this.tpreports.Size = new Size(992, 626);
            this.tpreports.TabIndex = 2;
            this.tpreports.Text = "STATEMENTS";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.dtprf);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.dtprt);
            this.panel1.Controls.Add(this.btnrinvoices);
            this.panel1.Controls.Add(this.cmbins);
            this.panel1.Controls.Add(this.btnsum);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.lblrselected);
            this.panel1.Controls.Add(this.lnkrs);
            this.panel1.Controls.Add(this.btnfetch);
            this.panel1.Controls.Add(this.rdbrp);
            this.panel1.Controls.Add(this.rdbri);
            this.panel1.Controls.Add(this.rdbrf);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(992, 72);
            this.panel1.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(8, 10);
            this.label4.Name = "label4";
            this.label4.TabIndex = 0;
            this.label4.Text = "From:";
            // 
            // dtprf
            // 
            this.dtprf.Format = DateTimePickerFormat.Short;
            this.dtprf.Location = new Point(55, 6);
            this.dtprf.Name = "dtprf";
            this.dtprf.Size = new Size(115, 23);
            this.dtprf.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(180, 10);
            this.label5.Name = "label5";
            this.label5.TabIndex = 2;
            this.label5.Text = "To:";
            // 
            // dtprt
            // 
            this.dtprt.Format = DateTimePickerFormat.Short;
            this.dtprt.Location = new Point(210, 6);
            this.dtprt.Name = "dtprt";
            this.dtprt.Size = new Size(115, 23);
            this.dtprt.TabIndex = 3;
            // 
            // btnrinvoices
            // 
            this.btnrinvoices.Location = new Point(335, 4);
            this.btnrinvoices.Name = "btnrinvoices";
            this.btnrinvoices.Size = new Size(90, 27);
            this.btnrinvoices.TabIndex = 4;
            this.btnrinvoices.Text = "Invoices";
            this.btnrinvoices.UseVisualStyleBackColor = true;
            this.btnrinvoices.Click += new EventHandler(this.btnrinvoices_Click);
            // 
            // cmbins
            // 
            this.cmbins.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbins.Location = new Point(445, 6);
            this.cmbins.Name = "cmbins";
            this.cmbins.Size = new Size(200, 23);
            this.cmbins.TabIndex = 5;
            this.toolTip.SetToolTip(this.cmbins, "Insurance company");
            // 
            // btnsum
            // 
            this.btnsum.Location = new Point(655, 4);
            this.btnsum.Name = "btnsum";
            this.btnsum.Size = new Size(140, 27);
            this.btnsum.TabIndex = 6;
            this.btnsum.Text = "Insurance Summary";
            this.btnsum.UseVisualStyleBackColor = true;
            this.btnsum.Click += new EventHandler(this.btnsum_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(8, 44);
            this.label7.Name = "label7";
            this.label7.TabIndex = 7;
            this.label7.Text = "Patient:";
            // 
            // lblrselected
            // 
            this.lblrselected.Font = new Font("Cambria", 9.75F, FontStyle.Bold);
            this.lblrselected.Location = new Point(70, 44);
            this.lblrselected.Name = "lblrselected";
            this.lblrselected.Size = new Size(255, 20);
            this.lblrselected.TabIndex = 8;
            // 
            // lnkrs
            // 
            this.lnkrs.AutoSize = true;
            this.lnkrs.Location = new Point(335, 44);
            this.lnkrs.Name = "lnkrs";
            this.lnkrs.TabIndex = 9;
            this.lnkrs.TabStop = true;
            this.lnkrs.Text = "Select patient";
            this.lnkrs.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkrs_LinkClicked);
            // 
            // btnfetch
            // 
            this.btnfetch.Location = new Point(445, 38);
            this.btnfetch.Name = "btnfetch";
            this.btnfetch.Size = new Size(90, 27);
            this.btnfetch.TabIndex = 10;
            this.btnfetch.Text = "Statement";
            this.btnfetch.UseVisualStyleBackColor = true;
            this.btnfetch.Click += new EventHandler(this.btnfetch_Click);
            // 
            // rdbrp
            // 
            this.rdbrp.AutoSize = true;
            this.rdbrp.Location = new Point(810, 8);
            this.rdbrp.Name = "rdbrp";
            this.rdbrp.Size = new Size(60, 19);
            this.rdbrp.TabIndex = 11;
            this.rdbrp.Text = "Patient";
            this.rdbrp.Visible = false;
            // 
            // rdbri
            // 
            this.rdbri.AutoSize = true;
            this.rdbri.Location = new Point(870, 8);
            this.rdbri.Name = "rdbri";
            this.rdbri.Size = new Size(60, 19);
            this.rdbri.TabIndex = 12;
            this.rdbri.Text = "Invoices";
            this.rdbri.Visible = false;
            // 
            // rdbrf
            // 
            this.rdbrf.AutoSize = true;
            this.rdbrf.Location = new Point(930, 8);
            this.rdbrf.Name = "rdbrf";
            this.rdbrf.Size = new Size(60, 19);
            this.rdbrf.TabIndex = 13;
            this.rdbrf.Text = "Family";
            this.rdbrf.Visible = false;
            // 
            // viewer1
            // 
            this.viewer1.Dock = DockStyle.Fill;
            this.viewer1.Location = new Point(0, 72);
            this.viewer1.Name = "viewer1";
            this.viewer1.Size = new Size(992, 554);
            this.viewer1.TabIndex = 1;
            // 
            // tprecords
            // 
            this.tprecords.BackColor = Color.Beige;
            this.tprecords.Controls.Add(this.chkreceipts);
            this.tprecords.Controls.Add(this.chkinvoices);
            this.tprecords.Controls.Add(this.label49);
            this.tprecords.Controls.Add(this.dtpreportsfrom);
            this.tprecords.Controls.Add(this.label48);
            this.tprecords.Controls.Add(this.dtpreportsto);
            this.tprecords.Controls.Add(this.rdball);
            this.tprecords.Controls.Add(this.rdbpat);
            this.tprecords.Controls.Add(this.rdbdoc);
            this.tprecords.Controls.Add(this.lblrq);
            this.tprecords.Controls.Add(this.txtreports);
            this.tprecords.Controls.Add(this.btnreports);
            this.tprecords.Controls.Add(this.btnreportsprint);
            this.tprecords.Controls.Add(this.lsvreports);
            this.tprecords.Controls.Add(this.dgrx);
            this.tprecords.Location = new Point(4, 24);
            this.tprecords.Name = "tprecords";
            this.tprecords.Size = new Size(992, 626);
            this.tprecords.TabIndex = 3;
            this.tprecords.Text = "RECORDS";
            // 
            // chkreceipts
            // 
            this.chkreceipts.AutoSize = true;
            this.chkreceipts.Checked = true;
            this.chkreceipts.Location = new Point(8, 8);
            this.chkreceipts.Name = "chkreceipts";
            this.chkreceipts.Size = new Size(80, 19);
            this.chkreceipts.TabIndex = 0;
            this.chkreceipts.Text = "Receipts";
            this.chkreceipts.CheckedChanged += new EventHandler(this.chkreceipts_CheckedChanged);
            // 
            // chkinvoices
            // 
            this.chkinvoices.AutoSize = true;
            this.chkinvoices.Location = new Point(92, 8);
            this.chkinvoices.Name = "chkinvoices";
            this.chkinvoices.Size = new Size(80, 19);
            this.chkinvoices.TabIndex = 1;
            this.chkinvoices.Text = "Invoices";
            this.chkinvoices.CheckedChanged += new EventHandler(this.chkinvoices_CheckedChanged);
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new Point(180, 9);
            this.label49.Name = "label49";
            this.label49.TabIndex = 2;
            this.label49.Text = "From:";
            // 
            // dtpreportsfrom
            // 
            this.dtpreportsfrom.Format = DateTimePickerFormat.Short;
            this.dtpreportsfrom.Location = new Point(225, 5);
            this.dtpreportsfrom.Name = "dtpreportsfrom";
            this.dtpreportsfrom.Size = new Size(105, 23);
            this.dtpreportsfrom.TabIndex = 3;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new Point(338, 9);
            this.label48.Name = "label48";
            this.label48.TabIndex = 4;
            this.label48.Text = "To:";
            // 
            // dtpreportsto
            // 
            this.dtpreportsto.Format = DateTimePickerFormat.Short;
            this.dtpreportsto.Location = new Point(365, 5);
            this.dtpreportsto.Name = "dtpreportsto";
            this.dtpreportsto.Size = new Size(105, 23);
            this.dtpreportsto.TabIndex = 5;
            // 
            // rdball
            // 
            this.rdball.AutoSize = true;
            this.rdball.Checked = true;
            this.rdball.Location = new Point(480, 8);
            this.rdball.Name = "rdball";
            this.rdball.Size = new Size(42, 19);
            this.rdball.TabIndex = 6;
            this.rdball.TabStop = true;
            this.rdball.Text = "All";
            this.rdball.CheckedChanged += new EventHandler(this.radioButton3_CheckedChanged);
            // 
            // rdbpat
            // 
            this.rdbpat.AutoSize = true;
            this.rdbpat.Location = new Point(525, 8);
            this.rdbpat.Name = "rdbpat";
            this.rdbpat.Size = new Size(70, 19);
            this.rdbpat.TabIndex = 7;
            this.rdbpat.Text = "Patient";
            this.rdbpat.CheckedChanged += new EventHandler(this.rdbpat_CheckedChanged);
            // 
            // rdbdoc
            // 
            this.rdbdoc.AutoSize = true;
            this.rdbdoc.Location = new Point(598, 8);
            this.rdbdoc.Name = "rdbdoc";
            this.rdbdoc.Size = new Size(68, 19);
            this.rdbdoc.TabIndex = 8;
            this.rdbdoc.Text = "Doctor";
            // 
            // lblrq
            // 
            this.lblrq.AutoSize = true;
            this.lblrq.Location = new Point(670, 9);
            this.lblrq.Name = "lblrq";
            this.lblrq.TabIndex = 9;
            this.lblrq.Text = "Search:";
            this.lblrq.Visible = false;
            // 
            // txtreports
            // 
            this.txtreports.Location = new Point(722, 5);
            this.txtreports.Name = "txtreports";
            this.txtreports.Size = new Size(110, 23);
            this.txtreports.TabIndex = 10;
            this.txtreports.Visible = false;
            this.txtreports.TextChanged += new EventHandler(this.txtreports_TextChanged);
            // 
            // btnreports
            // 
            this.btnreports.Location = new Point(840, 3);
            this.btnreports.Name = "btnreports";
            this.btnreports.Size = new Size(70, 27);
            this.btnreports.TabIndex = 11;
            this.btnreports.Text = "Load";
            this.btnreports.UseVisualStyleBackColor = true;
            this.btnreports.Click += new EventHandler(this.btnreports_Click);
            // 
            // btnreportsprint
            // 
            this.btnreportsprint.Location = new Point(915, 3);
            this.btnreportsprint.Name = "btnreportsprint";
            this.btnreportsprint.Size = new Size(70, 27);
            this.btnreportsprint.TabIndex = 12;
            this.btnreportsprint.Text = "Print";
            this.btnreportsprint.UseVisualStyleBackColor = true;
            this.btnreportsprint.Click += new EventHandler(this.btnreportsprint_Click);
            // 
            // lsvreports
            // 
            this.lsvreports.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lsvreports.ContextMenuStrip = this.csreports;
            this.lsvreports.FullRowSelect = true;
            this.lsvreports.GridLines = true;
            this.lsvreports.HideSelection = false;
            this.lsvreports.Location = new Point(8, 36);
            this.lsvreports.MultiSelect = false;
            this.lsvreports.Name = "lsvreports";
            this.lsvreports.Size = new Size(976, 582);
            this.lsvreports.TabIndex = 13;
            this.lsvreports.View = View.Details;
            this.lsvreports.SelectedIndexChanged += new EventHandler(this.lsvreports_SelectedIndexChanged);
            // 
            // csreports
            // 
            this.csreports.Items.AddRange(new ToolStripItem[] {
            this.viewDetailsToolStripMenuItem,
            this.editReceiptToolStripMenuItem,
            this.printToolStripMenuItem1,
            this.toolStripSeparator2,
            this.cancelReceiptToolStripMenuItem});
            this.csreports.Name = "csreports";
            // 
            // viewDetailsToolStripMenuItem
            // 
            this.viewDetailsToolStripMenuItem.Name = "viewDetailsToolStripMenuItem";
            this.viewDetailsToolStripMenuItem.Text = "View Details";
            this.viewDetailsToolStripMenuItem.Click += new EventHandler(this.viewDetailsToolStripMenuItem_Click);
            // 
            // editReceiptToolStripMenuItem
            // 
            this.editReceiptToolStripMenuItem.Name = "editReceiptToolStripMenuItem";
            this.editReceiptToolStripMenuItem.Text = "Edit Receipt";
            this.editReceiptToolStripMenuItem.Click += new EventHandler(this.editReceiptToolStripMenuItem_Click);
            // 
            // printToolStripMenuItem1
            // 
            this.printToolStripMenuItem1.Name = "printToolStripMenuItem1";
            this.printToolStripMenuItem1.Text = "Print Receipt";
            this.printToolStripMenuItem1.Click += new EventHandler(this.printToolStripMenuItem1_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // cancelReceiptToolStripMenuItem
            // 
            this.cancelReceiptToolStripMenuItem.Name = "cancelReceiptToolStripMenuItem";
            this.cancelReceiptToolStripMenuItem.Text = "Cancel Receipt";
            this.cancelReceiptToolStripMenuItem.Click += new EventHandler(this.cancelReceiptToolStripMenuItem_Click);
            // 
            // dgrx
            // 
            this.dgrx.AllowUserToAddRows = false;
            this.dgrx.AllowUserToDeleteRows = false;
            this.dgrx.Columns.AddRange(new DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewButtonColumn1});
            this.dgrx.Location = new Point(8, 500);
            this.dgrx.Name = "dgrx";
            this.dgrx.Size = new Size(420, 100);
            this.dgrx.TabIndex = 14;
            this.dgrx.Visible = false;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "ITEM";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "QTY";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "COST";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            // 
            // dataGridViewButtonColumn1
            // 
            this.dataGridViewButtonColumn1.HeaderText = "";
            this.dataGridViewButtonColumn1.Name = "dataGridViewButtonColumn1";
            // 
            // tpOTCSALESR
            // 
            this.tpOTCSALESR.BackColor = Color.Beige;
            this.tpOTCSALESR.Controls.Add(this.label20);
            this.tpOTCSALESR.Controls.Add(this.label14);
            this.tpOTCSALESR.Controls.Add(this.txtSearchOTC);
            this.tpOTCSALESR.Controls.Add(this.label15);
            this.tpOTCSALESR.Controls.Add(this.dtpfrom);
            this.tpOTCSALESR.Controls.Add(this.label19);
            this.tpOTCSALESR.Controls.Add(this.dtpTo);
            this.tpOTCSALESR.Controls.Add(this.button1);
            this.tpOTCSALESR.Controls.Add(this.chkOTC);
            this.tpOTCSALESR.Controls.Add(this.lsvOtc);
            this.tpOTCSALESR.Location = new Point(4, 24);
            this.tpOTCSALESR.Name = "tpOTCSALESR";
            this.tpOTCSALESR.Size = new Size(992, 626);
            this.tpOTCSALESR.TabIndex = 4;
            this.tpOTCSALESR.Text = "OTC SALES";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new Font("Cambria", 11F, FontStyle.Bold);
            this.label20.Location = new Point(8, 8);
            this.label20.Name = "label20";
            this.label20.TabIndex = 0;
            this.label20.Text = "OTC SALES";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new Point(120, 9);
            this.label14.Name = "label14";
            this.label14.TabIndex = 1;
            this.label14.Text = "Search:";
            // 
            // txtSearchOTC
            // 
            this.txtSearchOTC.Location = new Point(175, 5);
            this.txtSearchOTC.Name = "txtSearchOTC";
            this.txtSearchOTC.Size = new Size(160, 23);
            this.txtSearchOTC.TabIndex = 2;
            this.txtSearchOTC.TextChanged += new EventHandler(this.txtSearchOTC_TextChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new Point(350, 9);
            this.label15.Name = "label15";
            this.label15.TabIndex = 3;
            this.label15.Text = "From:";
            // 
            // dtpfrom
            // 
            this.dtpfrom.Format = DateTimePickerFormat.Short;
            this.dtpfrom.Location = new Point(395, 5);
            this.dtpfrom.Name = "dtpfrom";
            this.dtpfrom.Size = new Size(110, 23);
            this.dtpfrom.TabIndex = 4;
            this.dtpfrom.ValueChanged += new EventHandler(this.dtpfrom_ValueChanged);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new Point(515, 9);
            this.label19.Name = "label19";
            this.label19.TabIndex = 5;
            this.label19.Text = "To:";
            // 
            // dtpTo
            // 
            this.dtpTo.Format = DateTimePickerFormat.Short;
            this.dtpTo.Location = new Point(545, 5);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new Size(110, 23);
            this.dtpTo.TabIndex = 6;
            this.dtpTo.ValueChanged += new EventHandler(this.dtpTo_ValueChanged);
            // 
            // button1
            // 
            this.button1.Location = new Point(670, 3);
            this.button1.Name = "button1";
            this.button1.Size = new Size(80, 27);
            this.button1.TabIndex = 7;
            this.button1.Text = "Print";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // chkOTC
            // 
            this.chkOTC.AutoSize = true;
            this.chkOTC.Location = new Point(765, 8);
            this.chkOTC.Name = "chkOTC";
            this.chkOTC.Size = new Size(60, 19);
            this.chkOTC.TabIndex = 8;
            this.chkOTC.Text = "OTC";
            this.chkOTC.Visible = false;
            this.chkOTC.CheckedChanged += new EventHandler(this.chkOTC_CheckedChanged);
            // 
            // lsvOtc
            // 
            this.lsvOtc.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lsvOtc.FullRowSelect = true;
            this.lsvOtc.GridLines = true;
            this.lsvOtc.HideSelection = false;
            this.lsvOtc.Location = new Point(8, 36);
            this.lsvOtc.Name = "lsvOtc";
            this.lsvOtc.Size = new Size(976, 582);
            this.lsvOtc.TabIndex = 9;
            this.lsvOtc.View = View.Details;
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new ToolStripItem[] {
            this.toolStripStatusLabel13,
            this.toolStripStatusLabel,
            this.toolStripStatusLabel12,
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel10,
            this.toolStripStatusLabel2,
            this.toolStripStatusLabel9,
            this.toolStripStatusLabel3,
            this.toolStripStatusLabel8,
            this.toolStripStatusLabel4,
            this.toolStripStatusLabel11,
            this.toolStripStatusLabel5,
            this.toolStripStatusLabel7,
            this.toolStripStatusLabel6,
            this.toolStripStatusLabel14,
            this.toolStripStatusLabel15,
            this.lblloggedin});
            this.statusStrip.Location = new Point(0, 678);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new Size(1000, 22);
            this.statusStrip.TabIndex = 2;
            // 
            // toolStripStatusLabel13
            // 
            this.toolStripStatusLabel13.Name = "toolStripStatusLabel13";
            this.toolStripStatusLabel13.Text = "Jump to:";
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.IsLink = true;
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            this.toolStripStatusLabel.Text = "Administration";
            this.toolStripStatusLabel.Click += new EventHandler(this.toolStripStatusLabel_Click);
            // 
            // toolStripStatusLabel12
            // 
            this.toolStripStatusLabel12.Name = "toolStripStatusLabel12";
            this.toolStripStatusLabel12.Text = "|";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.IsLink = true;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Text = "Reception";
            this.toolStripStatusLabel1.Click += new EventHandler(this.toolStripStatusLabel1_Click);
            // 
            // toolStripStatusLabel10
            // 
            this.toolStripStatusLabel10.Name = "toolStripStatusLabel10";
            this.toolStripStatusLabel10.Text = "|";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.IsLink = true;
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Text = "Consultation";
            this.toolStripStatusLabel2.Click += new EventHandler(this.toolStripStatusLabel2_Click);
            // 
            // toolStripStatusLabel9
            // 
            this.toolStripStatusLabel9.Name = "toolStripStatusLabel9";
            this.toolStripStatusLabel9.Text = "|";
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.IsLink = true;
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Text = "Accounts";
            this.toolStripStatusLabel3.Click += new EventHandler(this.toolStripStatusLabel3_Click);
            // 
            // toolStripStatusLabel8
            // 
            this.toolStripStatusLabel8.Name = "toolStripStatusLabel8";
            this.toolStripStatusLabel8.Text = "|";
            // 
            // toolStripStatusLabel4
            // 
            this.toolStripStatusLabel4.IsLink = true;
            this.toolStripStatusLabel4.Name = "toolStripStatusLabel4";
            this.toolStripStatusLabel4.Text = "Laboratory";
            this.toolStripStatusLabel4.Click += new EventHandler(this.toolStripStatusLabel4_Click);
            // 
            // toolStripStatusLabel11
            // 
            this.toolStripStatusLabel11.Name = "toolStripStatusLabel11";
            this.toolStripStatusLabel11.Text = "|";
            // 
            // toolStripStatusLabel5
            // 
            this.toolStripStatusLabel5.IsLink = true;
            this.toolStripStatusLabel5.Name = "toolStripStatusLabel5";
            this.toolStripStatusLabel5.Text = "Wards";
            this.toolStripStatusLabel5.Click += new EventHandler(this.toolStripStatusLabel5_Click);
            // 
            // toolStripStatusLabel7
            // 
            this.toolStripStatusLabel7.Name = "toolStripStatusLabel7";
            this.toolStripStatusLabel7.Text = "|";
            // 
            // toolStripStatusLabel6
            // 
            this.toolStripStatusLabel6.IsLink = true;
            this.toolStripStatusLabel6.Name = "toolStripStatusLabel6";
            this.toolStripStatusLabel6.Text = "Pharmacy";
            this.toolStripStatusLabel6.Click += new EventHandler(this.toolStripStatusLabel6_Click);
            // 
            // toolStripStatusLabel14
            // 
            this.toolStripStatusLabel14.Name = "toolStripStatusLabel14";
            this.toolStripStatusLabel14.Spring = true;
            // 
            // toolStripStatusLabel15
            // 
            this.toolStripStatusLabel15.Name = "toolStripStatusLabel15";
            this.toolStripStatusLabel15.Text = "Logged in as:";
            // 
            // lblloggedin
            // 
            this.lblloggedin.Font = new Font("Cambria", 9.75F, FontStyle.Bold);
            this.lblloggedin.Name = "lblloggedin";
            // 
            // Accounts_Home
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Beige;
            this.ClientSize = new Size(1000, 700);
            this.Controls.Add(this.tbc);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStrip);
            this.Font = new Font("Cambria", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.MainMenuStrip = this.menuStrip;
            this.Name = "Accounts_Home";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "ACCOUNTS";
            this.Load += new EventHandler(this.Accounts_Home_Load);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.tbc.ResumeLayout(false);
            this.tphome.ResumeLayout(false);
            this.tphome.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgr)).EndInit();
            this.tpaccounts.ResumeLayout(false);
            this.tpaccounts.PerformLayout();
            this.csaccounts.ResumeLayout(false);
            this.tpreports.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tprecords.ResumeLayout(false);
            this.tprecords.PerformLayout();
            this.csreports.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgrx)).EndInit();
            this.tpOTCSALESR.ResumeLayout(false);
            this.tpOTCSALESR.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
