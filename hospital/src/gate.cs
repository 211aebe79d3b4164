using hospital.Shared;
using System;
using System.Data;
using System.Windows.Forms;

namespace hospital
{
    // The login window. The first one runs the application and is only hidden after a login;
    // functions.Close_Interface opens a new one on each log out.
    public partial class gate : Form
    {
        public gate()
        {
            InitializeComponent();
            cmbdept.SelectedIndex = 0;
        }

        private void btnlogin_Click(object sender, EventArgs e)
        {
            err.SetError(txtusername, "");
            err.SetError(txtpassword, "");
            if (txtusername.Text == "")
            {
                err.SetError(txtusername, "Please enter your username.");
                return;
            }
            if (txtpassword.Text == "")
            {
                err.SetError(txtpassword, "Please enter your password.");
                return;
            }

            DataTable dt = functions.conn.fetch_data("Select u_id, flag From s_users Where username = @0 And pwd = @1",
                txtusername.Text, functions.extension.Encryptor(txtpassword.Text));
            if (dt.Rows.Count == 0)
            {
                MessageBox.Show("Wrong username or password.", "Login", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (dt.Rows[0]["flag"].ToString() == "0")
            {
                MessageBox.Show("Your account is locked. Please see the administrator.", "Login", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            functions.pass_value = "";
            if (functions.load_common_variables(int.Parse(dt.Rows[0]["u_id"].ToString()), true) == 0)
            {
                MessageBox.Show("This system is not activated. Please contact the vendor to activate it.", "Login", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (functions.pass_value != "") MessageBox.Show(functions.pass_value, "Activation", MessageBoxButtons.OK, MessageBoxIcon.Warning);

            // Backup and Reload work on the server's own data folder.
            string datadir = functions.conn.get_value("SELECT @@datadir");
            if (datadir != "") functions.db_path = datadir;

            functions.logging_in = true;
            functions.Switch(cmbdept.SelectedIndex + 1, this);
            // Switch clears logging_in only when it opened the department.
            if (!functions.logging_in) this.Hide();
            else functions.logging_in = false;
        }

        private void gate_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Switch to Wards closes this gate through Close_Interface; it is hidden instead, as the
            // first gate keeps the application running.
            if (functions.logging_in) e.Cancel = true;
        }

        private void btnexit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }
    }
}
