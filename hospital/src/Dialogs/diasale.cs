/*
 * Takes payment for a visit or over-the-counter sale, shows the change as the user types, and on
 * Complete writes one receipt row. Paid, discount and cost are read back from the text boxes each
 * time, and txtbalance holds paid + discount − cost; its sign decides whether Complete is enabled.
 * After a visit payment is saved, the visit's debt is reduced, and so is an invoice if one is set.
 * Results go back to the caller through static fields on Shared.functions, and DialogResult tells
 * the caller whether a receipt was written.
 */
using System;
using System.Windows.Forms;
using hospital.Shared;

namespace hospital.Dialogs
{
    public partial class diasale : Form
    {
        /// <summary>
        /// Only shown in txtcost on load; the balance and SQL both read txtcost's text instead.
        /// </summary>
        private double total;
        private double v_id;
        /// <summary>
        /// Transaction reference from cmbmode_SelectedIndexChanged; it is set only when a mode
        /// other than the first is chosen.
        /// </summary>
        private string code = "";
        private string p_id = "0";
        private string receipt_date;

        public diasale(double total_cost, int visit_id, string payer_name, string _date)
        {
            // Initialize variables
            total = total_cost;
            v_id = visit_id;
            code = "";
            receipt_date = _date;

            // Get payer ID
            p_id = Shared.functions.Val(Shared.functions.conn.get_value("Select p_id From visits Where v_id = " + v_id.ToString())).ToString();
            // A visit_id of 0 means there is no visit row, so the payer name replaces the
            // looked-up id; the lookup above still runs with 0.
            if (visit_id == 0) p_id = payer_name;

            InitializeComponent();
        }

        /// <summary>
        /// Doubles backslashes and single quotes so the value can sit inside a quoted SQL literal,
        /// e.g. O'Neil becomes O''Neil; null becomes an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            if (value == null) return "";
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }

        private void diasale_Load(object sender, EventArgs e)
        {
            // txtcost has no TextChanged handler, so the balance stays at its initial 0.00 until
            // paid, discount or the checkbox changes, and Complete stays disabled until then.
            txtcost.Text = total.ToString();
            // This raises SelectedIndexChanged, which returns at once for index 0, so no prompt
            // appears on open.
            cmbmode.SelectedIndex = 0;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btnComplete_Click(object sender, EventArgs e)
        {
            try
            {
                // Initialize values
                Shared.functions.change = 0;
                Shared.functions.paid_amount = 0;
                Shared.functions.discount = 0;

                // Parse amounts
                double bal = double.Parse(txtbalance.Text);
                // A shortfall, allowed through Accumulate, counts as zero change. Cost 1000, paid
                // 600 gives -400, then 0, so the debt drops by 600. Paid 1200 gives change 200, so
                // the debt drops by 1200 − 200 = 1000.
                if (bal < 0) bal = 0;

                // When otc is 1 the receipt goes to the counter table with payer 0, and no debt or
                // invoice is touched.
                if (Shared.functions.otc == 1)
                {
                    // OTC payment processing
                    string insertOtc = "Insert Into otc_pay_receipt(p_id, total_amount, discount, issued, mode, code, s_id, _date) Values('" + 
                        0 + "', " + txtcost.Text + ", " + Shared.functions.Val(txtdiscount.Text) + ", " + Shared.functions.Val(txtpaid.Text) + ", '" + SqlText(cmbmode.Text) + "', '" + SqlText(code) + 
                        "', " + Shared.functions.user.Rows[0]["s_id"].ToString() + ", '" + SqlText(receipt_date) + "')";

                    if (Shared.functions.conn.Execute(insertOtc))
                    {
                        Shared.functions.cost_payable = Shared.functions.Val(txtcost.Text);
                        Shared.functions.paid_amount = Shared.functions.Val(txtpaid.Text);
                        Shared.functions.discount = Shared.functions.Val(txtdiscount.Text);
                        Shared.functions.change = Shared.functions.Val(txtbalance.Text);
                        // The receipt number is the highest r_id read after the insert; if this
                        // throws, the catch below handles it.
                        Shared.functions.payment_receipt_no = int.Parse(Shared.functions.conn.get_value("Select Max(r_id) From otc_pay_receipt"));
                        DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        DialogResult = DialogResult.Cancel;
                    }
                }
                else
                {
                    // Standard payment processing
                    string insertPay = "Insert Into pay_receipt(p_id, total_amount, discount, issued, mode, code, s_id, _date,v_id) Values('" +
                        SqlText(p_id) + "', " + txtcost.Text + ", " + Shared.functions.Val(txtdiscount.Text) + ", " + Shared.functions.Val(txtpaid.Text) + ", '" + SqlText(cmbmode.Text) + "', '" + SqlText(code) + 
                        "', " + Shared.functions.user.Rows[0]["s_id"].ToString() + ", '" + SqlText(receipt_date) + "'," + v_id + ")";

                    if (Shared.functions.conn.Execute(insertPay))
                    {
                        // The amount settled is paid + discount − change, which is never more than
                        // paid + discount.
                        Shared.functions.conn.Execute("Update visits Set debt = debt - " + (Shared.functions.Val(txtpaid.Text) + 
                            Shared.functions.Val(txtdiscount.Text) - bal) + " Where v_id = " + v_id.ToString());

                        // A nonzero inv_to_pay names the invoice whose val drops by the same
                        // settled amount.
                        if (Shared.functions.inv_to_pay != 0)
                        {
                            Shared.functions.conn.Execute("Update invoices Set val = val - " + (Shared.functions.Val(txtpaid.Text) + 
                                Shared.functions.Val(txtdiscount.Text) - bal) + " Where id = " + Shared.functions.inv_to_pay.ToString());
                        }

                        Shared.functions.paid_amount = Shared.functions.Val(txtpaid.Text);
                        Shared.functions.discount = Shared.functions.Val(txtdiscount.Text);
                        Shared.functions.change = Shared.functions.Val(txtbalance.Text);

                        Shared.functions.payment_receipt_no = int.Parse(Shared.functions.conn.get_value("Select Max(r_id) From pay_receipt"));
                        DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        DialogResult = DialogResult.Cancel;
                    }
                }
                // Reached only when no exception occurred; DialogResult was already set on both
                // branches.
                Close();
            }
            catch (Exception exc)
            {
                // The receipt may already be saved, so the dialog closes rather than take it twice.
                Console.WriteLine(exc.Message);
                MessageBox.Show("The payment was not completed: " + exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                DialogResult = DialogResult.Cancel;
            }
        }

        private void txtpaid_LostFocus(object sender, EventArgs e)
        {
            // Rewrites the entry as Val's numeric form, which raises txtpaid_TextChanged again and
            // recomputes the balance.
            txtpaid.Text = Shared.functions.Val(txtpaid.Text).ToString();
        }

        private void txtbalance_TextChanged(object sender, EventArgs e)
        {
            // Cleared text becomes 0 and re-enters this handler once, which enables Complete.
            if (txtbalance.Text== "") txtbalance.Text = "0";

            try
            {
                // Complete is allowed only when paid + discount covers the cost.
                if (Shared.functions.Val(txtbalance.Text) >= 0)
                    btnComplete.Enabled = true;
                else
                    btnComplete.Enabled = false;
            }
            catch (Exception exc)
            {
                Console.WriteLine(exc.Message);
            }
        }

        private void txtpaid_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // double.Parse throws on empty or non-numeric text; the exception is only logged
                // and the balance keeps its last value.
                txtbalance.Text = (double.Parse(txtpaid.Text) + double.Parse(txtdiscount.Text) - double.Parse(txtcost.Text)).ToString();
            }
            catch (Exception exc)
            {
                Console.WriteLine(exc.Message);
            }
        }

        private void chkcredit_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Recomputed first so the check below uses current figures.
                txtbalance.Text = (double.Parse(txtpaid.Text) + double.Parse(txtdiscount.Text) - double.Parse(txtcost.Text)).ToString();
            }
            catch (Exception exc)
            {
                Console.WriteLine(exc.Message);
            }

            // Ticking Accumulate enables Complete even with a negative balance. A later edit to
            // paid or discount runs txtbalance_TextChanged, which applies the non-negative check
            // without looking at the box.
            if (chkcredit.Checked)
                btnComplete.Enabled = true;
            else
            {
                try
                {
                    if (Shared.functions.Val(txtbalance.Text) >= 0)
                        btnComplete.Enabled = true;
                    else
                        btnComplete.Enabled = false;
                }
                catch (Exception exce)
                {
                    Console.WriteLine(exce.Message);
                }
            }
        }

        private void cmbmode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The first mode needs no reference.
            if (cmbmode.SelectedIndex == 0) return;

            while (true)
            {
                // Modes from index 3 are asked for a number, and indices 1 and 2 are asked for a
                // transaction code; the result is read from pass_value after the prompt.
                if (cmbmode.SelectedIndex >= 3)
                {
                    new InputBox(cmbmode.Text, "Please enter the " + cmbmode.Text + " number:");
                }
                if (cmbmode.SelectedIndex < 3)
                {
                    new InputBox(cmbmode.Text, "Please enter the " + cmbmode.Text + " transaction code:");
                }

                // If the entry is empty, answering No prompts again and Yes keeps the empty value.
                if (Shared.functions.pass_value == "")
                {
                    if (MessageBox.Show("No value entered. Proceed anyway?", "Null", MessageBoxButtons.YesNo, 
                            MessageBoxIcon.Question) == DialogResult.No)
                    {
                        continue;
                    }
                }
                break;
            }
            code = Shared.functions.pass_value;
        }

        private void txtdiscount_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Same sum as in txtpaid_TextChanged, so the change follows either field.
                txtbalance.Text = (double.Parse(txtpaid.Text) + double.Parse(txtdiscount.Text) - double.Parse(txtcost.Text)).ToString();
            }
            catch (Exception exc)
            {
                Console.WriteLine(exc.Message);
            }
        }
    }
}
