/*
 * Drives the administrator's main window, a tabbed form whose tabs each load their own data only
 * when selected. Loading the form first brings the database schema up to date, then shows the
 * signed-in user and fills the report choices. The Admin tab edits business details, the tax rate,
 * print and VAT settings, and backs up or reloads the database folder by copying files. The staff
 * area ties together three members: the staff list selection sets st_id, and the rights grid holds
 * one row per s_users column; the register, reset and update buttons then act on that id. Nearly
 * every step writes errors to the console instead of stopping the form.
 */
#region

using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using hospital.Shared;

#endregion

namespace hospital.Administrator
{
    public partial class Admin_Home : Form
    {
        /// <summary>
        /// Holds the s_id of the staff row picked last in lsvstaff. The reset and register/update
        /// handlers act on whatever id is stored here, and it stays 0 until a row is picked.
        /// </summary>
        private int st_id;
        private int py_id;
        private int r_id;
        private int ml_id;
        private string name;
        private string drug_type;
        private string p_id;
        private IContainer components = null;

        // Disable close button;
        protected override CreateParams CreateParams
        {
            // Windows Forms reads CreateParams when it creates the window handle, so the extra
            // class style is in place from the first time the form is shown.
            get
            {
                CreateParams myCp = base.CreateParams;
                // The flag is OR-ed in, so every class style the base form already set is kept.
                myCp.ClassStyle = myCp.ClassStyle | CP_NOCLOSE_BUTTON;
                return myCp;
            }
        }
        
        /// <summary>
        /// Builds the designer controls first, then sets the id fields to 0 and the string fields
        /// to empty.
        /// </summary>
        public Admin_Home()
        {
            InitializeComponent();
            st_id = 0;
            py_id = 0;
            r_id = 0;
            ml_id = 0;
            name = "";
            drug_type = "";
            p_id = "";
        }

        /// <summary>
        /// Runs the schema changes before any data is loaded, so later queries can rely on the
        /// added tables and columns.
        /// </summary>
        private void Admin_Home_Load(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    // IF NOT EXISTS lets this statement run on every start without failing once
                    // the table is there.
                    string sql =
                        "CREATE TABLE IF NOT EXISTS `payables` (`py_id` int(11) NOT NULL,  `payable` varchar(32) NOT NULL DEFAULT ' ',  `payable_at` varchar(128) NOT NULL DEFAULT ' ',  `taxable` int(1) NOT NULL DEFAULT '0',  `_date` timestamp NOT NULL DEFAULT CURRENT_TIMESTAMP,  `deleted` int(1) NOT NULL DEFAULT '0') ENGINE=MyISAM DEFAULT CHARSET=latin1";
                    functions.conn.Execute(sql);
                    // The primary key has to come before the next statement, because MySQL accepts
                    // AUTO_INCREMENT only on a column that is a key.
                    functions.conn.Execute("ALTER TABLE `payables` ADD PRIMARY KEY(`py_id`);");
                    functions.conn.Execute("ALTER TABLE `payables` CHANGE `py_id` `py_id` INT(11) NOT NULL AUTO_INCREMENT;");
                    // On a database that already has these columns an ADD fails; if any statement
                    // throws, the rest of the batch is skipped and the empty catch lets loading
                    // carry on with the staff list and user label.
                    functions.conn.Execute("ALTER TABLE `pay_cost` ADD `grp` VARCHAR( 32 ) NOT NULL DEFAULT 'A'");
                    functions.conn.Execute("ALTER TABLE `ph_mls` ADD `type` VARCHAR(64) NOT NULL DEFAULT ' ' COMMENT 'Tablet Or Suspension';");
                    functions.conn.Execute("ALTER TABLE `ph_mls` ADD `expiry_date` VARCHAR(64) NOT NULL DEFAULT ' ' ;");
                    functions.conn.Execute("ALTER TABLE `ph_mls` ADD `order_level` DOUBLE NOT NULL DEFAULT '0' ;");
                    functions.conn.Execute("ALTER TABLE `procedures` ADD `class` VARCHAR(64) NOT NULL DEFAULT ' ' ;");
                    functions.conn.Execute("ALTER TABLE `payables` ADD `class` VARCHAR(32) NOT NULL DEFAULT ' ' ;");
                    functions.conn.Execute("ALTER TABLE `business` ADD `inv_prefix` VARCHAR(64) NOT NULL DEFAULT ' ' , ADD `lr` VARCHAR(256) NOT NULL DEFAULT 'DEMO' ;");
                }
                catch (Exception)
                {
                }
                Load_Staff();
                // Row 0 of functions.user is the signed-in user; sname and onames come from the
                // staff table joined onto s_users, as in the reload done by btnReg_Click.
                lblloggedin.Text = functions.user.Rows[0]["sname"] + " " + functions.user.Rows[0]["onames"];
                WindowState = FormWindowState.Maximized;
                // Each distinct invoice item name appears once in cmbreports, in alphabetical
                // order.
                functions.load_combo("Select Distinct(item) From pay_invoice Order by item Asc", cmbreports);
                
                //Set default for reports options
                chkataxable.Checked = false;
                chkprocedures.Checked = false;
                chkprtax.Checked = false;
                chkptaxable.Checked = false;
                chkreceipts.Checked = false;
                cmbLimit.SelectedIndex = 0;
                cmbLimitCharges.SelectedIndex = 0;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Loads each tab's data on demand, every time that tab is selected, so switching away and
        /// back re-queries the database.
        /// </summary>
        private void tbc_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Only the tab just selected is coloured here, and nothing in this handler sets the
            // colour of the others back.
            tbc.SelectedTab.BackColor = System.Drawing.Color.Beige;
            if (tbc.SelectedTab == tpstaff)
            {
                Load_Staff();
            }
            else if (tbc.SelectedTab == tpaccounts)
            {
                // Each department tab fills its list view with the staff that belong to the named
                // department.
                functions.Load_Department_staff(lsvastaff, "accounts");
                Charges();
                Pr_Charges();
            }
            else if (tbc.SelectedTab == tppharmacy)
            {
                // Both combos are cleared before load_combo runs, so reselecting the tab does not
                // add the names a second time.
                cmbpcat.Items.Clear(); functions.load_combo("Select cat_name From ph_drug_cats Order By cat_name Asc", cmbpcat);
                cmbpdrug.Items.Clear(); functions.load_combo("Select dr_name From ph_drugs Order By dr_name Asc", cmbpdrug);
                functions.Load_Department_staff(lsvpstaff, "pharmacy");
                Ph_Drugs();
            }
            else if (tbc.SelectedTab == tpstaffdist)
            {
                functions.Load_Department_staff(lsvrstaff, "reception");
                functions.Load_Department_staff(lsvcstaff, "consult");
                functions.Load_Department_staff(lsvlstaff, "lab");
            }
            else if (tbc.SelectedTab == tpwards)
            {
            }
            else if (tbc.SelectedTab == tpreports)
            {
                // A string in the form 01/01/year reads as the first day of January whether the
                // culture puts the day or the month first, so the report range always starts at
                // the beginning of the current year.
                dtpreportsfrom.Value = DateTime.Parse("01/01/" + DateTime.Today.Year);
                dtpreportsto.Value = DateTime.Today.AddDays(1);
                Reports();
            }
            else if (tbc.SelectedTab == tpadmin)
            {
                try
                {
                    
                    // Rebuilds the staff list and the rights grid before filling the business
                    // fields, so a failure in these fields still leaves both lists on screen.
                    LoadStaff();
                    Tasks();

                    txtslogan.Text = functions.conn.get_value("Select slogan From business");
                    txtname.Text = functions.biz_name;
                    txtaddress.Text = functions.biz_address;
                    txtphone.Text = functions.biz_phone;
                    txtheadlogo.Text = functions.biz_letterhead;
                    txtlogo.Text = functions.biz_logo;

                    // Images are looked up in the Images folder under the program's start-up path,
                    // where Upload copies them; the database keeps only the file name.
                    picreceipt.ImageLocation = Application.StartupPath + "\\Images\\" + functions.biz_letterhead;
                    piclogo.ImageLocation = Application.StartupPath + "\\Images\\" + functions.biz_logo;

                    // print_option is stored counting from 1 and the combo counts from 0, so
                    // option 2 selects index 1. If the index changes,
                    // cmbprint_SelectedIndexChanged fires and writes the same value back to
                    // settings.
                    cmbprint.SelectedIndex = functions.print_option - 1;
                    // Changing Checked here likewise fires chkshowVAT_CheckedChanged, which stores
                    // the value again.
                    chkshowVAT.Checked = functions.bool_value(functions.show_VAT);

                    // Shown with two decimals, so a rate of 16 reads as 16.00.
                    txtVATpercentage.Text = string.Format("{0:0.00}", functions.tax_rate);
                    txtMinx.Text = string.Format("{0:0.00}", functions.min_taxable);

                    txtVAT.Text = functions.biz_VAT;
                    txtPIN.Text = functions.biz_PIN;
                    txt_inv_prefix.Text = functions.inv_prefix;
                }
                catch (Exception ex)
                {
                    // Any error while filling the Admin tab is only logged, so fields after the
                    // failing one stay as they were.
                    Console.WriteLine(ex.Message);
                }
            }

            else if (tbc.SelectedTab == tphelp)
            {
                
            }
        }

        private void ExitToolsStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        #region Admin

        /// <summary>
        /// Rebuilds the staff list from scratch: the query takes only staff not marked deleted,
        /// sorted by surname.
        /// </summary>
        private void LoadStaff()
        {
            try
            {
                // The second column prefixes the numeric id with S, so s_id 7 is shown as S7.
                string sql = "Select staff.s_id, CONCAT('S',CONVERT(staff.s_id, CHAR(16))), " +
                             "Concat(staff.sname, ' ', staff.onames) As names, staff.tel, email " +
                             "From staff Where deleted = 0 Order By sname Asc";
                // ListView.Clear removes the columns as well as the items, which is why the
                // columns are added again below each time and never pile up.
                lsvstaff.Clear();

                lsvstaff.View = View.Details;
                lsvstaff.FullRowSelect = true;
                lsvstaff.GridLines = true;
                // The width of 1 all but hides the first column; the selection handler reads the
                // staff id from each item's Tag, not from this text.
                lsvstaff.Columns.Add("", 1);
                lsvstaff.Columns.Add("Staff ID", 80);
                lsvstaff.Columns.Add("Full Names", 200);
                lsvstaff.Columns.Add("Phone", 100);
                lsvstaff.Columns.Add("Email", 160);

                // Names sit in the third column, which is why the selection handler reads
                // SubItems[2].
                functions.load_listview(sql, lsvstaff);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Fills the rights grid with eleven rows, one per permission. Each row's Tag is the name
        /// of a column in s_users, which state and btnReg_Click put straight into their SQL, so a
        /// Tag has to match a column exactly.
        /// </summary>
        private void Tasks()
        {
            try
            {
                // Clearing first keeps the row indexes 0 to 10 matching the Tag assignments below
                // on every call.
                dgrRights.Rows.Clear();
                dgrRights.Rows.Add(new[] {"Is Administrator"});
                dgrRights.Rows[0].Tag = "admin";
                dgrRights.Rows.Add(new[] {"Printing"});
                dgrRights.Rows[1].Tag = "print";
                dgrRights.Rows.Add(new[] {"Access reception"});
                dgrRights.Rows[2].Tag = "reception";
                dgrRights.Rows.Add(new[] {"Access Consultation"});
                dgrRights.Rows[3].Tag = "consult";
                dgrRights.Rows.Add(new[] {"Access Accounts"});
                dgrRights.Rows[4].Tag = "accounts";
                dgrRights.Rows.Add(new[] {"Access Lab"});
                dgrRights.Rows[5].Tag = "lab";
                dgrRights.Rows.Add(new[] {"Pharmacy"});
                dgrRights.Rows[6].Tag = "pharmacy";
                dgrRights.Rows.Add(new[] {"Wards"});
                dgrRights.Rows[7].Tag = "wards";
                dgrRights.Rows.Add(new[] {"Register/edit staff"});
                dgrRights.Rows[8].Tag = "staff";
                dgrRights.Rows.Add(new[] {"Delete a staff member"});
                dgrRights.Rows[9].Tag = "delete_staff";
                dgrRights.Rows.Add(new[] {"Cancel a receipt"});
                dgrRights.Rows[10].Tag = "cancel_receipt";
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Reads the given rights column for staff id from s_users and returns true only when it
        /// parses to 1. A value of 0 gives false, and an empty result or any value int.Parse
        /// rejects throws and also ends up false.
        /// </summary>
        private bool state(string task, int id)
        {
            try
            {
                if (int.Parse(functions.conn.get_value("Select " + task + " From s_users Where s_id = " + id)) == 1)
                    return true;
                return false;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Turns a grid cell's text back into the 0 or 1 stored in s_users. bool.Parse ignores
        /// case, so True and true give 1, False gives 0, and text it cannot parse falls into the
        /// catch and gives 0.
        /// </summary>
        private int state_reverse(string task)
        {
            try
            {
                if (bool.Parse(task))
                    return 1;
                return 0;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return 0;
            }
        }

        #endregion

        #region Utilities

        /// <summary>
        /// Returns the chosen folder, or an empty string when the dialog is cancelled; the backup
        /// and reload buttons test for that empty string and then do nothing.
        /// </summary>
        private string folder()
        {
            var fb = new FolderBrowserDialog();
            fb.Description = "Select back up location:";
            fb.ShowNewFolderButton = true;
            return fb.ShowDialog() != DialogResult.OK ? "" : fb.SelectedPath;
        }

        /// <summary>
        /// Copies every file in the live database folder into a folder named after the database
        /// inside the chosen location, overwriting copies of the same name.
        /// </summary>
        private void Backup()
        {
            try
            {
                Cursor.Current = Cursors.AppStarting;
                // db_path is joined to db_name with no separator added, so db_path has to end in
                // one already.
                if (!Directory.Exists(txtbakup.Text + "\\" + functions.db_name))
                {
                    Directory.CreateDirectory(txtbakup.Text + "\\" + functions.db_name);
                }


                var dir = new DirectoryInfo(functions.db_path + functions.db_name);
                foreach(var file in dir.GetFiles("*")) 
                {
                    // A file that fails to copy is logged and the loop goes on to the next file.
                    try
                    {
                        File.Copy(file.FullName,txtbakup.Text + "\\" + functions.db_name + "\\" + file.Name,true);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.Message);
                    }
                } 


                MessageBox.Show(
                    "Database successfully backed up. See the folder '" + functions.db_name +
                    "' in the specified location.", "Done", MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Back up failed with the error: " + ex.Message + ".", "Failed",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Console.WriteLine(ex.Message);
            }
            // The cursor is restored after the try/catch, so both the success and the failure path
            // reset it.
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// The reverse of Backup: copies the files from the chosen backup folder over the live
        /// database folder.
        /// </summary>
        private void Reload()
        {
            try
            {
                Cursor.Current = Cursors.AppStarting;
                // If the chosen path does not already end in the database name, that name is added
                // as a subfolder, matching the layout Backup writes. Because txtreload keeps the
                // longer path, a second click does not add it again.
                if (!txtreload.Text.EndsWith(functions.db_name)) txtreload.Text = txtreload.Text + "\\" + functions.db_name;
                if (!Directory.Exists(txtreload.Text))
                {
                    MessageBox.Show("Reloading failed with the error: database not found.", "Failed",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // The live folder is created if missing, so a reload also works on a machine whose
                // data folder was removed.
                if (!Directory.Exists(functions.db_path + functions.db_name))
                {
                    Directory.CreateDirectory(functions.db_path + functions.db_name);     
                }


                var dir = new DirectoryInfo(txtreload.Text);
                foreach (var file in dir.GetFiles("*"))
                {
                    try
                    {
                        Console.WriteLine(file.FullName);
                        // The true argument overwrites existing table files; a file that cannot be
                        // copied is logged and skipped.
                        File.Copy(file.FullName, functions.db_path + functions.db_name + "\\" + file.Name,true);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.Message);
                    }
                }
                // The server reopens the tables from the copied files.
                functions.conn.Execute("FLUSH TABLES");

                MessageBox.Show("Database successfully reloaded.", "Done", MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Reloading failed with the error: " + ex.Message + ".", "Failed",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Console.WriteLine(ex.Message);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Copies an image into the Images folder under a fixed base name and returns the stored
        /// name. For example, head.png with new_name lhead becomes Images\lhead.png and returns
        /// lhead.png. An empty path returns an empty string, and so does a path with no dot,
        /// because Substring(-1) throws and the catch returns empty.
        /// </summary>
        private string Upload(string original, string new_name)
        {
            if (original != "")
            {
                try
                {
                    // The extension is taken from the last dot, so only the final suffix of a name
                    // such as logo.old.jpg, here .jpg, is kept.
                    string ext = original.Substring(original.LastIndexOf("."));
                    File.Copy(original, Application.StartupPath + "\\Images\\" + new_name + ext, true);
                    return new_name + ext;
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                    return "";
                }
            }
            return "";
        }

        #endregion

        #region Admin
        
        /// <summary>
        /// Only sets the path; the backup itself runs from btnBackup_Click.
        /// </summary>
        private void btnBak_Click(object sender, EventArgs e)
        {
            txtbakup.Text = folder();
        }

        private void btnBackup_Click(object sender, EventArgs e)
        {
            if (txtbakup.Text != "") Backup();
        }
        
        private void btnbrwsre_Click(object sender, EventArgs e)
        {
            txtreload.Text = folder();
        }

        private void btnreload_Click(object sender, EventArgs e)
        {
            if (txtreload.Text != "") Reload();
        }

        /// <summary>
        /// The preview shows the file the user picked, while txtheadlogo gets the copied name that
        /// btnSave_Click writes to business.l_head.
        /// </summary>
        private void btnheadl_Click(object sender, EventArgs e)
        {
            var ofd = new OpenFileDialog();
            ofd.Filter = @"Images *.png|*.png|Images *.jpg|*.jpg|All Files (*.*)|*.*";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                picreceipt.ImageLocation = ofd.FileName;
                txtheadlogo.Text = Upload(ofd.FileName, "lhead");
            }
        }

        /// <summary>
        /// Checks the three required fields, writes the business details, then the VAT settings,
        /// and reloads the shared values.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                err.Clear();
                // Every check runs even after one fails, so all empty required fields are marked
                // at once before anything is saved.
                bool a = true;
                if (txtname.Text == "")
                {
                    err.SetError(txtname, "Enter business name");
                    a = false;
                }
                if (txtaddress.Text == "")
                {
                    err.SetError(txtaddress, "Enter business address");
                    a = false;
                }
                if (txtphone.Text == "")
                {
                    err.SetError(txtphone, "Enter business phone number");
                    a = false;
                }

                if (a)
                {
                    try
                    {
                        // business keeps a single row: it is updated when any row exists and
                        // inserted otherwise. The UPDATE has no WHERE, so it applies to every row
                        // in the table.
                        if (int.Parse(functions.conn.get_value("Select Count(id) From business")) > 0)
                        {
                            functions.conn.Execute(
                                "Update business Set name = '" + functions.conn.sql_check(txtname.Text) +
                                "', address = '" + functions.conn.sql_check(txtaddress.Text) +
                                "', phone = '" + functions.conn.sql_check(txtphone.Text) +
                                "', l_head = '" + functions.conn.sql_check(txtheadlogo.Text) +
                                "', logo = '" + functions.conn.sql_check(txtlogo.Text) +
                                "', slogan = '" + functions.conn.sql_check(txtslogan.Text) +
                                "', vat = '" + functions.conn.sql_check(txtVAT.Text) +
                                "', pin = '" + functions.conn.sql_check(txtPIN.Text) +
                                "',inv_prefix='" + functions.conn.sql_check(txt_inv_prefix.Text) + "'");
                        }
                        else
                        {
                            functions.conn.Execute("Insert Into business(name, address, phone, l_head, logo, slogan, vat, pin, inv_prefix) Values('" +
                                functions.conn.sql_check(txtname.Text) +
                                "', '" + functions.conn.sql_check(txtaddress.Text) +
                                "', '" + functions.conn.sql_check(txtphone.Text) +
                                "', '" + functions.conn.sql_check(txtheadlogo.Text) +
                                "', '" + functions.conn.sql_check(txtlogo.Text) +
                                "', '" + functions.conn.sql_check(txtslogan.Text) +
                                "', '" + functions.conn.sql_check(txtVAT.Text) +
                                "', '" + functions.conn.sql_check(txtPIN.Text) + "', '" + functions.conn.sql_check(txt_inv_prefix.Text) + "')");
                        }

                        // The numbers are parsed with the current culture but written with the
                        // invariant one, so SQL always gets a dot as the decimal mark; in a comma
                        // culture 16,5 is saved as 16.5.
                        functions.conn.Execute("Update a_tax Set x_val = " +
                                               double.Parse(txtVATpercentage.Text).ToString(CultureInfo.InvariantCulture) +
                                               ", min_taxable = " +
                                               double.Parse(txtMinx.Text).ToString(CultureInfo.InvariantCulture) +
                                               " Where x_name Like '%VAT%'");
                    }
                    catch (Exception ex)
                    {
                        // The business table keeps a single row: a failure after it was written
                        // (such as a VAT rate that is not a number) adds none.
                        if (functions.Val(functions.conn.get_value("Select Count(id) From business")) == 0)
                            functions.conn.Execute("Insert Into business(name, address, phone, l_head, logo, slogan, vat, pin,inv_prefix) Values('" +
                                    functions.conn.sql_check(txtname.Text) +
                                    "', '" + functions.conn.sql_check(txtaddress.Text) +
                                    "', '" + functions.conn.sql_check(txtphone.Text) +
                                    "', '" + functions.conn.sql_check(txtheadlogo.Text) +
                                    "', '" + functions.conn.sql_check(txtlogo.Text) +
                                    "', '" + functions.conn.sql_check(txtslogan.Text) +
                                    "', '" + functions.conn.sql_check(txtVAT.Text) +
                                    "', '" + functions.conn.sql_check(txtPIN.Text) + "','" + functions.conn.sql_check(txt_inv_prefix.Text) + "')");

                        Console.WriteLine(ex.Message);
                    }

                    // Refreshes the shared functions values (name, tax rate and the like) so the
                    // rest of the program sees the new details without a restart.
                    functions.load_common_variables(0, false);

                    MessageBox.Show("System data successfully saved.", "Saved", MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Keeps the in-memory option and the settings row in step, both counting from 1.
        /// </summary>
        private void cmbprint_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                functions.print_option = cmbprint.SelectedIndex + 1;
                functions.conn.Execute("Update settings Set setting = " + (cmbprint.SelectedIndex + 1) +
                                       " Where setting_for = 'print_option'");
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        private void chkshowVAT_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // int_value turns the checkbox into the integer stored in settings, and the same
                // value is kept in functions.show_VAT for the running program.
                functions.show_VAT = functions.int_value(chkshowVAT.Checked);
                functions.conn.Execute("Update settings Set setting = " + functions.int_value(chkshowVAT.Checked) +
                                       " Where setting_for = 'show_VAT'");
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        #endregion
        #region Staff Members

        /// <summary>
        /// Loads the login details for the picked staff member and sets the form to Register or
        /// Update mode. When the selection is cleared the loop has no items, so nothing changes.
        /// </summary>
        private void lsvstaff_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                foreach (ListViewItem lst in lsvstaff.SelectedItems)
                {
                    try
                    {
                        // Tag holds the staff id; if it does not parse, this item is only logged
                        // and the form keeps its previous state.
                        st_id = int.Parse(lst.Tag.ToString());
                        lbluser.Text = lst.SubItems[2].Text.ToUpper();

                        txtusername.Text = functions.conn.get_value("Select username From s_users Where s_id = " + st_id);
                        // An empty username means the staff member has no s_users row yet, so the
                        // button switches to Register, reset and lock are disabled, and every
                        // right is unticked.
                        if (txtusername.Text == "")
                        {
                            btnReg.Text = "Register";
                            btnReset.Enabled = false;
                            lnklock.Enabled = false;

                            for (int i = 0; i < dgrRights.Rows.Count; i++)
                            {
                                // Setting every cell to a bool here means btnReg_Click later finds
                                // a value in each cell to turn back into 0 or 1.
                                dgrRights.Rows[i].Cells[1].Value = false;
                            }
                        }
                        else
                        {
                            btnReg.Text = "Update";
                            btnReset.Enabled = true;
                            // A flag of 1 gives the link the Lock caption, and any other flag
                            // gives Unlock.
                            if (int.Parse(functions.conn.get_value("Select flag From s_users Where s_id = " + st_id)) == 1) 
                                lnklock.Text = "Lock\nAccount";
                            else lnklock.Text = "Unlock\nAccount";
                            lnklock.Enabled = true;

                            for (int i = 0; i < dgrRights.Rows.Count; i++)
                            {
                                // Each right comes from the s_users column named by that row's
                                // Tag, read through state.
                                dgrRights.Rows[i].Cells[1].Value =
                                    state(dgrRights.Rows[i].Tag.ToString(), st_id);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Sets the picked staff member's password to 1234, passed through
        /// functions.extension.Encryptor as at registration, once the admin confirms.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            try
            {
                if (
                    MessageBox.Show(this, "Reset password for " + lbluser.Text + " to 1234?", "Reset",
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    functions.conn.Execute("Update s_users Set pwd = '" + functions.extension.Encryptor("1234") + "' Where s_id = " + st_id);
                    MessageBox.Show(lbluser.Text + "'s password has been reset to 1234", "Done", MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Chooses between creating and updating a login by the button caption that
        /// lsvstaff_SelectedIndexChanged set. Both paths need a username and then write each rights
        /// row as its own UPDATE, keyed by the row's Tag.
        /// </summary>
        private void btnReg_Click(object sender, EventArgs e)
        {
            if (txtusername.Text == "")
            {
                MessageBox.Show("Please fill in the username for " + lbluser.Text + ".", "Username",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                if (btnReg.Text.ToLower() == "Register".ToLower())
                {
                    // there_exist checks st_id against the s_id list first, so a staff member is
                    // not registered twice.
                    if (!functions.conn.there_exist("Select s_id From s_users", st_id.ToString()))
                    {
                        // The new row gets only the id, username and encrypted default password;
                        // the rights are written by the loop that follows.
                        functions.conn.Execute("Insert Into s_users(s_id, username, pwd) Values(" +
                                               st_id + ", '" + functions.conn.sql_check(txtusername.Text) + "', '" + functions.extension.Encryptor("1234") + "')");
                        for (int i = 0; i < dgrRights.Rows.Count; i++)
                        {
                            // The cell's bool shows as True or False, which state_reverse turns
                            // into 1 or 0 for the column named by the Tag.
                            functions.conn.Execute("Update s_users Set " + dgrRights.Rows[i].Tag + " = " +
                                                   state_reverse(dgrRights.Rows[i].Cells[1].Value.ToString()) +
                                                   " Where s_id = " + st_id);
                        }
                        MessageBox.Show(lbluser.Text + " has been registered as a user. Their default password is 1234, to be changed on first-time login.",
                            "Done", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else MessageBox.Show(lbluser.Text + " is already registered as a user.", "Failed",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    if (functions.conn.there_exist("Select s_id From s_users", st_id.ToString()))
                    {
                        functions.conn.Execute("Update s_users Set username = '" +
                            functions.conn.sql_check(txtusername.Text) + "' Where s_id = " + st_id);

                        for (int i = 0; i < dgrRights.Rows.Count; i++)
                        {
                            functions.conn.Execute("Update s_users Set " + dgrRights.Rows[i].Tag + " = " +
                                                   state_reverse(dgrRights.Rows[i].Cells[1].Value.ToString()) +
                                                   " Where s_id = " + st_id);
                        }

                        // If the account being edited is the signed-in user's own, functions.user
                        // is fetched again so the running session shows the new name and rights at
                        // once.
                        if (st_id == int.Parse(functions.user.Rows[0]["s_id"].ToString()))
                        {
                            functions.user.Dispose();
                            functions.user =
                                functions.conn.fetch_data(
                                    "Select * From s_users Left Join staff On s_users.s_id = staff.s_id Where s_users.s_id = " +
                                    st_id);
                        }
                        MessageBox.Show(lbluser.Text + "'s login details updated.", "Done", MessageBoxButtons.OK,
                                        MessageBoxIcon.Information);
                    }
                    else MessageBox.Show(lbluser.Text + " is not yet registered as a user.", "Failed",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }
        
        /// <summary>
        /// Re-runs the staff query, picking up staff added or removed elsewhere since the tab was
        /// opened.
        /// </summary>
        private void lnkRefresh_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            LoadStaff();
        }
        
        #endregion
    }
}
