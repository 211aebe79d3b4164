/*
 * Lists the users whose flag for one department is still 0 and, on a double-click, sets that flag
 * to 1 for each selected user. The constructor maps the department code to a column name, builds
 * the window, fills the list and then shows itself modally. Every query reads dept_col, so it must
 * be set before Load_Users runs.
 */
using System;
using System.Windows.Forms;
using hospital.Shared;

namespace hospital.Dialogs
{
    public partial class diaadd_depstaff : Form
    {
        private string dept_col = "";

        public diaadd_depstaff(int dept)
        {
            // The s_users column comes from this fixed mapping of the Switch codes, never from user text.
            if (dept == 2) dept_col = "reception";
            else if (dept == 3) dept_col = "consult";
            else if (dept == 4) dept_col = "accounts";
            else if (dept == 5) dept_col = "lab";
            else if (dept == 6) dept_col = "pharmacy";

            InitializeComponent();
            Text = "Add staff :: " + dept_col.ToUpper();
            Load_Users();
            // The constructor returns only after the window is closed.
            ShowDialog();
        }

        private void Load_Users()
        {
            // The first column is u_id, kept in a one-pixel-wide column; staff IDs show as S plus
            // s_id, so s_id 42 reads S42.
            string sql = "Select s_users.u_id, CONCAT('S',CONVERT(staff.s_id, CHAR(16))), Concat(sname, ' ', onames) As staff, sex, username From s_users Left Join staff On s_users.s_id = staff.s_id Where " + dept_col + " = 0 Order by staff.s_id Asc";
            lsvusers.Clear();
            lsvusers.GridLines = true;
            lsvusers.FullRowSelect = true;
            lsvusers.View = View.Details;
            lsvusers.Columns.Add("", 1);
            lsvusers.Columns.Add("Staff ID", 80);
            lsvusers.Columns.Add("Full Name", 200);
            lsvusers.Columns.Add("Gender", 80);
            lsvusers.Columns.Add("Username", 120);
            functions.load_listview(sql, lsvusers);
        }

        private void lsvusers_DoubleClick(object sender, EventArgs e)
        {
            foreach (ListViewItem itm in lsvusers.SelectedItems)
            {
                try
                {
                    // The total and count rows that load_listview adds carry the tag 0.
                    int u_id = int.Parse(itm.Tag.ToString());
                    // Returning here also skips the reload below.
                    if (u_id == 0) return;
                    // Once the flag is 1, the reload below drops this user from the list.
                    functions.conn.Execute("Update s_users Set " + dept_col + " = 1 Where u_id = @0", u_id);
                }
                catch (Exception exc)
                {
                    Console.WriteLine(exc.Message);
                }
            }
            Load_Users();
        }
    }
}
