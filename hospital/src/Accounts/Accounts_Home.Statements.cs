/*
 * Builds the accounts form's printable reports and its report list, and writes new invoices.
 * patient_statement merges a patient's bill lines and receipts into one table for viewer1, while
 * patient_invoices and summaries do the same for invoices in the dtprf to dtprt range. Reports
 * fills lsvreports with receipts or invoices, and the row selected there sets r_id, which the
 * cancel and edit menu items then act on. p_id is set through the search dialog, which leaves its
 * pick in functions.pass_value, and btninvoice_Click and the send-back item act on the current
 * v_id. Every query is built by string concatenation and run through functions.conn.
 */
using System;
using System.Data;
using System.Windows.Forms;
using hospital.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace hospital.Accounts
{
    public partial class Accounts_Home : Form
    {
        /// <summary>
        /// Fills one report table with two kinds of rows. Bill rows take item, qty and cost in
        /// columns 13 to 15. Receipt rows take a "Receipt #" label in 13 and the credit in 18, and
        /// leave 14 and 15 unset, while bill rows leave 18 unset. All rows repeat the business
        /// header in 0 to 3 and the same balance in 16. Bill rows are added first, newest b_id
        /// first, and receipt rows follow, newest date first.
        /// </summary>
        private void patient_statement()
        {
            Data.ds ds = new Data.ds();

            // Age is in whole years since the birth date. A missing dob gives an empty age.
            string sql = "SELECT patients.p_id AS p_id, `b_id`, v_bill.v_id, item AS _for, `qty`, `cost`, `tax`, v_bill._date AS _date, " +
                "`ordered_by`, `inv_no`, `smart_inc`, `smart_enctype`, `is_prescription`, `paid`, Concat(sname, ' ', onames) As name, hmno, sex, " +
                "CONVERT(IFNULL(TIMESTAMPDIFF(YEAR, dob, CURDATE()), ''), CHAR(16)) As age,  IFNULL(f_name, '') As fam, " +
                "IFNULL(c_name, '') As emp, IFNULL(or_name, '') As ins  FROM `v_bill` LEFT JOIN visits on v_bill.v_id=visits.V_id " +
                "LEFT Join patients On visits.p_id=patients.p_id Left Join emp_comps On patients.c_id = emp_comps.c_id Left Join org_s " +
                "On patients.org = org_s.or_id Left Join family On patients.f_id = family.f_id Where patients.p_id = " + this.p_id.ToString() + "   ORDER BY `b_id` DESC";

            // The query starts from v_bill with left joins, but its Where on patients.p_id drops
            // any line that doesn't reach a patient, so only this patient's bill lines come back.
            DataTable dt = functions.conn.fetch_data(sql);
            // Fetched once as the sum of debt over all of the patient's visits and stamped
            // unchanged onto every row below, bill and receipt alike.
            string balance = functions.conn.get_value("Select Sum(debt) As bal From visits Where p_id = " + this.p_id.ToString());

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Each row is built inside its own try, so a row whose copy throws is written to
                // the console and skipped while the others still load.
                try
                {
                    DataRow dr = ds.patients.NewRow();
                    dr[0] = functions.biz_name;
                    dr[1] = functions.biz_phone;
                    dr[2] = functions.biz_slogan;
                    dr[3] = functions.biz_address;
                    // Column 0 of the result is p_id, the first field selected, so the patient
                    // number lands in dr[4].
                    dr[4] = dt.Rows[i][0].ToString();
                    dr[5] = dt.Rows[i]["name"].ToString();
                    dr[6] = dt.Rows[i]["sex"].ToString();
                    dr[7] = dt.Rows[i]["hmno"].ToString();
                    dr[8] = dt.Rows[i]["ins"].ToString();
                    dr[9] = dt.Rows[i]["emp"].ToString();
                    dr[10] = dt.Rows[i]["fam"].ToString();
                    dr[11] = dt.Rows[i]["age"].ToString();
                    dr[12] = dt.Rows[i]["_date"].ToString();
                    dr[13] = dt.Rows[i]["_for"].ToString();
                    // qty goes through Val_X before it is written, while cost is copied exactly as
                    // the query returned it.
                    dr[14] = functions.Val_X(dt.Rows[i]["qty"].ToString()).ToString();
                    dr[15] = dt.Rows[i]["cost"].ToString();
                    dr[16] = balance;
                    // string.Concat adds no separator, so img_path has to end with its own path
                    // separator for the logo file to be found.
                    functions.LoadLogo(dr, string.Concat(functions.img_path, functions.biz_logo));
                    ds.patients.Rows.Add(dr);
                }
                catch (Exception ex) { Console.WriteLine(ex.Message); }
            }

            // credit is capped at total_amount once the payment plus the discount covers the bill,
            // so change handed back is not counted toward it. With total 900, discount 100 and
            // issued 850 or 1000 the credit is 900; with issued 500 it is 500.
            sql = "SELECT patients.p_id AS p_id,`r_id`,IF(issued+discount>=total_amount,total_amount,issued)AS credit, `total_tax`, issued, `mode`, `code`, " +
                "pay_receipt._date AS _date, `s_id`, `status`, `v_id`, Concat(sname, ' ', onames) As name, hmno, sex, CONVERT(IFNULL(TIMESTAMPDIFF(YEAR, dob, CURDATE()), ''), CHAR(16)) As age,  " +
                "IFNULL(f_name, '') As fam, IFNULL(c_name, '') As emp, IFNULL(or_name, '') As ins  FROM `pay_receipt` " +
                "LEFT Join patients On pay_receipt.p_id=patients.p_id Left Join emp_comps On patients.c_id = emp_comps.c_id Left Join org_s On patients.org = org_s.or_id " +
                "Left Join family On patients.f_id = family.f_id Where patients.p_id =  " + this.p_id.ToString() + "    ORDER BY `_date` DESC;";

            // dt is reused for the receipts. They are joined to patients directly through
            // pay_receipt.p_id rather than through visits.
            dt = functions.conn.fetch_data(sql);

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                try
                {
                    DataRow dr = ds.patients.NewRow();
                    dr[0] = functions.biz_name;
                    dr[1] = functions.biz_phone;
                    dr[2] = functions.biz_slogan;
                    dr[3] = functions.biz_address;
                    dr[4] = dt.Rows[i][0].ToString();
                    dr[5] = dt.Rows[i]["name"].ToString();
                    dr[6] = dt.Rows[i]["sex"].ToString();
                    dr[7] = dt.Rows[i]["hmno"].ToString();
                    dr[8] = dt.Rows[i]["ins"].ToString();
                    dr[9] = dt.Rows[i]["emp"].ToString();
                    dr[10] = dt.Rows[i]["fam"].ToString();
                    dr[11] = dt.Rows[i]["age"].ToString();
                    dr[12] = dt.Rows[i]["_date"].ToString();
                    // The label stands in the item column so receipt rows read like entries in the
                    // same list as bills.
                    dr[13] = "Receipt #" + dt.Rows[i]["r_id"].ToString();
                    dr[16] = balance;
                    functions.LoadLogo(dr, string.Concat(functions.img_path, functions.biz_logo));
                    // Credit comes from the query's IF. It is issued, or total_amount once issued
                    // plus discount covers the bill.
                    dr[18] = dt.Rows[i]["credit"].ToString();
                    ds.patients.Rows.Add(dr);
                }
                catch (Exception ex) { Console.WriteLine(ex.Message); }
            }

            // If anything in this block throws, the error is logged and viewer1 keeps whatever
            // report it showed before, because ReportSource is assigned last.
            try
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.AppStarting;
                hospital.Reports.patients report = new hospital.Reports.patients();
                report.SetDataSource(ds.Tables["patients"]);
                viewer1.ReportSource = report;
            }
            catch (Exception ex) { Console.WriteLine(ex.Message); }

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Ignores p_id and takes every bill line whose invoice date lies between dtprf and dtprt.
        /// The format "yyyy-MM-dd H:mm:ss" uses an unpadded 24-hour hour. Ordering by inv_no
        /// descending keeps the lines of each invoice together.
        /// </summary>
        private void patient_invoices()
        {
            Data.ds ds = new Data.ds();

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.AppStarting;

            string sql = "Select patients.p_id, Concat(sname, ' ', onames) As name, hmno, sex, CONVERT(IFNULL(TIMESTAMPDIFF(YEAR, dob, CURDATE()), ''), CHAR(16)) As age,  " +
                "IFNULL(f_name, '') As fam, CONCAT(IFNULL(c_name, '') , ' - ', IFNULL(or_name, '')) As ins, " +
                "DATE_FORMAT(v_bill._date, '%d-%b-%Y') As _date, item As _for, qty, cost, (Select Sum(cost) From v_bill Left Join visits On v_bill.v_id = visits.v_id Where visits.p_id = patients.p_id) As total, inv_no " +
                "From v_bill Left Join invoices On v_bill.inv_no = invoices.id Left Join visits On v_bill.v_id = visits.v_id Left Join patients On visits.p_id = patients.p_id " +
                "Left Join emp_comps On patients.c_id = emp_comps.c_id Left Join org_s On patients.org = org_s.or_id " +
                "Left Join family On patients.f_id = family.f_id Where invoices._date >= '" + this.dtprf.Value.ToString("yyyy-MM-dd H:mm:ss") + "' " +
                "And invoices._date <= '" + this.dtprt.Value.ToString("yyyy-MM-dd H:mm:ss") + "' Order By inv_no Desc";

            DataTable dt = functions.conn.fetch_data(sql);

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                try
                {
                    DataRow dr = ds.invoice.NewRow();
                    dr[0] = functions.biz_name;
                    dr[1] = functions.biz_phone;
                    dr[2] = functions.biz_slogan;
                    dr[3] = functions.biz_address;
                    // The column order differs from the statement table: p_id goes to 9 and the
                    // prefixed invoice number to 4.
                    dr[9] = dt.Rows[i]["p_id"].ToString();
                    dr[5] = dt.Rows[i]["name"].ToString();
                    dr[6] = dt.Rows[i]["sex"].ToString();
                    dr[7] = dt.Rows[i]["age"].ToString();
                    dr[8] = dt.Rows[i]["hmno"].ToString();
                    dr[4] = functions.inv_prefix + dt.Rows[i]["inv_no"].ToString();
                    // This and the lookups at 138 and 145 are keyed by inv_no alone, so an invoice
                    // with n lines runs each of them n times and gets the same answer every time.
                    dr[10] = functions.conn.get_value("Select DATE_FORMAT(_date, '%d-%b-%Y') As _date From invoices Where id = " + dt.Rows[i]["inv_no"].ToString());
                    dr[11] = dt.Rows[i]["ins"].ToString();
                    // The invoice total is the sum of cost over every line stamped with this
                    // inv_no, and it is written to both 12 and 13.
                    dr[12] = functions.conn.get_value("Select Sum(cost) From v_bill Where inv_no = " + dt.Rows[i]["inv_no"].ToString());
                    dr[13] = dr[12];
                    // Reads the first row of functions.user. If that table is empty the indexer
                    // throws, the catch logs it, and every row is skipped.
                    dr[14] = functions.user.Rows[0]["sname"].ToString() + " " + functions.user.Rows[0]["onames"].ToString();
                    dr[15] = functions.Val_X(dt.Rows[i]["qty"].ToString()).ToString();
                    dr[16] = dt.Rows[i]["_for"].ToString();
                    // Unit price is cost divided by Val_X of qty, read back through Val. When Val
                    // reads cost as 1500 and Val_X reads qty as 3, the division gives 500.
                    dr[17] = functions.Val((functions.Val(dt.Rows[i]["cost"].ToString()) / functions.Val_X(dt.Rows[i]["qty"].ToString())).ToString()).ToString();
                    dr[18] = dt.Rows[i]["cost"].ToString();
                    dr[19] = functions.conn.get_value("Select claimno From invoices Where id = " + dt.Rows[i]["inv_no"].ToString());

                    functions.LoadLogo(dr, string.Concat(functions.img_path, functions.biz_logo));
                    ds.invoice.Rows.Add(dr);
                }
                catch (Exception ex) { Console.WriteLine(ex.Message); }
            }

            try
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.AppStarting;
                hospital.Reports.invoice report = new hospital.Reports.invoice();
                report.SetDataSource(ds.Tables["invoice"]);
                viewer1.ReportSource = report;
            }
            catch (Exception ex) { Console.WriteLine(ex.Message); }

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// The search dialog opens only when no patient is chosen yet. Once p_id is set, later
        /// clicks reuse it without asking, and lnkrs is how another patient is picked.
        /// </summary>
        private void btnfetch_Click(object sender, EventArgs e)
        {
            if (p_id == 0)
            {
                new Dialogs.diasearch(false);
                // pass_value is read right after the dialog is constructed, so the dialog must
                // have finished and left its choice there by then.
                p_id = int.Parse(functions.Val(functions.pass_value).ToString());
                lblrselected.Text = functions.conn.get_value("Select Concat(sname, ' ', onames) As patient From patients Where p_id = " + p_id.ToString());
            }

            // Checked again after the search: if p_id is still 0, the label is cleared and a
            // warning shown. The statement runs only for a non-zero p_id.
            if (p_id == 0)
            {
                lblrselected.Text = "";
                MessageBox.Show("No patient selected!", "Patient", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
                this.patient_statement();
        }

        /// <summary>
        /// Always opens the search and overwrites p_id, even with 0, and refreshes the name label
        /// without running the statement.
        /// </summary>
        private void lnkrs_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            new Dialogs.diasearch(false);
            p_id = int.Parse(functions.Val(functions.pass_value).ToString());
            lblrselected.Text = functions.conn.get_value("Select Concat(sname, ' ', onames) As patient From patients Where p_id = " + p_id.ToString());
        }

        /// <summary>
        /// The invoice report depends only on the two date pickers, not on the selected patient.
        /// </summary>
        private void btnrinvoices_Click(object sender, EventArgs e)
        {
            this.patient_invoices();
        }

        private void btnsum_Click(object sender, EventArgs e)
        {
            // Only an exactly empty text is refused, so text made of spaces still reaches
            // summaries.
            if (cmbins.Text == "")
            {
                MessageBox.Show("Please select the insurance company for which to generate below.", "Insurance Co.", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            else
            {
                this.summaries();
            }
        }

        /// <summary>
        /// One row per invoice for patients whose org name equals cmbins.Text, within the dtprf to
        /// dtprt range and in ascending id order. The title uses the month name and year of dtprt
        /// in the current culture, upper-cased.
        /// </summary>
        private void summaries()
        {
            Data.ds ds = new Data.ds();

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.AppStarting;

            // Filtering on or_name in the Where turns the org_s left join into a match
            // requirement, so invoices of patients with no org are left out.
            string sql = "Select patients.p_id, invoices.id, val As amount, CONCAT(patients.sname, ' ', patients.onames) AS patient, c_name, or_name, f_name, hmno, claimno " +
                "From invoices Left Join patients On invoices.p_id = patients.p_id Left Join family On patients.f_id = family.f_id Left Join org_s On patients.org = org_s.or_id " +
                "Left Join emp_comps On patients.c_id = emp_comps.c_id Where or_name = '" + Sql_Escape(cmbins.Text) + "' " +
                "And invoices._date >= '" + this.dtprf.Value.ToString("yyyy-MM-dd H:mm:ss") + "' And invoices._date <= '" + this.dtprt.Value.ToString("yyyy-MM-dd H:mm:ss") + "' Order By invoices.id ASC";

            DataTable dt = functions.conn.fetch_data(sql);

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                try
                {
                    DataRow dr = ds.summary.NewRow();
                    dr[0] = dt.Rows[i]["or_name"].ToString() + " SUMMARY - " + this.dtprt.Value.ToString("MMMM yyyy").ToUpper();
                    // Column 1 is set to an empty string on every row.
                    dr[1] = "";
                    dr[2] = dt.Rows[i]["id"].ToString();
                    dr[3] = dt.Rows[i]["patient"].ToString();
                    dr[4] = dt.Rows[i]["c_name"].ToString();
                    dr[5] = dt.Rows[i]["f_name"].ToString();
                    dr[6] = dt.Rows[i]["hmno"].ToString();
                    dr[7] = dt.Rows[i]["claimno"].ToString();
                    // amount is invoices.val, the balance stored when btninvoice_Click created the
                    // invoice. It is not recomputed from the bill lines.
                    dr[8] = functions.Val(dt.Rows[i]["amount"].ToString()).ToString();
                    // This column is filled by name rather than by position.
                    dr["biz"] = functions.biz_name;

                    ds.summary.Rows.Add(dr);
                }
                catch (Exception ex) { Console.WriteLine(ex.Message); }
            }

            try
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.AppStarting;
                hospital.Reports.summary report = new hospital.Reports.summary();
                report.SetDataSource(ds.Tables["summary"]);
                viewer1.ReportSource = report;
            }
            catch (Exception ex) { Console.WriteLine(ex.Message); }

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        private void btninvoice_Click(object sender, EventArgs e)
        {
            // The guards run in order: a v_id is needed, then at least one grid row, then a
            // positive balance, then a Yes to the confirmation. The first that fails shows its
            // message and ends the click.
            if (this.v_id == 0)
                MessageBox.Show("Select patient to continue");
            else if (this.dgr.Rows.Count < 1)
                MessageBox.Show("No invoice items hence cannot invoice");
            else if (functions.Val(this.lblBalance.Text) <= 0)
                MessageBox.Show("This bill is fully paid hence cannot be invoiced");
            else if (MessageBox.Show("Generate invoice for " + this.lblname.Text + " for the listed bill?", "Proceed", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;
            else
            {
                // The next invoice id is the current maximum plus one. The bill lines are stamped
                // with that id once its insert succeeds (another workstation's invoice can't take it).
                double inv_no = functions.Val(functions.conn.get_value("Select Max(id) From invoices"));
                // The invoice row stores lblname as _to, the Val of lblBalance as val and dtpdt as
                // its date. If Execute reports failure, nothing is stamped and the method stops
                // here.
                if (!functions.conn.Execute("Insert Into invoices(id, p_id, _to, val, _date) Values(" + (inv_no + 1).ToString() + ", " + this.p_id.ToString() +
                    ", '" + Sql_Escape(this.lblname.Text) + "', " + functions.Val(this.lblBalance.Text).ToString() + ", '" + this.dtpdt.Value.ToString("yyyy-MM-dd H:mm:ss") + "')"))
                {
                    MessageBox.Show("The invoice was not saved. Please try again.", "Invoice", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // The same id, cast to int. When Max(id) reads 41, the new invoice and its bill
                // lines get 42.
                int inv_id = (int)(inv_no + 1);

                for (int i = 0; i < dgr.Rows.Count; i++)
                {
                    // Each grid row's HeaderCell.Value holds the b_id of its bill line. The
                    // updates are separate statements and their results aren't checked.
                    functions.conn.Execute("Update v_bill Set inv_no = " + inv_id.ToString() + " Where b_id = " + dgr.Rows[i].HeaderCell.Value.ToString());
                }

                // The visit's pay is set to 0 only after its bill lines carry the invoice number.
                functions.conn.Execute("Update visits Set pay = 0 Where v_id = " + this.v_id.ToString());

                // Clearing the grid, name and v_id means a second click stops at the first guard
                // instead of invoicing the same bill again.
                this.dgr.Rows.Clear();
                this.lblname.Text = "";
                this.v_id = 0;

                MessageBox.Show("Invoice generated and saved.", "Invoice", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void sendBackToConsultationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Runs for whatever v_id holds, and the message appears whatever Execute returns.
            functions.conn.Execute("Update visits Set flag = 0 Where v_id = " + this.v_id.ToString());
            MessageBox.Show("Patient re-scheduled on the consultation queue.", "done", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void radioButton3_CheckedChanged(object sender, EventArgs e)
        {
            // Choosing rdball hides the search label and box and reloads the list at once, so the
            // filters take effect without pressing the button.
            this.lblrq.Visible = !this.rdball.Checked;
            this.txtreports.Visible = !this.rdball.Checked;
            this.Reports();
            this.txtreports.Focus();
        }

        private void rdbpat_CheckedChanged(object sender, EventArgs e)
        {
            this.txtreports.Focus();
        }

        private void btnreportsprint_Click(object sender, EventArgs e)
        {
            // The preview title repeats the search text and the two picker texts exactly as
            // displayed.
            new Shared.PrintPreview(this.lsvreports, "ACCOUNTS RECORDS : " + this.txtreports.Text + " FROM " + this.dtpreportsfrom.Text + " TO " + this.dtpreportsto.Text);
        }

        private void btnreports_Click(object sender, EventArgs e)
        {
            this.Reports();
        }

        /// <summary>
        /// Picks one of four queries: receipts or invoices by chkreceipts, each with or without the
        /// doctor filter. and_sql filters patients in the outer Where, and and_doc filters staff
        /// only inside the _by subquery. Under rdbdoc, _by is NULL when no line's staff matches,
        /// and the added IS NOT NULL clause drops those rows. With rdball both filters stay empty
        /// and every record in the date range is listed.
        /// </summary>
        private void Reports()
        {
            try
            {
                string sql = "", and_sql = "", and_doc = "";
                string search = Sql_Escape(txtreports.Text);

                if (rdbpat.Checked)
                    and_sql = " And (patients.sname Like '%" + search + "%' Or patients.onames Like '%" + search + "%' Or patients.p_id Like '%" + search + "%') ";
                else if (rdbdoc.Checked)
                    and_doc = " And (staff.sname Like '%" + search + "%' Or staff.onames Like '%" + search + "%' Or staff.s_id Like '%" + search + "%') ";

                if (chkreceipts.Checked)
                {
                    // Change is max(issued+discount-total_amount, 0) and bal is
                    // max(total_amount-discount-issued, 0). With total 900, discount 100 and
                    // issued 1000, change is 200 and bal is 0. With issued 500, change is 0 and
                    // bal is 300.
                    if (rdbdoc.Checked)
                        sql = "Select pay_receipt.r_id, DATE_FORMAT(pay_receipt._date, '%d-%b-%Y') AS _on, pay_receipt.r_id As receipt_no, IF(CONCAT(patients.sname, ' ', patients.onames) IS NULL, pay_receipt.p_id, CONCAT(patients.sname, ' ', patients.onames)) AS payer, " +
                        "FORMAT(total_amount, 2), FORMAT(discount, 2), FORMAT(total_tax, 2), FORMAT(issued, 2), FORMAT(GREATEST(issued+discount-total_amount, 0), 2) As _change, FORMAT(GREATEST(total_amount-discount-issued, 0), 2) As bal, IF(mode = 'Cash', '', Concat(mode, ' - ', code)), " +
                        "(Select Concat(staff.sname, ' ', staff.onames) From pay_invoice left Join staff On pay_invoice.ordered_by = staff.s_id Where r_id = pay_receipt.r_id " + and_doc + " Group By pay_invoice.r_id) As _by FROM pay_receipt Left Join patients On pay_receipt.p_id = patients.p_id " +
                        "Where pay_receipt._date >= '" + this.dtpreportsfrom.Value.ToString("yyyy-MM-dd H:mm:ss") + "' And pay_receipt._date <= '" + this.dtpreportsto.Value.ToString("yyyy-MM-dd H:mm:ss") + "' " + and_sql +
                        " AND (Select Concat(staff.sname, ' ', staff.onames) From pay_invoice left Join staff On pay_invoice.ordered_by = staff.s_id Where r_id = pay_receipt.r_id " + and_doc + " Group By pay_invoice.r_id) IS NOT NULL ORDER By pay_receipt.r_id Desc, pay_receipt._date Desc";
                    else
                        sql = "Select pay_receipt.r_id, DATE_FORMAT(pay_receipt._date, '%d-%b-%Y') AS _on, pay_receipt.r_id As receipt_no, IF(CONCAT(patients.sname, ' ', patients.onames) IS NULL, pay_receipt.p_id, CONCAT(patients.sname, ' ', patients.onames)) AS payer, " +
                        "FORMAT(total_amount, 2), FORMAT(discount, 2), FORMAT(total_tax, 2), FORMAT(issued, 2), FORMAT(GREATEST(issued+discount-total_amount, 0), 2) As _change, FORMAT(GREATEST(total_amount-discount-issued, 0), 2) As bal, IF(mode = 'Cash', '', Concat(mode, ' - ', code)), " +
                        "(Select Concat(staff.sname, ' ', staff.onames) From pay_invoice left Join staff On pay_invoice.ordered_by = staff.s_id Where r_id = pay_receipt.r_id " + and_doc + " Group By pay_invoice.r_id) As _by FROM pay_receipt Left Join patients On pay_receipt.p_id = patients.p_id " +
                        "Where pay_receipt._date >= '" + this.dtpreportsfrom.Value.ToString("yyyy-MM-dd H:mm:ss") + "' And pay_receipt._date <= '" + this.dtpreportsto.Value.ToString("yyyy-MM-dd H:mm:ss") + "' " + and_sql +
                        " ORDER By pay_receipt.r_id Desc, pay_receipt._date Desc";
                }
                else
                {
                    // The invoice total is summed from the v_bill lines stamped with the invoice
                    // id, unlike summaries, which reads the stored val.
                    if (rdbdoc.Checked)
                        sql = "Select invoices.id, DATE_FORMAT(invoices._date, '%d-%b-%Y') AS _on, CONCAT('', CONVERT(id, CHAR(16))) AS inv_no, CONCAT(patients.sname, ' ', patients.onames) As payer, hmno, CONVERT(IFNULL(TIMESTAMPDIFF(YEAR, dob, CURDATE()), ''), CHAR(16)) As age, " +
                        " IFNULL(f_name, '') As fam, CONCAT(IFNULL(c_name, '') , ' - ', IFNULL(or_name, '')) As ins, FORMAT((Select Sum(cost) From v_bill Where inv_no = invoices.id), 2) As total, claimno, " +
                        "(Select Concat(staff.sname, ' ', staff.onames) From v_bill left Join staff On v_bill.ordered_by = staff.s_id Where inv_no = invoices.id " + and_doc + " Group By v_bill.inv_no) As _by From invoices " +
                        "Left Join patients On invoices.p_id = patients.p_id Left Join emp_comps On patients.c_id = emp_comps.c_id Left Join org_s On patients.org = org_s.or_id " +
                        "Left Join family On patients.f_id = family.f_id Where invoices._date >= '" + this.dtpreportsfrom.Value.ToString("yyyy-MM-dd H:mm:ss") +
                        "' And invoices._date <= '" + this.dtpreportsto.Value.ToString("yyyy-MM-dd H:mm:ss") + "' " + and_sql +
                        " AND (Select Concat(staff.sname, ' ', staff.onames) From v_bill left Join staff On v_bill.ordered_by = staff.s_id Where inv_no = invoices.id " + and_doc + " Group By v_bill.inv_no) IS NOT NULL ORDER By invoices.id Desc, invoices._date Desc";
                    else
                        sql = "Select invoices.id, DATE_FORMAT(invoices._date, '%d-%b-%Y') AS _on, CONCAT('', CONVERT(id, CHAR(16))) AS inv_no, CONCAT(patients.sname, ' ', patients.onames) As payer, hmno, CONVERT(IFNULL(TIMESTAMPDIFF(YEAR, dob, CURDATE()), ''), CHAR(16)) As age, " +
                        " IFNULL(f_name, '') As fam, CONCAT(IFNULL(c_name, '') , ' - ', IFNULL(or_name, '')) As ins, FORMAT((Select Sum(cost) From v_bill Where inv_no = invoices.id), 2) As total, claimno, " +
                        "(Select Concat(staff.sname, ' ', staff.onames) From v_bill left Join staff On v_bill.ordered_by = staff.s_id Where inv_no = invoices.id " + and_doc + " Group By v_bill.inv_no) As _by From invoices " +
                        "Left Join patients On invoices.p_id = patients.p_id Left Join emp_comps On patients.c_id = emp_comps.c_id Left Join org_s On patients.org = org_s.or_id " +
                        "Left Join family On patients.f_id = family.f_id Where invoices._date >= '" + this.dtpreportsfrom.Value.ToString("yyyy-MM-dd H:mm:ss") +
                        "' And invoices._date <= '" + this.dtpreportsto.Value.ToString("yyyy-MM-dd H:mm:ss") + "' " + and_sql +
                        " ORDER By invoices.id Desc, invoices._date Desc";
                }

                // Clear removes the columns as well as the items, so the headers are rebuilt on
                // every run and must match the chosen query's field order.
                this.lsvreports.Clear();
                this.lsvreports.View = View.Details;
                this.lsvreports.FullRowSelect = true;
                this.lsvreports.GridLines = true;
                this.lsvreports.Columns.Add("", 1);
                this.lsvreports.Columns.Add("DATE", 100);

                // The invoice query selects 11 fields and these headers plus the first two and
                // USER make 11. The receipt query selects 12 fields against 12 headers.
                if (!chkreceipts.Checked)
                {
                    this.lsvreports.Columns.Add("INV NO", 100);
                    this.lsvreports.Columns.Add("INVOICE TO", 200);
                    this.lsvreports.Columns.Add("HMO NO", 140);
                    this.lsvreports.Columns.Add("AGE", 50);
                    this.lsvreports.Columns.Add("FAMILY NAME", 210);
                    this.lsvreports.Columns.Add("INSURANCE", 150);
                    this.lsvreports.Columns.Add("INVOICE TOTAL", 120, HorizontalAlignment.Right);
                    this.lsvreports.Columns.Add("CLAIM NO", 90, HorizontalAlignment.Center);
                }
                else
                {
                    this.lsvreports.Columns.Add("RCPT NO", 70);
                    this.lsvreports.Columns.Add("PAID BY", 160);
                    this.lsvreports.Columns.Add("RECEIPT TOTAL", 120, HorizontalAlignment.Right);
                    this.lsvreports.Columns.Add("DISCOUNT", 120, HorizontalAlignment.Right);
                    this.lsvreports.Columns.Add("TAX", 120, HorizontalAlignment.Right);
                    this.lsvreports.Columns.Add("PAID", 120, HorizontalAlignment.Right);
                    this.lsvreports.Columns.Add("CHANGE", 120, HorizontalAlignment.Right);
                    this.lsvreports.Columns.Add("BALANCE", 120, HorizontalAlignment.Right);
                    this.lsvreports.Columns.Add("MODE : blank=CASH", 120);
                }

                this.lsvreports.Columns.Add("USER", 160);

                functions.load_listview(sql, this.lsvreports);
            }
            catch (Exception ex) { Console.WriteLine(ex.Message); }
        }

        private void lsvreports_SelectedIndexChanged(object sender, EventArgs e)
        {
            // r_id is reset before reading the selection, so with nothing selected the cancel item
            // returns at once.
            this.r_id = 0;

            foreach (ListViewItem i in this.lsvreports.SelectedItems)
            {
                try
                {
                    this.r_id = int.Parse(i.Tag.ToString());
                    // SubItems[3] is the fourth column, the payer in both layouts.
                    this.name = i.SubItems[3].Text;

                    // The context menu is attached only for a receipt with a positive r_id, which
                    // is what keeps the edit and cancel items away from invoice rows.
                    if (this.r_id > 0 && chkreceipts.Checked)
                        this.lsvreports.ContextMenuStrip = this.csreports;
                    else
                        this.lsvreports.ContextMenuStrip = null;
                }
                catch (Exception ex) { Console.WriteLine(ex.Message); }
            }
        }

        /// <summary>
        /// Needs a selected receipt, the cancel_receipt permission and a Yes, in that order. The
        /// receipt's pay_invoice lines are deleted before the receipt row itself, and the list is
        /// then reloaded.
        /// </summary>
        private void cancelReceiptToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.r_id == 0) return;
            if (!functions.allow("cancel_receipt")) return;
            if (MessageBox.Show("Cancel receipt number " + this.r_id.ToString() + "?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;

            functions.conn.Execute("Delete From pay_invoice Where r_id = " + this.r_id.ToString());
            functions.conn.Execute("Delete From pay_receipt Where r_id = " + this.r_id.ToString());

            this.Reports();
        }

        private void editReceiptToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // There is no r_id check here. The menu holding this item is attached only when a
            // receipt row with a positive r_id is selected, and the list reloads after the dialog.
            new Dialogs.diaeditreceipt(this.r_id);
            this.Reports();
        }
    }
}
