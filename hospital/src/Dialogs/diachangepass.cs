using System;
using System.Windows.Forms;

namespace hospital.Shared
{
    /// <summary>
    /// Changes the logged-in user's password and shows itself from the constructor. The current
    /// password must match the stored one through Encryptor; the new one must not be empty and
    /// must equal its confirmation.
    /// </summary>
    public partial class diachangepass : Form
    {
        public diachangepass()
        {
            InitializeComponent();
            this.ShowDialog();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                string u_id = functions.user.Rows[0]["u_id"].ToString();
                // Encryptor cannot take an empty value, so an empty current password is simply wrong.
                if (txtcurrent.Text == "" || functions.extension.Encryptor(txtcurrent.Text) != functions.conn.get_value("Select pwd From s_users Where u_id = @0", u_id))
                {
                    MessageBox.Show("The current password is wrong.", "Change password", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                if (txtnew.Text == "")
                {
                    MessageBox.Show("Please enter the new password.", "Change password", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                if (txtnew.Text != txtconfirm.Text)
                {
                    MessageBox.Show("The new password and its confirmation do not match.", "Change password", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                if (functions.conn.Execute("Update s_users Set pwd = @0 Where u_id = @1", functions.extension.Encryptor(txtnew.Text), u_id))
                {
                    MessageBox.Show("Password changed.", "Change password", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Close();
                }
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
