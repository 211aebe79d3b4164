/*
 * Staff records, login locking, payable charges and pharmacy drug lines are managed here against a
 * SQL database reached through functions.conn. A staff member is loaded by searching or by
 * double-clicking the list, which sets st_id and fills the fields through get_details. The
 * register button then validates with check and runs register or update, depending on the caption
 * the radio buttons gave it, before Load_Staff rebuilds the list. Charges share py_id: picking a
 * row loads it, btnareg_Click updates when it is above zero or inserts otherwise, and both paths
 * reset it to 0. Pharmacy lines use ml_id the same way, with 0 meaning none is loaded.
 */
using System;        
using System.Data;     
using System.Windows.Forms;  

using hospital.Shared;
using hospital.Dialogs;

namespace hospital.Administrator
{
    public partial class Admin_Home : Form
    {
        /// <summary>
        /// The link's own caption picks the direction. A caption starting with "lock", in any
        /// letter case, writes flag 0 to the s_users row of st_id; any other caption writes flag 1.
        /// st_id must already hold the staff member loaded through get_details or the list
        /// double-click. This method does not change the caption.
        /// </summary>
        private void lnklock_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (lnklock.Text.ToLower().StartsWith("lock"))
            {
                if (MessageBox.Show("Lock the account of " + lbluser.Text + "?", "Lock", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }

                // Per the message that follows, flag 0 keeps this user from logging in until the
                // flag is set back to 1.
                functions.conn.Execute("Update s_users Set flag = 0 Where s_id = " + st_id);
                MessageBox.Show(lbluser.Text + "'s account has been locked. They can not login to the system until their account is unlocked.", "Locked", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            else
            {
                if (MessageBox.Show("Unlock the account of " + lbluser.Text + "?", "Unlock", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }

                functions.conn.Execute("Update s_users Set flag = 1 Where s_id = " + st_id);
                MessageBox.Show(lbluser.Text + "'s account has been unlocked. They can now login to the system.", "Unlocked", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        private void txtVATpercentage_Focus(object sender, EventArgs e) 
        {
            // Rewrites the box with two decimals through functions.Val, so "16" becomes "16.00"
            // and "7.5" becomes "7.50" before any later numeric read.
            txtVATpercentage.Text = string.Format("{0:0.00}", functions.Val(txtVATpercentage.Text));        
        }
        
        private void txtMinx_LostFocus(object sender, EventArgs e)
        {
            // Same two-decimal normalising as the VAT box, run when txtMinx loses focus.
            txtMinx.Text = string.Format("{0:0.00}", functions.Val(txtMinx.Text));
        }        
        
        private void btnlogo_Click(object sender, EventArgs e)
        {
            // If the user cancels, the preview and txtlogo keep their previous values.
            OpenFileDialog f = new OpenFileDialog();
            f.Filter = @"Images *.png|*.png|Images *.jpg|*.jpg|All Files (*.*)|*.*";
            if(f.ShowDialog() == DialogResult.OK)
            {
                // The preview loads straight from the chosen path, while txtlogo takes whatever
                // Upload returns for that file under the "logo" key.
                piclogo.ImageLocation = f.FileName;
                txtlogo.Text = Upload(f.FileName,"logo");
            }
				
        }

        private void btnadminstprint_Click(object sender, EventArgs e)
        {
            // Prints lsvstaff; the staff tab's own print button uses lsviewstaff instead.
            new PrintPreview(lsvstaff, "STAFF RECORDS");
        }


        private bool check()
        {
            // Clears earlier error marks first, so a field that has since been filled in loses its
            // icon.
            err.Clear();
            // Every empty required field is marked in one pass rather than stopping at the first.
            // Only an exactly empty string fails, so a field holding spaces passes.
            if(txbsurname.Text == "" || txbid.Text == "" || txbothernames.Text == "")
            {
                if(txbsurname.Text == "")
                    err.SetError(txbsurname, "Surname required");
                if(txbid.Text == "")
                    err.SetError(txbid, "National ID Number required");
                if(txbothernames.Text == "")
                    err.SetError(txbothernames, "Other names required");
                return false;
            }
            
            else
                return true;
        }

        /// <summary>
        /// Blanks the entry fields but leaves cmbsex, txbsearch and st_id as they are.
        /// </summary>
        private void clear()
        {
        
            txbsurname.Text = "";
        
            txbothernames.Text = "";
            txbphone1.Text = "";
            txteducation.Text = "";
            txbaddress.Text = "";
            txbemail.Text = "";
            

            txbBankAcc.Text = "";
            
            txbBankName.Text = "";
            
            txbid.Text = "";

            // Delete stays off until get_details loads a record again, so it cannot act on a
            // blanked form.
            btnstaffdel.Enabled = false;
        }

        /// <summary>
        /// Looks a staff member up by national ID. When no row matches, it shows a message and
        /// leaves the fields and st_id untouched.
        /// </summary>
        private void get_details(string value)
        {
            
            DataTable tbl = new DataTable();
            tbl = functions.conn.fetch_data("Select * From staff Where id_no = '" + functions.conn.sql_check(value) + "'");
            if(tbl.Rows.Count == 0)
            {
                MessageBox.Show("Sorry, staff member not registered.", "Record not found", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

            else
            {
                try
                {
                    // st_id is set first, so the delete and lock actions target this record even
                    // if filling a later field throws. A throw stops the filling partway and the
                    // error goes only to the console.
                    st_id = int.Parse( tbl.Rows[0]["s_id"].ToString());   
                    txbsurname.Text = tbl.Rows[0]["sname"].ToString();
                    btnstaffdel.Enabled = true;
                
                    txbothernames.Text = tbl.Rows[0]["onames"].ToString();
                    txbphone1.Text = tbl.Rows[0]["tel"].ToString();
                    cmbsex.Text = tbl.Rows[0]["sex"].ToString();
                    txteducation.Text = tbl.Rows[0]["education"].ToString();
                    txbaddress.Text = tbl.Rows[0]["address"].ToString();
                    txbemail.Text = tbl.Rows[0]["email"].ToString();
                    // txbsearch gets the stored ID as well, because update finds the row by
                    // txbsearch and not by the editable txbid.
                    txbsearch.Text = tbl.Rows[0]["id_no"].ToString();
                    txbid.Text = tbl.Rows[0]["id_no"].ToString();
                
                    txteducation.Text = tbl.Rows[0]["education"].ToString();
                    txbBankName.Text = tbl.Rows[0]["bank"].ToString();
                    txbBankAcc.Text = tbl.Rows[0]["bankacc"].ToString();
                }
                catch(Exception e) { Console.WriteLine(e.Message); }
            }
        }
		
        private void register()
        {
            // Inserts only when there_exist finds no staff row with the entered national ID;
            // otherwise it reports a duplicate and saves nothing.
            if (!functions.conn.there_exist("SELECT id_no  FROM staff WHERE id_no ='" + functions.conn.sql_check(txbid.Text) + "'", txbid.Text))
            {
                try
                {
                    string tblst = "INSERT INTO staff (sname, onames, tel, sex, address, education, email, id_no, bank, bankacc) " +
                        "VALUES('" + functions.conn.sql_check(txbsurname.Text) + "','" + functions.conn.sql_check(txbothernames.Text) + "','" + functions.conn.sql_check(txbphone1.Text) + "','" + functions.conn.sql_check(cmbsex.Text) + "','" 
                        + functions.conn.sql_check(txbaddress.Text) + "', '" + functions.conn.sql_check(txteducation.Text) + "', '" + functions.conn.sql_check(txbemail.Text) + "','"  + functions.conn.sql_check(txbid.Text) + "','" + functions.conn.sql_check(txbBankName.Text) + "','" + functions.conn.sql_check(txbBankAcc.Text) + "')";
                    if (functions.conn.Execute(tblst))
                    {
                        MessageBox.Show("Staff member registered successfully");
                        // The form is cleared only after a successful insert, so a failed entry
                        // stays on screen to correct.
                        clear();
                    }
                    else MessageBox.Show("Staff member not registered. Please check the details.");
                }

                catch(Exception e) { Console.WriteLine(e.Message); }
			
            }
		
            else
            {
                MessageBox.Show("Staff member already registered");
            }
        }

        /// <summary>
        /// Matches the row by txbsearch, the ID as loaded, while txbid is written as the new value,
        /// so the national ID itself can change. For example, loading "123" and editing txbid to
        /// "456" runs WHERE id_no = '123' with SET id_no = '456'.
        /// </summary>
        private void update()
        {
			if (functions.conn.there_exist("SELECT id_no FROM staff WHERE id_no ='" + functions.conn.sql_check(txbsearch.Text) + "'",txbsearch.Text))
            { 
                try
                {
				
                    string tblst = "UPDATE staff SET sname = '" + functions.conn.sql_check(txbsurname.Text) + "',onames = '" + functions.conn.sql_check(txbothernames.Text) + "', tel = '" + functions.conn.sql_check(txbphone1.Text) + "', sex = '" + functions.conn.sql_check(cmbsex.Text) + "', " 
                        + "address = '" + functions.conn.sql_check(txbaddress.Text) + "', email = '" + functions.conn.sql_check(txbemail.Text) + "', id_no = '" + functions.conn.sql_check(txbid.Text) + "', bank = '" 
                        + functions.conn.sql_check(txbBankName.Text) + "', bankacc = '" + functions.conn.sql_check(txbBankAcc.Text) + "',"
                        + " education = '" + functions.conn.sql_check(txteducation.Text) + "' WHERE id_no = '" + functions.conn.sql_check(txbsearch.Text) + "'";
                    // A failed update returns before clear, leaving the entries in place to fix.
                    if (!functions.conn.Execute(tblst))
                    {
                        MessageBox.Show("Staff member data not updated. Please check the details.");
                        return;
                    }
                    int id = int.Parse(functions.conn.get_value("Select s_id From staff Where id_no = '" + functions.conn.sql_check(txbid.Text) + "'"));
                    MessageBox.Show("Staff member data updated successfully");
                    clear();
                }

                catch(Exception e) { Console.WriteLine(e.Message); }
            
            }

            else
                MessageBox.Show("staff member not registered");
        }

        private void Load_Staff()
        {
            // Only rows with deleted = 0 are listed. The sort key is the text "S" followed by
            // s_id, so it orders as text: S10 comes before S2.
            string tbl = "Select staff.s_id, CONCAT('S',CONVERT(staff.s_id, CHAR(16))), Concat(sname, ' ', onames) As staff, sex, id_no, tel, email, address , bank, bankacc, education From staff Where deleted = 0 Order by CONCAT('S',CONVERT(staff.s_id, CHAR(16))) Asc";
            // ListView.Clear removes columns as well as items, so the columns below are added
            // fresh on each reload without duplicating.
            lsviewstaff.Clear();
            lsviewstaff.GridLines = true;
            lsviewstaff.FullRowSelect = true;
            lsviewstaff.View = View.Details;
            lsviewstaff.Columns.Add("",1);
            lsviewstaff.Columns.Add("Staff ID",80);
            lsviewstaff.Columns.Add("Full Name",170);
            lsviewstaff.Columns.Add("Gender",100);
            lsviewstaff.Columns.Add("National ID",110);
            lsviewstaff.Columns.Add("Phone",100);
            lsviewstaff.Columns.Add("Email",120);
            lsviewstaff.Columns.Add("Address",110);
            lsviewstaff.Columns.Add("Bank",100);
            lsviewstaff.Columns.Add("Bank Acc.No",130);
            lsviewstaff.Columns.Add("Education",260);

            functions.load_listview(tbl, lsviewstaff);
           
        }

        private void lsviewstaff_SelectedIndexmChanged(object sender, EventArgs e)
        {
                        
        }
        private void btnstaffprint_Click(object sender, EventArgs e)
        {
            new PrintPreview(lsviewstaff, "STAFF RECORDS");            
        }

        /// <summary>
        /// The caption set here is what btnregister_Click tests, so "Register" must stay spelled
        /// exactly that way for the insert branch to run.
        /// </summary>
        private void rdnRegnew_CheckedChanged(object sender, EventArgs e)
        {
            if(rdnRegnew.Checked)
            {
                
                btnSearch.Visible = false;
                lbll.Visible = false;
                txbsearch.Visible = false;
                btnregister.Text = "Register";
            }

            else
            {
                btnSearch.Visible = true;
                lbll.Visible = true;
                txbsearch.Visible = true;
                btnregister.Text = "Update";
            }
        }

		//Register new staff
        private void btnregister_Click(object sender, EventArgs e)
        {
            // Nothing is saved unless check passes. The list is reloaded after either branch, even
            // when the save failed.
            if (!check())
                return;
            if(btnregister.Text == "Register")
                register();

            else 
                update();
            Load_Staff();
        }

        private void btnstaffdel_Click(object sender, EventArgs e)
        {
            // Deleting works only in edit mode and only when functions.allow grants
            // "delete_staff"; otherwise the click does nothing.
            if(!rdnedit.Checked)
                return;

            if (functions.allow("delete_staff"))
            {

                try
                {
                    // Answering No returns from inside the try, so the list is not reloaded in
                    // that case.
                    if (MessageBox.Show("Delete " + txbsurname.Text + " " + txbothernames.Text + " from the system?\n\nAll transactions he/she has done will remain but be unlinked from him/her.", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        return;
                    // The staff row is only flagged deleted, so Load_Staff stops showing it while
                    // other records can still refer to it. The login row in s_users is removed
                    // outright.
                    functions.conn.Execute("Update staff Set deleted = 1 Where s_id = " + st_id);
                    functions.conn.Execute("Delete From s_users Where s_id = " + st_id);
                    MessageBox.Show("Staff member has been deleted successfully.");
                    clear();
                }
                catch(Exception ex) { Console.WriteLine(ex.Message); }
                // Runs after a successful delete and after a caught error, but not after a No
                // answer.
                Load_Staff();
                
            }
           
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            clear();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (txbsearch.Text != "")
            {
                // get_details reports unknown IDs itself; an empty box never reaches the query.
                get_details(txbsearch.Text);
            }
            else
            {
                MessageBox.Show("Input ID Number to search");
            }
        }

        private void cmbdept_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
               
            }
            catch(Exception ex) { Console.WriteLine(ex.Message); }
        }

        private void lnkdept_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {           
            // InputBox hands back its text through functions.pass_value, read right after the
            // dialog is built. Any non-empty text, even spaces, is inserted as a department.
            try
            {
                new InputBox("Staff department", "Please enter the new department name:");
                if(functions.pass_value != "")
                    functions.conn.Execute("Insert Into staff_dept(dept) Values('" + functions.conn.sql_check(functions.pass_value) + "')");
            }
            catch(Exception ex) { Console.WriteLine(ex.Message); }
            // The department combo is rebuilt whether or not a department was added.
            cmbdept.Items.Clear();
            functions.load_combo("Select dept From staff_dept Order By dept Asc", cmbdept);           
        }

        private void lsviewstaff_Doubleclick(object sender, EventArgs e)
        {
            try
            {
                // The form switches to edit mode before loading the record.
                rdnedit.Checked = true;
                foreach(ListViewItem lst in lsviewstaff.SelectedItems)
                {
                    // Each selected item's Tag is parsed as s_id. The national ID is fetched for
                    // it and fed to get_details, which sets st_id again from the row it finds.
                    st_id = int.Parse(lst.Tag.ToString());
                    get_details(functions.conn.get_value("Select id_no From staff Where s_id = " + st_id));
                }
            }
            catch(Exception ex) { Console.WriteLine(ex.Message); }
        }

        //Start charges
        void Charges()
        {
            // Errors here are ignored, so a failed query can leave the charges list empty.
            try
            {
				string srchwhere = "  (payable Like '%" + functions.conn.sql_check(txtSearchCharge.Text) + "%') ";
				
                // The class and cost shown for a charge come from its pay_cost row with the
                // highest pc_id. For example, if charge 7 has pc_id 12 (100, "A") and pc_id 15
                // (120, "B"), the list shows B and 120.00. The search text matches anywhere in the
                // name, and the row cap comes from cmbLimitCharges through functions.ConvertToInt.
                string tbl = "Select py_id, payable, payable_at, IF(taxable=1,'YES', 'NO'),(Select grp From pay_cost Where pc_id = (Select Max(pc_id) From pay_cost Where py_id = payables.py_id)), FORMAT((Select cost From pay_cost Where pc_id = (Select Max(pc_id) From pay_cost Where py_id = payables.py_id)), 2) From payables Where deleted = 0 AND " + srchwhere + " Order by payable Asc LIMIT " + functions.ConvertToInt(cmbLimitCharges.Text);
				
                lsvacharges.Clear();
                lsvacharges.GridLines = true;
                lsvacharges.FullRowSelect = true;
                lsvacharges.View = View.Details;
                lsvacharges.Columns.Add("",1);
                lsvacharges.Columns.Add("CHARGE",200);
                lsvacharges.Columns.Add("PAID AT",150);
                lsvacharges.Columns.Add("TAXABLE",80);
                lsvacharges.Columns.Add("CLASS", 100);
                lsvacharges.Columns.Add("CHARGED AMOUNT", 150);
                functions.load_listview(tbl, lsvacharges);                
            }
            catch(Exception) { }
        }

        private void lnkaadd_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
			// Opens the staff-picking dialog with 4, then reloads the accounts staff list, so the
			// list reflects any changes made in the dialog.
			new diaadd_depstaff(4);
			//Get the staffing list
			functions.Load_Department_staff(lsvastaff,"accounts");
        }

        private void txtacost_LostFocus(object sender, EventArgs e)
        {
            // Normalises the cost to two decimals, so btnareg_Click compares a clean figure
            // against the stored cost.
            txtacost.Text = string.Format("{0:0.00}", functions.Val(txtacost.Text));
        }

        private void btnadelete_Click(object sender, EventArgs e)
        {
            // py_id 0 means no charge is loaded, so there is nothing to delete.
            if(py_id == 0)
                return;

            if (MessageBox.Show("Are you sure?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Soft delete: the charge leaves the Charges list. lnkanew_LinkClicked then resets
                // the form and py_id, which it allows because it ignores its event argument.
                functions.conn.Execute("Update payables Set deleted = 1 Where py_id = " + py_id);
                Charges();
                lnkanew_LinkClicked(sender, null);
            }
        }

        private void btnareg_Click(object sender, EventArgs e)
        {
			try
			{
				// A blank name or a zero cost makes the click do nothing, without any message.
				if(txtapaidfor.Text == "" || functions.Val(txtacost.Text) == 0.00)
					return;
				
				// An empty class defaults to "A" before it is used in either branch.
				if(cmbclassa.Text == "")
					cmbclassa.Text = "A";
				if (py_id > 0)
				{
					// A failed update throws, so the catch shows the error and py_id and the
					// entries stay as they were.
					if (!functions.conn.Execute("Update payables Set payable = '" + functions.conn.sql_check(txtapaidfor.Text) + "', payable_at = '" + functions.conn.sql_check(cmbapplieson.Text) + "', taxable = '" + functions.int_value(chkataxable.Checked) + "' Where py_id = " + py_id))
						throw new Exception("the charge was not saved");

					// Costs are never overwritten; a changed amount adds a new pay_cost row, and
					// Charges shows the newest row. The comparison uses Cost for this py_id and
					// class, so moving the same amount to another class can still add a row.
					if(functions.Val(txtacost.Text) != functions.Cost(py_id,cmbclassa.Text))                                 //If the amounts are the same dont update
						functions.conn.Execute("Insert Into pay_cost (py_id, cost, grp) Values(" + py_id + ", " + functions.Val(txtacost.Text) + ", '" + functions.conn.sql_check(cmbclassa.Text) +"')");
				}

				else
				{
					if (functions.conn.Execute("Insert Into payables(payable, payable_at, taxable) Values('" + functions.conn.sql_check(txtapaidfor.Text) + "', '" + functions.conn.sql_check(cmbapplieson.Text) + "', '" + functions.int_value(chkataxable.Checked) + "')"))
					{
						// The cost goes to the charge just saved, not to one another user added.
						py_id = int.Parse(functions.conn.get_value("Select Max(py_id) From payables Where payable = @0", txtapaidfor.Text));
						// This adds the first cost row for the new charge, tied to the id that was
						// just looked up.
						functions.conn.Execute("Insert Into pay_cost (py_id, cost,grp) Values(" + py_id + ", " + functions.Val(txtacost.Text) + ", '" + functions.conn.sql_check(cmbclassa.Text) + "')");
					}
					else throw new Exception("the charge was not saved");
				}

				// Reached only after a successful save. It resets the form to a new charge and
				// reloads the list so the saved values show.
				txtapaidfor.Text = "";
				txtacost.Text = "";
				cmbapplieson.Text = "";
				chkataxable.Checked = false;
				btnareg.Text = "Submit";
				py_id = 0;
				btnadelete.Enabled = false;
				Charges();
			}
			catch(Exception ex)
			{
				// The entry stays on screen to be saved again.
				Console.WriteLine(ex.Message);
				MessageBox.Show("Saving failed with the error: " + ex.Message + ".", "Failed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
        }

        private void lsvacharges_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reset first, so an empty selection leaves no stale id behind for update or delete.
            py_id = 0;
            foreach(ListViewItem lst in lsvacharges.SelectedItems)
            {
                try
                {
                    chkcharges.Checked = true;
                    btnareg.Text = "Update";
                    btnadelete.Enabled = true;
                    py_id = int.Parse(lst.Tag.ToString());
                    // The sub-items follow the Charges query's column order: 1 name, 2 paid at, 3
                    // YES/NO taxable, 4 class, 5 formatted cost.
                    txtapaidfor.Text = lst.SubItems[1].Text;
                    cmbapplieson.Text = lst.SubItems[2].Text;
                    if (lst.SubItems[3].Text.ToLower() == "yes")
                        chkataxable.Checked = true;
                    else
                        chkataxable.Checked = false;
                    txtacost.Text = lst.SubItems[5].Text;
                    cmbclassa.Text = lst.SubItems[4].Text;
                }
                catch(Exception ex) { Console.WriteLine(ex.Message); }
            }
        }

        /// <summary>
        /// Resets the form to entering a new charge. cmbclassa keeps its text, so the next charge
        /// reuses the last class unless it is changed.
        /// </summary>
        private void lnkanew_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            txtapaidfor.Text = "";
            txtacost.Text = "";
            cmbapplieson.Text = "";
            chkataxable.Checked = false;
            btnareg.Text = "Submit";
            py_id = 0;
            btnadelete.Enabled = false;
            txtapaidfor.Focus();
        }
		
        private void lnkradd_staff_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
			// Same pattern as the accounts link: the dialog opens with 2, and the reception staff
			// list is then reloaded. The links below repeat this for consult, lab and pharmacy
			// with 3, 5 and 6.
			new diaadd_depstaff(2);
			//Get the staffing list
			functions.Load_Department_staff(lsvrstaff,"reception");
        }

        private void lnkcadd_staff_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            new diaadd_depstaff(3);
			//Get the staffing list
			functions.Load_Department_staff(lsvcstaff,"consult");
        }

        private void lnkladd_staff_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            new diaadd_depstaff(5);
			//Get the staffing list
			functions.Load_Department_staff(lsvlstaff,"lab");
        }
		
        private void lnkpstaff_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            new diaadd_depstaff(6);
			//Get the staffing list
			functions.Load_Department_staff(lsvpstaff,"pharmacy");
        }

        void Ph_Drugs()
        {
            // Each line's cost is its ph_dr_cost row with the highest cst_id, and its value is
            // stock times that cost. For example, stock 40 at 2.50 shows VALUE 100.00. The
            // category filter matches text anywhere in cat_name, so an empty box matches every
            // category name.
            string tbl = "Select ph_mls.ml_id, ph_mls.dr_code, CONCAT(ph_drugs.dr_name, ' ', ph_mls.mls) AS drug, FORMAT(ph_mls.stock, 0) AS stock, FORMAT((Select cost From ph_dr_cost Where cst_id = (Select Max(cst_id) From ph_dr_cost Where ml_id = ph_mls.ml_id)), 2) AS cost," 
                + "FORMAT(ph_mls.stock * (Select cost From ph_dr_cost Where cst_id = (Select Max(cst_id) From ph_dr_cost Where ml_id = ph_mls.ml_id)), 2) AS stock_value,"
                + "IF(ph_mls.taxable=1,'YES', 'NO'),type,expiry_date,order_level " 
                + " From ph_mls Left Join ph_drugs On ph_mls.dr_id = ph_drugs.dr_id Left Join ph_drug_cats On ph_drugs.cat_id = ph_drug_cats.cat_id" +
                " Where cat_name Like '%" + functions.conn.sql_check(cmbpcat.Text) + "%' Order By dr_name Asc";
            lsvpharmacy.Clear();
            lsvpharmacy.GridLines = true;
            lsvpharmacy.FullRowSelect = true;
            lsvpharmacy.View = View.Details;
            lsvpharmacy.Columns.Add("",1);
            lsvpharmacy.Columns.Add("CODE", 130);
            lsvpharmacy.Columns.Add("DRUG / TREATMENT",220);
            lsvpharmacy.Columns.Add("STOCK",100);
            lsvpharmacy.Columns.Add("COST",100);
            lsvpharmacy.Columns.Add("VALUE",100);
            lsvpharmacy.Columns.Add("TAXABLE",100);
            lsvpharmacy.Columns.Add("TYPE", 100);
            lsvpharmacy.Columns.Add("EXPIRY DATE", 100);
            lsvpharmacy.Columns.Add("ORDER LEVEL",100);
            functions.load_listview(tbl, lsvpharmacy);   
        }

        private void lnkpnewcat_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            new InputBox("Category", "Please enter the name of the new category:");
            // The name is trimmed before both the empty check and the insert, so a name of only
            // spaces adds nothing.
            if(functions.pass_value.Trim(' ') != "")
                functions.conn.Execute("Insert Into ph_drug_cats(cat_name) Values('" + functions.conn.sql_check(functions.pass_value.Trim(' ')) + "')");
            // Cleared before loading so categories are not listed twice.
            cmbpcat.Items.Clear();
            functions.load_combo("Select cat_name From ph_drug_cats Order By cat_name Asc", cmbpcat);           
        }

        private void txtpcost_LostFocus(object sender, EventArgs e)
        {
            txtpcost.Text = string.Format("{0:0.00}", functions.Val(txtpcost.Text));
        }

        private void txtpstock_LostFocus(object sender, EventArgs e)
        {
            // The stock is normalised through Val but not forced to two decimals, so "12" stays
            // "12".
            txtpstock.Text = functions.Val(txtpstock.Text).ToString();
        }

        
        private void btnpdosage_Click(object sender, EventArgs e)
        {
            // The dosage dialog opens only after ph_register succeeds, and it receives ml_id
            // before ml_id is reset to 0 below.
            if (!ph_register()) return;
            new diadosage(ml_id, cmbpdrug.Text + " " + txtpmls.Text);

            //Clear items
            txtpcode.Text = "";
            txtpcost.Text = "";     
            txtpmls.Text = "";
            ml_id = 0;
            err.Clear();
            txtpstock.Text = "";
            chkptaxable.Checked = false;
            // Unlike Ph_Clear, this keeps the category text but empties the drug combo's item
            // list.
            cmbpdrug.Items.Clear();
            btnpregister.Text = "Register";
            btnpdelete.Enabled = false;
        }

        /// <summary>
        /// Resets the pharmacy entry to register a new line. ml_id 0 also makes the delete button's
        /// click do nothing.
        /// </summary>
        void Ph_Clear()
        {
            txtpcode.Text = "";
            txtpcost.Text = "";
            txtpmls.Text = "";
            ml_id = 0;
            err.Clear();
            txtpstock.Text = "";
            cmbpcat.Text = "";
            cmbpdrug.Text = "";
            chkptaxable.Checked = false;
            btnpregister.Text = "Register";
            btnpdelete.Enabled = false;
        }

        private void btnpclear_Click(object sender, EventArgs e)
        {
            Ph_Clear();
        }

        private void btnpdelete_Click(object sender, EventArgs e)
        {
            if(ml_id == 0)
                return;

            if(MessageBox.Show("Cannot be deleted. Please edit name to another drug", "Edit", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {  }
        }
    }
}
