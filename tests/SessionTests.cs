// Sessions: moving between departments (Jump to menus, status labels, functions.Switch), log out,
// change password, Wards; the Consultation, Lab and Pharmacy windows (opened by their switch codes).
using System;
using System.Linq;
using System.Windows.Forms;
using hospital;
using hospital.Accounts;
using hospital.Administrator;
using hospital.Consultation;
using hospital.Lab;
using hospital.Pharmacy;
using hospital.Reception;
using hospital.Shared;
using Xunit;

public class SessionTests
{
    // Clicks a menu item or status label of a window, answering the modal windows it opens.
    static void Click(Form f, string item, params Action<Form>[] answers)
    {
        // PerformClick runs the item's handler synchronously inside Answer, so the modals it opens
        // get answered.
        Ui.Answer(() => Ui.Get<ToolStripItem>(f, item).PerformClick(), answers);
    }

    /// <summary>
    /// A window that is hidden still counts as closed here, since moving between departments may
    /// hide a window instead of closing it.
    /// </summary>
    static bool IsOpen(Form f) => Application.OpenForms.Cast<Form>().Contains(f) && f.Visible;

    /// <summary>
    /// Single throws unless exactly one visible window of that type exists.
    /// </summary>
    static T The<T>() where T : Form => Application.OpenForms.OfType<T>().Single(f => f.Visible);

    // Saves the password dialog per {current, new, confirm} (its message boxes need a nested Answer).
    static Action<Form> ChangePassword(params string[][] attempts)
    {
        return f =>
        {
            foreach (string[] a in attempts)
            {
                Ui.Get<TextBox>(f, "txtcurrent").Text = a[0];
                Ui.Get<TextBox>(f, "txtnew").Text = a[1];
                Ui.Get<TextBox>(f, "txtconfirm").Text = a[2];
                Ui.Answer(() => Ui.Raise(f, "btnSave_Click"));
            }
            // A successful save may have closed the dialog already, so cancel is clicked only
            // while it still shows.
            if (!f.IsDisposed && f.Visible) Ui.Raise(f, "btnCancel_Click");
        };
    }

    /// <summary>
    /// The stored value is compared with Encryptor output, because passwords are saved encrypted.
    /// </summary>
    static string Pwd() => functions.conn.get_value("Select pwd From s_users Where u_id = 1");

    [Fact]
    public void Jump_between_departments_log_out_change_password_and_wards()
    {
        Ui.Run(() =>
        {
            Admin_Home admin = Ui.Open<Admin_Home>(1);
            Click(admin, "accountsToolStripMenuItem");              // Jump to > Accounts
            Assert.False(IsOpen(admin));
            // On Accounts_Home, the unnumbered status label leads back to Administration.
            Click(The<Accounts_Home>(), "toolStripStatusLabel");    // status label Administration
            admin = The<Admin_Home>();
            Assert.Equal(1, functions.department);

            Click(admin, "changePasswordToolStripMenuItem1", ChangePassword(new[] { "1234", "s3cret", "s3cret" }));
            Assert.Equal("Password changed.", Ui.Messages.Last());
            Assert.Equal(functions.extension.Encryptor("s3cret"), Pwd());

            Click(admin, "logOutToolStripMenuItem1");                // File > Log out
            Assert.False(IsOpen(admin));
            gate g = The<gate>();                                    // the new password logs in there
            // After logging out, the old password is refused on the remaining login window.
            Ui.Login("admin", "1234", 1, g);
            Assert.Equal("Wrong username or password.", Ui.Messages.Last());
            // Department 4 is Accounts, and Login returns the gate, which is hidden after a
            // successful login.
            Assert.False(Ui.Login("admin", "s3cret", 4, g).Visible);

            Accounts_Home accounts = The<Accounts_Home>();
            Click(accounts, "wardsToolStripMenuItem");
            Assert.Equal("Sorry, the wards management interface is currently not available.", Ui.Messages.Last());
            // The Wards item only shows a message and closes Accounts; the login window is then
            // the single visible one, as The<gate> requires.
            Assert.False(IsOpen(accounts));
            The<gate>();
        });
    }

    [Fact]
    public void Each_switch_code_opens_its_window_consultation_lab_and_pharmacy_too_and_the_current_one_does_nothing()
    {
        Ui.Run(() =>
        {
            Type[] windows = { typeof(Reception_Home), typeof(Consultation_Home), typeof(Accounts_Home), typeof(Lab_Home), typeof(Pharmacy_Home) };
            int[] labels = { 1, 2, 3, 4, 6 };                        // Admin's status labels; label 5 is Wards
            for (int i = 0; i < 5; i++)
            {
                Admin_Home admin = Ui.Open<Admin_Home>(1);
                Click(admin, "toolStripStatusLabel" + labels[i]);
                Assert.False(IsOpen(admin));
                // Label i leads to department i + 2; for example, i = 4 clicks label 6, which is
                // Pharmacy, code 6.
                Assert.Equal(i + 2, functions.department);
                // Disposing the window keeps a single visible window of each type for the next
                // lookup.
                Application.OpenForms.Cast<Form>().Single(f => f.GetType() == windows[i] && f.Visible).Dispose();
            }
            Click(Ui.Open<Accounts_Home>(4), "pharmacyToolStripMenuItem");
            The<Pharmacy_Home>().Dispose();
            Click(Ui.Open<Accounts_Home>(4), "toolStripStatusLabel3");   // the current department: nothing
            Click(The<Accounts_Home>(), "administratorToolStripMenuItem");
            Click(The<Admin_Home>(), "administratorToolStripMenuItem");
            // Application.OpenForms also lists hidden forms, so this shows that the earlier
            // Accounts windows were closed, and that clicking Administrator inside Admin_Home
            // opened nothing new.
            Assert.Equal(new[] { "Admin_Home" }, Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name));
            Assert.Empty(Ui.Messages);
        });
    }

    [Fact]
    public void A_missing_right_or_unknown_code_is_refused_and_a_bad_password_change_too()
    {
        Ui.Run(() =>
        {
            // The rights are removed before Ui.Open loads user 1, so the loaded session already
            // lacks them.
            functions.conn.Execute("Update s_users Set reception = 0, pharmacy = 0 Where u_id = 1");
            Admin_Home admin = Ui.Open<Admin_Home>(1);
            Click(admin, "receptionToolStripMenuItem");
            Click(admin, "toolStripMenuItem3");                      // the second Pharmacy item
            // Code 8 matches no department.
            Ui.Answer(() => functions.Switch(8, admin));
            Assert.Equal(new[] { "Sorry, access denied.", "Sorry, access denied.", "Sorry, access denied." }, Ui.Messages);
            Assert.True(IsOpen(admin));
            Assert.Equal(1, functions.department);
            // Every refusal leaves Admin_Home as the only open form.
            Assert.Single(Application.OpenForms);

            // A wrong current password (or none), an empty new one and a mismatch are refused.
            Ui.Messages.Clear();
            // All four attempts are made in one dialog; each is refused, so the dialog stays open
            // until ChangePassword cancels it.
            Click(admin, "changePasswordToolStripMenuItem1", ChangePassword(
                new[] { "4321", "x", "x" }, new[] { "", "x", "x" }, new[] { "1234", "", "" }, new[] { "1234", "x", "y" }));
            Assert.Equal(new[] { "The current password is wrong.", "The current password is wrong.", "Please enter the new password.",
                "The new password and its confirmation do not match." }, Ui.Messages);
            // None of the refused attempts changed the stored password.
            Assert.Equal(functions.extension.Encryptor("1234"), Pwd());
        });
    }
}
