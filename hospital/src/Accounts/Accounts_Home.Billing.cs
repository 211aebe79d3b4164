/*
 * Runs the billing and accounts screens of Accounts_Home. A payment starts at btncomplete_Click:
 * the diasale dialog collects the amount, and the handler then reads the paid amount, discount and
 * change back from static values on functions. That amount is spread over the grid's bill lines in
 * row order; each share is written to pay_invoice and added to v_bill.paid. Grid edits and
 * deletions write straight back to v_bill and refresh the balance and total labels. The accounts
 * tab lists patients, families or companies by outstanding debt, using SQL built from the search
 * box and the row limit. The handlers share the form fields v_id, bill_id, balance,
 * invoice_no_to_pay, o_id and selected.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using hospital.Shared;
using hospital.Dialogs;

namespace hospital.Accounts
{
    public partial class Accounts_Home : Form
    {
        /// <summary>
        /// Makes a receipt for the selected visit. A nonzero invoice number in lblInvoiceNo
        /// switches the payment to invoice mode. With no invoice number, a zero balance stops the
        /// handler before the patient check.
        /// </summary>
        private void btncomplete_Click(object sender, EventArgs e)
        {
            pay_invoice = 0;
            // The chained assignment clears both the form field and functions.inv_to_pay, so an
            // invoice number from an earlier payment is not carried into this one.
            invoice_no_to_pay = functions.inv_to_pay = 0;
            if (functions.Val(lblInvoiceNo.Text) != 0)
            {
                pay_invoice = 1;
                invoice_no_to_pay = functions.ConvertToInt(lblInvoiceNo.Text.Trim());
                functions.inv_to_pay = invoice_no_to_pay;

                // When the total label is empty or zero, it is filled from the stored invoice
                // value so the per-line deductions below have a starting figure.
                if (functions.Val(lbltoto.Text) == 0)
                    lbltoto.Text = functions.conn.get_value("SELECT val FROM invoices WHERE id=" + invoice_no_to_pay);


            }
            else if (balance == 0)
            {
                MessageBox.Show("This Bill Has No Balance");
                return;

            }

            // Either a visit or a bill id is enough to go on; the balance check above has already
            // run by this point.
            if (v_id == 0 && bill_id == 0)
            {
                MessageBox.Show("SELECT PATIENT TO CONTINUE");
            }
            else
            {
                // These shared values are set before the dialog is built, so they are already in
                // place when it opens.
                functions.cost_payable = balance;
              
                functions.otc = 0;
                // The date is passed as text in 24-hour form, with no leading zero on the hour.
                diasale f = new diasale(balance, v_id, lblname.Text, dtpdt.Value.ToString("yyyy-MM-dd H:mm:ss"));

                // Nothing below runs unless the dialog closes with OK, so a cancelled payment
                // posts nothing and leaves the grid as it was.
                if (f.ShowDialog() == DialogResult.OK)
                {
                    double change = functions.change;
                    double paid_amount = functions.paid_amount;

                    double discount = functions.discount;
                    // The amount to spread over the lines is tendered plus discount minus change,
                    // e.g. paid 1000, discount 50, change 200 gives 850. With no change it is just
                    // paid plus discount.
                    double total_amt = 0;
                    if (change > 0)
                        total_amt = paid_amount + discount - change;
                    else
                        total_amt = paid_amount + discount;

                    // Stays true only when every line of the payment is recorded.
                    bool posted = true;

                    // Spreads the amount over the rows in order. If 850 is left and the rows owe
                    // 500, 0 and 600, the first gets 500, the second is skipped and the third gets
                    // 350. The next pass then breaks at the top.
                    for (int i = 0; i < dgr.Rows.Count; i++)
                    {
                        try
                        {
                            if (total_amt <= 0) break;

                            // A line's outstanding amount is cost minus paid, read fresh from
                            // v_bill for the b_id held in the row header, not taken from the grid.
                            double dblCost = functions.Val(functions.conn.get_value("SELECT  cost FROM v_bill WHERE b_id = " + dgr.Rows[i].HeaderCell.Value.ToString())) - functions.Val(functions.conn.get_value("SELECT paid FROM v_bill WHERE b_id = " + dgr.Rows[i].HeaderCell.Value.ToString()));

                            // A fully paid line is skipped, so it gets no pay_invoice row.
                            if (dblCost == 0) continue;
                            if (dblCost > total_amt)
                                dblCost = total_amt;


                            // Each receipt line takes functions.payment_receipt_no, the ordered_by
                            // id from the header Tag and the quantity from column 1. The item text
                            // is escaped. Because of the AND, one false result from Execute keeps
                            // posted false for the rest of the batch.
                            posted &= functions.conn.Execute("Insert Into pay_invoice(r_id, item, qty, cost, ordered_by,inv_no,bill_id,v_id) Values(" + functions.payment_receipt_no.ToString() + ", '" + Sql_Escape(dgr.Rows[i].Cells[0].Value.ToString()) + "', '" + functions.Val(dgr.Rows[i].Cells[1].Value.ToString()).ToString() + "', " + dblCost + ", " + dgr.Rows[i].HeaderCell.Tag.ToString() + "," + invoice_no_to_pay + "," + dgr.Rows[i].HeaderCell.Value.ToString() + "," + v_id + ")");
                            // The remaining amount goes down before v_bill is updated, so a
                            // failure at the next step still uses up this share.
                            total_amt -= dblCost;

                            posted &= functions.conn.Execute("Update v_bill Set paid = paid+" + dblCost + " Where b_id = " + dgr.Rows[i].HeaderCell.Value.ToString());

                            // The total label drops by the line's full amount from column 2, not
                            // by dblCost, and only when the label is at least that large. A line
                            // that is only partly paid still takes its whole value off the label.
                            if (functions.Val(lbltoto.Text) >= functions.Val(dgr.Rows[i].Cells[2].Value.ToString()))
                            {

                                lbltoto.Text = (functions.Val(lbltoto.Text) - functions.Val(dgr.Rows[i].Cells[2].Value.ToString())).ToString();

                            }
                        }
                        catch (Exception psw)
                        {
                            posted = false;
                            Console.WriteLine(psw.Message);
                        }
                    }


                    if (dgr.Rows.Count > 0)
                    {
                        new Receipt(lblname.Text, dgr);
                    }


                    // The visit's pay flag is cleared only when every line was recorded. After a
                    // partial failure the visit stays flagged.
                    if (posted) functions.conn.Execute("Update visits Set pay = 0 Where v_id = " + v_id.ToString());
                    // Clears the labels, the form fields and the shared invoice values, so the
                    // next payment does not pick up this visit, invoice or balance.
                    dgr.Rows.Clear();
                    lblname.Text = "";
                    lbltoto.Text = "";
                    lblVisitDate.Text = "";
                    lblBalance.Text = "";
                    lblInvoiceNo.Text = "";
                    functions.inv_to_pay = 0;
                    balance = 0;
                    invoice_no_to_pay = 0;
                    pay_invoice = 0;
                    functions.inv_no = "";




                    if (posted) MessageBox.Show("Transaction Posted Successfully", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    else MessageBox.Show("The receipt was saved but not all of its lines were posted.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Refreshes the queue only after a completed payment; a cancelled dialog never
                    // gets here.
                    Queue();
                }
            }
        }

        /// <summary>
        /// py_id ends up holding the Tag of the last selected item that parses as an int. It stays
        /// 0 when nothing is selected.
        /// </summary>
        private void lsvacharges_SelectedIndexChanged(object sender, EventArgs e)
        {
            py_id = 0;

            foreach (ListViewItem r in ((ListView)sender).SelectedItems)
            {
                try
                {
                    py_id = int.Parse(r.Tag.ToString());
                }
                catch (Exception psw)
                {
                    Console.WriteLine(psw.Message);
                }
            }
        }

        /// <summary>
        /// Same selection rule as the charges list, writing into the same py_id field.
        /// </summary>
        private void lsvprocs_SelectedIndexChanged(object sender, EventArgs e)
        {
            py_id = 0;

            foreach (ListViewItem r in ((ListView)sender).SelectedItems)
            {
                try
                {
                    py_id = int.Parse(r.Tag.ToString());
                }
                catch (Exception psw)
                {
                    Console.WriteLine(psw.Message);
                }
            }
        }

        /// <summary>
        /// Keeps each row's cost, unit price and the grid total in step with quantity edits. Column
        /// 1 is the quantity, column 2 the cost, and the row Tag the unit price.
        /// </summary>
        private void dgr_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == 1)
                {
                    // A row still being loaded has no cost yet; an edited quantity is kept on its bill line.
                    DataGridViewRow row = dgr.Rows[e.RowIndex];
                    bool edited = row.Cells[2].Value != null;
                    // Cost is quantity times the unit price in the Tag, shown to two decimals,
                    // e.g. qty 3 and Tag "150" gives "450.00". Setting this cell raises the event
                    // again for column 2, which skips this block.
                    row.Cells[2].Value = string.Format("{0:0.00}", functions.Val(row.Cells[1].Value.ToString()) * functions.Val(row.Tag.ToString()));
                    // The query passes its values as @0, @1 and @2. The balance label is reloaded
                    // from functions.Owed only when the update reports success.
                    if (edited && functions.conn.Execute("Update v_bill Set qty = @0, cost = @1 Where b_id = @2", functions.Val(row.Cells[1].Value.ToString()), functions.Val(row.Cells[2].Value.ToString()), row.HeaderCell.Value.ToString()))
                        lblBalance.Text = (balance = functions.Owed(v_id)).ToString();
                }

            }
            catch (Exception psw)
            {
                Console.WriteLine(psw.Message);
            }


            try
            {
                // This part runs for any column. It rebuilds the current row's unit price as cost
                // over quantity, rounded to two places with midpoints away from zero, e.g. 100
                // over 3 gives 33.33.
                dgr.CurrentRow.Tag = (Math.Round(double.Parse(dgr.CurrentRow.Cells[2].Value.ToString()) / double.Parse(dgr.CurrentRow.Cells[1].Value.ToString()), 2, MidpointRounding.AwayFromZero)).ToString();



                double dbl = 0;
                // Totals column 2 over all rows. A row whose cost does not parse is left out of
                // the total instead of stopping it.
                for (int i = 0; i < dgr.Rows.Count; i++)
                {
                    try
                    {
                        dbl += double.Parse(dgr.Rows[i].Cells[2].Value.ToString());
                    }
                    catch (Exception psw)
                    {
                        Console.WriteLine(psw.Message);
                    }
                }
                lbltoto.Text = string.Format("{0:0.00}", dbl);
            }
            catch (Exception psw)
            {
                Console.WriteLine(psw.Message);
            }


        }
        /// <summary>
        /// Column 3 acts as a delete button for a bill line, and only users who pass the
        /// cancel_receipt permission can use it.
        /// </summary>
        private void dgr_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 3)
            {
                try
                {
                    if (!functions.allow("cancel_receipt")) { return; }




                    // The v_bill row is deleted first, found by the clicked row's header b_id. The
                    // grid row is then removed and the balance reloaded.
                    functions.conn.Execute("Delete From v_bill Where b_id = " + dgr.Rows[e.RowIndex].HeaderCell.Value.ToString());
                    dgr.Rows.RemoveAt(dgr.CurrentRow.Index);
                    lblBalance.Text = (balance = functions.Owed(v_id)).ToString();





                    // Totals the remaining rows the same way as after a quantity edit.
                    double dbl = 0;
                    for (int i = 0; i < dgr.Rows.Count; i++)
                    {
                        try
                        {
                            dbl += double.Parse(dgr.Rows[i].Cells[2].Value.ToString());
                        }
                        catch (Exception psw)
                        {
                            Console.WriteLine(psw.Message);
                        }
                    }
                    lbltoto.Text = string.Format("{0:0.00}", dbl);


                }
                catch (Exception psw)
                {
                    Console.WriteLine(psw.Message);
                }
            }




        }

        /// <summary>
        /// Gathers the selected account's id, its name from the NAME column (index 3) and its
        /// amount due. The Receivables item is shown only for a patient with a positive amount.
        /// </summary>
        private void lsvaccounts_SelectedIndexChanged(object sender, EventArgs e)
        {
            o_id = 0;
            selected = "";
            foreach (ListViewItem r in ((ListView)sender).SelectedItems)
            {
                try
                {
                    o_id = int.Parse(functions.Val(r.Tag.ToString()).ToString());
                    selected = r.SubItems[3].Text;
                    // The due amount is also stored as the shared payable cost.
                    functions.cost_payable = functions.Val(r.SubItems[1].Text);

                    if (functions.Val(r.SubItems[1].Text) > 0 && rdbpatients.Checked)
                        receToolStripMenuItem.Visible = true;
                    else
                        receToolStripMenuItem.Visible = false;
                }
                catch (Exception psw)
                {
                    Console.WriteLine(psw.Message);
                }
            }

            // The reception item belongs to the patients view and the members item to families and
            // companies, whatever is selected.
            if (rdbpatients.Checked)
            {
                receptionToolStripMenuItem.Visible = true;
                viewMembersToolStripMenuItem.Visible = false;

            }
            else
            {
                receptionToolStripMenuItem.Visible = false;
                viewMembersToolStripMenuItem.Visible = true;
            }



            // With no valid selection the list gets no context menu, so the menu's handlers always
            // see a nonzero o_id.
            if (o_id == 0)
                ((ListView)sender).ContextMenuStrip = null;
            else
                ((ListView)sender).ContextMenuStrip = csaccounts;
        }

        /// <summary>
        /// Opens the member list of the selected family (false) or company (true). A double-click
        /// in the patients view does nothing.
        /// </summary>
        private void lsvaccounts_DoubleClick(object sender, EventArgs e)
        {
            if (rdbfamilies.Checked)
            {
                new diafamilymembers(o_id, selected, false);
            }
            else if (rdbcompanies.Checked)
            {
                new diafamilymembers(o_id, selected, true);
            }


        }

        /// <summary>
        /// Rebuilds the accounts list for the selected view. The search text is escaped and the row
        /// limit comes from cmbLimit.
        /// </summary>
        private void Load_Accounts()
        {
            limit = functions.ConvertToInt(cmbLimit.Text);

            string comm = "";
            string search = Sql_Escape(txtsearchpts.Text);




            // Only the patients view has a zero-balance query; the family and company queries list
            // accounts with debt above zero.
            if (chkZeroBalances.Checked == true)
            {
                if (rdbpatients.Checked)
                {
                    // Patient numbers are left-padded to six digits, e.g. p_id 42 shows as 000042.
                    // Search matches surname, other names or id as a substring.
                    comm = "Select patients.p_id, (Select FORMAT(SUM(debt), 2) As det From visits Where p_id = patients.p_id) As amount, LPAD(CONVERT(patients.p_id, CHAR(16)),6,0) AS p_no, CONCAT(patients.sname, ' ', patients.onames) AS patient, sex, DATE_FORMAT(patients.dob, '%d-%m-%Y') As dob, birth_no, patients.id_no, county, division, patients.phone, patients.email, patients.address, rel, CONCAT(pa_guardian.sname, ' ', pa_guardian.onames) AS guardian, pa_guardian.id_no, pa_guardian.phone, pa_guardian.email, pa_guardian.address From patients Left Join pa_guardian On patients.p_id = pa_guardian.p_id WHERE (Select FORMAT(SUM(debt), 2) As det From visits Where p_id = patients.p_id ) =0 And (patients.sname Like '%" + search + "%' OR patients.onames Like '%" + search + "%' OR patients.p_id Like '%" + search + "%') Order By patients.p_id ASC Limit " + limit;
                }
            }
            else
            {
                if (rdbpatients.Checked)
                {
                    comm = "Select patients.p_id, (Select FORMAT(SUM(debt), 2) As det From visits Where p_id = patients.p_id) As amount, LPAD(CONVERT(patients.p_id, CHAR(16)),6,0) AS p_no, CONCAT(patients.sname, ' ', patients.onames) AS patient, sex, DATE_FORMAT(patients.dob, '%d-%m-%Y') As dob, birth_no, patients.id_no, county, division, patients.phone, patients.email, patients.address, rel, CONCAT(pa_guardian.sname, ' ', pa_guardian.onames) AS guardian, pa_guardian.id_no, pa_guardian.phone, pa_guardian.email, pa_guardian.address From patients Left Join pa_guardian On patients.p_id = pa_guardian.p_id WHERE (Select FORMAT(SUM(debt), 2) As det From visits Where p_id = patients.p_id ) >0 And (patients.sname Like '%" + search + "%' OR patients.onames Like '%" + search + "%' OR patients.p_id Like '%" + search + "%') Order By patients.p_id ASC Limit " + limit;
                }
                else if (rdbfamilies.Checked)
                {
                    // A family is listed when any member matching the search owes money. Its
                    // amount is the debt of all its members, and its account number looks like
                    // FAM/000007/ plus the two-digit year of _date.
                    comm = "Select f_id, (Select FORMAT(SUM(debt), 2) As det From visits Left Join patients On visits.p_id = patients.p_id Where patients.f_id = family.f_id) As amount, CONCAT('FAM/', LPAD(CONVERT(family.f_id, CHAR(16)), 6, 0), '/', DATE_FORMAT(_date, '%y')) AS ac_no, f_name, (Select FORMAT(COUNT(p_id), 0) As mm From patients Where patients.f_id = family.f_id) As mem, location, phone, email, address From family  WHERE f_id In (Select patients.f_id From patients WHERE (Select FORMAT(SUM(debt), 2) As det From visits Where p_id = patients.p_id ) >0 And (patients.sname Like '%" + search + "%' OR patients.onames Like '%" + search + "%' OR patients.p_id Like '%" + search + "%')) Order By f_name Asc Limit " + limit;

                }
                else
                {
                    // Works like the family query, but groups patients by their org column into
                    // insurance companies, with account numbers prefixed CMP/.
                    comm = "Select or_id, (Select FORMAT(SUM(debt), 2) As det From visits Left Join patients On visits.p_id = patients.p_id Where patients.org = org_s.or_id) As amount, CONCAT('CMP/', LPAD(CONVERT(org_s.or_id, CHAR(16)), 6, 0), '/', DATE_FORMAT(_date, '%y')) AS ac_no, or_name, (Select FORMAT(COUNT(p_id), 0) As mm From patients Where patients.org = org_s.or_id) As mem, location, phone, email, address From org_s WHERE or_id In (Select patients.org From patients WHERE (Select FORMAT(SUM(debt), 2) As det From visits Where p_id = patients.p_id ) >0 And (patients.sname Like '%" + search + "%' OR patients.onames Like '%" + search + "%' OR patients.p_id Like '%" + search + "%')) Order By or_name Asc Limit " + limit;

                }
            }



            // Clear drops columns as well as items, so headers are rebuilt on every load. The
            // 1-pixel first column holds the id, followed by the amount due.
            lsvaccounts.Clear();
            lsvaccounts.GridLines = true;
            lsvaccounts.FullRowSelect = true;
            lsvaccounts.View = View.Details;
            lsvaccounts.Columns.Add("", 1);
            lsvaccounts.Columns.Add("ACCOUNT DUE", 120);





            // Each helper adds headers in the same order as the SELECT list of its query, e.g.
            // patient id, name, sex and date of birth.
            if (rdbpatients.Checked)
                Patients();
            else if (rdbfamilies.Checked)
                Families();
            else
                Companies();



            functions.load_listview(comm, lsvaccounts);
        }
        private void Patients()
        {
            lsvaccounts.Columns.Add("PATIENT ID", 120);
            lsvaccounts.Columns.Add("NAME", 200);
            lsvaccounts.Columns.Add("SEX", 80);
            lsvaccounts.Columns.Add("DATE of BIRTH", 120);
            lsvaccounts.Columns.Add("BIRTH CERT NO", 100);
            lsvaccounts.Columns.Add("ID NUMBER", 100);
            lsvaccounts.Columns.Add("COUNTY", 100);
            lsvaccounts.Columns.Add("DIVISION", 120);
            lsvaccounts.Columns.Add("PHONE NO", 120);
            lsvaccounts.Columns.Add("EMAIL", 120);
            lsvaccounts.Columns.Add("ADDRESS", 150);
            // The guardian headers match the relation, name, id, phone, email and address fields
            // at the end of the patient query.
            if (chkGuardian.Checked)
            {
                lsvaccounts.Columns.Add("GUARDIAN", 100);
                lsvaccounts.Columns.Add("NAME", 200);
                lsvaccounts.Columns.Add("ID NUMBER", 100);
                lsvaccounts.Columns.Add("PHONE NO", 120);
                lsvaccounts.Columns.Add("EMAIL", 120);
                lsvaccounts.Columns.Add("ADDRESS", 150);
            }
        }
        private void Families()
        {
            lsvaccounts.Columns.Add("AC NUMBER", 150);
            lsvaccounts.Columns.Add("NAME", 200);
            lsvaccounts.Columns.Add("MEMBERS", 150);

            lsvaccounts.Columns.Add("HOME LOCATION", 150);
            lsvaccounts.Columns.Add("PHONE NO", 120);
            lsvaccounts.Columns.Add("EMAIL", 150);
            lsvaccounts.Columns.Add("ADDRESS", 150);
        }
        private void Companies()
        {
            lsvaccounts.Columns.Add("AC NUMBER", 150);
            lsvaccounts.Columns.Add("NAME", 200);
            lsvaccounts.Columns.Add("MEMBERS", 150);
            lsvaccounts.Columns.Add("HOME LOCATION", 150);
            lsvaccounts.Columns.Add("PHONE NO", 120);
            lsvaccounts.Columns.Add("EMAIL", 150);
            lsvaccounts.Columns.Add("ADDRESS", 150);
        }


        private void tsacc_Click(object sender, EventArgs e)
        {
            tbc.SelectedTab = tpaccounts;
        }

        private void tshome_Click(object sender, EventArgs e)
        {
            tbc.SelectedTab = tphome;
        }



        private void chkGuardian_CheckedChanged(object sender, EventArgs e)
        {
            Load_Accounts();
        }

        /// <summary>
        /// In WinForms, CheckedChanged fires for the radio button losing its check as well as the
        /// one gaining it, so switching views can reload the list twice.
        /// </summary>
        private void rdbpatients_CheckedChanged(object sender, EventArgs e)
        {
            Load_Accounts();
            chkGuardian.Visible = rdbpatients.Checked;
        }

        private void rdbfamilies_CheckedChanged(object sender, EventArgs e)
        {
            Load_Accounts();
        }

        private void rdbcompanies_CheckedChanged(object sender, EventArgs e)
        {
            Load_Accounts();
        }

        /// <summary>
        /// Prints whatever the accounts list currently shows.
        /// </summary>
        private void btnpt1print_Click(object sender, EventArgs e)
        {
            new PrintPreview(lsvaccounts, "UNCLEARED BALANCES RECORDS");
        }

        private void logOutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            functions.Close_Interface(this);
        }

        /// <summary>
        /// Builds invoices for the selected account. NULL item names show as Balance and a zero
        /// quantity counts as 1.
        /// </summary>
        private void receToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataTable dtbl1 = new DataTable();
            DataTable dtbl = new DataTable();

            if (rdbpatients.Checked)
            {
                // For a single patient, only invoiced lines (inv_no not 0) from the patient's
                // latest visit are used. The handler returns with no invoice when there are none.
                dtbl = functions.conn.fetch_data("Select IFNULL(v_bill.item, 'Balance'), v_bill.cost, v_bill.tax, IF(v_bill.qty=0, 1, v_bill.qty) As qty, inv_no From v_bill Where inv_no != 0 And v_id = (Select Max(v_id) From visits Where p_id = " + o_id.ToString() + ")");
                if (dtbl.Rows.Count == 0) return;


                new Shared.Invoice(o_id, dtbl);
            }
            else if (rdbfamilies.Checked)
            {
                if (MessageBox.Show("This will generate invoices for each member of this family who has a balance.", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;

                // For a family, one invoice is made per member who has bill lines on any visit.
                // Members with no lines are skipped.
                dtbl1 = functions.conn.fetch_data("Select p_id From patients Where f_id = " + o_id.ToString());

                for (int i = 0; i < dtbl1.Rows.Count; i++)
                {
                    dtbl = functions.conn.fetch_data("Select IFNULL(v_bill.item, 'Balance'), v_bill.cost, v_bill.tax, IF(v_bill.qty=0, 1, v_bill.qty) AS qty, inv_no From v_bill Left Join visits On v_bill.v_id = visits.v_id Where p_id = " + dtbl1.Rows[i][0].ToString());
                    if (dtbl.Rows.Count == 0) continue;


                    new Shared.Invoice(int.Parse(dtbl1.Rows[i][0].ToString()), dtbl);
                }
            }
            else if (rdbcompanies.Checked)
            {
                if (MessageBox.Show("This will generate invoices for each patient under this insurance company who has a balance.", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;

                // The company branch repeats the family loop, picking patients by the org column
                // instead of the family id.
                dtbl1 = functions.conn.fetch_data("Select p_id From patients Where org = " + o_id.ToString());

                for (int i = 0; i < dtbl1.Rows.Count; i++)
                {
                    dtbl = functions.conn.fetch_data("Select IFNULL(v_bill.item, 'Balance'), v_bill.cost, v_bill.tax, IF(v_bill.qty=0, 1, v_bill.qty) As qty, inv_no From v_bill Left Join visits On v_bill.v_id = visits.v_id Where p_id = " + dtbl1.Rows[i][0].ToString());
                    if (dtbl.Rows.Count == 0) continue;


                    new Shared.Invoice(int.Parse(dtbl1.Rows[i][0].ToString()), dtbl);
                }
            }
        }

        private void changePasswordToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new diachangepass();
        }

        /// <summary>
        /// After the search dialog, the chosen visit id is read from functions.pass_value. The
        /// label then shows it as "000042 :: SURNAME OTHER NAMES".
        /// </summary>
        private void btnsearch_Click(object sender, EventArgs e)
        {
            new diasearch(true);
            dgr.Rows.Clear();
            v_id = int.Parse(functions.Val(functions.pass_value).ToString());
            Load_Bill();
            lblname.Text = functions.conn.get_value("Select CONCAT(LPAD(CONVERT(patients.p_id, CHAR(16)),6,0), ' :: ', patients.sname, ' ', patients.onames) AS patient From visits Left Join patients On visits.p_id = patients.p_id WHERE visits.v_id = " + v_id.ToString()).ToUpper();
        }

        /// <summary>
        /// Opens the invoices dialog and then clears bill_id, so a later payment needs a visit id
        /// again.
        /// </summary>
        private void btnbill_Click(object sender, EventArgs e)
        {
            new Dialogs.diainvoices();
            bill_id = 0;
        }

        private void dgr_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void reportsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tbc.SelectedTab = tpreports;
        }




    }
}
