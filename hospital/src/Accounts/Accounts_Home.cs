/*
 * Runs the accounts desk window: a tabbed form that lists visits waiting on payment, the current
 * service and procedure price lists, and over-the-counter sales, and shows the bill lines of
 * whichever visit is picked. Each list built here is filled by composing a MySQL query string and
 * passing it, with a freshly cleared ListView, to the shared functions helpers. Picking a queue
 * row sets v_id, which Load_Bill reads to fill the bill grid and the balance, visit date and
 * invoice labels; cancel clears that state again. Tab changes and checkbox toggles trigger the
 * matching reload, and the menu items and status labels hand control to other departments through
 * functions.Switch.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using hospital.Shared;
using CrystalDecisions.CrystalReports.Engine;
using System.Diagnostics;

namespace hospital.Accounts
{
    public partial class Accounts_Home : Form
    {
        private int bill_id;
        private MenuStrip menuStrip;
        private ToolTip toolTip;
        private TabControl tbc;
        private TabPage tphome;
        private Label label6;
        private ListView lsvqueue;
        private GroupBox groupBox1;
        private Label label1;
        private ListView lsvacharges;
        private GroupBox groupBox7;
        private DataGridView dgr;
        private Button btncancel;
        private Button btncomplete;
        private Label label16;
        private TabPage tpaccounts;
        private TabPage tpreports;
        private TabPage tprecords;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel toolStripStatusLabel13;
        private ToolStripStatusLabel toolStripStatusLabel;
        private ToolStripStatusLabel toolStripStatusLabel12;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel toolStripStatusLabel10;
        private ToolStripStatusLabel toolStripStatusLabel2;
        private ToolStripStatusLabel toolStripStatusLabel9;
        private ToolStripStatusLabel toolStripStatusLabel3;
        private ToolStripStatusLabel toolStripStatusLabel8;
        private ToolStripStatusLabel toolStripStatusLabel4;
        private ToolStripStatusLabel toolStripStatusLabel11;
        private ToolStripStatusLabel toolStripStatusLabel5;
        private ToolStripStatusLabel toolStripStatusLabel7;
        private ToolStripStatusLabel toolStripStatusLabel6;
        private ToolStripStatusLabel toolStripStatusLabel14;
        private ToolStripStatusLabel toolStripStatusLabel15;
        private ToolStripStatusLabel lblloggedin;
        private ToolStripMenuItem jumpToToolStripMenuItem;
        private ToolStripMenuItem administratorToolStripMenuItem;
        private ToolStripMenuItem receptionToolStripMenuItem;
        private ToolStripMenuItem consultationToolStripMenuItem;
        private ToolStripMenuItem accountsToolStripMenuItem;
        private ToolStripMenuItem labToolStripMenuItem;
        private ToolStripMenuItem wardsToolStripMenuItem;
        private ToolStripMenuItem pharmacyToolStripMenuItem;
        private Label lblname;
        private Label label18;
        private CheckBox chkcleared;
        private CheckBox chkshow_g;
        private Label lbltoto;
        private ListView lsvaccounts;
        private RadioButton rdbcompanies;
        private RadioButton rdbfamilies;
        private RadioButton rdbpatients;
        private CheckBox chkGuardian;
        private ToolStripMenuItem tsacc;
        private ToolStripMenuItem tshome;
        private ContextMenuStrip csaccounts;
        private ToolStripMenuItem viewMembersToolStripMenuItem;
        private ToolStripMenuItem receToolStripMenuItem;
        private Label label2;
        private ListView lsvprocs;
        private Button btnpt1print;
        private Label label3;
        private Button btnbill;
        private ToolStripMenuItem logOutToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem changePasswordToolStripMenuItem;
        private Button btnsearch;
        private ToolStripMenuItem reportsToolStripMenuItem;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer viewer1;
        private RadioButton rdbri;
        private RadioButton rdbrf;
        private RadioButton rdbrp;
        private Label label4;
        private DateTimePicker dtprt;
        private DateTimePicker dtprf;
        private Button btnfetch;
        private Label label5;
        private Panel panel1;
        private Label lblrselected;
        private LinkLabel lnkrs;
        private Label label7;
        private Button btnrinvoices;
        private Button btnsum;
        private ComboBox cmbins;
        private Button btninvoice;
        private DateTimePicker dtpdt;
        private ToolStripMenuItem sendBackToConsultationToolStripMenuItem;
        private ToolStripMenuItem recordsToolStripMenuItem;
        private CheckBox chkinvoices;
        private DataGridView dgrx;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewButtonColumn dataGridViewButtonColumn1;
        private Button btnreportsprint;
        private CheckBox chkreceipts;
        private Label lblrq;
        private Label label49;
        private Label label48;
        private DateTimePicker dtpreportsto;
        private TextBox txtreports;
        private DateTimePicker dtpreportsfrom;
        private Button btnreports;
        private ListView lsvreports;
        private RadioButton rdball;
        private RadioButton rdbpat;
        private RadioButton rdbdoc;
        private ContextMenuStrip csreports;
        private ToolStripMenuItem viewDetailsToolStripMenuItem;
        private ToolStripMenuItem editReceiptToolStripMenuItem;
        private ToolStripMenuItem printToolStripMenuItem1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem cancelReceiptToolStripMenuItem;
        private ComboBox cmbLimit;
        private Label label17;
        private TextBox txtsearchpts;
        private Label label37;
        private TextBox textBox1;
        private Label label9;
        private ComboBox cmbProceduresLimit;
        private Label label8;
        private ComboBox cmbServiceLimit;
        private CheckBox checkBox1;
        private Label label10;
        private Label lblInvoiceNo;
        private Label label11;
        private Label lblVisitDate;
        private Label label12;
        private Label lblBalance;
        private CheckBox chkZeroBalances;
        private ComboBox cmbPatientLimit;
        private Label label13;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewButtonColumn Column4;
        private ToolStripMenuItem tsOtcSales;
        private TabPage tpOTCSALESR;
        private Label label14;
        private TextBox txtSearchOTC;
        private Button button1;
        private Label label15;
        private Label label19;
        private DateTimePicker dtpTo;
        private DateTimePicker dtpfrom;
        private ListView lsvOtc;
        private Label label20;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// v_id is the visit currently picked in the queue; 0 means none is picked, and Load_Bill
        /// then runs its queries for visit 0.
        /// </summary>
        private int v_id = 0, py_id = 0, r_id = 0;
        private long limit = 50;
        /// <summary>
        /// Outstanding debt of the picked visit, read from visits.debt by Load_Bill and shown in
        /// lblBalance.
        /// </summary>
        private double balance = 0;
        private int pay_invoice = 0;
        private int invoice_no_to_pay = 0;
        /// <summary>
        /// Set by Load_Bill to the picked visit's patient id, as is p_id; a value of 0 makes
        /// Load_Bill take the context menu off the queue list.
        /// </summary>
        int o_id = 0;
        string selected = "";
        string name = "";
        int p_id = 0;
        /// <summary>
        /// Adds the CP_NOCLOSE_BUTTON class style to the window class Windows creates for the form,
        /// which disables the title-bar close button and the Close entry of the system menu.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ClassStyle = cp.ClassStyle | CP_NOCLOSE_BUTTON;
                return cp;
            }
        }
        /// <summary>
        /// 0x200 is the Win32 CS_NOCLOSE class style bit.
        /// </summary>
        private const int CP_NOCLOSE_BUTTON = 0x200;
        public Accounts_Home()
        {
            InitializeComponent();
            // Shows the signed-in user's surname and other names; functions.user must already hold
            // at least one row when the form is built, or Rows[0] throws.
            lblloggedin.Text = functions.user.Rows[0]["sname"].ToString() + " " + functions.user.Rows[0]["onames"].ToString();
            
        }

        /// <summary>
        /// Prepares text for splicing into a quoted SQL literal by doubling each backslash and each
        /// single quote, so O'Brien becomes O''Brien; null gives an empty string, which turns the
        /// LIKE patterns below into '%%' and matches any non-null value.
        /// </summary>
        private static string Sql_Escape(string value)
        {
            if (value == null)
                return "";
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }

        private void ExitToolsStripMenuItem_Click(object sender, EventArgs e)
        {
        }
        private void Accounts_Home_Load(object sender, EventArgs e)
        {
            // An exception from any statement in this block skips every statement after it, the
            // four combo defaults among them, and is only written to the console.
            try
            {
               
                functions.conn.Execute("ALTER TABLE `visits` ADD `original_charge` DOUBLE NOT NULL DEFAULT '0' ;");
                functions.conn.Execute("ALTER TABLE `pay_invoice` ADD `v_id` INT NOT NULL DEFAULT '0' , ADD `bal` DOUBLE NOT NULL DEFAULT '0' ;");
                functions.conn.Execute("ALTER TABLE `v_bill` ADD `paid` DOUBLE NOT NULL DEFAULT '0' ;");
                functions.conn.Execute("ALTER TABLE `pay_receipt` ADD `v_id` INT NOT NULL DEFAULT '0' ;");
                functions.conn.Execute("ALTER TABLE `pay_invoice` ADD `bill_id` INT NOT NULL DEFAULT '0' ;");
                // Index 0 gives each limit combo a text; the queries pass that text through
                // functions.ConvertToInt to build their LIMIT clauses.
                cmbLimit.SelectedIndex = 0;
                cmbPatientLimit.SelectedIndex = 0;
                cmbServiceLimit.SelectedIndex = 0;
                cmbProceduresLimit.SelectedIndex = 0;
            }
            catch (Exception ey)
            {
                Console.WriteLine(ey.Message);
            }
            
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            // '01/01/year' is 1 January whether the current culture reads day or month first, so
            // the range starts at the beginning of the year.
            dtprf.Value = DateTime.Parse("01/01/" + DateTime.Today.Year.ToString());
            // Charges and Queue read the limit combos set above, so they have to run after them.
            Charges();
            Queue();
            dtprt.Value = DateTime.Today.AddDays(5);
            // Fills cmbins with each organisation name once, in alphabetical order.
            functions.load_combo("Select DISTINCT(or_name) From org_s Order By or_name Asc", cmbins);

            // These three statements run outside the try, so an exception from them is not caught
            // in this handler.
            functions.conn.Execute("ALTER TABLE `invoices` ADD `claimno` VARCHAR( 32 ) NOT NULL DEFAULT ' ' AFTER `val`");
            functions.conn.Execute("ALTER TABLE `v_bill` ADD `inv_no` VARCHAR( 16 ) NOT NULL DEFAULT '0'");
            functions.conn.Execute("ALTER TABLE `pay_invoice` ADD `inv_no` DOUBLE NOT NULL DEFAULT '0' ;");
        }
        /// <summary>
        /// Gives the chosen tab a beige background and reloads only that tab's data; tpreports has
        /// no branch, so selecting it reloads nothing.
        /// </summary>
        private void tbc_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tbc.SelectedTab == tphome)
            {
                tphome.BackColor = Color.Beige;
                Charges();
                Queue();
            }
            else if (tbc.SelectedTab == tpaccounts)
            {
                tpaccounts.BackColor = Color.Beige;
                Load_Accounts();
            }
            else if (tbc.SelectedTab == tprecords)
            {
                tprecords.BackColor = Color.Beige;
                // Records range defaults to 1 January of this year through midnight tomorrow, so
                // entries made at any hour today fall inside it.
                dtpreportsfrom.Value = DateTime.Parse("01/01/" + DateTime.Today.Year.ToString());
                dtpreportsto.Value = DateTime.Today.AddDays(1);
            }
            else if (tbc.SelectedTab == tpOTCSALESR)
            {
                tpOTCSALESR.BackColor = Color.Beige;
                // Same year-start-to-tomorrow range, set before load_otc_sales reads the two
                // pickers.
                dtpfrom.Value = DateTime.Parse("01/01/" + DateTime.Today.Year.ToString());
                dtpTo.Value = DateTime.Today.AddDays(1);
                load_otc_sales();
            }
        }

        /// <summary>
        /// Lists OTC receipts dated between dtpfrom and dtpTo whose staff surname, other names or
        /// staff id contain the search text, newest receipt first.
        /// </summary>
        private void load_otc_sales()
        {
            try
            {
                string search = Sql_Escape(txtSearchOTC.Text);
                // Dates are sent as yyyy-MM-dd H:mm:ss; H has no leading zero, so nine in the
                // morning is written 9:00:00.
                string xtra_cond = " T1._date >= '" + dtpfrom.Value.ToString("yyyy-MM-dd H:mm:ss") + "' And T1._date <= '" + dtpTo.Value.ToString("yyyy-MM-dd H:mm:ss") + "'"
                                + " And (sname Like '%" + search + "%' Or onames Like '%" + search + "%' Or T2.s_id Like '%" + search + "%') ";
                // r_id is selected twice to match the two width-1 columns ahead of the visible
                // ones, keeping the ten columns aligned with the ten headers; FORMAT(x,2) turns
                // 1234.5 into 1,234.50.
                string sql = "SELECT `r_id`,r_id,  FORMAT(`total_amount`,2), FORMAT(`discount`,2),FORMAT(`total_tax`,2),FORMAT(`issued`,2), `mode`, `code`, `_date`, CONCAT(sname,' ',onames)AS name FROM  otc_pay_receipt T1 LEFT JOIN staff T2 ON T1.s_id=T2.s_id WHERE " + xtra_cond + " ORDER BY r_id DESC";

                // Clear drops both items and columns, so the headers are rebuilt on every call.
                lsvOtc.Clear();
                lsvOtc.View = View.Details;
                lsvOtc.FullRowSelect = true;
                lsvOtc.GridLines = true;
                lsvOtc.Columns.Add("", 1);
                lsvOtc.Columns.Add("RCT ID", 1);
                lsvOtc.Columns.Add("TOTAL AMOUNT", 200);
                lsvOtc.Columns.Add("DISCOUNT", 70);
                lsvOtc.Columns.Add("TAX", 160);
                lsvOtc.Columns.Add("PAID", 120, HorizontalAlignment.Right);
                lsvOtc.Columns.Add("MODE", 120);
                lsvOtc.Columns.Add("CODE", 120);
                lsvOtc.Columns.Add("DATE", 120);
                lsvOtc.Columns.Add("DONE BY", 120, HorizontalAlignment.Right);

                functions.load_listview(sql, lsvOtc);
            }
            catch (Exception) { }
        }
        /// <summary>
        /// The menu items and the status labels below pass the same numbers to functions.Switch for
        /// each department; wards uses 7 and pharmacy 6 in both places.
        /// </summary>
        private void administratorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            functions.Switch(1, this);
        }

        private void receptionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            functions.Switch(2, this);
        }

        private void consultationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            functions.Switch(3, this);
        }

        private void accountsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            functions.Switch(4, this);
        }

        private void labToolStripMenuItem_Click(object sender, EventArgs e)
        {
            functions.Switch(5, this);
        }

        private void wardsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            functions.Switch(7, this);
        }

        private void pharmacyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            functions.Switch(6, this);
        }

        private void toolStripStatusLabel_Click(object sender, EventArgs e)
        {
            functions.Switch(1, this);
        }

        private void toolStripStatusLabel1_Click(object sender, EventArgs e)
        {
            functions.Switch(2, this);
        }

        private void toolStripStatusLabel2_Click(object sender, EventArgs e)
        {
            functions.Switch(3, this);
        }

        private void toolStripStatusLabel3_Click(object sender, EventArgs e)
        {
            functions.Switch(4, this);
        }

        private void toolStripStatusLabel4_Click(object sender, EventArgs e)
        {
            functions.Switch(5, this);
        }

        private void toolStripStatusLabel5_Click(object sender, EventArgs e)
        {
            functions.Switch(7, this);
        }

        private void toolStripStatusLabel6_Click(object sender, EventArgs e)
        {
            functions.Switch(6, this);
        }



        private void recordsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Setting SelectedTab raises SelectedIndexChanged only when the tab actually changes,
            // so the records date range is reset before Reports runs unless the records tab was
            // already showing.
            tbc.SelectedTab = tprecords;
            Reports();
        }

        /// <summary>
        /// Fills lsvqueue in one of three modes, checked in this order: checkBox1 lists visits with
        /// debt above zero whose patient surname, other names or id match textBox1, by surname;
        /// otherwise chkcleared lists today's visits with pay = 0, newest first; otherwise all
        /// visits with pay above zero are listed, oldest first.
        /// </summary>
        private void Queue()
        {
            string sql = "";
            if (checkBox1.Checked)
            {
                string search = Sql_Escape(textBox1.Text);
                // LPAD shows patient id 42 as 000042; age is whole years from dob to today, or
                // empty when dob is NULL. The guardian join yields one row per guardian, so a
                // patient with two guardians appears twice.
                sql = "Select visits.v_id, LPAD(CONVERT(patients.p_id, CHAR(16)),6,0) AS p_no, CONCAT(patients.sname, ' ', patients.onames) AS patient,debt, sex, "
                        + " CONVERT(IFNULL(TIMESTAMPDIFF(YEAR, dob, CURDATE()), ''), CHAR(16)) As age, birth_no, patients.id_no, county, division, patients.phone, patients.email, patients.address, "
                        + " rel, CONCAT(pa_guardian.sname, ' ', pa_guardian.onames) AS guardian, pa_guardian.id_no, pa_guardian.phone, pa_guardian.email, pa_guardian.address "
                        + " From visits Left Join patients On visits.p_id = patients.p_id "
                        + " Left Join pa_guardian On patients.p_id = pa_guardian.p_id "
                        + " WHERE visits.debt > 0 AND (patients.sname Like '%" + search + "%' OR patients.onames Like '%" + search + "%' OR patients.p_id Like '%" + search + "%') "
                        + " Order By patients.sname ASC LIMIT " + functions.ConvertToInt(cmbPatientLimit.Text.Trim());
            }
            else if (chkcleared.Checked)
            {
                sql = "Select visits.v_id, LPAD(CONVERT(patients.p_id, CHAR(16)),6,0) AS p_no, CONCAT(patients.sname, ' ', patients.onames) AS patient, sex, "
                        + " CONVERT(IFNULL(TIMESTAMPDIFF(YEAR, dob, CURDATE()), ''), CHAR(16)) As age, birth_no, patients.id_no, county, division, patients.phone, patients.email, patients.address, "
                        + " rel, CONCAT(pa_guardian.sname, ' ', pa_guardian.onames) AS guardian, pa_guardian.id_no, pa_guardian.phone, pa_guardian.email, pa_guardian.address "
                        + " From visits Left Join patients On visits.p_id = patients.p_id "
                        + " Left Join pa_guardian On patients.p_id = pa_guardian.p_id "
                        + " WHERE visits.pay = 0 AND DATE_FORMAT(visits.v_date, '%Y-%m-%d') = '" + DateTime.Today.ToString("yyyy-MM-dd") + "' "
                        + " Order By visits.v_date DESC LIMIT " + functions.ConvertToInt(cmbPatientLimit.Text.Trim());
            }
            else
            {
                sql = "Select visits.v_id, LPAD(CONVERT(patients.p_id, CHAR(16)),6,0) AS p_no, CONCAT(patients.sname, ' ', patients.onames) AS patient, sex, "
                        + " CONVERT(IFNULL(TIMESTAMPDIFF(YEAR, dob, CURDATE()), ''), CHAR(16)) As age, birth_no, patients.id_no, county, division, patients.phone, patients.email, patients.address, "
                        + " rel, CONCAT(pa_guardian.sname, ' ', pa_guardian.onames) AS guardian, pa_guardian.id_no, pa_guardian.phone, pa_guardian.email, pa_guardian.address "
                        + " From visits Left Join patients On visits.p_id = patients.p_id "
                        + " Left Join pa_guardian On patients.p_id = pa_guardian.p_id "
                        + " WHERE visits.pay > 0 "
                        + " Order By visits.v_date ASC LIMIT " +  functions.ConvertToInt(cmbPatientLimit.Text.Trim());
           }
            lsvqueue.Clear();
            lsvqueue.GridLines = true;
            lsvqueue.FullRowSelect = true;
            lsvqueue.View = View.Details;
            lsvqueue.Columns.Add("REF ID", 70);
            lsvqueue.Columns.Add("PATIENT ID", 100);
            lsvqueue.Columns.Add("NAME", 200);
            // The DEBT header is added only in debt mode, matching the debt column that only that
            // query returns, in fourth position.
            if (checkBox1.Checked)
            {
                lsvqueue.Columns.Add("DEBT", 80);
            }
            lsvqueue.Columns.Add("SEX", 80);
            lsvqueue.Columns.Add("AGE", 120);
            lsvqueue.Columns.Add("BIRTH CERT NO", 100);
            lsvqueue.Columns.Add("ID NUMBER", 100);
            lsvqueue.Columns.Add("COUNTY", 100);
            lsvqueue.Columns.Add("DIVISION", 120);
            lsvqueue.Columns.Add("PHONE NO", 120);
            lsvqueue.Columns.Add("EMAIL", 120);
            lsvqueue.Columns.Add("ADDRESS", 150);
            // The guardian fields are always selected; only their headers depend on chkshow_g.
            if (chkshow_g.Checked)
            {
                lsvqueue.Columns.Add("GUARDIAN", 100);
                lsvqueue.Columns.Add("NAME", 200);
                lsvqueue.Columns.Add("ID NUMBER", 100);
                lsvqueue.Columns.Add("PHONE NO", 120);
                lsvqueue.Columns.Add("EMAIL", 120);
                lsvqueue.Columns.Add("ADDRESS", 150);
            }
            functions.load_listview(sql, lsvqueue);
        }

        /// <summary>
        /// Lists service charges not marked deleted, each with its latest cost: the inner query
        /// takes the highest pc_id in pay_cost for that py_id, so pay_cost rows 3 at 500 and 7 at
        /// 650 show 650.00.
        /// </summary>
        private void Charges()
        {
            string sql = "Select py_id, payable, FORMAT((Select cost From pay_cost Where pc_id = (Select Max(pc_id) From pay_cost Where py_id = payables.py_id)), 2), payable_at, IF(taxable=1,'YES', 'NO') From payables Where deleted = 0 Order by payable Asc LIMIT " + functions.ConvertToInt(cmbServiceLimit.Text.Trim());
            lsvacharges.Clear();
            lsvacharges.GridLines = true;
            lsvacharges.FullRowSelect = true;
            lsvacharges.View = View.Details;
            lsvacharges.Columns.Add("", 1);
            lsvacharges.Columns.Add("CHARGE", 200);
            lsvacharges.Columns.Add("CHARGED AMOUNT", 150);
            lsvacharges.Columns.Add("PAID AT", 120);
            lsvacharges.Columns.Add("TAXABLE", 80);
            functions.load_listview(sql, lsvacharges);
            // Rebuilds the procedure list as well, so the two price lists always reload together.
            Pr_Charges();
        }
        /// <summary>
        /// Follows the same pattern for procedures: the cost comes from the proc_cost row with the
        /// highest pc_id for the pr_id, and only rows with deleted = 0 are listed, sorted by name,
        /// up to the cmbProceduresLimit count.
        /// </summary>
        private void Pr_Charges()
        {
            string sql = "Select pr_id, pr_code, proc, FORMAT((Select cost From proc_cost Where pc_id = (Select Max(pc_id) From proc_cost Where pr_id = procedures.pr_id)), 2), IF(taxable=1,'YES', 'NO') From procedures Where deleted = 0 Order by proc Asc LIMIT " + functions.ConvertToInt(cmbProceduresLimit.Text.Trim());
            lsvprocs.Clear();
            lsvprocs.GridLines = true;
            lsvprocs.FullRowSelect = true;
            lsvprocs.View = View.Details;
            lsvprocs.Columns.Add("", 1);
            lsvprocs.Columns.Add("CODE", 120);
            lsvprocs.Columns.Add("PROCEDURE", 200);
            lsvprocs.Columns.Add("CHARGED AMOUNT", 150);
            lsvprocs.Columns.Add("TAXABLE", 80);
            functions.load_listview(sql, lsvprocs);
        }

        /// <summary>
        /// Both checkboxes rebuild the queue, since each changes either its query or its columns.
        /// </summary>
        private void chkshow_g_CheckedChanged(object sender, EventArgs e)
        {
            Queue();
        }

        private void chkcleared_CheckedChanged(object sender, EventArgs e)
        {
            Queue();
        }

        private void lsvqueue_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Resets the picked visit and empties the grid before the selection is read; this
            // emptying is what lets Load_Bill address new rows by index starting at 0.
            v_id = 0;
            dgr.Rows.Clear();
            
            // With several rows selected the last one wins; an item whose Tag is missing or not a
            // whole number leaves v_id at its previous value and only logs the error.
            foreach (ListViewItem focusedItem in ((ListView) sender).SelectedItems)
            {
                try
                {
                    v_id = int.Parse(focusedItem.Tag.ToString());
                    lblname.Text = focusedItem.SubItems[2].Text.ToUpper();
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
            }
            // Runs even when nothing is selected, in which case it loads visit 0.
            Load_Bill();
        }

        // Loads the chosen visit (v_id): its patient, bill lines, invoice number, balance and date.
        private void Load_Bill()
        {
            // Each load resets the account-type radio to patients.
            rdbpatients.Checked = true;
         
            // Patient id of the visit; o_id and p_id both receive the same value.
            o_id = int.Parse(functions.Val(functions.conn.get_value("Select p_id From visits Where v_id = " + v_id.ToString())).ToString());
            p_id = o_id;
            // These two context menu entries start hidden on every load.
            viewMembersToolStripMenuItem.Visible = false;
            receToolStripMenuItem.Visible = false;
            // A visit whose patient id comes back as 0 takes the context menu off the queue list.
            if (o_id == 0)
                lsvqueue.ContextMenuStrip = null;
            else
                lsvqueue.ContextMenuStrip = csaccounts;

            // Invoice state defaults to not yet invoiced, which is what a bill with no rows keeps.
            btninvoice.Enabled = true; lblInvoiceNo.Text = "";

            DataTable dt = functions.conn.fetch_data("Select * From v_bill Where  v_id = " + v_id.ToString());
            // dgr must be empty on entry: row i is reached as dgr.Rows[i] right after Rows.Add,
            // which only lines up when the grid started with no rows.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                try
                {
                    dgr.Rows.Add();
                    // The header cell holds the bill item id and its Tag holds ordered_by. The row
                    // Tag keeps the unit price (the line's cost over its qty).
                    dgr.Rows[i].HeaderCell.Value = dt.Rows[i]["b_id"].ToString();
                    dgr.Rows[i].HeaderCell.Tag =dt.Rows[i]["ordered_by"].ToString();
                    // For example, cost 600 with qty 3 stores "200".
                    dgr.Rows[i].Tag = (functions.Val(dt.Rows[i]["cost"].ToString()) / functions.Val_X(dt.Rows[i]["qty"].ToString())).ToString();
                    // ErrorText carries the result of functions.Tax_IT applied to the line's tax
                    // field.
                    dgr.Rows[i].ErrorText = functions.Tax_IT(dt.Rows[i]["tax"].ToString());
                    dgr.Rows[i].Cells[0].Value = dt.Rows[i]["item"].ToString();
                    // An empty qty is shown as 1.
                    if (dt.Rows[i]["qty"].ToString() != "")
                        dgr.Rows[i].Cells[1].Value = dt.Rows[i]["qty"].ToString();
                    else
                        dgr.Rows[i].Cells[1].Value = "1";
                    dgr.Rows[i].Cells[2].Value = dt.Rows[i]["cost"].ToString();

                    // Each row overwrites the invoice state, so the last row returned from v_bill
                    // decides whether btninvoice is enabled and which invoice number is shown.
                    if (functions.Val(dt.Rows[i]["inv_no"].ToString()) == 0)
                    {
                        btninvoice.Enabled = true; lblInvoiceNo.Text = "";
                    }
                    else
                    {
                        btninvoice.Enabled = false; lblInvoiceNo.Text = dt.Rows[i]["inv_no"].ToString();
                    }
                }
                catch (Exception ew)
                {
                    Console.WriteLine(ew.Message);
                }
            }
            // Balance is the visit's debt column passed through functions.Val and shown without
            // formatting.
            balance = functions.Val( functions.conn.get_value("Select debt From visits Where v_id = " + v_id.ToString()));
            lblBalance.Text = balance.ToString();
            // MySQL formats the visit date day-month-year, with dashes.
            lblVisitDate.Text = functions.conn.get_value("Select DATE_FORMAT(v_date, '%d-%m-%Y')AS v_date From visits Where v_id = " + v_id.ToString());

        }

        /// <summary>
        /// Clears the picked visit and the bill grid; the balance, visit date and invoice labels
        /// and the queue selection stay as they are.
        /// </summary>
        private void btncancel_Click(object sender, EventArgs e)
        {
            v_id = 0;
            lblname.Text = "";
            dgr.Rows.Clear();
        }


    }
}
