/*
 * Handles the administrator form's pharmacy drug register, procedure charges, accounts reports and
 * navigation menus, all by building SQL text and running it through functions.conn. Fields shared
 * across handlers carry the selected row between list selection and the later save, delete or
 * print: ml_id for drug packs, py_id for procedures, r_id and name for report rows, and p_id for
 * the chosen patient. An id of 0 means nothing is selected, so a save inserts a new row instead of
 * updating one. After each save the affected list or combo is reloaded so the screen matches the
 * database.
 */
using System;
using System.Data;
using System.Windows.Forms;
using hospital.Shared;
using mysql_db;

namespace hospital.Administrator
{
    public partial class Admin_Home : Form
    {
        // Answers false when a required field is empty (its error marker is set) and nothing is saved.
        private bool ph_register()
        {
            // Markers left over from an earlier failed attempt are removed before this check.
            err.Clear();
            int cat_id = 0;
            int dr_id = 0;

            // Only category and drug name block the save; an empty drug type is marked only when
            // one of these two is also empty.
            if (cmbpcat.Text == "" || cmbpdrug.Text == "")
            {
                if (cmbpcat.Text == "")
                    err.SetError(cmbpcat, "required.");

                if (cmbpdrug.Text == "")
                    err.SetError(cmbpdrug, "required.");

                if (cmbDrugType.Text == "")
                    err.SetError(cmbDrugType, "required.");
                return false;
            }
            else
            {
                // Index 0 gives the tablet constant; every other index, including -1 when nothing
                // is chosen, gives the liquid constant. The SQL below stores cmbDrugType.Text, not
                // drug_type.
                if (cmbDrugType.SelectedIndex == 0)
                    drug_type = functions.DRUG_TYPE_TABLET;
                else
                    drug_type = functions.DRUG_TYPE_LIQUID.Trim();


                // The category is matched by its exact trimmed name, and the result goes through
                // functions.Val before int.Parse.
                cat_id = int.Parse(functions.Val(functions.conn.get_value("Select cat_id From ph_drug_cats Where cat_name = '" + functions.conn.sql_check(cmbpcat.Text.Trim(' ')) + "'")).ToString());

                // The drug is looked up within that category, so one drug name under two
                // categories gives two dr_id values.
                dr_id = int.Parse(functions.Val(functions.conn.get_value("Select dr_id From ph_drugs Where cat_id = " + cat_id + " And dr_name = '" + functions.conn.sql_check(cmbpdrug.Text.Trim(' ')) + "'")).ToString());
                // A dr_id of 0 means the drug was not found, so it is inserted and the highest
                // dr_id is read back as its id.
                if (dr_id == 0)
                {
                    functions.conn.Execute("Insert Into ph_drugs(cat_id, dr_name) Values(" + cat_id + ", '" + functions.conn.sql_check(cmbpdrug.Text.Trim(' ')) + "')");
                    dr_id = int.Parse(functions.Val(functions.conn.get_value("Select Max(dr_id) From ph_drugs")).ToString());
                }

                // ml_id is 0 when no pharmacy row is selected, which gives a new ph_mls row;
                // otherwise the selected row is overwritten with every field on screen.
                if (ml_id == 0)
                {
                    functions.conn.Execute("INSERT INTO ph_mls(dr_id, dr_code, mls, taxable, stock,type,expiry_date,order_level) Values(" + dr_id + ", '" + functions.conn.sql_check(txtpcode.Text.Trim(' ')) + "', '" + functions.conn.sql_check(txtpmls.Text.Trim(' ')) + "', '" + functions.int_value(chkptaxable.Checked) + "', '" + functions.Val(txtpstock.Text) + "','" + functions.conn.sql_check(cmbDrugType.Text) + "','" + dtpdob.Value.ToString("yyyy-MM-dd") + "'," + functions.Val(txtOrderLevel.Text) + ")");

                    // The new ml_id is read back so the cost step below is linked to this row.
                    ml_id = int.Parse(functions.Val(functions.conn.get_value("Select Max(ml_id) From ph_mls")).ToString());
                }
                else
                {
                    functions.conn.Execute("UPDATE ph_mls SET dr_id = " + dr_id + ", dr_code = '" + functions.conn.sql_check(txtpcode.Text.Trim(' ')) + "', mls = '" + functions.conn.sql_check(txtpmls.Text.Trim(' ')) + "', taxable = '" + functions.int_value(chkptaxable.Checked) + "', stock = '" + (functions.Val(txtpstock.Text)).ToString() + "',type='" + functions.conn.sql_check(cmbDrugType.Text) + "',expiry_date='" + dtpdob.Value.ToString("yyyy-MM-dd") + "',order_level=" + functions.Val(txtOrderLevel.Text) + " WHERE ml_id = " + ml_id);
                }

                // Costs are kept as a history: a ph_dr_cost row is added only when the entered
                // cost differs from functions.Drug_Cost. For example, with 12.50 on record,
                // entering 12.50 adds nothing and entering 13 adds a row.
                if (functions.Drug_Cost(ml_id) != functions.Val(txtpcost.Text))
                {
                    functions.conn.Execute("Insert Into ph_dr_cost(ml_id, cost) Values(" + ml_id + ", " + functions.Val(txtpcost.Text) + ")");
                }
                // The drug combo is reloaded so a newly added drug shows up. Because of the Like
                // '%...%' match, a partial category name lists drugs from every matching category.
                functions.load_combo("Select dr_name From ph_drugs Left Join ph_drug_cats On ph_drugs.cat_id = ph_drug_cats.cat_id Where cat_name Like '%" + functions.conn.sql_check(cmbpcat.Text) + "%' Order By dr_name Asc", cmbpdrug);

                Ph_Drugs();
            }
            return true;
        }


        private void btnpregister_Click(object sender, EventArgs e)
        {
            // When validation fails, the fields stay filled so the user can correct them.
            if (!ph_register()) return;

            txtpcode.Text = "";
            txtpcost.Text = "";
            txtpmls.Text = "";
            // ml_id returns to 0 so the next Register inserts. Category, drug type, expiry date
            // and order level are not cleared and carry over to the next entry.
            ml_id = 0;

            err.Clear();

            txtpstock.Text = "";
            chkptaxable.Checked = false;

            // The drug combo stays empty until the category changes again and
            // cmbpcat_SelectedIndexChanged refills it.
            cmbpdrug.Items.Clear();
                        
            btnpregister.Text = "Register";
            btnpdelete.Enabled = false;
        }

        private void cmbpcat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo is emptied before load_combo runs so that drug names from the previous
            // category are not kept.
            cmbpdrug.Items.Clear();
            functions.load_combo("Select dr_name From ph_drugs Left Join ph_drug_cats On ph_drugs.cat_id = ph_drug_cats.cat_id Where cat_name Like '%" + functions.conn.sql_check(cmbpcat.Text) + "%' Order By dr_name Asc", cmbpdrug);

            Ph_Drugs();
        }

        private void lsvpharmacy_SelectedIndexChanged(object sender, EventArgs e)
        {
            // ml_id is reset before the loop, so an empty selection leaves it at 0 and the next
            // Register inserts.
            ml_id = 0;

            foreach (ListViewItem itm in lsvpharmacy.SelectedItems)
            {
                btnpregister.Text = "Update";
                btnpdelete.Enabled = true;

                // The row Tag holds ml_id. Pack size, category and drug name are read again from
                // the database, and the other fields come from the row's subitems: 1 code, 3
                // stock, 4 cost, 6 taxable, 7 type, 8 expiry, 9 order level.
                ml_id = int.Parse(itm.Tag.ToString());
                txtpmls.Text = functions.conn.get_value("Select mls From ph_mls Where ml_id = " + ml_id);
                cmbpcat.Text = functions.conn.get_value("Select cat_name From ph_mls Left Join ph_drugs On ph_mls.dr_id = ph_drugs.dr_id Left Join ph_drug_cats On ph_drugs.cat_id = ph_drug_cats.cat_id Where ph_mls.ml_id = " + ml_id);
                cmbpdrug.Text = functions.conn.get_value("Select dr_name From ph_mls Left Join ph_drugs On ph_mls.dr_id = ph_drugs.dr_id Left Join ph_drug_cats On ph_drugs.cat_id = ph_drug_cats.cat_id Where ph_mls.ml_id = " + ml_id);

                txtpcode.Text = itm.SubItems[1].Text;

                txtpstock.Text = itm.SubItems[3].Text;
                txtpcost.Text = itm.SubItems[4].Text;

                // The comparison ignores case, so "Yes" and "YES" both tick the box.
                if (itm.SubItems[6].Text.ToLower() == "yes")
                    chkptaxable.Checked = true;
                else
                    chkptaxable.Checked = false;

                // A type that matches neither constant clears the selection to -1, which
                // ph_register then maps to liquid.
                if (itm.SubItems[7].Text.Trim() == functions.DRUG_TYPE_TABLET.Trim())
                    cmbDrugType.SelectedIndex = 0;
                else if (itm.SubItems[7].Text.Trim() == functions.DRUG_TYPE_LIQUID.Trim())
                    cmbDrugType.SelectedIndex = 1;
                else
                    cmbDrugType.SelectedIndex = -1;
                // If the date cannot be parsed, the picker keeps its previous value.
                try
                {
                    dtpdob.Value = DateTime.Parse(itm.SubItems[8].Text.ToString());
                }
                catch (Exception)
                {
                }
                txtOrderLevel.Text = itm.SubItems[9].Text;
            }
        }

        private void logOutToolStripMenuItem_Click(object sender, EventArgs e)
        { 
        }

        private void administratorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each navigation handler passes a fixed number and this form to functions.Switch. The
            // menus, the status labels and toolStripMenuItem1 to 3 reuse the same numbers:
            // accounts 4, pharmacy 6, wards 7.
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

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
             functions.Switch(4, this);
        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
             functions.Switch(7, this);
        }

        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
             functions.Switch(6, this);
        }

        private void staffToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The tab menu items only change the selected tab page. The laboratory item opens
            // tpstaffdist.
            tbc.SelectedTab = tpstaff;
        }

        private void accountsToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            tbc.SelectedTab = tpaccounts;
        }

        private void pharmacyToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            tbc.SelectedTab = tppharmacy;
        }

        private void laboratoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tbc.SelectedTab = tpstaffdist;
        }

        private void wardsToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            tbc.SelectedTab = tpwards;
        }

        private void reportsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tbc.SelectedTab = tpreports;
        }

        
        private void usersAndVariablesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tbc.SelectedTab = tpadmin;
        }

        /// <summary>
        /// Lists procedures that are not deleted and whose name or code contains the search text,
        /// up to the count in cmbLimit. Class and cost come from the proc_cost row with the highest
        /// pc_id for the procedure, so the newest entry wins. For example, with costs 100 at pc_id
        /// 5 and 120 at pc_id 9, the list shows 120.00.
        /// </summary>
        private void Pr_Charges()
        {
            string str = "", sql = "";

            str = "  (proc Like '%" + functions.conn.sql_check(txtSearchPro.Text) + "%' Or pr_code Like '%" + functions.conn.sql_check(txtSearchPro.Text) + "%' ) ";

            sql = "Select pr_id, pr_code, proc, IF(taxable=1,'YES', 'NO'),(Select grp From proc_cost Where pc_id = (Select Max(pc_id) From proc_cost Where pr_id = procedures.pr_id)), FORMAT((Select cost From proc_cost Where pc_id = (Select Max(pc_id) From proc_cost Where pr_id = procedures.pr_id)), 2) From procedures Where deleted = 0 AND " + str + " Order by proc Asc LIMIT " + functions.ConvertToInt(cmbLimit.Text);

            // Clear removes the columns as well as the items, so the columns are built again on
            // each call. lsvprocs_SelectedIndexChanged reads the Tag as pr_id and SubItems 1 to 5
            // in this column order, so changing these columns means changing that handler too.
            lsvprocs.Clear();
            lsvprocs.GridLines = true;
            lsvprocs.FullRowSelect = true;
            lsvprocs.View = View.Details;
            lsvprocs.Columns.Add("", 1);
            lsvprocs.Columns.Add("CODE", 100);
            lsvprocs.Columns.Add("PROCEDURE/TREATMENT", 250);
            lsvprocs.Columns.Add("TAXABLE", 70);
            lsvprocs.Columns.Add("CLASS", 80);
            lsvprocs.Columns.Add("CHARGED AMOUNT", 150);
            
            functions.load_listview(sql, lsvprocs);
        }

        /// <summary>
        /// Puts the editor back into new-entry mode, where py_id 0 makes the next Submit insert.
        /// Delete and chkcharges_CheckedChanged also call this, passing null event args.
        /// </summary>
        private void lnkprnew_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            txtprcharge.Text = "";
            txtprcode.Text = "";
            txtprname.Text = "";
            cmbclass.Text = "";
            chkprtax.Checked = false;
            btnprsubmit.Text = "Submit";
            py_id = 0;
            btnprdel.Enabled = false;

            txtprname.Focus();
        }

        private void btnprdel_Click(object sender, EventArgs e)
        {
            // With no procedure selected there is nothing to delete.
            if (py_id == 0)
                return;

            if (MessageBox.Show("Are you sure?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // This is a soft delete: Pr_Charges filters on deleted = 0, so the row disappears
                // from the list but its proc_cost history is kept.
                functions.conn.Execute("Update procedures Set deleted = 1 Where pr_id = " + py_id);
                Pr_Charges();
                lnkprnew_LinkClicked(sender, null);
            }
        }

        private void btnprsubmit_Click(object sender, EventArgs e)
        {
            try
            {
                // A blank class defaults to "A" before saving.
                if (cmbclass.Text == "")
                    cmbclass.Text = "A";
                // A missing name or a zero charge returns without any message and keeps the fields
                // as they are.
                if (txtprname.Text == "" || functions.Val(txtprcharge.Text) == 0)
                    return;

                if (py_id > 0)
                {
                    // Execute returning false is turned into an exception, so the catch below
                    // reports it.
                    if (!functions.conn.Execute("Update procedures Set proc = '" + functions.conn.sql_check(txtprname.Text) + "', pr_code = '" + functions.conn.sql_check(txtprcode.Text) + "', taxable = '" + functions.int_value(chkprtax.Checked) + "' Where pr_id = " + py_id))
                        throw new Exception("the procedure was not saved");
                    // As with drugs, a proc_cost row is added only when the charge differs from
                    // functions.Proc_Cost for this procedure and class, and Pr_Charges then shows
                    // that newest row.
                    if (functions.Val(txtprcharge.Text) != functions.Proc_Cost(py_id, cmbclass.Text))
                    {
                        functions.conn.Execute("Insert Into proc_cost (pr_id, cost, grp) Values(" + py_id + ", " + (functions.Val(txtprcharge.Text)) + ", '" + functions.conn.sql_check(cmbclass.Text) + "')");
                    }

                }

                else
                {
                    // New procedure: the procedures row is inserted first, and its cost row
                    // follows only if that insert succeeded.
                    if (functions.conn.Execute("Insert Into procedures(proc, pr_code, taxable) Values('" + functions.conn.sql_check(txtprname.Text) + "', '" + functions.conn.sql_check(txtprcode.Text) + "', '" + functions.int_value(chkprtax.Checked) + "')"))
                    {
                        // The cost goes to the procedure just saved, not to one another user added.
                        py_id = int.Parse(functions.conn.get_value("Select Max(pr_id) From procedures Where proc = @0", txtprname.Text));

                        functions.conn.Execute("Insert Into proc_cost (pr_id, cost, grp) Values(" + py_id + ", " + (functions.Val(txtprcharge.Text)) + ", '" + functions.conn.sql_check(cmbclass.Text) + "')");
                    }
                    else throw new Exception("the procedure was not saved");
                }
            }
            catch (Exception ex)
            {
                // Database errors and the "not saved" exceptions both end here, skipping the reset
                // below.
                Console.WriteLine(ex.Message);
                // The entry stays on screen to be saved again.
                MessageBox.Show("Saving failed with the error: " + ex.Message + ".", "Failed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // cmbclass is not cleared, so the class carries over to the next entry.
            txtprname.Text = "";
            txtprcharge.Text = "";
            txtprcode.Text = "";
            chkprtax.Checked = false;
            btnprsubmit.Text = "Submit";
            py_id = 0;
            btnprdel.Enabled = false;
            Pr_Charges();
        }

        private void chkcharges_CheckedChanged(object sender, EventArgs e)
        {
            // The charges pane shows when chkcharges is unchecked. The two checkboxes are kept
            // opposite because each handler sets the other, and the chain stops because a CheckBox
            // raises CheckedChanged only when its value actually changes.
            pane.Visible = !chkcharges.Checked;
            chkprocedures.Checked = !chkcharges.Checked;
            // The other pane starts a new entry, as New does.
            lnkanew_LinkClicked(sender, null);
            lnkprnew_LinkClicked(sender, null);
        }

        private void chkprocedures_CheckedChanged(object sender, EventArgs e)
        {
            chkcharges.Checked = !chkprocedures.Checked;
        }

        private void lsvprocs_SelectedIndexChanged(object sender, EventArgs e)
        {
            py_id = 0;

            foreach (ListViewItem itm in lsvprocs.SelectedItems)
            {
                try
                {
                    // The checkbox is set before the fields are filled. If chkcharges was ticked,
                    // this unticks it, and its handler runs lnkprnew_LinkClicked, which clears the
                    // editor and sets py_id to 0; the lines below then fill it again.
                    chkprocedures.Checked = true;
                    btnprsubmit.Text = "Update";
                    btnprdel.Enabled = true;
                    py_id = int.Parse(itm.Tag.ToString());
                    txtprname.Text = itm.SubItems[2].Text;
                    txtprcode.Text = itm.SubItems[1].Text;
                    if (itm.SubItems[3].Text.ToLower() == "yes")
                        chkprtax.Checked = true;
                    else
                        chkprtax.Checked = false;                
                    cmbclass.Text = itm.SubItems[4].Text;
                    // Class and charge come from the row's latest-cost columns.
                    txtprcharge.Text = itm.SubItems[5].Text;
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
            }
        }

        private void btnaprint1_Click(object sender, EventArgs e)
        {
            // Each print button passes its list view and a title to PrintPreview.
            new PrintPreview(lsvacharges, "APPLICABLE CHARGES RECORDS");
        }

        private void btnpprint1_Click(object sender, EventArgs e)
        {
            new PrintPreview(lsvpharmacy, "PHARMACY");
        }
        private void logOutToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Logging out is handed to functions.Close_Interface with this form.
            functions.Close_Interface(this);
        }

        private void changePasswordToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            new diachangepass();
        }

        private void tpreports_Click(object sender, EventArgs e)
        {
        }

        private void btnreports_Click(object sender, EventArgs e)
        {
            Reports();
        }
        /// <summary>
        /// Builds one of two reports over the date range, inclusive at both ends. The pickers are
        /// formatted with their time of day, so the time part of each picker also limits the range.
        /// An empty p_id becomes Like '%', which matches any patient; a chosen p_id is matched
        /// exactly. Errors are only written to the console.
        /// </summary>
        private void Reports()
        {
            try
            {
                string sql = "";
                // Receipt mode gives one row per receipt. Payer falls back to p_id when there is
                // no patient row. Change is max(issued + discount - total, 0) and balance is
                // max(total - discount - issued, 0); for example, total 500, discount 50 and
                // issued 400 give change 0 and balance 50. Otherwise invoice lines are listed, and
                // their item must contain both the textbox text and the combo text.
                if (chkreceipts.Checked)
                {
                    sql = "Select pay_receipt.r_id, DATE_FORMAT(pay_receipt._date, '%d-%b-%Y') AS _on, pay_receipt.r_id As receipt_no, IF(CONCAT(patients.sname, ' ', patients.onames) IS NULL, pay_receipt.p_id, CONCAT(patients.sname, ' ', patients.onames)) AS payer, FORMAT(total_amount, 2), FORMAT(discount, 2), FORMAT(total_tax, 2), FORMAT(issued, 2), FORMAT(GREATEST(issued+discount-total_amount, 0), 2) As _change, FORMAT(GREATEST(total_amount-discount-issued, 0), 2) As bal, IF(mode = 'Cash', '', Concat(mode, ' - ', code)), (Select Concat(staff.sname, ' ', staff.onames) From pay_invoice left Join staff On pay_invoice.ordered_by = staff.s_id Where r_id = pay_receipt.r_id Group By pay_invoice.r_id) As _by FROM pay_receipt Left Join patients On pay_receipt.p_id = patients.p_id Where pay_receipt._date >= '" + dtpreportsfrom.Value.ToString("yyyy-MM-dd H:mm:ss") + "' And pay_receipt._date <= '" + dtpreportsto.Value.ToString("yyyy-MM-dd H:mm:ss") + "' AND pay_receipt.p_id Like '" + (p_id == "" ? "%" : functions.conn.sql_check(p_id)) + "' ORDER By pay_receipt._date Desc, pay_receipt.r_id ASC";
                }
                else
                    sql = "Select pay_invoice.sl_id, DATE_FORMAT(pay_invoice._date, '%d-%b-%Y') AS _on, pay_invoice.r_id As receipt_no, item, FORMAT(cost, 2),  Concat(sname, ' ', onames) As _by From pay_invoice Left Join pay_receipt On pay_invoice.r_id = pay_receipt.r_id Left Join staff On pay_receipt.s_id = staff.s_id Where pay_invoice._date >= '" + dtpreportsfrom.Value.ToString("yyyy-MM-dd H:mm:ss") + "' And pay_invoice._date <= '" + dtpreportsto.Value.ToString("yyyy-MM-dd H:mm:ss") + "' AND pay_receipt.p_id Like '" + (p_id == "" ? "%" : functions.conn.sql_check(p_id)) + "'" + " And (item Like '%" + functions.conn.sql_check(txtreports.Text) + "%' And item Like '%" + functions.conn.sql_check(cmbreports.Text) + "%') Order By pay_invoice.r_id Desc, pay_invoice._date Desc";

                // Column 2 is RCPT NO in both modes, and lsvreports_SelectedIndexChanged parses it
                // as r_id.
                lsvreports.Clear();
                lsvreports.View = View.Details;
                lsvreports.FullRowSelect = true;
                lsvreports.GridLines = true;
                lsvreports.Columns.Add("", 1);

                lsvreports.Columns.Add("DATE", 100);
                lsvreports.Columns.Add("RCPT NO", 70);

                if(!chkreceipts.Checked)
                {
                    lsvreports.Columns.Add("PARTICULAR", 260);
                    lsvreports.Columns.Add("AMOUNT", 120, HorizontalAlignment.Right);
                    lsvreports.Columns.Add("TRANSACTED BY", 160);
                }
                else
                {
                    lsvreports.Columns.Add("PAID BY", 160);
                lsvreports.Columns.Add("RECEIPT TOTAL", 120, HorizontalAlignment.Right);
                lsvreports.Columns.Add("DISCOUNT", 120, HorizontalAlignment.Right);
                    lsvreports.Columns.Add("TAX", 120, HorizontalAlignment.Right);
                lsvreports.Columns.Add("PAID", 120, HorizontalAlignment.Right);
                    lsvreports.Columns.Add("CHANGE", 120, HorizontalAlignment.Right);
                lsvreports.Columns.Add("BALANCE", 120, HorizontalAlignment.Right);
                    lsvreports.Columns.Add("MODE : blank=CASH", 120);
                    lsvreports.Columns.Add("DOCTOR", 160);
                }
                

                functions.load_listview(sql, lsvreports);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        private void cmbreports_SelectedIndexChanged(object sender, EventArgs e)
        {
            // In receipt mode the item filters have no effect, so no reload is done.
            if (chkreceipts.Checked)
                return;
            // The two item filters exclude each other. Picking a combo entry clears the textbox;
            // if the textbox had text, its TextChanged handler runs Reports first, so the list
            // loads twice.
            if (cmbreports.Text != "") txtreports.Text = "";
            Reports();
        }

        private void txtreports_TextChanged(object sender, EventArgs e)
        {
            if (chkreceipts.Checked)
                return;
            // Typing clears the combo, and the combo's handler can likewise trigger an extra
            // reload.
            if (txtreports.Text != "") cmbreports.Text = "";
            Reports();
        }

        private void chkreceipts_CheckedChanged(object sender, EventArgs e)
        {
            Reports();
        }

        private void btnreportsprint_Click(object sender, EventArgs e)
        {
            // The title joins both filters; normally one of them is blank.
            new PrintPreview(lsvreports, "ACCOUNTS RECORDS : " + cmbreports.Text + txtreports.Text + " FROM " + dtpreportsfrom.Text + " TO " + dtpreportsto.Text);
        }

        private void addToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void lsvreports_DoubleClick(object sender, EventArgs e)
        {
            // r_id is 0 when no row is selected or its receipt number could not be parsed.
            if (r_id == 0)
                return;

            new Dialogs.diareceiptdetails(r_id);
        }

        private void cancelReceiptToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (r_id == 0)
                return;
            // functions.allow decides whether this user may cancel receipts.
            if (!functions.allow("cancel_receipt"))
                return;
            if (MessageBox.Show("Cancel receipt number " + r_id + "?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;

            // The invoice lines are removed before their receipt. Both are hard deletes, unlike
            // the procedure delete.
            functions.conn.Execute("Delete From pay_invoice Where r_id = " + r_id);
            functions.conn.Execute("Delete From pay_receipt Where r_id = " + r_id);

            Reports();
        }

        private void lsvreports_SelectedIndexChanged(object sender, EventArgs e)
        {
            // r_id resets so a failed parse or an empty selection leaves it at 0. name is
            // SubItems[3], which is the payer in receipt mode and the item in invoice mode.
            r_id = 0;

            foreach (ListViewItem itm in lsvreports.SelectedItems)
            {
                try
                {
                    r_id = int.Parse(itm.SubItems[2].Text);
                    name = itm.SubItems[3].Text;

                    // The context menu, which holds cancel and reprint, is attached only in
                    // receipt mode with a valid receipt number.
                    if (r_id > 0 && chkreceipts.Checked)
                        lsvreports.ContextMenuStrip = csreports;
                    else
                        lsvreports.ContextMenuStrip = null;
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
            }
        }

        private void lsviewstaff_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void lblpatient_Click(object sender, EventArgs e)
        {

        }

        private void btnp_Click(object sender, EventArgs e)
        {
            try
            {
                // p_id is read from functions.pass_value once the dialog constructor returns.
                // Reports runs afterwards even if the lookup fails.
                new Dialogs.diasearch(false);
                p_id = functions.pass_value;
                lblpatient.Text = functions.conn.get_value("Select CONCAT('payment RECORDS FOR ', patients.sname, ' ', patients.onames, '  , Patient No. ', CONVERT(patients.p_id, CHAR(16))) AS patient From patients WHERE p_id = '" + functions.conn.sql_check(p_id) + "'").ToUpper();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            Reports();
        }

        private void printToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Reprints a receipt. Its totals and number are set on functions before Receipt is
            // built, and the grid is filled with one row per invoice line.
            DataTable tb = functions.conn.fetch_data("Select * From pay_invoice Where r_id = " + r_id);

            functions.cost_payable = functions.Val(functions.conn.get_value("Select total_amount From pay_receipt Where r_id = " + r_id));
            functions.paid_amount = functions.Val(functions.conn.get_value("Select issued From pay_receipt Where r_id = " + r_id));
            functions.discount = functions.Val(functions.conn.get_value("Select discount From pay_receipt Where r_id = " + r_id));

            functions.payment_receipt_no = r_id; functions.otc = 0;
            dgr.Rows.Clear();
            for (int p = 0; p < tb.Rows.Count; p++)
            {
                try
                {
                    // Each pass adds exactly one row, so Rows[p] lines up with tb.Rows[p]; a row
                    // that fails partway stays in the grid partly filled.
                    dgr.Rows.Add();

                    // The header cell holds sl_id and its tag holds ordered_by, the row Tag holds
                    // the cost, and ErrorText holds the tax from v_bill for the line's bill_id.
                    dgr.Rows[p].HeaderCell.Value = tb.Rows[p]["sl_id"].ToString();
                    dgr.Rows[p].HeaderCell.Tag = tb.Rows[p]["ordered_by"].ToString();
                    dgr.Rows[p].Tag = tb.Rows[p]["cost"].ToString();
                    dgr.Rows[p].ErrorText = functions.conn.get_value("Select tax From v_bill Where b_id = " + tb.Rows[p]["bill_id"]);

                    dgr.Rows[p].Cells[0].Value = tb.Rows[p]["item"].ToString();
                    dgr.Rows[p].Cells[1].Value = tb.Rows[p]["qty"].ToString();
                    dgr.Rows[p].Cells[2].Value = tb.Rows[p]["cost"].ToString();
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
            }

            // name comes from the last selected report row.
            new Receipt(name, dgr);
        }

        private void pane_Paint(object sender, PaintEventArgs e)
        {

        }
    }
}
