using System;
using System.Drawing;
using System.Windows.Forms;
using hospital.Shared;

namespace hospital.Administrator
{
    public partial class Admin_Home
    {
        private const int CP_NOCLOSE_BUTTON = 0x200;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem logOutToolStripMenuItem;
        private ToolStripMenuItem logOutToolStripMenuItem1;
        private ToolStripMenuItem changePasswordToolStripMenuItem1;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem viewToolStripMenuItem;
        private ToolStripMenuItem staffToolStripMenuItem;
        private ToolStripMenuItem usersAndVariablesToolStripMenuItem;
        private ToolStripMenuItem accountsToolStripMenuItem1;
        private ToolStripMenuItem pharmacyToolStripMenuItem1;
        private ToolStripMenuItem laboratoryToolStripMenuItem;
        private ToolStripMenuItem wardsToolStripMenuItem1;
        private ToolStripMenuItem reportsToolStripMenuItem;
        private ToolStripMenuItem jumpToToolStripMenuItem;
        private ToolStripMenuItem administratorToolStripMenuItem;
        private ToolStripMenuItem receptionToolStripMenuItem;
        private ToolStripMenuItem consultationToolStripMenuItem;
        private ToolStripMenuItem accountsToolStripMenuItem;
        private ToolStripMenuItem labToolStripMenuItem;
        private ToolStripMenuItem pharmacyToolStripMenuItem;
        private ToolStripMenuItem wardsToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItem toolStripMenuItem3;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel7;
        private ToolStripStatusLabel lblloggedin;
        private ToolStripStatusLabel toolStripStatusLabel8;
        private ToolStripStatusLabel toolStripStatusLabel;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel toolStripStatusLabel2;
        private ToolStripStatusLabel toolStripStatusLabel3;
        private ToolStripStatusLabel toolStripStatusLabel4;
        private ToolStripStatusLabel toolStripStatusLabel6;
        private ToolStripStatusLabel toolStripStatusLabel5;
        private ContextMenuStrip csreports;
        private ToolStripMenuItem printToolStripMenuItem1;
        private ToolStripMenuItem cancelReceiptToolStripMenuItem;
        private ToolStripMenuItem addToolStripMenuItem;
        private ErrorProvider err;
        private TabControl tbc;
        private TabPage tpstaff;
        private TabPage tpadmin;
        private TabPage tpaccounts;
        private TabPage tppharmacy;
        private TabPage tpstaffdist;
        private TabPage tpwards;
        private TabPage tpreports;
        private TabPage tphelp;
        private RadioButton rdnRegnew;
        private RadioButton rdnedit;
        private Label lbll;
        private TextBox txbsearch;
        private Button btnSearch;
        private Label label1;
        private TextBox txbsurname;
        private Label label2;
        private TextBox txbothernames;
        private Label label3;
        private TextBox txbid;
        private Label label4;
        private ComboBox cmbsex;
        private Label label5;
        private TextBox txbphone1;
        private Label label6;
        private TextBox txbemail;
        private Label label7;
        private TextBox txbaddress;
        private Label label8;
        private TextBox txteducation;
        private Label label9;
        private ComboBox cmbdept;
        private Label label10;
        private TextBox txbBankName;
        private Label label11;
        private TextBox txbBankAcc;
        private LinkLabel lnkdept;
        private Button btnregister;
        private Button btnEdit;
        private Button btnstaffdel;
        private Button btnstaffprint;
        private ListView lsviewstaff;
        private ListView lsvstaff;
        private LinkLabel lnkRefresh;
        private Button btnadminstprint;
        private Label lbluser;
        private Label label12;
        private TextBox txtusername;
        private Button btnReg;
        private Button btnReset;
        private LinkLabel lnklock;
        private DataGridView dgrRights;
        private DataGridViewTextBoxColumn colright;
        private DataGridViewCheckBoxColumn colallowed;
        private Label label13;
        private TextBox txtname;
        private Label label14;
        private TextBox txtaddress;
        private Label label15;
        private TextBox txtphone;
        private Label label16;
        private TextBox txtslogan;
        private Label label17;
        private TextBox txtVAT;
        private Label label18;
        private TextBox txtPIN;
        private Label label19;
        private TextBox txt_inv_prefix;
        private Label label20;
        private TextBox txtVATpercentage;
        private Label label21;
        private TextBox txtMinx;
        private CheckBox chkshowVAT;
        private Label label22;
        private ComboBox cmbprint;
        private Label label23;
        private TextBox txtheadlogo;
        private Button btnheadl;
        private Label label24;
        private TextBox txtlogo;
        private Button btnlogo;
        private PictureBox picreceipt;
        private PictureBox piclogo;
        private Button btnSave;
        private Label label25;
        private TextBox txtbakup;
        private Button btnBak;
        private Button btnBackup;
        private Label label26;
        private TextBox txtreload;
        private Button btnbrwsre;
        private Button btnreload;
        private CheckBox chkcharges;
        private CheckBox chkprocedures;
        private Label label27;
        private TextBox txtapaidfor;
        private Label label28;
        private ComboBox cmbapplieson;
        private Label label29;
        private ComboBox cmbclassa;
        private CheckBox chkataxable;
        private Label label30;
        private TextBox txtacost;
        private Button btnareg;
        private Button btnadelete;
        private LinkLabel lnkanew;
        private Panel pane;
        private Label label31;
        private TextBox txtprname;
        private Label label32;
        private TextBox txtprcode;
        private Label label33;
        private ComboBox cmbclass;
        private CheckBox chkprtax;
        private Label label34;
        private TextBox txtprcharge;
        private Button btnprsubmit;
        private Button btnprdel;
        private LinkLabel lnkprnew;
        private Label label35;
        private LinkLabel lnkaadd;
        private ListView lsvastaff;
        private Label label36;
        private TextBox txtSearchCharge;
        private Label label37;
        private ComboBox cmbLimitCharges;
        private Button btnaprint1;
        private ListView lsvacharges;
        private Label label38;
        private TextBox txtSearchPro;
        private Label label39;
        private ComboBox cmbLimit;
        private ListView lsvprocs;
        private Label label40;
        private ComboBox cmbpcat;
        private LinkLabel lnkpnewcat;
        private Label label41;
        private ComboBox cmbpdrug;
        private Label label42;
        private TextBox txtpmls;
        private Label label43;
        private TextBox txtpcode;
        private Label label44;
        private TextBox txtpstock;
        private Label label45;
        private TextBox txtpcost;
        private Label label46;
        private ComboBox cmbDrugType;
        private Label label47;
        private DateTimePicker dtpdob;
        private Label label48;
        private TextBox txtOrderLevel;
        private CheckBox chkptaxable;
        private Button btnpregister;
        private Button btnpdosage;
        private Button btnpclear;
        private Button btnpdelete;
        private Button btnpprint1;
        private Label label49;
        private LinkLabel lnkpstaff;
        private ListView lsvpstaff;
        private ListView lsvpharmacy;
        private Label label50;
        private LinkLabel lnkradd_staff;
        private ListView lsvrstaff;
        private Label label51;
        private LinkLabel lnkcadd_staff;
        private ListView lsvcstaff;
        private Label label52;
        private LinkLabel lnkladd_staff;
        private ListView lsvlstaff;
        private Label label53;
        private DateTimePicker dtpreportsfrom;
        private Label label54;
        private DateTimePicker dtpreportsto;
        private Button btnreports;
        private CheckBox chkreceipts;
        private Label label55;
        private ComboBox cmbreports;
        private Label label56;
        private TextBox txtreports;
        private Button btnp;
        private Button btnreportsprint;
        private Label lblpatient;
        private ListView lsvreports;
        private DataGridView dgr;
        private DataGridViewTextBoxColumn colitem;
        private DataGridViewTextBoxColumn colqty;
        private DataGridViewTextBoxColumn colcost;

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
            this.menuStrip1 = new MenuStrip();
            this.logOutToolStripMenuItem = new ToolStripMenuItem();
            this.logOutToolStripMenuItem1 = new ToolStripMenuItem();
            this.changePasswordToolStripMenuItem1 = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.exitToolStripMenuItem = new ToolStripMenuItem();
            this.viewToolStripMenuItem = new ToolStripMenuItem();
            this.staffToolStripMenuItem = new ToolStripMenuItem();
            this.usersAndVariablesToolStripMenuItem = new ToolStripMenuItem();
            this.accountsToolStripMenuItem1 = new ToolStripMenuItem();
            this.pharmacyToolStripMenuItem1 = new ToolStripMenuItem();
            this.laboratoryToolStripMenuItem = new ToolStripMenuItem();
            this.wardsToolStripMenuItem1 = new ToolStripMenuItem();
            this.reportsToolStripMenuItem = new ToolStripMenuItem();
            this.jumpToToolStripMenuItem = new ToolStripMenuItem();
            this.administratorToolStripMenuItem = new ToolStripMenuItem();
            this.receptionToolStripMenuItem = new ToolStripMenuItem();
            this.consultationToolStripMenuItem = new ToolStripMenuItem();
            this.accountsToolStripMenuItem = new ToolStripMenuItem();
            this.labToolStripMenuItem = new ToolStripMenuItem();
            this.pharmacyToolStripMenuItem = new ToolStripMenuItem();
            this.wardsToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem1 = new ToolStripMenuItem();
            this.toolStripMenuItem2 = new ToolStripMenuItem();
            this.toolStripMenuItem3 = new ToolStripMenuItem();
            this.statusStrip1 = new StatusStrip();
            this.toolStripStatusLabel7 = new ToolStripStatusLabel();
            this.lblloggedin = new ToolStripStatusLabel();
            this.toolStripStatusLabel8 = new ToolStripStatusLabel();
            this.toolStripStatusLabel = new ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new ToolStripStatusLabel();
            this.toolStripStatusLabel4 = new ToolStripStatusLabel();
            this.toolStripStatusLabel6 = new ToolStripStatusLabel();
            this.toolStripStatusLabel5 = new ToolStripStatusLabel();
            this.csreports = new ContextMenuStrip(this.components);
            this.printToolStripMenuItem1 = new ToolStripMenuItem();
            this.cancelReceiptToolStripMenuItem = new ToolStripMenuItem();
            this.addToolStripMenuItem = new ToolStripMenuItem();
            this.err = new ErrorProvider(this.components);
            this.tbc = new TabControl();
            this.tpstaff = new TabPage();
            this.tpadmin = new TabPage();
            this.tpaccounts = new TabPage();
            this.tppharmacy = new TabPage();
            this.tpstaffdist = new TabPage();
            this.tpwards = new TabPage();
            this.tpreports = new TabPage();
            this.tphelp = new TabPage();
            this.rdnRegnew = new RadioButton();
            this.rdnedit = new RadioButton();
            this.lbll = new Label();
            this.txbsearch = new TextBox();
            this.btnSearch = new Button();
            this.label1 = new Label();
            this.txbsurname = new TextBox();
            this.label2 = new Label();
            this.txbothernames = new TextBox();
            this.label3 = new Label();
            this.txbid = new TextBox();
            this.label4 = new Label();
            this.cmbsex = new ComboBox();
            this.label5 = new Label();
            this.txbphone1 = new TextBox();
            this.label6 = new Label();
            this.txbemail = new TextBox();
            this.label7 = new Label();
            this.txbaddress = new TextBox();
            this.label8 = new Label();
            this.txteducation = new TextBox();
            this.label9 = new Label();
            this.cmbdept = new ComboBox();
            this.label10 = new Label();
            this.txbBankName = new TextBox();
            this.label11 = new Label();
            this.txbBankAcc = new TextBox();
            this.lnkdept = new LinkLabel();
            this.btnregister = new Button();
            this.btnEdit = new Button();
            this.btnstaffdel = new Button();
            this.btnstaffprint = new Button();
            this.lsviewstaff = new ListView();
            this.lsvstaff = new ListView();
            this.lnkRefresh = new LinkLabel();
            this.btnadminstprint = new Button();
            this.lbluser = new Label();
            this.label12 = new Label();
            this.txtusername = new TextBox();
            this.btnReg = new Button();
            this.btnReset = new Button();
            this.lnklock = new LinkLabel();
            this.dgrRights = new DataGridView();
            this.colright = new DataGridViewTextBoxColumn();
            this.colallowed = new DataGridViewCheckBoxColumn();
            this.label13 = new Label();
            this.txtname = new TextBox();
            this.label14 = new Label();
            this.txtaddress = new TextBox();
            this.label15 = new Label();
            this.txtphone = new TextBox();
            this.label16 = new Label();
            this.txtslogan = new TextBox();
            this.label17 = new Label();
            this.txtVAT = new TextBox();
            this.label18 = new Label();
            this.txtPIN = new TextBox();
            this.label19 = new Label();
            this.txt_inv_prefix = new TextBox();
            this.label20 = new Label();
            this.txtVATpercentage = new TextBox();
            this.label21 = new Label();
            this.txtMinx = new TextBox();
            this.chkshowVAT = new CheckBox();
            this.label22 = new Label();
            this.cmbprint = new ComboBox();
            this.label23 = new Label();
            this.txtheadlogo = new TextBox();
            this.btnheadl = new Button();
            this.label24 = new Label();
            this.txtlogo = new TextBox();
            this.btnlogo = new Button();
            this.picreceipt = new PictureBox();
            this.piclogo = new PictureBox();
            this.btnSave = new Button();
            this.label25 = new Label();
            this.txtbakup = new TextBox();
            this.btnBak = new Button();
            this.btnBackup = new Button();
            this.label26 = new Label();
            this.txtreload = new TextBox();
            this.btnbrwsre = new Button();
            this.btnreload = new Button();
            this.chkcharges = new CheckBox();
            this.chkprocedures = new CheckBox();
            this.label27 = new Label();
            this.txtapaidfor = new TextBox();
            this.label28 = new Label();
            this.cmbapplieson = new ComboBox();
            this.label29 = new Label();
            this.cmbclassa = new ComboBox();
            this.chkataxable = new CheckBox();
            this.label30 = new Label();
            this.txtacost = new TextBox();
            this.btnareg = new Button();
            this.btnadelete = new Button();
            this.lnkanew = new LinkLabel();
            this.pane = new Panel();
            this.label31 = new Label();
            this.txtprname = new TextBox();
            this.label32 = new Label();
            this.txtprcode = new TextBox();
            this.label33 = new Label();
            this.cmbclass = new ComboBox();
            this.chkprtax = new CheckBox();
            this.label34 = new Label();
            this.txtprcharge = new TextBox();
            this.btnprsubmit = new Button();
            this.btnprdel = new Button();
            this.lnkprnew = new LinkLabel();
            this.label35 = new Label();
            this.lnkaadd = new LinkLabel();
            this.lsvastaff = new ListView();
            this.label36 = new Label();
            this.txtSearchCharge = new TextBox();
            this.label37 = new Label();
            this.cmbLimitCharges = new ComboBox();
            this.btnaprint1 = new Button();
            this.lsvacharges = new ListView();
            this.label38 = new Label();
            this.txtSearchPro = new TextBox();
            this.label39 = new Label();
            this.cmbLimit = new ComboBox();
            this.lsvprocs = new ListView();
            this.label40 = new Label();
            this.cmbpcat = new ComboBox();
            this.lnkpnewcat = new LinkLabel();
            this.label41 = new Label();
            this.cmbpdrug = new ComboBox();
            this.label42 = new Label();
            this.txtpmls = new TextBox();
            this.label43 = new Label();
            this.txtpcode = new TextBox();
            this.label44 = new Label();
            this.txtpstock = new TextBox();
            this.label45 = new Label();
            this.txtpcost = new TextBox();
            this.label46 = new Label();
            this.cmbDrugType = new ComboBox();
            this.label47 = new Label();
            this.dtpdob = new DateTimePicker();
            this.label48 = new Label();
            this.txtOrderLevel = new TextBox();
            this.chkptaxable = new CheckBox();
            this.btnpregister = new Button();
            this.btnpdosage = new Button();
            this.btnpclear = new Button();
            this.btnpdelete = new Button();
            this.btnpprint1 = new Button();
            this.label49 = new Label();
            this.lnkpstaff = new LinkLabel();
            this.lsvpstaff = new ListView();
            this.lsvpharmacy = new ListView();
            this.label50 = new Label();
            this.lnkradd_staff = new LinkLabel();
            this.lsvrstaff = new ListView();
            this.label51 = new Label();
            this.lnkcadd_staff = new LinkLabel();
            this.lsvcstaff = new ListView();
            this.label52 = new Label();
            this.lnkladd_staff = new LinkLabel();
            this.lsvlstaff = new ListView();
            this.label53 = new Label();
            this.dtpreportsfrom = new DateTimePicker();
            this.label54 = new Label();
            this.dtpreportsto = new DateTimePicker();
            this.btnreports = new Button();
            this.chkreceipts = new CheckBox();
            this.label55 = new Label();
            this.cmbreports = new ComboBox();
            this.label56 = new Label();
            this.txtreports = new TextBox();
            this.btnp = new Button();
            this.btnreportsprint = new Button();
            this.lblpatient = new Label();
            this.lsvreports = new ListView();
            this.dgr = new DataGridView();
            this.colitem = new DataGridViewTextBoxColumn();
            this.colqty = new DataGridViewTextBoxColumn();
            this.colcost = new DataGridViewTextBoxColumn();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.csreports.SuspendLayout();
            this.tbc.SuspendLayout();
            this.tpstaff.SuspendLayout();
            this.tpadmin.SuspendLayout();
            this.tpaccounts.SuspendLayout();
            this.tppharmacy.SuspendLayout();
            this.tpstaffdist.SuspendLayout();
            this.tpwards.SuspendLayout();
            this.tpreports.SuspendLayout();
            this.tphelp.SuspendLayout();
            this.pane.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgrRights)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.err)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new ToolStripItem[] {
            this.logOutToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.jumpToToolStripMenuItem});
            this.menuStrip1.Location = new Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new Size(1000, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // logOutToolStripMenuItem
            // 
            this.logOutToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.logOutToolStripMenuItem1,
            this.changePasswordToolStripMenuItem1,
            this.toolStripSeparator1,
            this.exitToolStripMenuItem});
            this.logOutToolStripMenuItem.Name = "logOutToolStripMenuItem";
            this.logOutToolStripMenuItem.Text = "Log out";
            this.logOutToolStripMenuItem.Click += new EventHandler(this.logOutToolStripMenuItem_Click);
            // 
            // logOutToolStripMenuItem1
            // 
            this.logOutToolStripMenuItem1.Name = "logOutToolStripMenuItem1";
            this.logOutToolStripMenuItem1.Text = "Log out";
            this.logOutToolStripMenuItem1.Click += new EventHandler(this.logOutToolStripMenuItem1_Click);
            // 
            // changePasswordToolStripMenuItem1
            // 
            this.changePasswordToolStripMenuItem1.Name = "changePasswordToolStripMenuItem1";
            this.changePasswordToolStripMenuItem1.Text = "Change password";
            this.changePasswordToolStripMenuItem1.Click += new EventHandler(this.changePasswordToolStripMenuItem1_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new EventHandler(this.ExitToolsStripMenuItem_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.staffToolStripMenuItem,
            this.usersAndVariablesToolStripMenuItem,
            this.accountsToolStripMenuItem1,
            this.pharmacyToolStripMenuItem1,
            this.laboratoryToolStripMenuItem,
            this.wardsToolStripMenuItem1,
            this.reportsToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Text = "View";
            // 
            // staffToolStripMenuItem
            // 
            this.staffToolStripMenuItem.Name = "staffToolStripMenuItem";
            this.staffToolStripMenuItem.Text = "Staff records";
            this.staffToolStripMenuItem.Click += new EventHandler(this.staffToolStripMenuItem_Click);
            // 
            // usersAndVariablesToolStripMenuItem
            // 
            this.usersAndVariablesToolStripMenuItem.Name = "usersAndVariablesToolStripMenuItem";
            this.usersAndVariablesToolStripMenuItem.Text = "Users and variables";
            this.usersAndVariablesToolStripMenuItem.Click += new EventHandler(this.usersAndVariablesToolStripMenuItem_Click);
            // 
            // accountsToolStripMenuItem1
            // 
            this.accountsToolStripMenuItem1.Name = "accountsToolStripMenuItem1";
            this.accountsToolStripMenuItem1.Text = "Charges and procedures";
            this.accountsToolStripMenuItem1.Click += new EventHandler(this.accountsToolStripMenuItem_Click_1);
            // 
            // pharmacyToolStripMenuItem1
            // 
            this.pharmacyToolStripMenuItem1.Name = "pharmacyToolStripMenuItem1";
            this.pharmacyToolStripMenuItem1.Text = "Pharmacy";
            this.pharmacyToolStripMenuItem1.Click += new EventHandler(this.pharmacyToolStripMenuItem_Click_1);
            // 
            // laboratoryToolStripMenuItem
            // 
            this.laboratoryToolStripMenuItem.Name = "laboratoryToolStripMenuItem";
            this.laboratoryToolStripMenuItem.Text = "Staff distribution";
            this.laboratoryToolStripMenuItem.Click += new EventHandler(this.laboratoryToolStripMenuItem_Click);
            // 
            // wardsToolStripMenuItem1
            // 
            this.wardsToolStripMenuItem1.Name = "wardsToolStripMenuItem1";
            this.wardsToolStripMenuItem1.Text = "Wards";
            this.wardsToolStripMenuItem1.Click += new EventHandler(this.wardsToolStripMenuItem_Click_1);
            // 
            // reportsToolStripMenuItem
            // 
            this.reportsToolStripMenuItem.Name = "reportsToolStripMenuItem";
            this.reportsToolStripMenuItem.Text = "Reports";
            this.reportsToolStripMenuItem.Click += new EventHandler(this.reportsToolStripMenuItem_Click);
            // 
            // jumpToToolStripMenuItem
            // 
            this.jumpToToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.administratorToolStripMenuItem,
            this.receptionToolStripMenuItem,
            this.consultationToolStripMenuItem,
            this.accountsToolStripMenuItem,
            this.labToolStripMenuItem,
            this.pharmacyToolStripMenuItem,
            this.wardsToolStripMenuItem,
            this.toolStripMenuItem1,
            this.toolStripMenuItem2,
            this.toolStripMenuItem3});
            this.jumpToToolStripMenuItem.Name = "jumpToToolStripMenuItem";
            this.jumpToToolStripMenuItem.Text = "Jump to";
            // 
            // administratorToolStripMenuItem
            // 
            this.administratorToolStripMenuItem.Name = "administratorToolStripMenuItem";
            this.administratorToolStripMenuItem.Text = "Administrator";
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
            this.labToolStripMenuItem.Text = "Lab";
            this.labToolStripMenuItem.Click += new EventHandler(this.labToolStripMenuItem_Click);
            // 
            // pharmacyToolStripMenuItem
            // 
            this.pharmacyToolStripMenuItem.Name = "pharmacyToolStripMenuItem";
            this.pharmacyToolStripMenuItem.Text = "Pharmacy";
            this.pharmacyToolStripMenuItem.Click += new EventHandler(this.pharmacyToolStripMenuItem_Click);
            // 
            // wardsToolStripMenuItem
            // 
            this.wardsToolStripMenuItem.Name = "wardsToolStripMenuItem";
            this.wardsToolStripMenuItem.Text = "Wards";
            this.wardsToolStripMenuItem.Click += new EventHandler(this.wardsToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Text = "Accounts";
            this.toolStripMenuItem1.Visible = false;
            this.toolStripMenuItem1.Click += new EventHandler(this.toolStripMenuItem1_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Text = "Wards";
            this.toolStripMenuItem2.Visible = false;
            this.toolStripMenuItem2.Click += new EventHandler(this.toolStripMenuItem2_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Text = "Pharmacy";
            this.toolStripMenuItem3.Visible = false;
            this.toolStripMenuItem3.Click += new EventHandler(this.toolStripMenuItem3_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripStatusLabel7,
            this.lblloggedin,
            this.toolStripStatusLabel8,
            this.toolStripStatusLabel,
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2,
            this.toolStripStatusLabel3,
            this.toolStripStatusLabel4,
            this.toolStripStatusLabel6,
            this.toolStripStatusLabel5});
            this.statusStrip1.Location = new Point(0, 678);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new Size(1000, 22);
            this.statusStrip1.TabIndex = 2;
            // 
            // toolStripStatusLabel7
            // 
            this.toolStripStatusLabel7.Name = "toolStripStatusLabel7";
            this.toolStripStatusLabel7.Text = "Logged in:";
            // 
            // lblloggedin
            // 
            this.lblloggedin.Font = new Font("Cambria", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblloggedin.Name = "lblloggedin";
            this.lblloggedin.Text = "";
            // 
            // toolStripStatusLabel8
            // 
            this.toolStripStatusLabel8.Name = "toolStripStatusLabel8";
            this.toolStripStatusLabel8.Spring = true;
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.IsLink = true;
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            this.toolStripStatusLabel.Text = "Administrator";
            this.toolStripStatusLabel.Click += new EventHandler(this.toolStripStatusLabel_Click);
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.IsLink = true;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Text = "Reception";
            this.toolStripStatusLabel1.Click += new EventHandler(this.toolStripStatusLabel1_Click);
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.IsLink = true;
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Text = "Consultation";
            this.toolStripStatusLabel2.Click += new EventHandler(this.toolStripStatusLabel2_Click);
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.IsLink = true;
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Text = "Accounts";
            this.toolStripStatusLabel3.Click += new EventHandler(this.toolStripStatusLabel3_Click);
            // 
            // toolStripStatusLabel4
            // 
            this.toolStripStatusLabel4.IsLink = true;
            this.toolStripStatusLabel4.Name = "toolStripStatusLabel4";
            this.toolStripStatusLabel4.Text = "Lab";
            this.toolStripStatusLabel4.Click += new EventHandler(this.toolStripStatusLabel4_Click);
            // 
            // toolStripStatusLabel6
            // 
            this.toolStripStatusLabel6.IsLink = true;
            this.toolStripStatusLabel6.Name = "toolStripStatusLabel6";
            this.toolStripStatusLabel6.Text = "Pharmacy";
            this.toolStripStatusLabel6.Click += new EventHandler(this.toolStripStatusLabel6_Click);
            // 
            // toolStripStatusLabel5
            // 
            this.toolStripStatusLabel5.IsLink = true;
            this.toolStripStatusLabel5.Name = "toolStripStatusLabel5";
            this.toolStripStatusLabel5.Text = "Wards";
            this.toolStripStatusLabel5.Click += new EventHandler(this.toolStripStatusLabel5_Click);
            // 
            // csreports
            // 
            this.csreports.Items.AddRange(new ToolStripItem[] {
            this.printToolStripMenuItem1,
            this.cancelReceiptToolStripMenuItem,
            this.addToolStripMenuItem});
            this.csreports.Name = "csreports";
            this.csreports.Size = new Size(160, 70);
            // 
            // printToolStripMenuItem1
            // 
            this.printToolStripMenuItem1.Name = "printToolStripMenuItem1";
            this.printToolStripMenuItem1.Text = "Print receipt";
            this.printToolStripMenuItem1.Click += new EventHandler(this.printToolStripMenuItem1_Click);
            // 
            // cancelReceiptToolStripMenuItem
            // 
            this.cancelReceiptToolStripMenuItem.Name = "cancelReceiptToolStripMenuItem";
            this.cancelReceiptToolStripMenuItem.Text = "Cancel receipt";
            this.cancelReceiptToolStripMenuItem.Click += new EventHandler(this.cancelReceiptToolStripMenuItem_Click);
            // 
            // addToolStripMenuItem
            // 
            this.addToolStripMenuItem.Name = "addToolStripMenuItem";
            this.addToolStripMenuItem.Text = "Add";
            this.addToolStripMenuItem.Visible = false;
            this.addToolStripMenuItem.Click += new EventHandler(this.addToolStripMenuItem_Click);
            // 
            // err
            // 
            this.err.ContainerControl = this;
            // 
            // tbc
            // 
            this.tbc.Controls.Add(this.tpstaff);
            this.tbc.Controls.Add(this.tpadmin);
            this.tbc.Controls.Add(this.tpaccounts);
            this.tbc.Controls.Add(this.tppharmacy);
            this.tbc.Controls.Add(this.tpstaffdist);
            this.tbc.Controls.Add(this.tpwards);
            this.tbc.Controls.Add(this.tpreports);
            this.tbc.Controls.Add(this.tphelp);
            this.tbc.Dock = DockStyle.Fill;
            this.tbc.Location = new Point(0, 24);
            this.tbc.Name = "tbc";
            this.tbc.SelectedIndex = 0;
            this.tbc.Size = new Size(1000, 654);
            this.tbc.TabIndex = 1;
            this.tbc.SelectedIndexChanged += new EventHandler(this.tbc_SelectedIndexChanged);
            // 
            // tpstaff
            // 
            this.tpstaff.Controls.Add(this.rdnRegnew);
            this.tpstaff.Controls.Add(this.rdnedit);
            this.tpstaff.Controls.Add(this.lbll);
            this.tpstaff.Controls.Add(this.txbsearch);
            this.tpstaff.Controls.Add(this.btnSearch);
            this.tpstaff.Controls.Add(this.label1);
            this.tpstaff.Controls.Add(this.txbsurname);
            this.tpstaff.Controls.Add(this.label2);
            this.tpstaff.Controls.Add(this.txbothernames);
            this.tpstaff.Controls.Add(this.label3);
            this.tpstaff.Controls.Add(this.txbid);
            this.tpstaff.Controls.Add(this.label4);
            this.tpstaff.Controls.Add(this.cmbsex);
            this.tpstaff.Controls.Add(this.label5);
            this.tpstaff.Controls.Add(this.txbphone1);
            this.tpstaff.Controls.Add(this.label6);
            this.tpstaff.Controls.Add(this.txbemail);
            this.tpstaff.Controls.Add(this.label7);
            this.tpstaff.Controls.Add(this.txbaddress);
            this.tpstaff.Controls.Add(this.label8);
            this.tpstaff.Controls.Add(this.txteducation);
            this.tpstaff.Controls.Add(this.label9);
            this.tpstaff.Controls.Add(this.cmbdept);
            this.tpstaff.Controls.Add(this.label10);
            this.tpstaff.Controls.Add(this.txbBankName);
            this.tpstaff.Controls.Add(this.label11);
            this.tpstaff.Controls.Add(this.txbBankAcc);
            this.tpstaff.Controls.Add(this.lnkdept);
            this.tpstaff.Controls.Add(this.btnregister);
            this.tpstaff.Controls.Add(this.btnEdit);
            this.tpstaff.Controls.Add(this.btnstaffdel);
            this.tpstaff.Controls.Add(this.btnstaffprint);
            this.tpstaff.Controls.Add(this.lsviewstaff);
            this.tpstaff.BackColor = Color.Beige;
            this.tpstaff.Name = "tpstaff";
            this.tpstaff.TabIndex = 0;
            this.tpstaff.Text = "Staff Records";
            // 
            // tpadmin
            // 
            this.tpadmin.Controls.Add(this.lsvstaff);
            this.tpadmin.Controls.Add(this.lnkRefresh);
            this.tpadmin.Controls.Add(this.btnadminstprint);
            this.tpadmin.Controls.Add(this.lbluser);
            this.tpadmin.Controls.Add(this.label12);
            this.tpadmin.Controls.Add(this.txtusername);
            this.tpadmin.Controls.Add(this.btnReg);
            this.tpadmin.Controls.Add(this.btnReset);
            this.tpadmin.Controls.Add(this.lnklock);
            this.tpadmin.Controls.Add(this.dgrRights);
            this.tpadmin.Controls.Add(this.label13);
            this.tpadmin.Controls.Add(this.txtname);
            this.tpadmin.Controls.Add(this.label14);
            this.tpadmin.Controls.Add(this.txtaddress);
            this.tpadmin.Controls.Add(this.label15);
            this.tpadmin.Controls.Add(this.txtphone);
            this.tpadmin.Controls.Add(this.label16);
            this.tpadmin.Controls.Add(this.txtslogan);
            this.tpadmin.Controls.Add(this.label17);
            this.tpadmin.Controls.Add(this.txtVAT);
            this.tpadmin.Controls.Add(this.label18);
            this.tpadmin.Controls.Add(this.txtPIN);
            this.tpadmin.Controls.Add(this.label19);
            this.tpadmin.Controls.Add(this.txt_inv_prefix);
            this.tpadmin.Controls.Add(this.label20);
            this.tpadmin.Controls.Add(this.txtVATpercentage);
            this.tpadmin.Controls.Add(this.label21);
            this.tpadmin.Controls.Add(this.txtMinx);
            this.tpadmin.Controls.Add(this.chkshowVAT);
            this.tpadmin.Controls.Add(this.label22);
            this.tpadmin.Controls.Add(this.cmbprint);
            this.tpadmin.Controls.Add(this.label23);
            this.tpadmin.Controls.Add(this.txtheadlogo);
            this.tpadmin.Controls.Add(this.btnheadl);
            this.tpadmin.Controls.Add(this.label24);
            this.tpadmin.Controls.Add(this.txtlogo);
            this.tpadmin.Controls.Add(this.btnlogo);
            this.tpadmin.Controls.Add(this.picreceipt);
            this.tpadmin.Controls.Add(this.piclogo);
            this.tpadmin.Controls.Add(this.btnSave);
            this.tpadmin.Controls.Add(this.label25);
            this.tpadmin.Controls.Add(this.txtbakup);
            this.tpadmin.Controls.Add(this.btnBak);
            this.tpadmin.Controls.Add(this.btnBackup);
            this.tpadmin.Controls.Add(this.label26);
            this.tpadmin.Controls.Add(this.txtreload);
            this.tpadmin.Controls.Add(this.btnbrwsre);
            this.tpadmin.Controls.Add(this.btnreload);
            this.tpadmin.BackColor = Color.Beige;
            this.tpadmin.Name = "tpadmin";
            this.tpadmin.TabIndex = 1;
            this.tpadmin.Text = "Users and Settings";
            // 
            // tpaccounts
            // 
            this.tpaccounts.Controls.Add(this.pane);
            this.tpaccounts.Controls.Add(this.chkcharges);
            this.tpaccounts.Controls.Add(this.chkprocedures);
            this.tpaccounts.Controls.Add(this.label27);
            this.tpaccounts.Controls.Add(this.txtapaidfor);
            this.tpaccounts.Controls.Add(this.label28);
            this.tpaccounts.Controls.Add(this.cmbapplieson);
            this.tpaccounts.Controls.Add(this.label29);
            this.tpaccounts.Controls.Add(this.cmbclassa);
            this.tpaccounts.Controls.Add(this.chkataxable);
            this.tpaccounts.Controls.Add(this.label30);
            this.tpaccounts.Controls.Add(this.txtacost);
            this.tpaccounts.Controls.Add(this.btnareg);
            this.tpaccounts.Controls.Add(this.btnadelete);
            this.tpaccounts.Controls.Add(this.lnkanew);
            this.tpaccounts.Controls.Add(this.label35);
            this.tpaccounts.Controls.Add(this.lnkaadd);
            this.tpaccounts.Controls.Add(this.lsvastaff);
            this.tpaccounts.Controls.Add(this.label36);
            this.tpaccounts.Controls.Add(this.txtSearchCharge);
            this.tpaccounts.Controls.Add(this.label37);
            this.tpaccounts.Controls.Add(this.cmbLimitCharges);
            this.tpaccounts.Controls.Add(this.btnaprint1);
            this.tpaccounts.Controls.Add(this.lsvacharges);
            this.tpaccounts.Controls.Add(this.label38);
            this.tpaccounts.Controls.Add(this.txtSearchPro);
            this.tpaccounts.Controls.Add(this.label39);
            this.tpaccounts.Controls.Add(this.cmbLimit);
            this.tpaccounts.Controls.Add(this.lsvprocs);
            this.tpaccounts.BackColor = Color.Beige;
            this.tpaccounts.Name = "tpaccounts";
            this.tpaccounts.TabIndex = 2;
            this.tpaccounts.Text = "Charges and Procedures";
            // 
            // tppharmacy
            // 
            this.tppharmacy.Controls.Add(this.label40);
            this.tppharmacy.Controls.Add(this.cmbpcat);
            this.tppharmacy.Controls.Add(this.lnkpnewcat);
            this.tppharmacy.Controls.Add(this.label41);
            this.tppharmacy.Controls.Add(this.cmbpdrug);
            this.tppharmacy.Controls.Add(this.label42);
            this.tppharmacy.Controls.Add(this.txtpmls);
            this.tppharmacy.Controls.Add(this.label43);
            this.tppharmacy.Controls.Add(this.txtpcode);
            this.tppharmacy.Controls.Add(this.label44);
            this.tppharmacy.Controls.Add(this.txtpstock);
            this.tppharmacy.Controls.Add(this.label45);
            this.tppharmacy.Controls.Add(this.txtpcost);
            this.tppharmacy.Controls.Add(this.label46);
            this.tppharmacy.Controls.Add(this.cmbDrugType);
            this.tppharmacy.Controls.Add(this.label47);
            this.tppharmacy.Controls.Add(this.dtpdob);
            this.tppharmacy.Controls.Add(this.label48);
            this.tppharmacy.Controls.Add(this.txtOrderLevel);
            this.tppharmacy.Controls.Add(this.chkptaxable);
            this.tppharmacy.Controls.Add(this.btnpregister);
            this.tppharmacy.Controls.Add(this.btnpdosage);
            this.tppharmacy.Controls.Add(this.btnpclear);
            this.tppharmacy.Controls.Add(this.btnpdelete);
            this.tppharmacy.Controls.Add(this.btnpprint1);
            this.tppharmacy.Controls.Add(this.label49);
            this.tppharmacy.Controls.Add(this.lnkpstaff);
            this.tppharmacy.Controls.Add(this.lsvpstaff);
            this.tppharmacy.Controls.Add(this.lsvpharmacy);
            this.tppharmacy.BackColor = Color.Beige;
            this.tppharmacy.Name = "tppharmacy";
            this.tppharmacy.TabIndex = 3;
            this.tppharmacy.Text = "Pharmacy";
            // 
            // tpstaffdist
            // 
            this.tpstaffdist.Controls.Add(this.label50);
            this.tpstaffdist.Controls.Add(this.lnkradd_staff);
            this.tpstaffdist.Controls.Add(this.lsvrstaff);
            this.tpstaffdist.Controls.Add(this.label51);
            this.tpstaffdist.Controls.Add(this.lnkcadd_staff);
            this.tpstaffdist.Controls.Add(this.lsvcstaff);
            this.tpstaffdist.Controls.Add(this.label52);
            this.tpstaffdist.Controls.Add(this.lnkladd_staff);
            this.tpstaffdist.Controls.Add(this.lsvlstaff);
            this.tpstaffdist.BackColor = Color.Beige;
            this.tpstaffdist.Name = "tpstaffdist";
            this.tpstaffdist.TabIndex = 4;
            this.tpstaffdist.Text = "Staff Distribution";
            // 
            // tpwards
            // 
            this.tpwards.BackColor = Color.Beige;
            this.tpwards.Name = "tpwards";
            this.tpwards.TabIndex = 5;
            this.tpwards.Text = "Wards";
            // 
            // tpreports
            // 
            this.tpreports.Controls.Add(this.label53);
            this.tpreports.Controls.Add(this.dtpreportsfrom);
            this.tpreports.Controls.Add(this.label54);
            this.tpreports.Controls.Add(this.dtpreportsto);
            this.tpreports.Controls.Add(this.btnreports);
            this.tpreports.Controls.Add(this.chkreceipts);
            this.tpreports.Controls.Add(this.label55);
            this.tpreports.Controls.Add(this.cmbreports);
            this.tpreports.Controls.Add(this.label56);
            this.tpreports.Controls.Add(this.txtreports);
            this.tpreports.Controls.Add(this.btnp);
            this.tpreports.Controls.Add(this.btnreportsprint);
            this.tpreports.Controls.Add(this.lblpatient);
            this.tpreports.Controls.Add(this.lsvreports);
            this.tpreports.BackColor = Color.Beige;
            this.tpreports.Name = "tpreports";
            this.tpreports.TabIndex = 6;
            this.tpreports.Text = "Reports";
            this.tpreports.Click += new EventHandler(this.tpreports_Click);
            // 
            // tphelp
            // 
            this.tphelp.BackColor = Color.Beige;
            this.tphelp.Name = "tphelp";
            this.tphelp.TabIndex = 7;
            this.tphelp.Text = "Help";
            // 
            // rdnRegnew
            // 
            this.rdnRegnew.AutoSize = true;
            this.rdnRegnew.Checked = true;
            this.rdnRegnew.Location = new Point(10, 12);
            this.rdnRegnew.Name = "rdnRegnew";
            this.rdnRegnew.TabIndex = 1;
            this.rdnRegnew.TabStop = true;
            this.rdnRegnew.Text = "Register new";
            this.rdnRegnew.CheckedChanged += new EventHandler(this.rdnRegnew_CheckedChanged);
            // 
            // rdnedit
            // 
            this.rdnedit.AutoSize = true;
            this.rdnedit.Location = new Point(130, 12);
            this.rdnedit.Name = "rdnedit";
            this.rdnedit.TabIndex = 2;
            this.rdnedit.Text = "Edit existing";
            // 
            // lbll
            // 
            this.lbll.AutoSize = true;
            this.lbll.Location = new Point(290, 13);
            this.lbll.Name = "lbll";
            this.lbll.Text = "National ID:";
            this.lbll.Visible = false;
            // 
            // txbsearch
            // 
            this.txbsearch.Location = new Point(375, 10);
            this.txbsearch.Name = "txbsearch";
            this.txbsearch.Size = new Size(150, 23);
            this.txbsearch.TabIndex = 3;
            this.txbsearch.Visible = false;
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new Point(535, 8);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new Size(85, 27);
            this.btnSearch.TabIndex = 4;
            this.btnSearch.Text = "Search";
            this.btnSearch.Visible = false;
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(10, 48);
            this.label1.Name = "label1";
            this.label1.Text = "Surname:";
            // 
            // txbsurname
            // 
            this.txbsurname.Location = new Point(110, 45);
            this.txbsurname.Name = "txbsurname";
            this.txbsurname.Size = new Size(200, 23);
            this.txbsurname.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(340, 48);
            this.label2.Name = "label2";
            this.label2.Text = "Other names:";
            // 
            // txbothernames
            // 
            this.txbothernames.Location = new Point(440, 45);
            this.txbothernames.Name = "txbothernames";
            this.txbothernames.Size = new Size(200, 23);
            this.txbothernames.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(670, 48);
            this.label3.Name = "label3";
            this.label3.Text = "National ID:";
            // 
            // txbid
            // 
            this.txbid.Location = new Point(770, 45);
            this.txbid.Name = "txbid";
            this.txbid.Size = new Size(200, 23);
            this.txbid.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(10, 78);
            this.label4.Name = "label4";
            this.label4.Text = "Gender:";
            // 
            // cmbsex
            // 
            this.cmbsex.Items.AddRange(new object[] {"Male", "Female"});
            this.cmbsex.Location = new Point(110, 75);
            this.cmbsex.Name = "cmbsex";
            this.cmbsex.Size = new Size(200, 23);
            this.cmbsex.TabIndex = 8;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(340, 78);
            this.label5.Name = "label5";
            this.label5.Text = "Phone:";
            // 
            // txbphone1
            // 
            this.txbphone1.Location = new Point(440, 75);
            this.txbphone1.Name = "txbphone1";
            this.txbphone1.Size = new Size(200, 23);
            this.txbphone1.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(670, 78);
            this.label6.Name = "label6";
            this.label6.Text = "Email:";
            // 
            // txbemail
            // 
            this.txbemail.Location = new Point(770, 75);
            this.txbemail.Name = "txbemail";
            this.txbemail.Size = new Size(200, 23);
            this.txbemail.TabIndex = 10;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(10, 108);
            this.label7.Name = "label7";
            this.label7.Text = "Address:";
            // 
            // txbaddress
            // 
            this.txbaddress.Location = new Point(110, 105);
            this.txbaddress.Name = "txbaddress";
            this.txbaddress.Size = new Size(200, 23);
            this.txbaddress.TabIndex = 11;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(340, 108);
            this.label8.Name = "label8";
            this.label8.Text = "Education:";
            // 
            // txteducation
            // 
            this.txteducation.Location = new Point(440, 105);
            this.txteducation.Name = "txteducation";
            this.txteducation.Size = new Size(200, 23);
            this.txteducation.TabIndex = 12;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new Point(670, 108);
            this.label9.Name = "label9";
            this.label9.Text = "Department:";
            // 
            // cmbdept
            // 
            this.cmbdept.Location = new Point(770, 105);
            this.cmbdept.Name = "cmbdept";
            this.cmbdept.Size = new Size(140, 23);
            this.cmbdept.TabIndex = 13;
            this.cmbdept.SelectedIndexChanged += new EventHandler(this.cmbdept_SelectedIndexChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new Point(10, 138);
            this.label10.Name = "label10";
            this.label10.Text = "Bank:";
            // 
            // txbBankName
            // 
            this.txbBankName.Location = new Point(110, 135);
            this.txbBankName.Name = "txbBankName";
            this.txbBankName.Size = new Size(200, 23);
            this.txbBankName.TabIndex = 14;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new Point(340, 138);
            this.label11.Name = "label11";
            this.label11.Text = "Bank Acc. No:";
            // 
            // txbBankAcc
            // 
            this.txbBankAcc.Location = new Point(440, 135);
            this.txbBankAcc.Name = "txbBankAcc";
            this.txbBankAcc.Size = new Size(200, 23);
            this.txbBankAcc.TabIndex = 15;
            // 
            // lnkdept
            // 
            this.lnkdept.AutoSize = true;
            this.lnkdept.Location = new Point(915, 108);
            this.lnkdept.Name = "lnkdept";
            this.lnkdept.TabIndex = 16;
            this.lnkdept.Text = "New";
            this.lnkdept.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkdept_LinkClicked);
            // 
            // btnregister
            // 
            this.btnregister.Location = new Point(110, 168);
            this.btnregister.Name = "btnregister";
            this.btnregister.Size = new Size(85, 27);
            this.btnregister.TabIndex = 17;
            this.btnregister.Text = "Register";
            this.btnregister.Click += new EventHandler(this.btnregister_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Location = new Point(200, 168);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new Size(85, 27);
            this.btnEdit.TabIndex = 18;
            this.btnEdit.Text = "Clear";
            this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            // 
            // btnstaffdel
            // 
            this.btnstaffdel.Enabled = false;
            this.btnstaffdel.Location = new Point(290, 168);
            this.btnstaffdel.Name = "btnstaffdel";
            this.btnstaffdel.Size = new Size(85, 27);
            this.btnstaffdel.TabIndex = 19;
            this.btnstaffdel.Text = "Delete";
            this.btnstaffdel.Click += new EventHandler(this.btnstaffdel_Click);
            // 
            // btnstaffprint
            // 
            this.btnstaffprint.Location = new Point(380, 168);
            this.btnstaffprint.Name = "btnstaffprint";
            this.btnstaffprint.Size = new Size(85, 27);
            this.btnstaffprint.TabIndex = 20;
            this.btnstaffprint.Text = "Print";
            this.btnstaffprint.Click += new EventHandler(this.btnstaffprint_Click);
            // 
            // lsviewstaff
            // 
            this.lsviewstaff.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lsviewstaff.Location = new Point(10, 205);
            this.lsviewstaff.Name = "lsviewstaff";
            this.lsviewstaff.Size = new Size(970, 410);
            this.lsviewstaff.TabIndex = 21;
            this.lsviewstaff.SelectedIndexChanged += new EventHandler(this.lsviewstaff_SelectedIndexChanged);
            this.lsviewstaff.SelectedIndexChanged += new EventHandler(this.lsviewstaff_SelectedIndexmChanged);
            this.lsviewstaff.DoubleClick += new EventHandler(this.lsviewstaff_Doubleclick);
            // 
            // lsvstaff
            // 
            this.lsvstaff.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            this.lsvstaff.Location = new Point(10, 10);
            this.lsvstaff.Name = "lsvstaff";
            this.lsvstaff.Size = new Size(470, 250);
            this.lsvstaff.TabIndex = 22;
            this.lsvstaff.SelectedIndexChanged += new EventHandler(this.lsvstaff_SelectedIndexChanged);
            // 
            // lnkRefresh
            // 
            this.lnkRefresh.AutoSize = true;
            this.lnkRefresh.Location = new Point(10, 268);
            this.lnkRefresh.Name = "lnkRefresh";
            this.lnkRefresh.TabIndex = 23;
            this.lnkRefresh.Text = "Refresh";
            this.lnkRefresh.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkRefresh_LinkClicked);
            // 
            // btnadminstprint
            // 
            this.btnadminstprint.Location = new Point(80, 263);
            this.btnadminstprint.Name = "btnadminstprint";
            this.btnadminstprint.Size = new Size(85, 27);
            this.btnadminstprint.TabIndex = 24;
            this.btnadminstprint.Text = "Print";
            this.btnadminstprint.Click += new EventHandler(this.btnadminstprint_Click);
            // 
            // lbluser
            // 
            this.lbluser.Font = new Font("Cambria", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lbluser.Location = new Point(10, 300);
            this.lbluser.Name = "lbluser";
            this.lbluser.Size = new Size(470, 20);
            this.lbluser.Text = "";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new Point(10, 330);
            this.label12.Name = "label12";
            this.label12.Text = "Username:";
            // 
            // txtusername
            // 
            this.txtusername.Location = new Point(85, 327);
            this.txtusername.Name = "txtusername";
            this.txtusername.Size = new Size(150, 23);
            this.txtusername.TabIndex = 25;
            // 
            // btnReg
            // 
            this.btnReg.Location = new Point(245, 325);
            this.btnReg.Name = "btnReg";
            this.btnReg.Size = new Size(80, 27);
            this.btnReg.TabIndex = 26;
            this.btnReg.Text = "Register";
            this.btnReg.Click += new EventHandler(this.btnReg_Click);
            // 
            // btnReset
            // 
            this.btnReset.Enabled = false;
            this.btnReset.Location = new Point(330, 325);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new Size(90, 27);
            this.btnReset.TabIndex = 27;
            this.btnReset.Text = "Reset pass";
            this.btnReset.Click += new EventHandler(this.btnReset_Click);
            // 
            // lnklock
            // 
            this.lnklock.AutoSize = true;
            this.lnklock.Enabled = false;
            this.lnklock.Location = new Point(425, 321);
            this.lnklock.Name = "lnklock";
            this.lnklock.TabIndex = 28;
            this.lnklock.Text = "Lock\nAccount";
            this.lnklock.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnklock_LinkClicked);
            // 
            // dgrRights
            // 
            this.dgrRights.AllowUserToAddRows = false;
            this.dgrRights.AllowUserToDeleteRows = false;
            this.dgrRights.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.dgrRights.BackgroundColor = Color.White;
            this.dgrRights.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgrRights.Columns.AddRange(new DataGridViewColumn[] {
            this.colright,
            this.colallowed});
            this.dgrRights.Location = new Point(10, 362);
            this.dgrRights.Name = "dgrRights";
            this.dgrRights.RowHeadersVisible = false;
            this.dgrRights.Size = new Size(470, 255);
            this.dgrRights.TabIndex = 29;
            // 
            // colright
            // 
            this.colright.HeaderText = "Right";
            this.colright.Name = "colright";
            this.colright.ReadOnly = true;
            this.colright.Width = 340;
            // 
            // colallowed
            // 
            this.colallowed.HeaderText = "Allowed";
            this.colallowed.Name = "colallowed";
            this.colallowed.Width = 100;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new Point(500, 13);
            this.label13.Name = "label13";
            this.label13.Text = "Business name:";
            // 
            // txtname
            // 
            this.txtname.Location = new Point(625, 10);
            this.txtname.Name = "txtname";
            this.txtname.Size = new Size(340, 23);
            this.txtname.TabIndex = 30;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new Point(500, 43);
            this.label14.Name = "label14";
            this.label14.Text = "Address:";
            // 
            // txtaddress
            // 
            this.txtaddress.Location = new Point(625, 40);
            this.txtaddress.Name = "txtaddress";
            this.txtaddress.Size = new Size(340, 23);
            this.txtaddress.TabIndex = 31;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new Point(500, 73);
            this.label15.Name = "label15";
            this.label15.Text = "Phone:";
            // 
            // txtphone
            // 
            this.txtphone.Location = new Point(625, 70);
            this.txtphone.Name = "txtphone";
            this.txtphone.Size = new Size(340, 23);
            this.txtphone.TabIndex = 32;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new Point(500, 103);
            this.label16.Name = "label16";
            this.label16.Text = "Slogan:";
            // 
            // txtslogan
            // 
            this.txtslogan.Location = new Point(625, 100);
            this.txtslogan.Name = "txtslogan";
            this.txtslogan.Size = new Size(340, 23);
            this.txtslogan.TabIndex = 33;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new Point(500, 133);
            this.label17.Name = "label17";
            this.label17.Text = "VAT No.:";
            // 
            // txtVAT
            // 
            this.txtVAT.Location = new Point(625, 130);
            this.txtVAT.Name = "txtVAT";
            this.txtVAT.Size = new Size(340, 23);
            this.txtVAT.TabIndex = 34;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new Point(500, 163);
            this.label18.Name = "label18";
            this.label18.Text = "PIN:";
            // 
            // txtPIN
            // 
            this.txtPIN.Location = new Point(625, 160);
            this.txtPIN.Name = "txtPIN";
            this.txtPIN.Size = new Size(340, 23);
            this.txtPIN.TabIndex = 35;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new Point(500, 193);
            this.label19.Name = "label19";
            this.label19.Text = "Invoice prefix:";
            // 
            // txt_inv_prefix
            // 
            this.txt_inv_prefix.Location = new Point(625, 190);
            this.txt_inv_prefix.Name = "txt_inv_prefix";
            this.txt_inv_prefix.Size = new Size(340, 23);
            this.txt_inv_prefix.TabIndex = 36;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new Point(500, 223);
            this.label20.Name = "label20";
            this.label20.Text = "VAT rate (%):";
            // 
            // txtVATpercentage
            // 
            this.txtVATpercentage.Location = new Point(625, 220);
            this.txtVATpercentage.Name = "txtVATpercentage";
            this.txtVATpercentage.Size = new Size(90, 23);
            this.txtVATpercentage.TabIndex = 37;
            this.txtVATpercentage.TextAlign = HorizontalAlignment.Right;
            this.txtVATpercentage.LostFocus += new EventHandler(this.txtVATpercentage_Focus);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new Point(735, 223);
            this.label21.Name = "label21";
            this.label21.Text = "Min. taxable:";
            // 
            // txtMinx
            // 
            this.txtMinx.Location = new Point(835, 220);
            this.txtMinx.Name = "txtMinx";
            this.txtMinx.Size = new Size(130, 23);
            this.txtMinx.TabIndex = 38;
            this.txtMinx.TextAlign = HorizontalAlignment.Right;
            this.txtMinx.LostFocus += new EventHandler(this.txtMinx_LostFocus);
            // 
            // chkshowVAT
            // 
            this.chkshowVAT.AutoSize = true;
            this.chkshowVAT.Location = new Point(625, 252);
            this.chkshowVAT.Name = "chkshowVAT";
            this.chkshowVAT.TabIndex = 39;
            this.chkshowVAT.Text = "Show VAT";
            this.chkshowVAT.CheckedChanged += new EventHandler(this.chkshowVAT_CheckedChanged);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new Point(500, 283);
            this.label22.Name = "label22";
            this.label22.Text = "Print option:";
            // 
            // cmbprint
            // 
            this.cmbprint.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbprint.Items.AddRange(new object[] {"Print directly", "Ask with the print dialog", "Print preview"});
            this.cmbprint.Location = new Point(625, 280);
            this.cmbprint.Name = "cmbprint";
            this.cmbprint.Size = new Size(340, 23);
            this.cmbprint.TabIndex = 40;
            this.cmbprint.SelectedIndexChanged += new EventHandler(this.cmbprint_SelectedIndexChanged);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new Point(500, 313);
            this.label23.Name = "label23";
            this.label23.Text = "Letterhead:";
            // 
            // txtheadlogo
            // 
            this.txtheadlogo.Location = new Point(625, 310);
            this.txtheadlogo.Name = "txtheadlogo";
            this.txtheadlogo.ReadOnly = true;
            this.txtheadlogo.Size = new Size(250, 23);
            this.txtheadlogo.TabIndex = 41;
            // 
            // btnheadl
            // 
            this.btnheadl.Location = new Point(880, 308);
            this.btnheadl.Name = "btnheadl";
            this.btnheadl.Size = new Size(85, 27);
            this.btnheadl.TabIndex = 42;
            this.btnheadl.Text = "Browse";
            this.btnheadl.Click += new EventHandler(this.btnheadl_Click);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new Point(500, 343);
            this.label24.Name = "label24";
            this.label24.Text = "Logo:";
            // 
            // txtlogo
            // 
            this.txtlogo.Location = new Point(625, 340);
            this.txtlogo.Name = "txtlogo";
            this.txtlogo.ReadOnly = true;
            this.txtlogo.Size = new Size(250, 23);
            this.txtlogo.TabIndex = 43;
            // 
            // btnlogo
            // 
            this.btnlogo.Location = new Point(880, 338);
            this.btnlogo.Name = "btnlogo";
            this.btnlogo.Size = new Size(85, 27);
            this.btnlogo.TabIndex = 44;
            this.btnlogo.Text = "Browse";
            this.btnlogo.Click += new EventHandler(this.btnlogo_Click);
            // 
            // picreceipt
            // 
            this.picreceipt.BorderStyle = BorderStyle.FixedSingle;
            this.picreceipt.Location = new Point(625, 372);
            this.picreceipt.Name = "picreceipt";
            this.picreceipt.Size = new Size(250, 85);
            this.picreceipt.SizeMode = PictureBoxSizeMode.Zoom;
            // 
            // piclogo
            // 
            this.piclogo.BorderStyle = BorderStyle.FixedSingle;
            this.piclogo.Location = new Point(880, 372);
            this.piclogo.Name = "piclogo";
            this.piclogo.Size = new Size(85, 85);
            this.piclogo.SizeMode = PictureBoxSizeMode.Zoom;
            // 
            // btnSave
            // 
            this.btnSave.Location = new Point(625, 468);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(85, 27);
            this.btnSave.TabIndex = 45;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new Point(500, 523);
            this.label25.Name = "label25";
            this.label25.Text = "Back up to:";
            // 
            // txtbakup
            // 
            this.txtbakup.Location = new Point(625, 520);
            this.txtbakup.Name = "txtbakup";
            this.txtbakup.Size = new Size(160, 23);
            this.txtbakup.TabIndex = 46;
            // 
            // btnBak
            // 
            this.btnBak.Location = new Point(790, 518);
            this.btnBak.Name = "btnBak";
            this.btnBak.Size = new Size(80, 27);
            this.btnBak.TabIndex = 47;
            this.btnBak.Text = "Browse";
            this.btnBak.Click += new EventHandler(this.btnBak_Click);
            // 
            // btnBackup
            // 
            this.btnBackup.Location = new Point(875, 518);
            this.btnBackup.Name = "btnBackup";
            this.btnBackup.Size = new Size(90, 27);
            this.btnBackup.TabIndex = 48;
            this.btnBackup.Text = "Back up";
            this.btnBackup.Click += new EventHandler(this.btnBackup_Click);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new Point(500, 558);
            this.label26.Name = "label26";
            this.label26.Text = "Reload from:";
            // 
            // txtreload
            // 
            this.txtreload.Location = new Point(625, 555);
            this.txtreload.Name = "txtreload";
            this.txtreload.Size = new Size(160, 23);
            this.txtreload.TabIndex = 49;
            // 
            // btnbrwsre
            // 
            this.btnbrwsre.Location = new Point(790, 553);
            this.btnbrwsre.Name = "btnbrwsre";
            this.btnbrwsre.Size = new Size(80, 27);
            this.btnbrwsre.TabIndex = 50;
            this.btnbrwsre.Text = "Browse";
            this.btnbrwsre.Click += new EventHandler(this.btnbrwsre_Click);
            // 
            // btnreload
            // 
            this.btnreload.Location = new Point(875, 553);
            this.btnreload.Name = "btnreload";
            this.btnreload.Size = new Size(90, 27);
            this.btnreload.TabIndex = 51;
            this.btnreload.Text = "Reload";
            this.btnreload.Click += new EventHandler(this.btnreload_Click);
            // 
            // chkcharges
            // 
            this.chkcharges.AutoSize = true;
            this.chkcharges.CheckState = CheckState.Checked;
            this.chkcharges.Checked = true;
            this.chkcharges.Location = new Point(10, 10);
            this.chkcharges.Name = "chkcharges";
            this.chkcharges.TabIndex = 52;
            this.chkcharges.Text = "Applicable charges";
            this.chkcharges.CheckedChanged += new EventHandler(this.chkcharges_CheckedChanged);
            // 
            // chkprocedures
            // 
            this.chkprocedures.AutoSize = true;
            this.chkprocedures.Location = new Point(180, 10);
            this.chkprocedures.Name = "chkprocedures";
            this.chkprocedures.TabIndex = 53;
            this.chkprocedures.Text = "Procedures";
            this.chkprocedures.CheckedChanged += new EventHandler(this.chkprocedures_CheckedChanged);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new Point(10, 43);
            this.label27.Name = "label27";
            this.label27.Text = "Charge:";
            // 
            // txtapaidfor
            // 
            this.txtapaidfor.Location = new Point(110, 40);
            this.txtapaidfor.Name = "txtapaidfor";
            this.txtapaidfor.Size = new Size(220, 23);
            this.txtapaidfor.TabIndex = 54;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new Point(345, 43);
            this.label28.Name = "label28";
            this.label28.Text = "Paid at:";
            // 
            // cmbapplieson
            // 
            this.cmbapplieson.Items.AddRange(new object[] {"Reception", "Consultation", "Accounts", "Lab", "Pharmacy", "Wards"});
            this.cmbapplieson.Location = new Point(420, 40);
            this.cmbapplieson.Name = "cmbapplieson";
            this.cmbapplieson.Size = new Size(150, 23);
            this.cmbapplieson.TabIndex = 55;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new Point(10, 73);
            this.label29.Name = "label29";
            this.label29.Text = "Class:";
            // 
            // cmbclassa
            // 
            this.cmbclassa.Items.AddRange(new object[] {"A", "B", "C"});
            this.cmbclassa.Location = new Point(110, 70);
            this.cmbclassa.Name = "cmbclassa";
            this.cmbclassa.Size = new Size(60, 23);
            this.cmbclassa.TabIndex = 56;
            // 
            // chkataxable
            // 
            this.chkataxable.AutoSize = true;
            this.chkataxable.Location = new Point(185, 72);
            this.chkataxable.Name = "chkataxable";
            this.chkataxable.TabIndex = 57;
            this.chkataxable.Text = "Taxable";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new Point(345, 73);
            this.label30.Name = "label30";
            this.label30.Text = "Cost:";
            // 
            // txtacost
            // 
            this.txtacost.Location = new Point(420, 70);
            this.txtacost.Name = "txtacost";
            this.txtacost.Size = new Size(150, 23);
            this.txtacost.TabIndex = 58;
            this.txtacost.TextAlign = HorizontalAlignment.Right;
            this.txtacost.LostFocus += new EventHandler(this.txtacost_LostFocus);
            // 
            // btnareg
            // 
            this.btnareg.Location = new Point(110, 100);
            this.btnareg.Name = "btnareg";
            this.btnareg.Size = new Size(85, 27);
            this.btnareg.TabIndex = 59;
            this.btnareg.Text = "Submit";
            this.btnareg.Click += new EventHandler(this.btnareg_Click);
            // 
            // btnadelete
            // 
            this.btnadelete.Enabled = false;
            this.btnadelete.Location = new Point(200, 100);
            this.btnadelete.Name = "btnadelete";
            this.btnadelete.Size = new Size(85, 27);
            this.btnadelete.TabIndex = 60;
            this.btnadelete.Text = "Delete";
            this.btnadelete.Click += new EventHandler(this.btnadelete_Click);
            // 
            // lnkanew
            // 
            this.lnkanew.AutoSize = true;
            this.lnkanew.Location = new Point(295, 105);
            this.lnkanew.Name = "lnkanew";
            this.lnkanew.TabIndex = 61;
            this.lnkanew.Text = "New";
            this.lnkanew.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkanew_LinkClicked);
            // 
            // pane
            // 
            this.pane.Controls.Add(this.label31);
            this.pane.Controls.Add(this.txtprname);
            this.pane.Controls.Add(this.label32);
            this.pane.Controls.Add(this.txtprcode);
            this.pane.Controls.Add(this.label33);
            this.pane.Controls.Add(this.cmbclass);
            this.pane.Controls.Add(this.chkprtax);
            this.pane.Controls.Add(this.label34);
            this.pane.Controls.Add(this.txtprcharge);
            this.pane.Controls.Add(this.btnprsubmit);
            this.pane.Controls.Add(this.btnprdel);
            this.pane.Controls.Add(this.lnkprnew);
            this.pane.Location = new Point(0, 35);
            this.pane.Name = "pane";
            this.pane.Size = new Size(600, 100);
            this.pane.Visible = false;
            this.pane.Paint += new PaintEventHandler(this.pane_Paint);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new Point(10, 8);
            this.label31.Name = "label31";
            this.label31.Text = "Procedure:";
            // 
            // txtprname
            // 
            this.txtprname.Location = new Point(110, 5);
            this.txtprname.Name = "txtprname";
            this.txtprname.Size = new Size(220, 23);
            this.txtprname.TabIndex = 62;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new Point(345, 8);
            this.label32.Name = "label32";
            this.label32.Text = "Code:";
            // 
            // txtprcode
            // 
            this.txtprcode.Location = new Point(420, 5);
            this.txtprcode.Name = "txtprcode";
            this.txtprcode.Size = new Size(150, 23);
            this.txtprcode.TabIndex = 63;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new Point(10, 38);
            this.label33.Name = "label33";
            this.label33.Text = "Class:";
            // 
            // cmbclass
            // 
            this.cmbclass.Items.AddRange(new object[] {"A", "B", "C"});
            this.cmbclass.Location = new Point(110, 35);
            this.cmbclass.Name = "cmbclass";
            this.cmbclass.Size = new Size(60, 23);
            this.cmbclass.TabIndex = 64;
            // 
            // chkprtax
            // 
            this.chkprtax.AutoSize = true;
            this.chkprtax.Location = new Point(185, 37);
            this.chkprtax.Name = "chkprtax";
            this.chkprtax.TabIndex = 65;
            this.chkprtax.Text = "Taxable";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new Point(345, 38);
            this.label34.Name = "label34";
            this.label34.Text = "Charge:";
            // 
            // txtprcharge
            // 
            this.txtprcharge.Location = new Point(420, 35);
            this.txtprcharge.Name = "txtprcharge";
            this.txtprcharge.Size = new Size(150, 23);
            this.txtprcharge.TabIndex = 66;
            this.txtprcharge.TextAlign = HorizontalAlignment.Right;
            // 
            // btnprsubmit
            // 
            this.btnprsubmit.Location = new Point(110, 65);
            this.btnprsubmit.Name = "btnprsubmit";
            this.btnprsubmit.Size = new Size(85, 27);
            this.btnprsubmit.TabIndex = 67;
            this.btnprsubmit.Text = "Submit";
            this.btnprsubmit.Click += new EventHandler(this.btnprsubmit_Click);
            // 
            // btnprdel
            // 
            this.btnprdel.Enabled = false;
            this.btnprdel.Location = new Point(200, 65);
            this.btnprdel.Name = "btnprdel";
            this.btnprdel.Size = new Size(85, 27);
            this.btnprdel.TabIndex = 68;
            this.btnprdel.Text = "Delete";
            this.btnprdel.Click += new EventHandler(this.btnprdel_Click);
            // 
            // lnkprnew
            // 
            this.lnkprnew.AutoSize = true;
            this.lnkprnew.Location = new Point(295, 70);
            this.lnkprnew.Name = "lnkprnew";
            this.lnkprnew.TabIndex = 69;
            this.lnkprnew.Text = "New";
            this.lnkprnew.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkprnew_LinkClicked);
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Font = new Font("Cambria", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label35.Location = new Point(620, 13);
            this.label35.Name = "label35";
            this.label35.Text = "Accounts staff";
            // 
            // lnkaadd
            // 
            this.lnkaadd.AutoSize = true;
            this.lnkaadd.Location = new Point(900, 13);
            this.lnkaadd.Name = "lnkaadd";
            this.lnkaadd.TabIndex = 70;
            this.lnkaadd.Text = "Add staff";
            this.lnkaadd.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkaadd_LinkClicked);
            // 
            // lsvastaff
            // 
            this.lsvastaff.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lsvastaff.Location = new Point(620, 35);
            this.lsvastaff.Name = "lsvastaff";
            this.lsvastaff.Size = new Size(360, 100);
            this.lsvastaff.TabIndex = 71;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new Point(10, 148);
            this.label36.Name = "label36";
            this.label36.Text = "Search:";
            // 
            // txtSearchCharge
            // 
            this.txtSearchCharge.Location = new Point(65, 145);
            this.txtSearchCharge.Name = "txtSearchCharge";
            this.txtSearchCharge.Size = new Size(170, 23);
            this.txtSearchCharge.TabIndex = 72;
            this.txtSearchCharge.TextChanged += new EventHandler(this.tbc_SelectedIndexChanged);
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new Point(245, 148);
            this.label37.Name = "label37";
            this.label37.Text = "Limit:";
            // 
            // cmbLimitCharges
            // 
            this.cmbLimitCharges.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbLimitCharges.Items.AddRange(new object[] {"50", "100", "500", "1000", "10000"});
            this.cmbLimitCharges.Location = new Point(290, 145);
            this.cmbLimitCharges.Name = "cmbLimitCharges";
            this.cmbLimitCharges.Size = new Size(80, 23);
            this.cmbLimitCharges.TabIndex = 73;
            this.cmbLimitCharges.SelectedIndexChanged += new EventHandler(this.tbc_SelectedIndexChanged);
            // 
            // btnaprint1
            // 
            this.btnaprint1.Location = new Point(385, 143);
            this.btnaprint1.Name = "btnaprint1";
            this.btnaprint1.Size = new Size(85, 27);
            this.btnaprint1.TabIndex = 74;
            this.btnaprint1.Text = "Print";
            this.btnaprint1.Click += new EventHandler(this.btnaprint1_Click);
            // 
            // lsvacharges
            // 
            this.lsvacharges.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.lsvacharges.Location = new Point(10, 175);
            this.lsvacharges.Name = "lsvacharges";
            this.lsvacharges.Size = new Size(480, 440);
            this.lsvacharges.TabIndex = 75;
            this.lsvacharges.SelectedIndexChanged += new EventHandler(this.lsvacharges_SelectedIndexChanged);
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new Point(500, 148);
            this.label38.Name = "label38";
            this.label38.Text = "Search:";
            // 
            // txtSearchPro
            // 
            this.txtSearchPro.Location = new Point(555, 145);
            this.txtSearchPro.Name = "txtSearchPro";
            this.txtSearchPro.Size = new Size(170, 23);
            this.txtSearchPro.TabIndex = 76;
            this.txtSearchPro.TextChanged += new EventHandler(this.tbc_SelectedIndexChanged);
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new Point(735, 148);
            this.label39.Name = "label39";
            this.label39.Text = "Limit:";
            // 
            // cmbLimit
            // 
            this.cmbLimit.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbLimit.Items.AddRange(new object[] {"50", "100", "500", "1000", "10000"});
            this.cmbLimit.Location = new Point(780, 145);
            this.cmbLimit.Name = "cmbLimit";
            this.cmbLimit.Size = new Size(80, 23);
            this.cmbLimit.TabIndex = 77;
            this.cmbLimit.SelectedIndexChanged += new EventHandler(this.tbc_SelectedIndexChanged);
            // 
            // lsvprocs
            // 
            this.lsvprocs.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lsvprocs.Location = new Point(500, 175);
            this.lsvprocs.Name = "lsvprocs";
            this.lsvprocs.Size = new Size(480, 440);
            this.lsvprocs.TabIndex = 78;
            this.lsvprocs.SelectedIndexChanged += new EventHandler(this.lsvprocs_SelectedIndexChanged);
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new Point(10, 13);
            this.label40.Name = "label40";
            this.label40.Text = "Category:";
            // 
            // cmbpcat
            // 
            this.cmbpcat.Location = new Point(100, 10);
            this.cmbpcat.Name = "cmbpcat";
            this.cmbpcat.Size = new Size(200, 23);
            this.cmbpcat.TabIndex = 79;
            this.cmbpcat.SelectedIndexChanged += new EventHandler(this.cmbpcat_SelectedIndexChanged);
            // 
            // lnkpnewcat
            // 
            this.lnkpnewcat.AutoSize = true;
            this.lnkpnewcat.Location = new Point(305, 13);
            this.lnkpnewcat.Name = "lnkpnewcat";
            this.lnkpnewcat.TabIndex = 80;
            this.lnkpnewcat.Text = "New category";
            this.lnkpnewcat.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkpnewcat_LinkClicked);
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new Point(410, 13);
            this.label41.Name = "label41";
            this.label41.Text = "Drug:";
            // 
            // cmbpdrug
            // 
            this.cmbpdrug.Location = new Point(500, 10);
            this.cmbpdrug.Name = "cmbpdrug";
            this.cmbpdrug.Size = new Size(200, 23);
            this.cmbpdrug.TabIndex = 81;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new Point(10, 43);
            this.label42.Name = "label42";
            this.label42.Text = "Mls/strength:";
            // 
            // txtpmls
            // 
            this.txtpmls.Location = new Point(100, 40);
            this.txtpmls.Name = "txtpmls";
            this.txtpmls.Size = new Size(200, 23);
            this.txtpmls.TabIndex = 82;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new Point(410, 43);
            this.label43.Name = "label43";
            this.label43.Text = "Code:";
            // 
            // txtpcode
            // 
            this.txtpcode.Location = new Point(500, 40);
            this.txtpcode.Name = "txtpcode";
            this.txtpcode.Size = new Size(200, 23);
            this.txtpcode.TabIndex = 83;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new Point(10, 73);
            this.label44.Name = "label44";
            this.label44.Text = "Stock:";
            // 
            // txtpstock
            // 
            this.txtpstock.Location = new Point(100, 70);
            this.txtpstock.Name = "txtpstock";
            this.txtpstock.Size = new Size(200, 23);
            this.txtpstock.TabIndex = 84;
            this.txtpstock.TextAlign = HorizontalAlignment.Right;
            this.txtpstock.LostFocus += new EventHandler(this.txtpstock_LostFocus);
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new Point(410, 73);
            this.label45.Name = "label45";
            this.label45.Text = "Cost:";
            // 
            // txtpcost
            // 
            this.txtpcost.Location = new Point(500, 70);
            this.txtpcost.Name = "txtpcost";
            this.txtpcost.Size = new Size(200, 23);
            this.txtpcost.TabIndex = 85;
            this.txtpcost.TextAlign = HorizontalAlignment.Right;
            this.txtpcost.LostFocus += new EventHandler(this.txtpcost_LostFocus);
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new Point(10, 103);
            this.label46.Name = "label46";
            this.label46.Text = "Type:";
            // 
            // cmbDrugType
            // 
            this.cmbDrugType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbDrugType.Items.AddRange(new object[] {functions.DRUG_TYPE_TABLET, functions.DRUG_TYPE_LIQUID});
            this.cmbDrugType.Location = new Point(100, 100);
            this.cmbDrugType.Name = "cmbDrugType";
            this.cmbDrugType.Size = new Size(200, 23);
            this.cmbDrugType.TabIndex = 86;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new Point(410, 103);
            this.label47.Name = "label47";
            this.label47.Text = "Expiry date:";
            // 
            // dtpdob
            // 
            this.dtpdob.Format = DateTimePickerFormat.Short;
            this.dtpdob.Location = new Point(500, 100);
            this.dtpdob.Name = "dtpdob";
            this.dtpdob.Size = new Size(200, 23);
            this.dtpdob.TabIndex = 87;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new Point(10, 133);
            this.label48.Name = "label48";
            this.label48.Text = "Order level:";
            // 
            // txtOrderLevel
            // 
            this.txtOrderLevel.Location = new Point(100, 130);
            this.txtOrderLevel.Name = "txtOrderLevel";
            this.txtOrderLevel.Size = new Size(200, 23);
            this.txtOrderLevel.TabIndex = 88;
            this.txtOrderLevel.TextAlign = HorizontalAlignment.Right;
            // 
            // chkptaxable
            // 
            this.chkptaxable.AutoSize = true;
            this.chkptaxable.Location = new Point(500, 132);
            this.chkptaxable.Name = "chkptaxable";
            this.chkptaxable.TabIndex = 89;
            this.chkptaxable.Text = "Taxable";
            // 
            // btnpregister
            // 
            this.btnpregister.Location = new Point(100, 163);
            this.btnpregister.Name = "btnpregister";
            this.btnpregister.Size = new Size(85, 27);
            this.btnpregister.TabIndex = 90;
            this.btnpregister.Text = "Register";
            this.btnpregister.Click += new EventHandler(this.btnpregister_Click);
            // 
            // btnpdosage
            // 
            this.btnpdosage.Location = new Point(190, 163);
            this.btnpdosage.Name = "btnpdosage";
            this.btnpdosage.Size = new Size(85, 27);
            this.btnpdosage.TabIndex = 91;
            this.btnpdosage.Text = "Dosage";
            this.btnpdosage.Click += new EventHandler(this.btnpdosage_Click);
            // 
            // btnpclear
            // 
            this.btnpclear.Location = new Point(280, 163);
            this.btnpclear.Name = "btnpclear";
            this.btnpclear.Size = new Size(85, 27);
            this.btnpclear.TabIndex = 92;
            this.btnpclear.Text = "Clear";
            this.btnpclear.Click += new EventHandler(this.btnpclear_Click);
            // 
            // btnpdelete
            // 
            this.btnpdelete.Enabled = false;
            this.btnpdelete.Location = new Point(370, 163);
            this.btnpdelete.Name = "btnpdelete";
            this.btnpdelete.Size = new Size(85, 27);
            this.btnpdelete.TabIndex = 93;
            this.btnpdelete.Text = "Delete";
            this.btnpdelete.Click += new EventHandler(this.btnpdelete_Click);
            // 
            // btnpprint1
            // 
            this.btnpprint1.Location = new Point(460, 163);
            this.btnpprint1.Name = "btnpprint1";
            this.btnpprint1.Size = new Size(85, 27);
            this.btnpprint1.TabIndex = 94;
            this.btnpprint1.Text = "Print";
            this.btnpprint1.Click += new EventHandler(this.btnpprint1_Click);
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Font = new Font("Cambria", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label49.Location = new Point(730, 13);
            this.label49.Name = "label49";
            this.label49.Text = "Pharmacy staff";
            // 
            // lnkpstaff
            // 
            this.lnkpstaff.AutoSize = true;
            this.lnkpstaff.Location = new Point(905, 13);
            this.lnkpstaff.Name = "lnkpstaff";
            this.lnkpstaff.TabIndex = 95;
            this.lnkpstaff.Text = "Add staff";
            this.lnkpstaff.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkpstaff_LinkClicked);
            // 
            // lsvpstaff
            // 
            this.lsvpstaff.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lsvpstaff.Location = new Point(730, 35);
            this.lsvpstaff.Name = "lsvpstaff";
            this.lsvpstaff.Size = new Size(250, 155);
            this.lsvpstaff.TabIndex = 96;
            // 
            // lsvpharmacy
            // 
            this.lsvpharmacy.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lsvpharmacy.Location = new Point(10, 205);
            this.lsvpharmacy.Name = "lsvpharmacy";
            this.lsvpharmacy.Size = new Size(970, 410);
            this.lsvpharmacy.TabIndex = 97;
            this.lsvpharmacy.SelectedIndexChanged += new EventHandler(this.lsvpharmacy_SelectedIndexChanged);
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Font = new Font("Cambria", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label50.Location = new Point(10, 13);
            this.label50.Name = "label50";
            this.label50.Text = "Reception";
            // 
            // lnkradd_staff
            // 
            this.lnkradd_staff.AutoSize = true;
            this.lnkradd_staff.Location = new Point(250, 13);
            this.lnkradd_staff.Name = "lnkradd_staff";
            this.lnkradd_staff.TabIndex = 98;
            this.lnkradd_staff.Text = "Add staff";
            this.lnkradd_staff.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkradd_staff_LinkClicked);
            // 
            // lsvrstaff
            // 
            this.lsvrstaff.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.lsvrstaff.Location = new Point(10, 35);
            this.lsvrstaff.Name = "lsvrstaff";
            this.lsvrstaff.Size = new Size(315, 580);
            this.lsvrstaff.TabIndex = 99;
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Font = new Font("Cambria", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label51.Location = new Point(335, 13);
            this.label51.Name = "label51";
            this.label51.Text = "Consultation";
            // 
            // lnkcadd_staff
            // 
            this.lnkcadd_staff.AutoSize = true;
            this.lnkcadd_staff.Location = new Point(575, 13);
            this.lnkcadd_staff.Name = "lnkcadd_staff";
            this.lnkcadd_staff.TabIndex = 100;
            this.lnkcadd_staff.Text = "Add staff";
            this.lnkcadd_staff.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkcadd_staff_LinkClicked);
            // 
            // lsvcstaff
            // 
            this.lsvcstaff.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.lsvcstaff.Location = new Point(335, 35);
            this.lsvcstaff.Name = "lsvcstaff";
            this.lsvcstaff.Size = new Size(315, 580);
            this.lsvcstaff.TabIndex = 101;
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Font = new Font("Cambria", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label52.Location = new Point(660, 13);
            this.label52.Name = "label52";
            this.label52.Text = "Laboratory";
            // 
            // lnkladd_staff
            // 
            this.lnkladd_staff.AutoSize = true;
            this.lnkladd_staff.Location = new Point(900, 13);
            this.lnkladd_staff.Name = "lnkladd_staff";
            this.lnkladd_staff.TabIndex = 102;
            this.lnkladd_staff.Text = "Add staff";
            this.lnkladd_staff.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkladd_staff_LinkClicked);
            // 
            // lsvlstaff
            // 
            this.lsvlstaff.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.lsvlstaff.Location = new Point(660, 35);
            this.lsvlstaff.Name = "lsvlstaff";
            this.lsvlstaff.Size = new Size(315, 580);
            this.lsvlstaff.TabIndex = 103;
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new Point(10, 13);
            this.label53.Name = "label53";
            this.label53.Text = "From:";
            // 
            // dtpreportsfrom
            // 
            this.dtpreportsfrom.Format = DateTimePickerFormat.Short;
            this.dtpreportsfrom.Location = new Point(55, 10);
            this.dtpreportsfrom.Name = "dtpreportsfrom";
            this.dtpreportsfrom.Size = new Size(130, 23);
            this.dtpreportsfrom.TabIndex = 104;
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new Point(195, 13);
            this.label54.Name = "label54";
            this.label54.Text = "To:";
            // 
            // dtpreportsto
            // 
            this.dtpreportsto.Format = DateTimePickerFormat.Short;
            this.dtpreportsto.Location = new Point(225, 10);
            this.dtpreportsto.Name = "dtpreportsto";
            this.dtpreportsto.Size = new Size(130, 23);
            this.dtpreportsto.TabIndex = 105;
            // 
            // btnreports
            // 
            this.btnreports.Location = new Point(365, 8);
            this.btnreports.Name = "btnreports";
            this.btnreports.Size = new Size(85, 27);
            this.btnreports.TabIndex = 106;
            this.btnreports.Text = "Show";
            this.btnreports.Click += new EventHandler(this.btnreports_Click);
            // 
            // chkreceipts
            // 
            this.chkreceipts.AutoSize = true;
            this.chkreceipts.Location = new Point(460, 12);
            this.chkreceipts.Name = "chkreceipts";
            this.chkreceipts.TabIndex = 107;
            this.chkreceipts.Text = "Receipts";
            this.chkreceipts.CheckedChanged += new EventHandler(this.chkreceipts_CheckedChanged);
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new Point(10, 45);
            this.label55.Name = "label55";
            this.label55.Text = "Item:";
            // 
            // cmbreports
            // 
            this.cmbreports.Location = new Point(55, 42);
            this.cmbreports.Name = "cmbreports";
            this.cmbreports.Size = new Size(300, 23);
            this.cmbreports.TabIndex = 108;
            this.cmbreports.SelectedIndexChanged += new EventHandler(this.cmbreports_SelectedIndexChanged);
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new Point(365, 45);
            this.label56.Name = "label56";
            this.label56.Text = "Search:";
            // 
            // txtreports
            // 
            this.txtreports.Location = new Point(420, 42);
            this.txtreports.Name = "txtreports";
            this.txtreports.Size = new Size(180, 23);
            this.txtreports.TabIndex = 109;
            this.txtreports.TextChanged += new EventHandler(this.txtreports_TextChanged);
            // 
            // btnp
            // 
            this.btnp.Location = new Point(610, 40);
            this.btnp.Name = "btnp";
            this.btnp.Size = new Size(90, 27);
            this.btnp.TabIndex = 110;
            this.btnp.Text = "Patient...";
            this.btnp.Click += new EventHandler(this.btnp_Click);
            // 
            // btnreportsprint
            // 
            this.btnreportsprint.Location = new Point(705, 40);
            this.btnreportsprint.Name = "btnreportsprint";
            this.btnreportsprint.Size = new Size(85, 27);
            this.btnreportsprint.TabIndex = 111;
            this.btnreportsprint.Text = "Print";
            this.btnreportsprint.Click += new EventHandler(this.btnreportsprint_Click);
            // 
            // lblpatient
            // 
            this.lblpatient.Font = new Font("Cambria", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblpatient.Location = new Point(10, 75);
            this.lblpatient.Name = "lblpatient";
            this.lblpatient.Size = new Size(970, 20);
            this.lblpatient.Text = "";
            this.lblpatient.Click += new EventHandler(this.lblpatient_Click);
            // 
            // lsvreports
            // 
            this.lsvreports.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lsvreports.Location = new Point(10, 100);
            this.lsvreports.Name = "lsvreports";
            this.lsvreports.Size = new Size(970, 515);
            this.lsvreports.TabIndex = 112;
            this.lsvreports.SelectedIndexChanged += new EventHandler(this.lsvreports_SelectedIndexChanged);
            this.lsvreports.DoubleClick += new EventHandler(this.lsvreports_DoubleClick);
            // 
            // dgr
            // 
            this.dgr.AllowUserToAddRows = false;
            this.dgr.Columns.AddRange(new DataGridViewColumn[] {
            this.colitem,
            this.colqty,
            this.colcost});
            this.dgr.Location = new Point(0, 0);
            this.dgr.Name = "dgr";
            this.dgr.Size = new Size(10, 10);
            this.dgr.TabIndex = 3;
            this.dgr.Visible = false;
            // 
            // colitem
            // 
            this.colitem.HeaderText = "Item";
            this.colitem.Name = "colitem";
            // 
            // colqty
            // 
            this.colqty.HeaderText = "Qty";
            this.colqty.Name = "colqty";
            // 
            // colcost
            // 
            this.colcost.HeaderText = "Cost";
            this.colcost.Name = "colcost";
            // 
            // Admin_Home
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Beige;
            this.ClientSize = new Size(1000, 700);
            this.Controls.Add(this.tbc);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.dgr);
            this.Font = new Font("Cambria", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Admin_Home";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Administrator";
            this.Load += new EventHandler(this.Admin_Home_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgrRights)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.err)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.csreports.ResumeLayout(false);
            this.tbc.ResumeLayout(false);
            this.tpstaff.ResumeLayout(false);
            this.tpstaff.PerformLayout();
            this.tpadmin.ResumeLayout(false);
            this.tpadmin.PerformLayout();
            this.tpaccounts.ResumeLayout(false);
            this.tpaccounts.PerformLayout();
            this.tppharmacy.ResumeLayout(false);
            this.tppharmacy.PerformLayout();
            this.tpstaffdist.ResumeLayout(false);
            this.tpstaffdist.PerformLayout();
            this.tpwards.ResumeLayout(false);
            this.tpwards.PerformLayout();
            this.tpreports.ResumeLayout(false);
            this.tpreports.PerformLayout();
            this.tphelp.ResumeLayout(false);
            this.tphelp.PerformLayout();
            this.pane.ResumeLayout(false);
            this.pane.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
