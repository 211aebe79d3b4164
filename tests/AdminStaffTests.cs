// Administrator screen: staff records, user accounts and rights, business settings, backup and reload.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using hospital;
using hospital.Administrator;
using hospital.Consultation;
using hospital.Shared;
using Xunit;

/// <summary>
/// Tests for Admin_Home that run inside Ui.Run, fire handlers by name through Ui.Raise and answer
/// any dialog a handler opens with Ui.Answer. They then check three things: database rows read
/// through Value, control text, and the texts collected in Ui.Messages.
/// </summary>
public class AdminStaffTests
{
    /// <summary>
    /// Opens the form with the given u_id, 1 by default. The delete-right test passes 2 to act as a
    /// user it has just inserted.
    /// </summary>
    static Admin_Home Admin(int u_id = 1) => Ui.Open<Admin_Home>(1, u_id);

    static void Tab(Admin_Home f, string page)
    {
        // Switching pages runs tbc_SelectedIndexChanged by name rather than relying on the setter
        // to fire it. The admin-page tests need that handler to have run before they use lsvstaff
        // or the business boxes.
        Ui.Get<TabControl>(f, "tbc").SelectedTab = Ui.Get<TabPage>(f, page);
        Ui.Raise(f, "tbc_SelectedIndexChanged");
    }

    // Selects the row whose full name is `names` as a user clicks it (again).
    static void Pick(Admin_Home f, string list, string handler, string names)
    {
        var lv = Ui.Get<ListView>(f, list);
        // Clears every selection first, so the named row ends up as the only selected item.
        foreach (ListViewItem i in lv.Items) i.Selected = false;
        // SubItems[2] holds the full name, such as "Otieno Jane". Single throws, failing the test,
        // when no row or more than one row carries that name.
        lv.Items.Cast<ListViewItem>().Single(i => i.SubItems[2].Text == names).Selected = true;
        // Once the ListView has a handle, setting Selected raises SelectedIndexChanged by itself.
        // Without a handle the handler is raised here, so it runs once in either case.
        if (!lv.IsHandleCreated) Ui.Raise(f, handler);
    }

    static void Tick(Admin_Home f, string right, bool on)
    {
        // Rights rows are found by their Tag (for example "consult" or "print"), and Cells[1] is
        // the tick box. A right that is missing, or listed twice, makes Single throw.
        Ui.Get<DataGridView>(f, "dgrRights").Rows.Cast<DataGridViewRow>()
            .Single(r => (string)r.Tag == right).Cells[1].Value = on;
    }

    static string Text(Admin_Home f, string box) => Ui.Get<Control>(f, box).Text;
    static void Set(Admin_Home f, string box, string text) => Ui.Get<Control>(f, box).Text = text;
    /// <summary>
    /// Returns the first value as a string, so counts and flags compare as "0" and "1".
    /// </summary>
    static string Value(string sql) => functions.conn.get_value(sql);

    // Logs in through the gate (to Consultation unless told); true when the gate let the user in.
    static bool Login(string username, string password, int department = 3) => !Ui.Login(username, password, department).Visible;

    // Answers a file or folder dialog (Mono's CommonDialog form keeps its dialog in `owner`): the
    // path typed in a file dialog's name box and Open pressed, or a folder chosen and OK pressed.
    static Action<Form> Choose(string path) => f =>
    {
        // The real dialog object is read out of the form's owner field; a file dialog and a folder
        // dialog are answered in different ways.
        object d = Ui.Get<object>(f, "owner");
        if (d is FolderBrowserDialog fb) { fb.SelectedPath = path; f.DialogResult = DialogResult.OK; return; }
        // The file-dialog members below are private instance members, so reflection needs
        // NonPublic with Instance. If one of them is absent, GetField or GetMethod returns null
        // and the call throws.
        const BindingFlags any = BindingFlags.NonPublic | BindingFlags.Instance;
        ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", any).GetValue(d)).Text = path;
        typeof(FileDialog).GetMethod("OnClickOpenSaveButton", any).Invoke(d, new object[] { null, EventArgs.Empty });
    };

    /// <summary>
    /// Runs print under Ui.Answer, so message boxes shown while printing get answered. The value
    /// returned by Ui.Printed is dropped, unlike the call in the business-settings test, whose text
    /// is checked.
    /// </summary>
    static void AssertPrinted(Action print) => Ui.Printed(() => Ui.Answer(print));

    /// <summary>
    /// Gives sname|onames|tel|deleted for one ID number; deleted reads 0 for a live record and 1
    /// after a delete. The ID is pasted into the SQL, and every caller passes a digit literal.
    /// </summary>
    static string StaffRow(string id_no) => Value("Select Concat(sname, '|', onames, '|', tel, '|', deleted) From staff Where id_no = '" + id_no + "'");

    [Fact]
    public void Staff_records_register_search_edit_update_delete_print_and_departments()
    {
        Ui.Run(() =>
        {
            // Registering with these five fields stores "Otieno|Jane|0700|0" and clears the form,
            // which is why txbsurname is then empty.
            Admin_Home f = Admin();
            Set(f, "txbsurname", "Otieno"); Set(f, "txbothernames", "Jane"); Set(f, "txbid", "12345678");
            Set(f, "txbphone1", "0700"); Set(f, "cmbsex", "Female");
            Ui.Answer(() => Ui.Raise(f, "btnregister_Click"));
            Assert.Equal("Otieno|Jane|0700|0", StaffRow("12345678"));
            Assert.Equal("", Text(f, "txbsurname"));

            // Checking the edit radio turns the register button into an Update button.
            Ui.Get<RadioButton>(f, "rdnedit").Checked = true;
            Assert.Equal("Update", Text(f, "btnregister"));
            Set(f, "txbsearch", "12345678");
            Ui.Raise(f, "btnSearch_Click");
            Assert.Equal("Jane", Text(f, "txbothernames"));

            // Editing takes three steps: the Edit button, a pick in lsviewstaff, and a
            // double-click that loads the record into the boxes, including the sex combo.
            Ui.Raise(f, "btnEdit_Click");
            Pick(f, "lsviewstaff", "lsviewstaff_SelectedIndexChanged", "Otieno Jane");
            Ui.Raise(f, "lsviewstaff_Doubleclick");
            Assert.Equal("Otieno", Text(f, "txbsurname"));
            Assert.Equal("Female", Text(f, "cmbsex"));
            // The ID number itself is changed. The updated row is then looked up by the new
            // number, 87654321, so the update must not key on the old ID.
            Set(f, "txbphone1", "0711"); Set(f, "txbid", "87654321");
            Ui.Answer(() => Ui.Raise(f, "btnregister_Click"));
            Assert.Equal("Otieno|Jane|0711|0", StaffRow("87654321"));
            Assert.Equal("Staff member data updated successfully", Ui.Messages.Last());

            AssertPrinted(() => Ui.Raise(f, "btnstaffprint_Click"));

            // The record is picked and loaded again, so the delete below acts on it.
            Pick(f, "lsviewstaff", "lsviewstaff_SelectedIndexChanged", "Otieno Jane");
            Ui.Raise(f, "lsviewstaff_Doubleclick");
            // The Yes answer confirms the delete. The row stays in the table with deleted set to
            // 1, but it leaves the list.
            Ui.Answer(() => Ui.Raise(f, "btnstaffdel_Click"), Ui.Result(DialogResult.Yes));
            Assert.Equal("Otieno|Jane|0711|1", StaffRow("87654321"));
            Assert.DoesNotContain(Ui.Get<ListView>(f, "lsviewstaff").Items.Cast<ListViewItem>(), i => i.SubItems[2].Text == "Otieno Jane");

            // Each link click opens a value dialog. Ui.Click types into txtvalue and presses OK
            // the first time and Cancel the second, so only "Nursing" reaches staff_dept and
            // cmbdept.
            Ui.Answer(() => Ui.Raise(f, "lnkdept_LinkClicked", new LinkLabelLinkClickedEventArgs(null)),
                Ui.Click("btnOK_Click", d => Ui.Get<TextBox>(d, "txtvalue").Text = "Nursing"));
            Ui.Answer(() => Ui.Raise(f, "lnkdept_LinkClicked", new LinkLabelLinkClickedEventArgs(null)),
                Ui.Click("btnCancel_Click", d => Ui.Get<TextBox>(d, "txtvalue").Text = "Cancelled"));
            Assert.Equal("Nursing", Value("Select Group_Concat(dept) From staff_dept"));
            Assert.Contains("Nursing", Ui.Get<ComboBox>(f, "cmbdept").Items.Cast<object>().Select(o => o.ToString()));
        });
    }

    [Fact]
    public void Staff_register_checks_required_fields_refuses_a_duplicate_ID_and_unknown_searches()
    {
        Ui.Run(() =>
        {
            Admin_Home f = Admin();
            var err = Ui.Get<ErrorProvider>(f, "err");
            // An empty form is refused: the error provider marks surname, ID and other names. The
            // exact Messages list at the end shows that no message box appears here.
            Ui.Answer(() => Ui.Raise(f, "btnregister_Click"));
            foreach (string box in new[] { "txbsurname", "txbid", "txbothernames" })
                Assert.NotEqual("", err.GetError(Ui.Get<Control>(f, box)));

            // ID "0" matches the one staff row already present, since the count stays 1, so the
            // registration is refused as a duplicate.
            Set(f, "txbsurname", "Kamau"); Set(f, "txbothernames", "John"); Set(f, "txbid", "0");
            Ui.Answer(() => Ui.Raise(f, "btnregister_Click"));
            Assert.Equal("1", Value("Select Count(*) From staff"));

            Ui.Get<RadioButton>(f, "rdnedit").Checked = true;
            // Searching an ID with no record gives the "not registered" message, the second of the
            // two in the list.
            Set(f, "txbsearch", "999");
            Ui.Answer(() => Ui.Raise(f, "btnSearch_Click"));
            Assert.Equal(new[] { "Staff member already registered", "Sorry, staff member not registered." }, Ui.Messages);
        });
    }

    [Fact]
    public void Deleting_a_staff_member_needs_the_delete_staff_right()
    {
        Ui.Run(() =>
        {
            // Adds a second staff member whose account sets only the admin and staff columns; its
            // other columns keep their table defaults.
            functions.conn.Execute("Insert Into staff(s_id, sname, onames, id_no) Values(2, 'Clerk', 'Ann', '22')");
            functions.conn.Execute("Insert Into s_users(u_id, s_id, username, admin, staff) Values(2, 2, 'ann', 1, 1)");
            Admin_Home f = Admin(2);
            Pick(f, "lsviewstaff", "lsviewstaff_SelectedIndexChanged", "System Administrator");
            Ui.Raise(f, "lsviewstaff_Doubleclick");
            // The user says Yes, yet the delete is refused. The administrator's staff row stays
            // live (deleted 0), and that member's account is still there.
            Ui.Answer(() => Ui.Raise(f, "btnstaffdel_Click"), Ui.Result(DialogResult.Yes));
            Assert.Equal("Sorry, access denied.", Ui.Messages.Single());
            Assert.Equal("0", Value("Select deleted From staff Where s_id = 1"));
            Assert.Equal("1", Value("Select Count(*) From s_users Where s_id = 1"));
        });
    }

    [Fact]
    public void User_registered_with_rights_is_updated_and_logs_in_after_a_password_reset()
    {
        Ui.Run(() =>
        {
            // A staff member with no account, so the admin page offers Register.
            functions.conn.Execute("Insert Into staff(s_id, sname, onames, id_no) Values(5, 'Wanjiru', 'Mary', '555')");
            Admin_Home f = Admin();
            Tab(f, "tpadmin");
            Pick(f, "lsvstaff", "lsvstaff_SelectedIndexChanged", "Wanjiru Mary");
            Assert.Equal("Register", Text(f, "btnReg"));
            Set(f, "txtusername", "mary");
            Tick(f, "consult", true); Tick(f, "print", true);
            Ui.Answer(() => Ui.Raise(f, "btnReg_Click"));
            // The new account stores the two ticked rights, admin 0 because it was not ticked, and
            // flag 1. Flag 1 is the state in which the locking test can still log in.
            Assert.Equal("mary|1|1|0|1", Value("Select Concat(username, '|', consult, '|', print, '|', admin, '|', flag) From s_users Where s_id = 5"));

            // Picking a member who has an account turns the button into Update and loads the
            // stored rights into the grid.
            Pick(f, "lsvstaff", "lsvstaff_SelectedIndexChanged", "Wanjiru Mary");
            Assert.Equal("Update", Text(f, "btnReg"));
            Assert.Equal(true, Ui.Get<DataGridView>(f, "dgrRights").Rows.Cast<DataGridViewRow>().Single(r => (string)r.Tag == "consult").Cells[1].Value);
            Set(f, "txtusername", "mwanjiru");
            Tick(f, "print", false);
            Ui.Answer(() => Ui.Raise(f, "btnReg_Click"));
            Assert.Equal("mwanjiru|1|0", Value("Select Concat(username, '|', consult, '|', print) From s_users Where s_id = 5"));

            // The password is first set to the encrypted "9999", so logging in with "1234"
            // afterwards can only succeed because the reset wrote that value.
            functions.conn.Execute("Update s_users Set pwd = @0 Where s_id = 5", functions.extension.Encryptor("9999"));
            Ui.Answer(() => Ui.Raise(f, "btnReset_Click"), Ui.Result(DialogResult.Yes));
            Assert.True(Login("mwanjiru", "1234"));
            // Exactly one Consultation_Home is open, the one opened by this login.
            Assert.Single(Application.OpenForms.OfType<Consultation_Home>());
        });
    }

    [Fact]
    public void Username_is_required_and_a_locked_account_cannot_log_in_until_unlocked()
    {
        Ui.Run(() =>
        {
            functions.conn.Execute("Insert Into staff(s_id, sname, onames, id_no) Values(5, 'Mutua', 'Peter', '55'), (6, 'Njeri', 'Rose', '66')");
            // Peter has a "1234" password and consult right, and his flag is left to the table
            // default. The No answer below is expected to leave that default as 1.
            functions.conn.Execute("Insert Into s_users(s_id, username, pwd, consult) Values(5, 'peter', @0, 1)", functions.extension.Encryptor("1234"));
            Admin_Home f = Admin();
            Tab(f, "tpadmin");
            Pick(f, "lsvstaff", "lsvstaff_SelectedIndexChanged", "Njeri Rose");
            // With no username typed, nothing is inserted and the user is asked for one.
            Ui.Answer(() => Ui.Raise(f, "btnReg_Click"));
            Assert.Equal("0", Value("Select Count(*) From s_users Where s_id = 6"));
            Assert.StartsWith("Please fill in the username", Ui.Messages.Last());

            var link = new LinkLabelLinkClickedEventArgs(null);
            Pick(f, "lsvstaff", "lsvstaff_SelectedIndexChanged", "Mutua Peter");
            // Answering No leaves the account as it was; answering Yes sets flag to 0, after which
            // login is refused with a "locked" message.
            Ui.Answer(() => Ui.Raise(f, "lnklock_LinkClicked", link), Ui.Result(DialogResult.No));
            Assert.Equal("1", Value("Select flag From s_users Where s_id = 5"));
            Ui.Answer(() => Ui.Raise(f, "lnklock_LinkClicked", link), Ui.Result(DialogResult.Yes));
            Assert.Equal("0", Value("Select flag From s_users Where s_id = 5"));
            Assert.False(Login("peter", "1234"));
            Assert.Contains("locked", Ui.Messages.Last());

            Pick(f, "lsvstaff", "lsvstaff_SelectedIndexChanged", "Mutua Peter");
            // Picking a locked account turns the link into an Unlock link, and confirming it lets
            // the same password log in again.
            Assert.StartsWith("Unlock", Text(f, "lnklock"));
            Ui.Answer(() => Ui.Raise(f, "lnklock_LinkClicked", link), Ui.Result(DialogResult.Yes));
            Assert.True(Login("peter", "1234"));
        });
    }

    [Fact]
    public void Business_settings_are_saved_with_print_option_VAT_display_letterhead_and_logo()
    {
        Ui.Run(() =>
        {
            // Upload copies into Application.StartupPath\Images (the build makes it beside hospital.exe;
            // under the test host it is made here and removed afterwards).
            string images = Path.Combine(Application.StartupPath, "Images");
            // Records whether this test creates the Images folder, so cleanup removes the folder
            // only in that case.
            bool made = !Directory.Exists(images);
            Directory.CreateDirectory(images);
            string png = Path.Combine(Path.GetTempPath(), "adm1-pic.png");
            using (var b = new Bitmap(4, 4)) b.Save(png, ImageFormat.Png);
            // Removes earlier copies, so the existence check below can only pass if this upload
            // wrote them.
            foreach (string old in new[] { "logo.png", "lhead.png" }) File.Delete(Path.Combine(images, old));
            try
            {
                Admin_Home f = Admin();
                Tab(f, "tpadmin");
                Ui.Answer(() => Ui.Raise(f, "btnlogo_Click"), Choose(png));
                Ui.Answer(() => Ui.Raise(f, "btnheadl_Click"), Choose(png));
                // Either source file is stored under a fixed name, logo.png or lhead.png, whatever
                // the chosen file was called.
                Assert.Equal("logo.png", Text(f, "txtlogo"));
                Assert.Equal("lhead.png", Text(f, "txtheadlogo"));
                Assert.True(File.Exists(Path.Combine(images, "logo.png")) && File.Exists(Path.Combine(images, "lhead.png")));

                Set(f, "txtname", "St. Mary's"); Set(f, "txtaddress", "Box 1"); Set(f, "txtphone", "020"); Set(f, "txtslogan", "Care");
                Set(f, "txtVAT", "V1"); Set(f, "txtPIN", "P2"); Set(f, "txt_inv_prefix", "SM"); Set(f, "txtVATpercentage", "14"); Set(f, "txtMinx", "500");
                Ui.Answer(() => Ui.Raise(f, "btnSave_Click"));
                // Saving updates the existing business row instead of adding a second one.
                Assert.Equal("1", Value("Select Count(*) From business"));
                Assert.Equal("St. Mary's|Box 1|020|Care|V1|P2|SM|lhead.png|logo.png",
                    Value("Select Concat_WS('|', name, address, phone, slogan, vat, pin, inv_prefix, l_head, logo) From business"));
                // The VAT percentage and minimum amount go to a_tax as 14 and 500. The globals
                // checked next are refreshed on save.
                Assert.Equal("14|500", Value("Select Concat(x_val, '|', min_taxable) From a_tax"));
                Assert.Equal("St. Mary's", functions.biz_name);
                Assert.Equal(14, functions.tax_rate);
                // A page under the saved logo still prints.
                Assert.Contains("STAFF RECORDS", Ui.Printed(() => Ui.Raise(f, "btnadminstprint_Click")));

                // Changing the combo and the check box saves at once, without Save. Index 2 is
                // stored as 3, and unchecking stores 0.
                Ui.Get<ComboBox>(f, "cmbprint").SelectedIndex = 2;
                Ui.Get<CheckBox>(f, "chkshowVAT").Checked = false;
                // Ordering by setting_for puts print_option before show_VAT, which gives "3|0".
                Assert.Equal("3|0", Value("Select Group_Concat(setting Order By setting_for Separator '|') From settings Where setting_for In ('print_option', 'show_VAT')"));
                Assert.Equal(3, functions.print_option);
                Assert.Equal(0, functions.show_VAT);
            }
            finally
            {
                foreach (string old in new[] { "logo.png", "lhead.png" }) File.Delete(Path.Combine(images, old));
                if (made) Directory.Delete(images, true);
                File.Delete(png);
            }
        });
    }

    [Fact]
    public void Business_settings_mark_empty_required_fields_and_the_first_save_inserts_the_row_whole()
    {
        Ui.Run(() =>
        {
            Admin_Home f = Admin();
            Tab(f, "tpadmin");
            Set(f, "txtname", ""); Set(f, "txtaddress", ""); Set(f, "txtphone", ""); Set(f, "txtslogan", "New");
            // A save with empty name, address and phone only marks the errors. It shows no message
            // and leaves the seeded row ("Test Hospital", with a null slogan that IfNull turns
            // into "") untouched.
            Ui.Answer(() => Ui.Raise(f, "btnSave_Click"));
            var err = Ui.Get<ErrorProvider>(f, "err");
            foreach (string box in new[] { "txtname", "txtaddress", "txtphone" })
                Assert.NotEqual("", err.GetError(Ui.Get<Control>(f, box)));
            Assert.Empty(Ui.Messages);
            Assert.Equal("Test Hospital|", Value("Select Concat(name, '|', IfNull(slogan, '')) From business"));

            // A new install has no business row: the first Save inserts it, invoice prefix included.
            functions.conn.Execute("Delete From business");
            // The slogan box still holds "New" from the step above, so the inserted row carries
            // it.
            Set(f, "txtname", "New"); Set(f, "txtaddress", "Box 2"); Set(f, "txtphone", "030"); Set(f, "txt_inv_prefix", "NW");
            Ui.Answer(() => Ui.Raise(f, "btnSave_Click"));
            // Group_Concat across all rows would join two rows with a comma, so this value also
            // proves that exactly one row was inserted.
            Assert.Equal("New|Box 2|030|New|NW", Value("Select Group_Concat(Concat_WS('|', name, address, phone, slogan, inv_prefix)) From business"));
        });
    }

    [Fact]
    public void Database_folder_is_backed_up_and_reloaded()
    {
        Ui.Run(() =>
        {
            Assert.True(Login("admin", "1234", 1));
            // Reads the server's live data folder, which login is expected to have copied into
            // db_path.
            string live = functions.conn.get_value("SELECT @@datadir");
            Assert.Equal(live, functions.db_path); // set at login: Backup reads db_path + db_name
            Assert.True(Directory.Exists(functions.db_path + functions.db_name));

            // The "N" format gives 32 hex digits without hyphens, a folder name unique to this
            // run.
            string root = Path.Combine(Path.GetTempPath(), "adm1-bak-" + Guid.NewGuid().ToString("N"));
            // data/hospital stands in for a data folder that holds the database folder. The backup
            // writes into bak/hospital.
            string data = Path.Combine(root, "data"), bak = Path.Combine(root, "bak"), db = Path.Combine(data, "hospital");
            Directory.CreateDirectory(db);
            Directory.CreateDirectory(bak);
            File.WriteAllText(Path.Combine(db, "staff.frm"), "one");
            File.WriteAllText(Path.Combine(db, "staff.ibd"), "two");
            // The trailing slash is needed because db_path and db_name are joined without a
            // separator.
            functions.db_path = data + "/";
            try
            {
                Admin_Home f = Application.OpenForms.OfType<Admin_Home>().Single();
                // The folder dialog's answer lands in txtbakup, which the Backup button reads.
                Ui.Answer(() => Ui.Raise(f, "btnBak_Click"), Choose(bak));
                Assert.Equal(bak, Text(f, "txtbakup"));
                Ui.Answer(() => Ui.Raise(f, "btnBackup_Click"));
                Assert.Equal("one", File.ReadAllText(Path.Combine(bak, "hospital", "staff.frm")));
                Assert.Equal("two", File.ReadAllText(Path.Combine(bak, "hospital", "staff.ibd")));

                // One file is changed and one removed, so the reload must both overwrite and
                // restore.
                File.WriteAllText(Path.Combine(db, "staff.frm"), "changed");
                File.Delete(Path.Combine(db, "staff.ibd"));
                Ui.Answer(() => Ui.Raise(f, "btnbrwsre_Click"), Choose(bak));
                Ui.Answer(() => Ui.Raise(f, "btnreload_Click"));
                Assert.Equal("one", File.ReadAllText(Path.Combine(db, "staff.frm")));
                Assert.Equal("two", File.ReadAllText(Path.Combine(db, "staff.ibd")));

                // The backup's own folder (bak/hospital, as the backup message names it) reloads too.
                File.WriteAllText(Path.Combine(db, "staff.frm"), "changed");
                // Choosing the backup's own hospital folder, rather than its parent, is accepted
                // too.
                Ui.Answer(() => Ui.Raise(f, "btnbrwsre_Click"), Choose(Path.Combine(bak, "hospital")));
                Ui.Answer(() => Ui.Raise(f, "btnreload_Click"));
                Assert.Equal("one", File.ReadAllText(Path.Combine(db, "staff.frm")));

                // A folder that does not exist makes the reload fail with "database not found".
                Set(f, "txtreload", data + "/nothing");
                Ui.Answer(() => Ui.Raise(f, "btnreload_Click"));
                Assert.StartsWith("Database successfully backed up", Ui.Messages[0]);
                // Messages keep their order: the backup notice comes first, then the two reloads
                // and the failure.
                Assert.Equal(new[] { "Database successfully reloaded.", "Database successfully reloaded.", "Reloading failed with the error: database not found." }, Ui.Messages.Skip(1));
            }
            finally { Directory.Delete(root, true); }
        });
    }

    [Fact]
    public void Reload_brings_back_the_backed_up_rows()
    {
        Ui.Run(() =>
        {
            Assert.True(Login("admin", "1234", 1));
            Admin_Home f = Application.OpenForms.OfType<Admin_Home>().Single();
            string bak = Path.Combine(Path.GetTempPath(), "adm1-reload-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(bak);
            try
            {
                // The backup folder is typed straight into txtbakup, with no dialog, and the
                // backup runs against the live data folder that login set.
                Set(f, "txtbakup", bak);
                Ui.Answer(() => Ui.Raise(f, "btnBackup_Click"));
                // This registration happens after the backup, so the reload should remove it.
                Set(f, "txbsurname", "Later"); Set(f, "txbothernames", "Staff"); Set(f, "txbid", "555");
                Ui.Answer(() => Ui.Raise(f, "btnregister_Click"));
                Assert.Equal("1", Value("Select Count(*) From staff Where id_no = '555'"));

                Set(f, "txtreload", bak);
                Ui.Answer(() => Ui.Raise(f, "btnreload_Click"));
                Assert.Equal("Database successfully reloaded.", Ui.Messages.Last());
                // Switching back to the staff page refreshes lsviewstaff from the reloaded tables.
                Tab(f, "tpstaff");
                Assert.DoesNotContain(Ui.Get<ListView>(f, "lsviewstaff").Items.Cast<ListViewItem>(), i => i.SubItems[2].Text == "Later Staff");
                Assert.Equal("0", Value("Select Count(*) From staff Where id_no = '555'"));
                // An insert that leaves s_id out still succeeds after the reload.
                Assert.True(functions.conn.Execute("Insert Into staff(sname, id_no) Values('After', '556')"));
            }
            finally { Directory.Delete(bak, true); }
        });
    }
}
