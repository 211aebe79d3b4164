/*
 * Holds the hospital desktop application's shared session state in static fields, along with
 * helpers that the department screens call. The helpers fill WinForms lists, combos and
 * autocomplete from SQL, validate key presses, parse numbers with fall-back values, and move the
 * user between department home forms after a permission check. load_common_variables has to run at
 * login before most other members, because it fills user, the business details, the tax figures
 * and the settings that allow, Pay_this, Should_Pay and the printing code read later. The billing
 * helpers write through the shared conn and re-sum the totals after each change. Excel interop
 * routines copy sheet cells into grids and list views into sheets.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using CrystalDecisions.CrystalReports;
using mysql_db;
using System.Security;
using System.Security.Cryptography;
using System.IO;
using System.Globalization;
using CrystalDecisions.Windows.Forms;
using hospital.Administrator;
using hospital.Reception;
using hospital.Consultation;
using hospital.Accounts;
using hospital.Pharmacy;

namespace hospital.Shared
{
    /// <summary>
    /// Every member is static, so all forms share one copy of this state and one database
    /// connection for the life of the process.
    /// </summary>
    class functions
    {
        #region Variables
        //System Variables
        public static bool has_SMS = true;
        /// <summary>
        /// Switch reads this flag. While it is true, Switch opens the chosen home form even if that
        /// department is already current, and does not close the calling form. Switch clears the
        /// flag after one use.
        /// </summary>
        public static bool logging_in = false;

        /// <summary>
        /// This starting value is replaced at login by the 'currency' row of settings. If that row
        /// is missing, load_common_variables first seeds it.
        /// </summary>
        public static string currency = "Kshs ";
        /// <summary>
        /// load_common_variables overwrites this from the 'default_mode' settings row.
        /// </summary>
        public static string default_mode = "M-PESA";

        //System user rights and access levels.
        public static DataTable user = new DataTable();


        /// <summary>
        /// The biz_ fields stay null until load_common_variables reads them from the single
        /// business row. Each one is queried separately.
        /// </summary>
        public static string biz_name;
        public static string biz_address;
        public static string biz_phone;
        public static string biz_letterhead;
        public static string biz_stamp;
        public static string biz_slogan;
        public static string biz_logo;
        public static string biz_VAT;
        public static string biz_PIN;
        public static string biz_wallpaper;
        /// <summary>
        /// This is read from business.inv_prefix at login. It falls back to empty if the column
        /// cannot be read.
        /// </summary>
        public static string inv_prefix = "";

        /// <summary>
        /// This comes from the 'print_option' setting. It resets to 1 when the stored value is not
        /// a whole number.
        /// </summary>
        public static int print_option = 1;
        /// <summary>
        /// This comes from the 'show_VAT' setting. It resets to 1 when the stored value does not
        /// parse.
        /// </summary>
        public static int show_VAT = 1;

        //Current department in use.
        public static int department = 1;

        /// <summary>
        /// This is the number of months a patient card stays valid. Should_Pay adds it to the
        /// renewal month, and login reloads it from the 'card_renewal' setting.
        /// </summary>
        public static int card_renewal_time = 3;

        /// <summary>
        /// This holds no value of its own here and stays 0 unless another form sets it.
        /// </summary>
        public static int inv_to_pay = 0;
        //===========================

        //DB settings.
        public static string db_name = "hospital";
        /// <summary>
        /// These connection values are read once, when conn is built during static initialisation.
        /// Assigning to them afterwards does not change the open connection.
        /// </summary>
        public static string db_path = @"C:\RALNONO\Mysql\data\";
        public static string server = "localhost";
        public static string password = "DB_PASSWORD";
        //
        public static string key;

        /// <summary>
        /// This holds the rate from the first a_tax row whose name contains VAT, or 0 when none
        /// parses.
        /// </summary>
        public static double tax_rate;
        /// <summary>
        /// This is loaded from the same VAT row as tax_rate and is 0 when it does not parse.
        /// </summary>
        public static double min_taxable;

        /// <summary>
        /// These two IDs and dept_name carry the current selection between forms. Nothing here
        /// reads them.
        /// </summary>
        public static int triageID;
        public static int patientID;
        public static string dept_name;

        /// <summary>
        /// These payment figures are shared between the payment forms. This code neither sets nor
        /// reads them.
        /// </summary>
        public static int payment_receipt_no;
        public static double cost_payable;
        public static double paid_amount;
        public static double discount;
        public static double change;

        /// <summary>
        /// On the activation path of load_common_variables, this receives a notice text for the
        /// caller to show.
        /// </summary>
        public static string pass_value;

        /// <summary>
        /// This is a fixed folder for images that is shared with other forms.
        /// </summary>
        public static string img_path = @"C:\RALNONO\Hospital Manager\Images\";
        //
        public static db_connection conn = new db_connection(server, "root", password, db_name);
        /// <summary>
        /// Type initialisation builds this helper object, which the shown methods never call.
        /// </summary>
        public static myfunctions.methods extension = new myfunctions.methods();

        //====================================================
        public static int otc = 0;

        /// <summary>
        /// This flag decides which ledger Pay_this writes to. When true, lines go to pay_invoice
        /// under inv_no. When false, they go to the visit bill.
        /// </summary>
        public static bool payed = false;
        /// <summary>
        /// This is the current receipt or invoice number as text. Pay_this puts it into SQL
        /// unquoted as r_id, and through Val as v_bill.inv_no, so an empty value becomes 0 there.
        /// </summary>
        public static string inv_no = "";

        /// <summary>
        /// These hold the diagnosis text and codes picked on one form for another form to read.
        /// </summary>
        public static string selected_diseases = "";
        public static string selected_disease_codes = "";

        /// <summary>
        /// These are the drug-form labels that other forms compare against.
        /// </summary>
        public static string DRUG_TYPE_LIQUID = "LIQUID/SUSPENSION";
        public static string DRUG_TYPE_TABLET = " TABLET/CAPSULE";
        #endregion

        #region Object Methods
        /// <summary>
        /// This is a gate that currently lets everything through, because it returns true
        /// unconditionally.
        /// </summary>
        public static bool system_unlocked()
        {
            return true;
        }

        /// <summary>
        /// This adds the first column of every row returned by sql to the text box's autocomplete
        /// list. Existing entries are kept, so calling it twice adds the rows twice. A row that
        /// fails is logged and skipped, and a failed query leaves the list unchanged.
        /// </summary>
        public static void load_autocomplete(string sql, TextBox txtb)
        {
            try
            {
                DataTable dt = conn.fetch_data(sql);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    try
                    {
                        txtb.AutoCompleteCustomSource.Add(dt.Rows[i][0].ToString());
                    }
                    catch (Exception E)
                    {
                        Console.WriteLine("Inner-error:" + E.Message);
                    }
                }

                dt.Dispose();
            }
            catch (Exception e)
            {
                Console.WriteLine("Error:" + e.Message);
            }
        }

        /// <summary>
        /// This is the ComboBox overload and behaves the same way, feeding AutoCompleteCustomSource
        /// from column 0 of each row.
        /// </summary>
        public static void load_autocomplete(string sql, ComboBox txtb)
        {
            try
            {
                DataTable dt = conn.fetch_data(sql);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    try
                    {
                        txtb.AutoCompleteCustomSource.Add(dt.Rows[i][0].ToString());
                    }
                    catch (Exception E)
                    {
                        Console.WriteLine("Inner-error:" + E.Message);
                    }
                }

                dt.Dispose();
            }
            catch (Exception e)
            {
                Console.WriteLine("Error:" + e.Message);
            }
        }

        /// <summary>
        /// This appends column 0 of each row to the combo's Items without clearing it first. It
        /// then adds one empty entry at the end so that the user can pick "nothing". When the query
        /// throws, that blank entry is not added.
        /// </summary>
        public static void load_combo(string sql, ComboBox combo)
        {
            try
            {
                DataTable dt = conn.fetch_data(sql);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    try
                    {
                        combo.Items.Add(dt.Rows[i][0].ToString());
                    }
                    catch (Exception E)
                    {
                        Console.WriteLine("Inner-error:" + E.Message);
                    }
                }
                // The blank item goes last, after all data rows. A query that returns no rows
                // still yields a single empty choice.
                combo.Items.Add("");
                dt.Dispose();
            }
            catch (Exception e)
            {
                Console.WriteLine("Error:" + e.Message);
            }
        }
        //
        public static bool Must_be_Numeric(KeyPressEventArgs e, Control control, ErrorProvider err)
        {
            //===================================================
            //Only allow user to enter numeric value
            //===================================================
            try
            {
                // This is meant to be called from a KeyPress handler. Control characters such as
                // Backspace pass, so editing still works. A decimal point or a minus sign is
                // rejected, since neither is a digit.
                if ((Char.IsDigit(e.KeyChar) == true) || (Char.IsControl(e.KeyChar) == true))
                {
                    err.SetError(control, "");
                    return true;
                }
                else
                {
                    // Setting Handled stops the key from reaching the control, so the character
                    // never appears. The ErrorProvider shows the reason next to the control.
                    e.Handled = true;
                    err.SetError(control, "Please enter numeric values only.");
                    return false;
                }
            }
            catch (Exception E)
            {
                Console.WriteLine(E.Message);
                return false;
            }

        }

        public static bool Must_be_Alphabetic(KeyPressEventArgs e, Control control, ErrorProvider err)
        {
            //===================================================
            //Only allow user to enter alphabetic values.
            //===================================================
            try
            {
                // Only letters and control keys pass. Spaces, digits and punctuation are blocked
                // and flagged, so "Mary Ann" cannot be typed in full.
                if ((Char.IsLetter(e.KeyChar) == true) || (Char.IsControl(e.KeyChar) == true))
                {
                    err.SetError(control, "");
                    return true;
                }
                else
                {
                    e.Handled = true;
                    err.SetError(control, "Please enter letters only.");
                    return false;
                }
            }
            catch (Exception E)
            {
                Console.WriteLine(E.Message);
                return false;
            }

        }

        /// <summary>
        /// This tells whether the text parses as a double in the current culture. Null, empty and
        /// malformed text all return false through the caught exception.
        /// </summary>
        public static bool IsNumeric(string str)
        {
            try
            {
                double k = double.Parse(str);
                return true;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return false;
            }
        }

        /// <summary>
        /// This parses with the current culture and returns 0 on any failure. Because double.Parse
        /// accepts group separators, "1,250.50" gives 1250.5 where the comma is the group
        /// separator, but "abc", "" and null all give 0.
        /// </summary>
        public static double Val(string str)
        {
            try
            {
                double k = double.Parse(str);
                return k;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return 0;
            }

        }

        /// <summary>
        /// Only whole numbers parse. "12.5", "1,000" and "" each return 0, so a 0 result cannot be
        /// told apart from bad input.
        /// </summary>
        public static int ConvertToInt(string str)
        {
            try
            {
                int k = int.Parse(str);
                return k;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return 0;
            }

        }

        /// <summary>
        /// This returns the whole file as text, or "" when opening or reading fails, so an empty
        /// file and a missing file look the same to the caller.
        /// </summary>
        public static String ReadFileToEnd(String filename)
        {
            //Read file contents
            try
            {
                StreamReader textIn = new StreamReader(new FileStream(filename, FileMode.Open, FileAccess.Read));
                String text = textIn.ReadToEnd();
                textIn.Close();
                return text;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return "";
            }

        }

        /// <summary>
        /// This works like Val but never returns 0. Both a parsed zero and unparseable text give 1,
        /// so "0" gives 1, "abc" gives 1 and "2.5" gives 2.5.
        /// </summary>
        public static double Val_X(string str)
        {
            try
            {
                if (double.Parse(str) == 0) return 1;

                double k = double.Parse(str);
                return k;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return 1;
            }

        }

        /// <summary>
        /// This appends one ListView row per result row, with column 0 as Text and Tag and the
        /// remaining columns as subitems. It then appends three summary rows: per-column totals, a
        /// blank row and a record count. The caller must have created the columns already, as
        /// Load_Department_staff does. values are handed to fetch_data together with sql.
        /// </summary>
        public static void load_listview(string sql, ListView lview, params object[] values)
        {
            try
            {

                // AppStarting is the busy cursor. It is put back to Default after the try, so it
                // is restored even when loading fails.
                Cursor.Current = Cursors.AppStarting;

                DataTable dt = conn.fetch_data(sql, values);
                ListViewItem item = new ListViewItem();

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    try
                    {
                        // A fresh item is created for each row. Reusing one ListViewItem would
                        // throw, because an item can belong to only one list.
                        item = new ListViewItem();
                        item.Tag = dt.Rows[i][0].ToString();
                        item.Text = dt.Rows[i][0].ToString();
                        
                        for (int j = 1; j < dt.Columns.Count; j++)
                        {
                            try
                            {
                                item.SubItems.Add(dt.Rows[i][j].ToString());
                            }
                            catch (Exception err)
                            {
                                Console.WriteLine(err.Message);
                            }
                        }

                        lview.Items.Add(item);

                        // Odd-numbered rows are shaded to make a striped list. The index is into
                        // lview.Items, so the stripe follows item positions in the list.
                        if (i % 2 != 0) lview.Items[i].BackColor = Color.AliceBlue;
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine(e.Message);
                    }
                }

                ////////------------------Aggregate-----///////
                //Show total
                item = new ListViewItem();
                // The totals row reuses 0 as Tag and Text, so a handler can tell it from a real
                // record by that value.
                double total = 0;
                item.Tag = "0";
                item.Text = "0";
                // Column 0 carries the key and is not summed. Each later column is totalled over
                // every item now in the list, including items that were there before this call.
                for (int j = 1; j < dt.Columns.Count; j++)
                {
                    total = 0;
                    for (int k = 0; k < lview.Items.Count; k++)
                    {
                        try
                        {
                            // An amount as the lists' SQL formats it (FORMAT(x, 2)), whatever its cents.
                            if (System.Text.RegularExpressions.Regex.IsMatch(lview.Items[k].SubItems[j].Text, @"^-?\d{1,3}(,\d{3})*\.\d\d$")) total += functions.Val(lview.Items[k].SubItems[j].Text);
                        }
                        catch (Exception e)
                        {
                            Console.WriteLine(e.Message);
                        }
                    }
                    // With two cells "1,250.00" and "300.50" in a column, total is 1550.5 and the
                    // cell shows "1550.50", without a group separator. A cell such as "12" without
                    // cents does not match the pattern and is left out. A total of 0 or less
                    // leaves the cell blank.
                    if (total > 0) item.SubItems.Add(String.Format("{0:0.00}", total));
                    else item.SubItems.Add("");
                }

                // The totals row is drawn in bold so that it stands apart from the data rows above
                // it.
                item.Font = new Font("Cambria", 11, FontStyle.Bold);
                lview.Items.Add(item);

                // The empty row separates the totals from the record count below.
                item = new ListViewItem();
                item.Tag = "0";
                item.Text = "0";
                item.SubItems.Add("");
                item.SubItems.Add("");
                lview.Items.Add(item);

                item = new ListViewItem();
                item.Tag = "0";
                item.Text = "0";
                item.SubItems.Add("");
                // The count sits in the third column, because Text is the first column and the
                // first subitem is empty. Five result rows show "5 RECORDS".
                item.SubItems.Add(dt.Rows.Count + " RECORDS");
                lview.Items.Add(item);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// This builds a new, detached grid with the same columns and cell values as dgv_org, for
        /// example to print or export. It is not placed on any form, and layout beyond the columns
        /// is not copied.
        /// </summary>
        public static DataGridView CopyDataGridView(DataGridView dgv_org)
        {
            DataGridView dgv_cpy = new DataGridView();
            try
            {
                foreach (DataGridViewColumn dc in dgv_org.Columns)
                {
                    try
                    {
                        // Cloning keeps the column's type and settings. If cloning throws, the
                        // catch adds a plain centred text column 70 pixels wide with the same
                        // header, so the column count still matches for the value copy below.
                        dgv_cpy.Columns.Add(dc.Clone() as DataGridViewColumn);
                    }
                    catch (Exception err)
                    {
                        Console.WriteLine(err.Message);
                        DataGridViewColumn dgc = new DataGridViewColumn();
                        dgc.HeaderText = dc.HeaderText;
                        dgc.CellTemplate = new DataGridViewTextBoxCell();
                        dgc.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        dgc.Width = 70;
                        dgv_cpy.Columns.Add(dgc);
                    }
                }
                DataGridViewRow dr = new DataGridViewRow();
                for (int i = 0; i < dgv_org.Rows.Count; i++)
                {
                    // Each row is cloned, and its cells are then filled by position from the
                    // source row, which depends on both grids having the same column order.
                    dr = (DataGridViewRow)dgv_org.Rows[i].Clone();
                    int j = 0;
                    foreach (DataGridViewCell cell in dgv_org.Rows[i].Cells)
                    {
                        dr.Cells[j].Value = cell.Value;
                        j++;
                    }
                    dgv_cpy.Rows.Add(dr);
                }
                // This turns off the blank new-row line on the copy, so it holds only the copied
                // rows.
                dgv_cpy.AllowUserToAddRows = false;
                dgv_cpy.Refresh();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            return dgv_cpy;
        }

        /// <summary>
        /// task is a column name in the s_users/staff row loaded at login, and 1 there grants the
        /// right. When no user is loaded, the column is missing or the value is not an integer, the
        /// parse or lookup throws and the user is denied with the same message.
        /// </summary>
        public static bool allow(string task)
        {
            try
            {
                //check level of access for the particular user and give/deny permission to access 
                if (Int32.Parse(user.Rows[0][task].ToString()) == 1)
                {
                    return true;
                }
                else
                {
                    MessageBox.Show("Sorry, access denied.", "", MessageBoxButtons.OK);
                    return false;
                }

            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                MessageBox.Show("Sorry, access denied.", "", MessageBoxButtons.OK);
                return false;
            }
        }

        /// <summary>
        /// This maps the 1/0 taxable flag to receipt tax letters. 1 gives "A" and every other
        /// value, including 0 and 2, gives "B".
        /// </summary>
        public static string tax_indicator(int state)
        {
            try
            {
                //=========================================================
                //DBoolean true is 1 false is 0
                //=========================================================
                if (state == 1) return "A";
                return "B";
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return "B";
            }
        }

        /// <summary>
        /// The database decides the letter: taxable=1 gives 'A' and any other value gives 'B'. A
        /// query failure returns "", which is neither letter.
        /// </summary>
        public static string Taxable(int ml_id)
        {
            try
            {
                return conn.get_value("Select IF(taxable=1, 'A', 'B') AS tax From ph_mls Where ml_id = " + ml_id);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return "";
            }
        }

        public static void Load_Department_staff(ListView lview, string dept)
        {
            // dept is a column name in s_users, and the staff shown are those with 1 in it. Staff
            // ID is the text 'S' followed by the id, so s_id 42 shows as "S42". Because the order
            // is on that text, S10 comes before S2.
            String sql = "Select staff.s_id, CONCAT('S',CONVERT(staff.s_id, CHAR(16))), Concat(sname, ' ', onames) As staff, sex, id_no, tel, email From s_users Left Join staff On s_users.s_id = staff.s_id Where " + dept + " = 1 Order by CONCAT('S',CONVERT(staff.s_id, CHAR(16))) Asc";
            lview.Clear();
            lview.GridLines = true;
            lview.FullRowSelect = true;
            lview.View = View.Details;
            // The first column is 1 pixel wide. It holds s_id as the item Text and Tag, so the
            // visible columns start with the formatted Staff ID.
            lview.Columns.Add("", 1);
            lview.Columns.Add("Staff ID", 80);
            lview.Columns.Add("Full Name", 170);
            lview.Columns.Add("Gender", 100);
            lview.Columns.Add("National ID", 110);
            lview.Columns.Add("Phone", 100);
            lview.Columns.Add("Email", 120);
            // load_listview also adds the totals, blank and record-count rows under the staff
            // rows.
            functions.load_listview(sql, lview);
        }

        /// <summary>
        /// This turns a checkbox state into the 1/0 form stored in the database.
        /// </summary>
        public static int int_value(bool val)
        {
            try
            {
                if (val) return 1;
                return 0;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return 0;
            }
        }

        /// <summary>
        /// Only 1 counts as true, so 2 or -1 read as false.
        /// </summary>
        public static bool bool_value(int val)
        {
            try
            {
                if (val == 1) return true;
                return false;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return false;
            }
        }

        /// <summary>
        /// This runs at login. It optionally loads the user row, seeds any missing settings rows,
        /// caches the tax, business and settings values into the static fields, adds two business
        /// columns if they are absent, counts the login, and checks activation. It returns 1 when
        /// the system may be used and 0 when it runs as a demo or an error occurs. Any failure in
        /// the outer steps returns 0.
        /// </summary>
        public static int load_common_variables(int u_id, bool get_user)
        {
            try
            {
                try
                {
                    // Passing get_user false refreshes the settings without replacing the loaded
                    // user, so allow keeps the same rights.
                    if (get_user) user = conn.fetch_data("Select * From s_users Left Join staff On s_users.s_id = staff.s_id Where u_id = " + u_id);
                    // Each settings row is inserted only if no row with that setting_for name
                    // exists yet. The reads further down can then find a value on first run.
                    if(!conn.there_exist("Select setting_for FROM `settings`", "print_option")) conn.Execute("INSERT INTO `settings` (`setting_for`, `setting`) VALUES ('print_option', 1)");
                    if (!conn.there_exist("Select setting_for FROM `settings`", "show_VAT")) conn.Execute("INSERT INTO `settings` (`setting_for`, `setting`) VALUES ('show_VAT', 1)");
                    //
                    if(!conn.there_exist("Select setting_for FROM `settings`", "currency")) conn.Execute("INSERT INTO `settings` (`setting_for`, `setting`) VALUES ('currency', 'Ksh')");
                    if (!conn.there_exist("Select setting_for FROM `settings`", "default_mode")) conn.Execute("INSERT INTO `settings` (`setting_for`, `setting`) VALUES ('default_mode', 'M-PESA')");
                    //
                    if (!conn.there_exist("Select setting_for FROM `settings`", "completed_order")) conn.Execute("INSERT INTO `settings` (`setting_for`, `setting`) VALUES ('completed_order', 'Thank you.')");

                    if (!conn.there_exist("Select setting_for FROM `settings`", "admins")) conn.Execute("INSERT INTO `settings` (`setting_for`, `setting`) VALUES ('admins', '+254700000000, +254700000001')");

                    if (!conn.there_exist("Select setting_for FROM `settings`", "card_renewal")) conn.Execute("INSERT INTO `settings` (`setting_for`, `setting`) VALUES ('card_renewal', 3)");

                    // Each tax value has its own try, so a missing VAT row zeroes that value alone
                    // and the business details are still read.
                    try
                    {
                        tax_rate = double.Parse(conn.get_value("Select x_val From a_tax Where x_name Like '%VAT%'"));
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine(e.Message);
                        tax_rate = 0;
                    }

                    try
                    {
                        min_taxable = double.Parse(conn.get_value("Select min_taxable From a_tax Where x_name Like '%VAT%'"));
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine(e.Message);
                        min_taxable = 0;
                    }

                    biz_name = conn.get_value("Select name From business");
                    biz_address = conn.get_value("Select address From business");
                    biz_phone = conn.get_value("Select phone From business");
                    biz_wallpaper = conn.get_value("Select wallpaper From business");
                    biz_VAT = conn.get_value("Select vat From business");
                    biz_PIN = conn.get_value("Select pin From business");
                    biz_slogan = conn.get_value("Select slogan From business");
                    biz_letterhead = conn.get_value("Select l_head From business");
                    biz_logo = conn.get_value("Select logo From business");
                    biz_stamp = conn.get_value("Select stamp From business");
                    currency = conn.get_value("Select setting From settings Where setting_for = 'currency'");
                    // The setting passes through Val and back to text before the integer parse. A
                    // stored "3" gives 3, but a stored "2.5" fails the integer parse. That throws
                    // into the empty catch below and skips default_mode.
                    card_renewal_time = Int32.Parse(functions.Val(conn.get_value("Select setting From settings Where setting_for = 'card_renewal'")).ToString());

                    default_mode = conn.get_value("Select setting From settings Where setting_for = 'default_mode'");
                }
                catch (Exception e)
                {

                }

                // print_option and show_VAT are read outside the first block, so they still load
                // when that block was cut short by an exception.
                try
                {
                    print_option = int.Parse(conn.get_value("Select setting From settings Where setting_for = 'print_option'"));
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.Message);
                    print_option = 1;
                }

                try
                {
                    show_VAT = int.Parse(conn.get_value("Select setting From settings Where setting_for = 'show_VAT'"));
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.Message);
                    show_VAT = 1;
                }

                try
                {
                    // This adds the prefix and activation columns to existing databases. Once the
                    // columns exist, the statement fails and the empty catch swallows the error.
                    // If the first ALTER fails, the second is not attempted in this pass.
                    conn.Execute("ALTER TABLE `business` ADD `inv_prefix` VARCHAR(64) NOT NULL DEFAULT ' ' , ADD `lr` VARCHAR(256) NOT NULL DEFAULT 'DEMO' ;");
                    conn.Execute("ALTER TABLE `business` ADD `login_times` INT NOT NULL DEFAULT '0' ;");
                }
                catch (Exception e)
                {

                }

                try
                {
                    inv_prefix = conn.get_value("Select inv_prefix From business");
                }
                catch (Exception e)
                {
                    inv_prefix = "";
                }

                //check active
                try
                {                    
                    // The counter is raised before it is read, so the first login on a fresh
                    // database sees 1.
                    conn.Execute("Update business SET login_times=login_times+1");
                    key = conn.get_value("Select lr From business");

                    // In demo mode, logins 1 through 10 return 1. From the 11th login, the
                    // business name shown becomes the demo name and 0 is returned.
                    if (key == "DEMO")
                    {
                        if(ConvertToInt(conn.get_value("SELECT login_times FROM business")) > 10)
                        {
                            functions.biz_name = "DEMO HOSPITAL";
                            return 0;
                        }
                        return 1;
                    }
                    var thismonth = DateTime.Today.Month;
                    // The expected code is derived from the business name and the current year, so
                    // it changes each year.
                    String my_key = check_key(biz_name);

                    // A matching stored code unlocks the system. Without a match, January (month
                    // 1) returns 0 with the demo name. In later months a notice goes into
                    // pass_value and use continues with 1.
                    if (conn.get_value("SELECT lr FROM business") == my_key)
                        return 1;
                    else if (thismonth < 2)
                    {
                        functions.biz_name = "DEMO HOSPITAL";
                        return 0;
                    }
                    else
                    {
                        functions.pass_value = "System Activation Expires On 1st February. Activate on time to avoid disruption of services: ";
                        return 1;
                    }
                }
                catch (Exception e)
                {
                    inv_prefix = "";
                    return 0;
                }
            }
            catch (Exception e)
            {
                return 0;
            }
        }

        /// <summary>
        /// This derives a 16-character uppercase code from the business name and today's year.
        /// HashKey gives 40 hex characters, and Substring(24, 16) keeps the last 16. On any failure
        /// it returns "", which load_common_variables compares against the stored lr value.
        /// </summary>
        public static string check_key(string business_name)
        {
            try
            {
                String str = "IDOC " + business_name + " " + DateTime.Today.Year + " RALNONO";
                String key = functions.HashKey(str).ToUpper();
                String my_key = key.Substring(key.Length - 16, 16);

                return my_key;
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// This uses the current culture's calendar, with weeks starting on Monday and week 1 being
        /// the first week with at least four days in the new year. Late-December dates can
        /// therefore fall in week 1, and early-January dates in week 52 or 53.
        /// </summary>
        public static int GetWeekNumber(DateTime passed)
        {
            CultureInfo cultureInfo = CultureInfo.CurrentCulture;
            int weekNumber = cultureInfo.Calendar.GetWeekOfYear(passed, CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday);
            return weekNumber;
        }

        /// <summary>
        /// This returns the SHA-1 hash of the UTF-8 text as 40 lowercase hex characters, two per
        /// byte, so byte 10 becomes "0a".
        /// </summary>
        public static String HashKey(String key)
        {
            byte[] buff = (new System.Text.UTF8Encoding()).GetBytes(key);
            byte[] hash = SHA1.Create().ComputeHash(buff);
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            for (int i = 0; i < hash.Length; i++)
            sb.Append(hash[i].ToString("x2"));
            return sb.ToString();
        }

        /// <summary>
        /// This maps the first 16 of the 32 SHA-256 bytes onto 36 symbols, digits first and then
        /// A–Z, by taking each byte modulo 36. A byte of 200 gives 200 % 36 = 20, which is 'K'. The
        /// result is always 16 characters long.
        /// </summary>
        public static string HashString(string text)
        {
            var bytes = System.Text.Encoding.UTF8.GetBytes(text);

            var hash = new SHA256Managed();
            var hashedInputBytes = hash.ComputeHash(bytes);

            string validChars = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            char[] hashedChars = new char[16];

            for (int i = 0; i < hashedChars.Length; i++)
            {
                hashedChars[i] = validChars[hashedInputBytes[i] % validChars.Length];
            }

            return new String(hashedChars);
        }

        /// <summary>
        /// This gives the tax letter for a payable service, working like Taxable but reading the
        /// payables table.
        /// </summary>
        public static string Service_Taxable(int py_id)
        {
            try
            {
                return conn.get_value("Select IF(taxable=1, 'A', 'B') AS tax From payables Where py_id = " + py_id);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return "";
            }
        }

        /// <summary>
        /// "yes", "YES" and "a" in any case give "A". Other text gives "B", and so does null,
        /// through the caught exception.
        /// </summary>
        public static string Tax_IT(string val)
        {
            try
            {
                if ((val.ToLower() == "yes") || (val.ToLower() == "a")) return "A";
                return "B";
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return "B";
            }
        }

        /// <summary>
        /// This gives the tax letter for a procedure from its taxable flag, or "" if the lookup
        /// fails.
        /// </summary>
        public static string Procedure_Taxable(int pr_id)
        {
            try
            {
                return conn.get_value("Select IF(taxable=1, 'A', 'B') AS tax From procedures Where pr_id = " + pr_id);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return "";
            }
        }

        /// <summary>
        /// This records one charged item and updates the running total it belongs to. When payed is
        /// true, it adds a pay_invoice line under inv_no and rewrites that receipt's total_amount.
        /// Otherwise it upserts the visit's bill line for this item and marks the visit as owing.
        /// Totals are sums of cost alone, so qty is not multiplied in. The user's s_id is stored as
        /// ordered_by, so a user row must be loaded. It returns false when any step throws.
        /// </summary>
        public static bool Pay_this(int v_id, String item, double qty, double cost, string taxable)
        {
            try
            {
                if (payed)
                {
                    //update receipt. gets la cost
                    conn.Execute("Insert Into pay_invoice(r_id, item, cost, qty, ordered_by) Values(" + inv_no + ", '" + check_sql(item) + "', " + cost + ", " + qty + ", " + functions.Val(functions.user.Rows[0]["s_id"].ToString()) + ")");

                    double amt = Val(conn.get_value("Select Sum(cost) From pay_invoice Where r_id = " + inv_no));
                    conn.Execute("Update pay_receipt Set total_amount = " + amt + " Where r_id = " + inv_no);
                }
                else
                {
                    // A missing bill line reads as "", which Val turns into 0, so the insert
                    // branch runs. Each visit therefore keeps at most one line per item name, and
                    // a repeat overwrites its cost and quantity.
                    int b_id = int.Parse(Val(conn.get_value("Select b_id From v_bill Where v_id = " + v_id + " And item = '" + check_sql(item) + "'")).ToString());

                    if (b_id > 0)
                        conn.Execute("Update v_bill Set cost = " + cost + ", qty = " + qty + ", tax = '" + check_sql(taxable) + "', ordered_by = " + functions.Val(functions.user.Rows[0]["s_id"].ToString()) + ", inv_no = " + functions.Val(functions.inv_no) + " Where b_id = " + b_id);
                    else conn.Execute("Insert Into v_bill(v_id, item, cost, qty, tax, ordered_by, inv_no) Values(" + v_id + ", '" + check_sql(item) + "', " + cost + ", " + qty + ", '" + check_sql(taxable) + "', " + functions.Val(functions.user.Rows[0]["s_id"].ToString()) + ", " + functions.Val(functions.inv_no) + ")");
                    double amt = Val(conn.get_value("Select Sum(cost) From v_bill Where v_id = " + v_id));
                    // The visit's debt becomes the sum of all its bill lines, and pay=1 marks it
                    // for payment, which To_Pay and Not_Paid read later.
                    conn.Execute("Update visits Set debt = " + amt + ", pay = 1, _table = 'PAY INDICATED' Where v_id = " + v_id);
                }
                return true;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return false;
            }
        }

        // A visit's debt, and the amount of each invoice on its bill lines, become what those lines
        // still owe (cost - paid); answers the debt.
        public static double Owed(int v_id)
        {
            // The debt is written before the invoices are updated, and each invoice total covers
            // every bill line bearing its number, including lines from other visits. A visit with
            // no lines gets 0 from IFNULL.
            conn.Execute("Update visits Set debt = (Select IFNULL(Sum(cost - paid), 0) From v_bill Where v_id = @0) Where v_id = @0", v_id);
            conn.Execute("Update invoices Set val = (Select IFNULL(Sum(cost - paid), 0) From v_bill Where inv_no = invoices.id) Where id In (Select inv_no From v_bill Where v_id = @0)", v_id);
            return Val(conn.get_value("Select debt From visits Where v_id = @0", v_id));
        }

        /// <summary>
        /// This reports whether a visit is flagged for payment. Any non-zero pay returns true, and
        /// a missing visit or failed read returns false.
        /// </summary>
        public static bool To_Pay(int v_id)
        {
            try
            {
                int k = int.Parse(Val(conn.get_value("Select pay From visits Where v_id = " + v_id)).ToString());
                if (k == 0) return false;
                else return true;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return false;
            }
        }

        /// <summary>
        /// This shades each list row whose Tag is a visit id with pay above 0. A row with a
        /// non-numeric Tag, such as the summary rows added by load_listview, reads 0 and is left
        /// unshaded.
        /// </summary>
        public static void Not_Paid(ListView lsv)
        {
            for (int i = 0; i < lsv.Items.Count; i++)
            {
                try
                {
                    double k = Val(conn.get_value("Select pay From visits Where v_id = " + lsv.Items[i].Tag.ToString()));
                    if (int.Parse(k.ToString()) > 0) lsv.Items[i].BackColor = Color.MistyRose;
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.Message);
                }
            }
        }

        /// <summary>
        /// The latest price wins: the row with the highest pc_id for this service and price group.
        /// A missing price parses as an error and returns 0.
        /// </summary>
        public static double Cost(int py_id, string grp)
        {
            try
            {
                return double.Parse(conn.get_value("Select cost From pay_cost Where pc_id = (Select Max(pc_id) From pay_cost Where grp = '" + check_sql(grp) + "' And py_id = " + py_id + ")"));
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return 0;
            }
        }

        /// <summary>
        /// This applies the same latest-row rule as Cost, but to procedure prices in proc_cost.
        /// </summary>
        public static double Proc_Cost(int pr_id, string grp)
        {
            try
            {
                return double.Parse(conn.get_value("Select cost From proc_cost Where pc_id = (Select Max(pc_id) From proc_cost Where grp = '" + check_sql(grp) + "' And pr_id = " + pr_id + ")"));
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return 0;
            }
        }

        /// <summary>
        /// This returns the drug's most recently entered cost, the row with the highest cst_id, or
        /// 0 when none parses.
        /// </summary>
        public static double Drug_Cost(int ml_id)
        {
            try
            {
                return double.Parse(conn.get_value("Select cost From ph_dr_cost Where cst_id = (Select Max(cst_id) From ph_dr_cost Where ml_id = " + ml_id + ")"));
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return 0;
            }
        }

        /// <summary>
        /// This is true only when stock covers the request. A stock of 5 passes a request for 5 and
        /// fails one for 6. A stock stored with a fraction, or a missing drug, fails the parse and
        /// returns false.
        /// </summary>
        public static bool available_for_sale(int ml_id, int required)
        {
            try
            {
                if (int.Parse(conn.get_value("Select stock From ph_mls Where ml_id = " + ml_id)) >= required) return true;
                else return false;
            }
            catch (Exception e)
            {
                Console.WriteLine("Availability: " + e.Message);
                return false;
            }

        }

        /// <summary>
        /// This tells what a patient must pay for before being seen. It returns "Registration" when
        /// no renewal year can be read, "Card Renewal" when the card is older than
        /// card_renewal_time months, and "" when the card is still valid.
        /// </summary>
        static string Should_Pay(int p_id)
        {
            try
            {
                // An empty or null renew_date makes Val return 0, which routes the patient to
                // Registration.
                if (functions.Val(conn.get_value("SELECT DATE_FORMAT(renew_date, '%Y') From patients Where p_id = " + p_id)) != 0)
                {
                    // Months run on across the new year: renewed in December, January is month 13.
                    double years = functions.Val(DateTime.Today.ToString("yyyy")) - functions.Val(conn.get_value("SELECT DATE_FORMAT(renew_date, '%Y') From patients Where p_id = " + p_id));
                    // Example: renewed on day 20 of month 11 with 3 months of validity, and today
                    // is day 15 of month 2 of the next year. years is 1 and 11 + 3 = 14 equals 2 +
                    // 12 = 14, so the day decides, and 20 >= 15 returns "". A renewal date in a
                    // future year makes years negative and asks for renewal.
                    if (years >= 0)
                    {
                        if (functions.Val(conn.get_value("SELECT DATE_FORMAT(renew_date, '%m') From patients Where p_id = " + p_id)) + card_renewal_time > functions.Val(DateTime.Today.ToString("MM")) + 12 * years) return "";

                        if (functions.Val(conn.get_value("SELECT DATE_FORMAT(renew_date, '%m') From patients Where p_id = " + p_id)) + card_renewal_time == functions.Val(DateTime.Today.ToString("MM")) + 12 * years)
                        {
                            if (functions.Val(conn.get_value("SELECT DATE_FORMAT(renew_date, '%d') From patients Where p_id = " + p_id)) >= functions.Val(DateTime.Today.ToString("dd"))) return "";
                            else return "Card Renewal";
                        }
                        else return "Card Renewal";
                    }
                    else return "Card Renewal";
                }
                else return "Registration";
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return "Registration";
            }
        }

        /// <summary>
        /// This entry-fee check always answers true.
        /// </summary>
        public static bool Entry_Fee(int p_id)
        {
            try
            {
                return true;

            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return false;
            }
        }

        /// <summary>
        /// This opens a new login form before closing the current one.
        /// </summary>
        public static void Close_Interface(Form current)
        {
            gate login = new gate();
            login.Show();
            current.Close();
        }

        /// <summary>
        /// switch_to selects a department: 1 admin, 2 reception, 3 consultation, 4 accounts, 5 lab,
        /// 6 pharmacy, 7 wards. For example, 3 checks the user's "consult" right, opens
        /// Consultation_Home and closes current. Any other number leaves access empty, which allow
        /// rejects.
        /// </summary>
        public static void Switch(int switch_to, Form current)
        {
            //Switch the interface with regards to the user selection
            if ((switch_to == department) && (!functions.logging_in)) return;
            string access = "";
            if (switch_to == 1) access = "admin";
            else if (switch_to == 2) access = "reception";
            else if (switch_to == 3) access = "consult";
            else if (switch_to == 4) access = "accounts";
            else if (switch_to == 5) access = "lab";
            else if (switch_to == 6) access = "pharmacy";
            else if (switch_to == 7) access = "wards";

            // The permission check happens before department changes, so a denied request leaves
            // the current department as it was.
            if (!functions.allow(access)) return;

            department = switch_to;

            if (department == 1)
            {
                //admin department
                Admin_Home admin_home = new Admin_Home();
                admin_home.Show();
            }
            else if (department == 2)
            {
                //reception department
                Reception_Home reception_home = new Reception_Home();
                reception_home.Show();
            }
            else if (department == 3)
            {
                //consultation department
                Consultation_Home consultation_home = new Consultation_Home();
                consultation_home.Show();
            }
            else if (department == 4)
            {
                //accounts department
                Accounts_Home accounts_home = new Accounts_Home();
                accounts_home.Show();
            }
            else if (department == 5)
            {
                //lab department
                Lab.Lab_Home lab_home = new Lab.Lab_Home();
                lab_home.Show();
            }
            else if (department == 6)
            {
                //pharmacy department
                Pharmacy_Home stores_home = new Pharmacy_Home();
                stores_home.Show();
            }
            else if (department == 7)
            {
                // The wards entry is allowed but has no form. It shows a notice and returns to the
                // login form.
                MessageBox.Show("Sorry, the wards management interface is currently not available.", "Ward", MessageBoxButtons.OK, MessageBoxIcon.None);
                Close_Interface(current);
            }
            // During login the calling form stays open and the flag is cleared. Later switches
            // close the calling form once the new one is shown.
            if (!functions.logging_in) current.Close();
            functions.logging_in = false;
        }

        /// <summary>
        /// This returns the age in whole years as text, from the difference between dob and today.
        /// It is empty when dob is null and "" if the query throws.
        /// </summary>
        public static string patient_age(string p_id)
        {
            try
            {
                string sql = "Select CONVERT(IFNULL(TIMESTAMPDIFF(YEAR, dob, CURDATE()), ''), CHAR(16)) As age From patients WHERE p_id='" + check_sql(p_id) + "'";
                return conn.get_value(sql);
            }
            catch (Exception e)
            {
                return "";
            }
        }

        public static DataTable patient_triage(string p_id)
        {
            DataTable dt = null;
            try
            {
                // This limits results to rows created today, from 00:00:00 through 23:59:59 local
                // time, by string comparison on createdOn.
                string tday = "T1.createdOn >='" + DateTime.Today.ToString("yyyy-MM-dd 00:00:00") + "' AND T1.createdOn <= '" + DateTime.Today.ToString("yyyy-MM-dd 23:59:59") + "'";
                // The columns are id, category, the reading with its unit, description, time and
                // recorder's surname. The left joins keep a reading even when its category, unit
                // or staff row is missing.
                string sql = "SELECT `triageID`, `category`, CONCAT(`triage`,' ',unit), `description`,  T1.createdOn,sname FROM triage T1 " +
                    " LEFT JOIN triage_category T2 ON T1.catID=T2.catID " +
                    " LEFT JOIN  triage_units T3 ON T1.unitID=T3.unitID " +
                    " LEFT JOIN staff T4 ON T1.createdBy=T4.s_id " +
                    " WHERE patientID='" + check_sql(p_id) + "' AND " + tday;
                dt = conn.fetch_data(sql);
                return dt;
            }
            catch (Exception e)
            {
                // When fetch_data throws, dt was never assigned and null is returned, so callers
                // must check for it.
                return dt;
            }
        }

        /// <summary>
        /// This puts a backslash before every single quote and backslash, for text placed inside
        /// quoted SQL. O'Neil becomes O\'Neil and a\b becomes a\\b. Null becomes "".
        /// </summary>
        public static string check_sql(string stmnt)
        {
            string k = "";
            if (stmnt == null) return k;
            for (int i = 0; i < stmnt.Length; i++)
            {
                try
                {
                    if ((stmnt.Substring(i, 1) == "'") || (stmnt.Substring(i, 1) == "\\"))
                    {
                        k = k + "\\" + stmnt.Substring(i, 1);
                    }
                    else
                    {
                        k = k + stmnt.Substring(i, 1);
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.Message);
                }
            }

            return k;
        }

        /// <summary>
        /// This opens a new visible Excel workbook and writes one sheet row per ListView item,
        /// including any summary rows. Excel stays open for the user to save it.
        /// </summary>
        public static void Export_Listview_to_Excel(ListView original)
        {
            try
            {
                Cursor.Current = Cursors.AppStarting;

                Microsoft.Office.Interop.Excel.Application xlapp;
                Microsoft.Office.Interop.Excel.Workbook xlWBook;

                xlapp = new Microsoft.Office.Interop.Excel.ApplicationClass();
                xlWBook = xlapp.Workbooks.Add(1);

                Microsoft.Office.Interop.Excel.Worksheet xlsheet = (Microsoft.Office.Interop.Excel.Worksheet)xlWBook.ActiveSheet;

                // The workbook is shown before it is filled, so the user sees the cells appear.
                xlapp.Visible = true;

                // i is the sheet row, c the sheet column and t counts the subitems of the current
                // item. c and t restart for each item, while i moves down one row.
                int i = 1;
                int c = 1;
                int t = 1;

                foreach (ListViewItem item in original.Items)
                {
                    xlsheet.Cells[i, c] = item.Text.ToString();
                    foreach (ListViewItem.ListViewSubItem subitem in item.SubItems)
                    {
                        try
                        {
                            xlsheet.Cells[i, c] = subitem.Text.ToString();
                            if (t > 1) c++;
                            t++;
                        }
                        catch (Exception e)
                        {
                            //Recover from error
                            c++;
                            functions.Log_Error(e.Message);
                        }
                    }
                    c = 1;
                    t = 1;
                    i++;
                }
            }
            catch (Exception e)
            {
                functions.Log_Error(e.Message);
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// This reads the whole image file into bytes and stores them in the row's logo column. The
        /// row is not saved here, so the caller must write it back. It returns false, after
        /// logging, when the file cannot be read or the row has no logo column.
        /// </summary>
        public static bool LoadLogo(DataRow objDataRow, string filePath)
        {
            //======================================
            //load image to a database
            //======================================
            try
            {
                FileStream objFileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read);
                BinaryReader binRead = new BinaryReader(objFileStream);
                byte[] picBytes = binRead.ReadBytes((int)objFileStream.Length);

                binRead.Close();
                objFileStream.Close();
                objDataRow["logo"] = picBytes;

                return true;

            }
            catch (Exception e)
            {
                Log_Error(e.Message);
                return false;
            }


        }

        /// <summary>
        /// Errors are only written to the console and are not kept anywhere.
        /// </summary>
        public static void Log_Error(string error)
        {
            Console.WriteLine(error);
        }
        #endregion

        /// <summary>
        /// This copies sheet rows 1 through last, columns A to R, into the grid, one new grid row
        /// per sheet row. Sheet row i goes to grid row i - 1, so "C3" lands in grid row 2, cell 2.
        /// The grid needs at least 18 columns.
        /// </summary>
        public static void Patients_From_Excel(DataGridView dgr,string filepath, int last)
        {
            
            try
            {
                
                Cursor.Current = Cursors.AppStarting;
               
                Microsoft.Office.Interop.Excel.Application xlApp = new Microsoft.Office.Interop.Excel.ApplicationClass();
                Microsoft.Office.Interop.Excel.Worksheet xlWorkSheet = new Microsoft.Office.Interop.Excel.WorksheetClass();
                                              
                // The third argument opens the workbook read-only, so the source file is not
                // changed or locked for writing.
                xlWorkSheet = (Microsoft.Office.Interop.Excel.Worksheet)xlApp.Workbooks.Open(filepath, 0, true, 5, "", "", false, Microsoft.Office.Interop.Excel.XlPlatform.xlWindows, "", true, false, 0, true, false, false).Worksheets[1];
            
                int j = 0;
                for (int i = 1; i <= last; i++)
                {
                    try
                    {
                        dgr.Rows.Add();
                        //loop through row cells and import data accordingly
                        j = 0;//colnum

                        for (char ch = 'A'; ch <= 'R'; ch++)//A-R represents the field we excel sheet.
                        {
                            j++;
                            try
                            {
                                Microsoft.Office.Interop.Excel.Range rng = xlApp.get_Range(ch.ToString() + i.ToString(), ch.ToString() + i.ToString());                                
                                // An empty cell has a null Value2, so ToString throws and the
                                // catch leaves that grid cell blank. The remaining cells in the
                                // row still import.
                                dgr.Rows[i - 1].Cells[j - 1].Value = rng.Rows.Cells.Value2.ToString();
                            }
                            catch (Exception E)
                            {
                                Console.WriteLine("Error importing patient: " + E.Message);
                            }
                        }
                    }
                    catch (Exception err)
                    {
                        Console.WriteLine("Error importing patients: " + err.Message);
                    }
                }
                //Quit and release memory
                xlApp.Workbooks.Close();
                // Closing the workbooks and quitting ends the hidden Excel instance started above.
                xlApp.Quit();
                xlApp = null;
            }
            catch (Exception e)
            {
                Console.WriteLine("Error importing: " + e.Message);
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// This works like Patients_From_Excel but reads only columns A to C, so the grid needs at
        /// least 3 columns.
        /// </summary>
        public static void Diseases_From_Excel(DataGridView dgr2, string filepath, int last)//import diseases
        {            
            try
            {
                Cursor.Current = Cursors.AppStarting;

                Microsoft.Office.Interop.Excel.Application xlApp = new Microsoft.Office.Interop.Excel.ApplicationClass();
                Microsoft.Office.Interop.Excel.Worksheet xlWorkSheet = new Microsoft.Office.Interop.Excel.WorksheetClass();

                xlWorkSheet = (Microsoft.Office.Interop.Excel.Worksheet)xlApp.Workbooks.Open(filepath, 0, true, 5, "", "", false, Microsoft.Office.Interop.Excel.XlPlatform.xlWindows, "", true, false, 0, true, false, false).Worksheets[1];

                int j = 0;
                for (int i = 1; i <= last; i++)
                {
                    try
                    {
                        dgr2.Rows.Add();
                        //loop through row cells and import data accordingly
                        j = 0;//colnum

                        for (char ch = 'A'; ch <= 'C'; ch++)//A-C represents the field we excel sheet.
                        {
                            j++;
                            try
                            {
                                Microsoft.Office.Interop.Excel.Range rng = xlApp.get_Range(ch.ToString() + i.ToString(), ch.ToString() + i.ToString());
                                // Sheet cell "B5" fills grid row 4, cell 1. A blank sheet cell
                                // leaves its grid cell empty through the caught exception.
                                dgr2.Rows[i - 1].Cells[j - 1].Value = rng.Rows.Cells.Value2.ToString();
                            }
                            catch (Exception E)
                            {
                                Console.WriteLine("Error importing patient: " + E.Message);
                            }
                        }
                    }
                    catch (Exception err)
                    {
                        Console.WriteLine("Error importing patients: " + err.Message);
                    }
                }
                //Quit and release memory
                xlApp.Workbooks.Close();
                // This quits the Excel instance that was opened for the import.
                xlApp.Quit();
                xlApp = null;
            }
            catch (Exception e)
            {
                Console.WriteLine("Error importing: " + e.Message);
            }

            Cursor.Current = Cursors.Default;
        }
    }
}
