/*
 * Lists the patients linked to one family or company id, with each one's summed visit debt, in a
 * modal window titled with the given name; the constructor fills the list and blocks until it
 * closes.
 */
using System;
using System.Windows.Forms;
using hospital.Shared;

namespace hospital.Dialogs
{
    public partial class diafamilymembers : Form
    {
        public diafamilymembers(int id, string name, bool company)
        {
            InitializeComponent();
            Text = name;
            // company picks the column matched: (5, name, true) lists patients whose org is 5,
            // while false matches f_id.
            Load_Members(id, company ? "org" : "f_id");
            ShowDialog();
        }

        private void Load_Members(int id, string col)
        {
            // The balance is the sum of the patient's visits' debt, as in Accounts_Home's balances list.
            string sql = "Select p_id, LPAD(CONVERT(p_id, CHAR(16)),6,0) AS p_no, CONCAT(sname, ' ', onames) AS patient, sex, phone, (Select FORMAT(SUM(debt), 2) From visits Where p_id = patients.p_id) As amount From patients Where " + col + " = @0 Order By p_id Asc";
            lsvmembers.Clear();
            lsvmembers.GridLines = true;
            lsvmembers.FullRowSelect = true;
            lsvmembers.View = View.Details;
            // This 1-pixel column lines up with the query's leading p_id, so the padded number
            // falls under PATIENT ID.
            lsvmembers.Columns.Add("", 1);
            lsvmembers.Columns.Add("PATIENT ID", 100);
            lsvmembers.Columns.Add("NAME", 200);
            lsvmembers.Columns.Add("SEX", 70);
            lsvmembers.Columns.Add("PHONE NO", 110);
            lsvmembers.Columns.Add("BALANCE", 110);
            functions.load_listview(sql, lsvmembers, id);
        }
    }
}
