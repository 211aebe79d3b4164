using System;
using System.Data;
using System.Windows.Forms;
using hospital.Shared;

namespace hospital.Dialogs
{
    /// <summary>
    /// Finds patients by name or number and shows itself from the constructor. With visits false
    /// a double-click answers the patient's p_id in functions.pass_value; with visits true the
    /// list holds the patients' visits and a double-click answers the v_id. Closing without a
    /// choice answers "".
    /// </summary>
    public partial class diasearch : Form
    {
        private bool visits;

        public diasearch(bool visits)
        {
            this.visits = visits;
            functions.pass_value = "";
            InitializeComponent();
            Search();
            this.ShowDialog();
        }

        /// <summary>
        /// Fills the list with the matches of the search box; the first column of each query is
        /// the id answered, kept in the item's Tag.
        /// </summary>
        private void Search()
        {
            try
            {
                DataTable dt;
                lsvsearch.Clear();
                if (visits)
                {
                    lsvsearch.Columns.Add("VISIT NO.", 80);
                    lsvsearch.Columns.Add("DATE", 100);
                    lsvsearch.Columns.Add("NAME", 220);
                    lsvsearch.Columns.Add("DEBT", 100, HorizontalAlignment.Right);
                    dt = functions.conn.fetch_data("Select visits.v_id, DATE_FORMAT(visits.v_date, '%d-%m-%Y') As v_date, CONCAT(patients.sname, ' ', patients.onames) AS patient, FORMAT(visits.debt, 2) As debt "
                        + "From visits Left Join patients On visits.p_id = patients.p_id "
                        + "Where patients.sname Like @0 Or patients.onames Like @0 Or patients.p_id Like @0 Order By visits.v_date Desc LIMIT 100", "%" + txtsearch.Text.Trim() + "%");
                }
                else
                {
                    lsvsearch.Columns.Add("", 1);
                    lsvsearch.Columns.Add("NO.", 80);
                    lsvsearch.Columns.Add("NAME", 220);
                    lsvsearch.Columns.Add("SEX", 70);
                    lsvsearch.Columns.Add("PHONE", 120);
                    dt = functions.conn.fetch_data("Select p_id, LPAD(CONVERT(p_id, CHAR(16)),6,0) AS p_no, CONCAT(sname, ' ', onames) AS patient, sex, phone From patients "
                        + "Where sname Like @0 Or onames Like @0 Or p_id Like @0 Order By sname Asc LIMIT 100", "%" + txtsearch.Text.Trim() + "%");
                }
                foreach (DataRow r in dt.Rows)
                {
                    ListViewItem item = new ListViewItem(r[0].ToString());
                    item.Tag = r[0].ToString();
                    for (int j = 1; j < dt.Columns.Count; j++) item.SubItems.Add(r[j].ToString());
                    lsvsearch.Items.Add(item);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        private void txtsearch_TextChanged(object sender, EventArgs e)
        {
            Search();
        }

        private void lsvsearch_DoubleClick(object sender, EventArgs e)
        {
            foreach (ListViewItem item in lsvsearch.SelectedItems)
            {
                functions.pass_value = item.Tag.ToString();
                Close();
            }
        }
    }
}
