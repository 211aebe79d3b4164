/*
 * Loads one pay_receipt row into the edit boxes and shows itself modally from the constructor, so
 * construction returns only after the window closes; saving writes back the paid amount, discount,
 * mode and code, but never the total cost.
 */
using System;
using System.Data;
using System.Windows.Forms;
using hospital.Shared;

namespace hospital.Dialogs
{
    public partial class diaeditreceipt : Form
    {
        private int r_id = 0;

        public diaeditreceipt(int r_id)
        {
            this.r_id = r_id;
            InitializeComponent();
            Text = "Edit receipt No. " + r_id;
            try
            {
                // With no matching row, or a failed query that is only logged, the boxes stay
                // empty and the dialog still opens.
                DataTable dt = functions.conn.fetch_data("Select total_amount, issued, discount, mode, code From pay_receipt Where r_id = @0", r_id);
                if (dt.Rows.Count > 0)
                {
                    txtcost.Text = dt.Rows[0][0].ToString();
                    txtpaid.Text = dt.Rows[0][1].ToString();
                    txtdiscount.Text = dt.Rows[0][2].ToString();
                    cmbmode.Text = dt.Rows[0][3].ToString();
                    txtcode.Text = dt.Rows[0][4].ToString();
                }
            }
            catch (Exception exc)
            {
                Console.WriteLine(exc.Message);
            }
            ShowDialog();
        }

        private void btnsave_Click(object sender, EventArgs e)
        {
            // The window stays open unless Execute returns true, so the edits are kept for another
            // try.
            if (functions.conn.Execute("Update pay_receipt Set issued = @0, discount = @1, mode = @2, code = @3 Where r_id = @4",
                functions.Val(txtpaid.Text), functions.Val(txtdiscount.Text), cmbmode.Text.Trim(), txtcode.Text.Trim(), r_id))
            {
                MessageBox.Show("The receipt has been updated.", "Saved", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Close();
            }
        }

        private void btncancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
