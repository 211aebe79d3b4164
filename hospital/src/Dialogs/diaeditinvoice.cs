/*
 * Edits an invoice's recipient and the quantity and cost of its bill lines in a modal form that
 * the constructor opens. Load reads the recipient from invoices and the lines from v_bill by
 * invoice number into the grid. Save writes the recipient, then each row back by the b_id in its
 * Tag, then hands the visit id to functions.Owed before closing; any exception is only printed and
 * the form stays open.
 */
using System;
using System.Data;
using System.Windows.Forms;
using hospital.Shared;

namespace hospital.Dialogs
{
    public partial class diaeditinvoice : Form
    {
        private int id;

        public diaeditinvoice(int id)
        {
            this.id = id;
            InitializeComponent();
            this.ShowDialog();
        }

        private void diaeditinvoice_Load(object sender, EventArgs e)
        {
            txtto.Text = functions.conn.get_value("Select _to From invoices Where id = @0", this.id);

            // Each row keeps its v_bill b_id in its Tag; the item is shown only.
            DataTable dt = functions.conn.fetch_data("Select b_id, item, qty, cost From v_bill Where inv_no = @0 Order By b_id", this.id);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Rows.Add returns the new row's index, which is needed to set that row's Tag.
                int r = dgr.Rows.Add(dt.Rows[i]["item"].ToString(), dt.Rows[i]["qty"].ToString(), dt.Rows[i]["cost"].ToString());
                dgr.Rows[r].Tag = dt.Rows[i]["b_id"].ToString();
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Commit a cell still being edited before its value is read.
                dgr.EndEdit();
                functions.conn.Execute("Update invoices Set _to = @0 Where id = @1", txtto.Text, this.id);
                // With user-added rows off there is no blank new row, so every row here has a b_id
                // Tag.
                foreach (DataGridViewRow row in dgr.Rows)
                {
                    // Convert.ToString turns a null cell into an empty string before Val reads it.
                    functions.conn.Execute("Update v_bill Set qty = @0, cost = @1 Where b_id = @2",
                        functions.Val(Convert.ToString(row.Cells[1].Value)), functions.Val(Convert.ToString(row.Cells[2].Value)), row.Tag.ToString());
                }
                // The invoice and its visit then owe what their lines still owe.
                functions.Owed(functions.ConvertToInt(functions.conn.get_value("Select v_id From v_bill Where inv_no = @0", this.id)));
                MessageBox.Show("Invoice saved.", "Invoice", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Close();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
