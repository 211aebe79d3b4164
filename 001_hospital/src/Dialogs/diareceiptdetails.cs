using System;
using System.Data;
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
            try
            {
                DataTable dt = functions.conn.fetch_data(sql, r_id);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    ListViewItem item = new ListViewItem(dt.Rows[i][0].ToString());
                    item.Tag = dt.Rows[i][0].ToString();
                    for (int j = 1; j < dt.Columns.Count; j++)
                        item.SubItems.Add(dt.Rows[i][j].ToString());
                    lsvdetails.Items.Add(item);
                }
            }
            catch (Exception exc)
            {
                Console.WriteLine(exc.Message);
            }
        }
    }
}
