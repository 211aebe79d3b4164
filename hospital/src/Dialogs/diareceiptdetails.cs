/*
 * Shows the invoice lines billed on one receipt, in sl_id order, in a modal window opened from the
 * constructor, which returns only once the window closes.
 */
using System;
using System.Windows.Forms;
using hospital.Shared;

namespace hospital.Dialogs
{
    public partial class diareceiptdetails : Form
    {
        public diareceiptdetails(int r_id)
        {
            InitializeComponent();
            Text = "Receipt No. " + r_id;
            Load_Lines(r_id);
            ShowDialog();
        }

        private void Load_Lines(int r_id)
        {
            // The left join keeps lines whose ordered_by has no staff row; the name then comes
            // back null.
            string sql = "Select pay_invoice.sl_id, item, qty, FORMAT(cost, 2), Concat(sname, ' ', onames) As _by From pay_invoice Left Join staff On pay_invoice.ordered_by = staff.s_id Where pay_invoice.r_id = @0 Order By pay_invoice.sl_id Asc";
            lsvdetails.Clear();
            lsvdetails.GridLines = true;
            lsvdetails.FullRowSelect = true;
            lsvdetails.View = View.Details;
            lsvdetails.Columns.Add("", 1);
            lsvdetails.Columns.Add("ITEM", 220);
            lsvdetails.Columns.Add("QTY", 60);
            lsvdetails.Columns.Add("COST", 100);
            lsvdetails.Columns.Add("ORDERED BY", 170);
            functions.load_listview(sql, lsvdetails, r_id);
        }
    }
}
