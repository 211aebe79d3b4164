/*
 * Records one appointment for a patient id in a modal form that the constructor opens itself, so
 * the caller's new expression returns only after it closes. Save joins the chosen date with the
 * chosen clock time and inserts a row with flag 0; the procedure link appends text that diaprocs
 * leaves in the shared functions.pass_value.
 */
using System;
using System.Windows.Forms;
using hospital.Shared;

namespace hospital.Dialogs
{
    public partial class diaappointment : Form
    {
        private int p_id;

        public diaappointment(int p_id, string name, DateTime date)
        {
            this.p_id = p_id;
            // Must run before the label and date picker are filled, since those controls do not
            // exist until it does.
            InitializeComponent();
            lblname.Text = name;
            dtpdate.Value = date;
            this.ShowDialog();
        }

        private void lnkproc_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // diaprocs answers the chosen procedure in pass_value and leaves it as it is when
            // closed without a choice.
            functions.pass_value = "";
            new diaprocs();
            // The first procedure goes in as is; each later one starts on a new line.
            if (functions.pass_value != "")
                txtnotes.Text += (txtnotes.Text == "" ? "" : Environment.NewLine) + functions.pass_value;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // A date picker at day D with any clock time and a time picker showing 14:30 give D at
            // 14:30:00.
            DateTime app_date = dtpdate.Value.Date + dtptime.Value.TimeOfDay;
            // When the insert reports failure the form stays open with its input kept.
            if (functions.conn.Execute("Insert Into p_apps(p_id, app_date, notes, flag) Values(@0, @1, @2, 0)", this.p_id, app_date, txtnotes.Text))
            {
                MessageBox.Show("Appointment saved.", "Appointment", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
