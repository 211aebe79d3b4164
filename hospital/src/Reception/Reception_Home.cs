/*
 * A reception form that lists upcoming appointments and prepares patient numbers. A combo box
 * picks the range: today, this week or this month. Picking a range, or closing the calendar
 * dialog, rebuilds the list view's columns and rows from a query for that range. A radio button
 * switches the patient ID box between an auto-filled next number and manual entry, and repainting
 * a panel fills that number again. The spouse button passes the typed ID and that patient's stored
 * sex to a spouse dialog.
 */
#region Using Directives

using hospital.Shared;

using System;
using System.Windows.Forms;
using mysql_db;
#endregion
namespace hospital.Reception
{
    public partial class Reception_Home : Form
    {
        public Reception_Home()
        {
            InitializeComponent();
            // Starts on index 0, which the appointment query treats as today's appointments.
            cmbthis.SelectedIndex = 0;
        }

        private void btncalendar_Click(object sender, System.EventArgs e)
        {
            // ShowDialog blocks until the calendar closes, so the list is rebuilt only afterwards.
            new hospital.Dialogs.diacalendar().ShowDialog();
            Appointments();
        }

        private void btnspouse_Click(object sender, System.EventArgs e)
        {
            int p_id = functions.ConvertToInt(txtPatientId.Text);
            // The patient ID is bound to the @0 placeholder rather than joined into the SQL text.
            new hospital.Dialogs.diaspouse(p_id, functions.conn.get_value("SELECT sex FROM patients WHERE p_id = @0", p_id));
        }
        //=================================================================

        #region Appointments and the patient number

        private void Appointments()
        {
            string strsql ="";
            // Index 0 selects today, index 1 the current week, and any other index the current
            // month. All three queries keep only rows with flag 0 and sort by appointment time.
            if(cmbthis.SelectedIndex == 0)
            {
                // LPAD shows the patient number as six digits, so 42 becomes "000042". Age is in
                // whole years since the birth date, and it is empty when dob is null.
                strsql = "Select p_apps.id, DATE_FORMAT(p_apps.app_date, '%h:%i %p'), " +
                        "LPAD(CONVERT(patients.p_id, CHAR(16)),6,0) AS p_no, CONCAT(patients.sname, ' ', patients.onames) AS patient, sex,notes, " +
                        "CONVERT(IFNULL(TIMESTAMPDIFF(YEAR, dob, CURDATE()), ''), CHAR(16)) As age, " +
                        "birth_no, patients.id_no, county, division, patients.phone, patients.email, patients.address, " +
                        "rel, CONCAT(pa_guardian.sname, ' ', pa_guardian.onames) AS guardian, pa_guardian.id_no, pa_guardian.phone, pa_guardian.email, pa_guardian.address "+
                        "From p_apps " +
                        "Left Join patients On p_apps.p_id = patients.p_id "+
                        "Left Join pa_guardian On patients.p_id = pa_guardian.p_id " +
                        "WHERE p_apps.flag = 0 " +
                        "AND DATE_FORMAT(p_apps.app_date, '%Y-%m-%d') = '" + DateTime.Today.ToString("yyyy-MM-dd") + "' Order By p_apps.app_date ASC";
            }
            else if(cmbthis.SelectedIndex == 1)
            {
                // YEARWEEK mode 3 uses Monday-start weeks, so this matches appointments in the
                // same Monday-to-Sunday week as now. The time shows the weekday, for example "Mon,
                // 09:30 AM".
                strsql = "Select p_apps.id, DATE_FORMAT(p_apps.app_date, '%a, %h:%i %p'), " +
                        "LPAD(CONVERT(patients.p_id, CHAR(16)),6,0) AS p_no, CONCAT(patients.sname, ' ', patients.onames) AS patient, sex,notes, " +
                        "CONVERT(IFNULL(TIMESTAMPDIFF(YEAR, dob, CURDATE()), ''), CHAR(16)) As age, " +
                        "birth_no, patients.id_no, county, division, patients.phone, patients.email, patients.address, " +
                        "rel, CONCAT(pa_guardian.sname, ' ', pa_guardian.onames) AS guardian, pa_guardian.id_no, pa_guardian.phone, pa_guardian.email, pa_guardian.address "+
                        "From p_apps " +
                        "Left Join patients On p_apps.p_id = patients.p_id "+
                        "Left Join pa_guardian On patients.p_id = pa_guardian.p_id " +
                        "WHERE p_apps.flag = 0 " +
                        "AND YEARWEEK(p_apps.app_date, 3) = YEARWEEK(NOW(), 3) Order By p_apps.app_date ASC";
            }
            else
            {
                // Matches on year and month text in yyyy-MM form. %D adds the day of the month
                // with an English suffix, for example "Tue 3rd, 02:15 PM".
                strsql = "Select p_apps.id, DATE_FORMAT(p_apps.app_date, '%a %D, %h:%i %p'), " +
                        "LPAD(CONVERT(patients.p_id, CHAR(16)),6,0) AS p_no, CONCAT(patients.sname, ' ', patients.onames) AS patient, sex,notes, " +
                        "CONVERT(IFNULL(TIMESTAMPDIFF(YEAR, dob, CURDATE()), ''), CHAR(16)) As age, " +
                        "birth_no, patients.id_no, county, division, patients.phone, patients.email, patients.address, " +
                        "rel, CONCAT(pa_guardian.sname, ' ', pa_guardian.onames) AS guardian, pa_guardian.id_no, pa_guardian.phone, pa_guardian.email, pa_guardian.address "+
                        "From p_apps " +
                        "Left Join patients On p_apps.p_id = patients.p_id "+
                        "Left Join pa_guardian On patients.p_id = pa_guardian.p_id " +
                        "WHERE p_apps.flag = 0 " +
                        "AND DATE_FORMAT(p_apps.app_date, '%Y-%m') = '" + DateTime.Today.ToString("yyyy-MM") + "' Order By p_apps.app_date ASC";
            }
            // Clear removes columns as well as items, so the headers are added again on each
            // reload. Their order must follow the SELECT list.
            lsvapp.Clear();
            lsvapp.GridLines = true;
            lsvapp.FullRowSelect = true;
            lsvapp.View = View.Details;
            // This column receives p_apps.id. Its width of 1 keeps the appointment id on each row
            // while it stays almost invisible.
            lsvapp.Columns.Add("", 1);
            lsvapp.Columns.Add("DAY/TIME", 140);
            lsvapp.Columns.Add("PATIENT ID", 100);
            
            lsvapp.Columns.Add("NAME", 200);
            lsvapp.Columns.Add("SEX", 80);
            lsvapp.Columns.Add("NOTES", 150);
            lsvapp.Columns.Add("AGE", 120);
            lsvapp.Columns.Add("BIRTH CERT NO", 100);
            lsvapp.Columns.Add("ID NUMBER", 100);
            lsvapp.Columns.Add("COUNTY", 80);
            lsvapp.Columns.Add("DIVISION", 80);
            lsvapp.Columns.Add("PHONE NO", 120);
            lsvapp.Columns.Add("EMAIL", 100);
            lsvapp.Columns.Add("ADDRESS", 100);
            
            
            // These six headers line up with the query's last six fields, from rel through the
            // guardian's address. They are added only when the box is ticked.
            if(chkshow_g.Checked)
            {
                lsvapp.Columns.Add("GUARDIAN", 100);
                lsvapp.Columns.Add("NAME", 130);
                lsvapp.Columns.Add("ID NUMBER", 100);
                lsvapp.Columns.Add("PHONE NO", 100);
                lsvapp.Columns.Add("EMAIL", 100);
                lsvapp.Columns.Add("ADDRESS", 100);
            }

            // Fills the rows from the chosen query into the columns just built.
            functions.load_listview(strsql, lsvapp);

        }
        private void cmbthis_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            Appointments();
        }
        private void panel2_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // Paint events can fire often. While "new" is checked, every repaint queries the
            // database for the next number again.
            if (!rdbNew.Checked) return;
            txtPatientId.Enabled = false;
            // IFNULL turns the NULL from an empty table into 1. If the highest p_id is 41, the box
            // shows 42.
            txtPatientId.Text = functions.conn.get_value("SELECT IFNULL(MAX(p_id)+1,1) FROM patients");
        }
        private void rdbNew_CheckedChanged(object sender, System.EventArgs e)
        {
            // Any exception from the lookup or the control updates is swallowed, and the box keeps
            // whatever state it had reached.
            try
            {
                if (rdbNew.Checked)
                {
                    txtPatientId.Enabled = false;
                    txtPatientId.Text = functions.conn.get_value("SELECT IFNULL(MAX(p_id)+1,1) FROM patients");
                }
                else
                {
                    // Unchecking "new" lets the user type an existing patient ID, so the suggested
                    // number is cleared.
                    txtPatientId.Enabled = true;
                    txtPatientId.Text = "";
                }
            }catch(Exception){}
        }
        #endregion
        //=================================================================
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are freed only on an explicit dispose, not during finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
