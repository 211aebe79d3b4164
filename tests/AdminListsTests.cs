// Admin_Home: price lists, pharmacy, staff distribution and reports.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using hospital.Administrator;
using hospital.Shared;
using Xunit;

/// <summary>
/// Drives the administrator form tab by tab: charges and procedures with their cost history,
/// pharmacy drugs and dosages, staff added to a department, and receipt reports with details,
/// printing and cancelling. Each test opens the form on one tab through OpenTab, fills controls,
/// raises handlers by name, and checks stored rows through Value and shown rows through Rows and
/// Column. Rows skips the total and count rows a list ends with. The report tests share the
/// Payments fixture and the 2020 range set by OpenReports. Dialogs such as confirmations, the new
/// category box and the add staff list are answered through Ui.Answer callbacks.
/// </summary>
public class AdminListsTests
{
    static Admin_Home OpenTab(string tab)
    {
        // The tab is switched before any field is filled, so the tab's own loading cannot
        // overwrite what the test types.
        Admin_Home f = Ui.Open<Admin_Home>(1);
        Ui.Get<TabControl>(f, "tbc").SelectedTab = Ui.Get<TabPage>(f, tab);
        return f;
    }

    static T C<T>(Form f, string name) { return Ui.Get<T>(f, name); }

    // The list's data rows (load_listview adds total and count rows tagged 0).
    static List<ListViewItem> Rows(ListView l)
    {
        // Tag.ToString() is called on each item, so every item in these lists must carry a Tag.
        return l.Items.Cast<ListViewItem>().Where(i => i.Tag.ToString() != "0").ToList();
    }

    static List<string> Column(ListView l, int col)
    {
        return Rows(l).Select(i => i.SubItems[col].Text).ToList();
    }

    static void Select(ListView l, int col, string text)
    {
        // Clearing earlier selections first leaves one selected row for handlers that read
        // SelectedItems. No handler is raised by name: later checks rely on the list's own
        // selection event to load the row's fields.
        foreach (ListViewItem i in l.SelectedItems) i.Selected = false;
        // First throws if no data row in that column has the text.
        Rows(l).First(i => i.SubItems[col].Text == text).Selected = true;
    }

    /// <summary>
    /// Returns a single value as text, so tests build one string with CONCAT to check several
    /// fields at once.
    /// </summary>
    static string Value(string sql) { return functions.conn.get_value(sql); }

    [Fact]
    public void Price_lists_add_update_delete_search_limit_and_print()
    {
        Ui.Run(() =>
        {
            Admin_Home f = OpenTab("tpaccounts");
            C<TextBox>(f, "txtapaidfor").Text = "Card fee";
            C<ComboBox>(f, "cmbapplieson").Text = "Reception";
            C<ComboBox>(f, "cmbclassa").Text = "A";
            C<TextBox>(f, "txtacost").Text = "200";
            C<CheckBox>(f, "chkataxable").Checked = true;
            Ui.Raise(f, "btnareg_Click");
            // The taxable check box is stored as 1, and the charge keeps the section it is payable
            // at.
            Assert.Equal("Card fee|Reception|1", Value("Select CONCAT(payable, '|', payable_at, '|', taxable) From payables"));
            // The cost goes to pay_cost together with the class picked in cmbclassa.
            Assert.Equal("200|A", Value("Select CONCAT(cost, '|', grp) From pay_cost"));

            C<TextBox>(f, "txtprname").Text = "X-ray chest";
            C<TextBox>(f, "txtprcode").Text = "XR1";
            C<TextBox>(f, "txtprcharge").Text = "1500";
            Ui.Raise(f, "btnprsubmit_Click");
            Assert.Equal("XR1|X-ray chest|1500|A", Value("Select CONCAT(pr_code, '|', proc, '|', cost, '|', grp) From procedures Join proc_cost Using(pr_id)"));
            // In the procedures list, column 1 is the code, column 2 the name and column 5 the
            // cost, formatted with a thousands separator and two decimals.
            Assert.Equal(new[] { "XR1|X-ray chest|1,500.00" }, Rows(C<ListView>(f, "lsvprocs")).Select(i => i.SubItems[1].Text + "|" + i.SubItems[2].Text + "|" + i.SubItems[5].Text));

            // Update: the row loads into the fields; a new name is saved.
            Select(C<ListView>(f, "lsvacharges"), 1, "Card fee");
            // Selecting the row loads its cost back into the field in the list's formatted form.
            Assert.Equal("200.00", C<TextBox>(f, "txtacost").Text);
            C<TextBox>(f, "txtapaidfor").Text = "Card fee (new)";
            // With a row selected, registering saves under that charge, and the next assert reads
            // back the new name.
            Ui.Raise(f, "btnareg_Click");
            Select(C<ListView>(f, "lsvprocs"), 1, "XR1");
            C<TextBox>(f, "txtprname").Text = "X-ray limb";
            Ui.Raise(f, "btnprsubmit_Click");
            Assert.Equal("Card fee (new)", Value("Select payable From payables"));
            Assert.Equal("X-ray limb", Value("Select proc From procedures"));

            // Search and limit (the smallest limit is 50).
            for (int i = 0; i < 55; i++) functions.conn.Execute("Insert Into payables(payable) Values(@0)", "Bed " + i);
            // Index 1 lifts the limit and shows all 56 charges (55 beds plus the card fee); index
            // 0 caps the list at 50.
            C<ComboBox>(f, "cmbLimitCharges").SelectedIndex = 1;
            Assert.Equal(56, Rows(C<ListView>(f, "lsvacharges")).Count);
            C<ComboBox>(f, "cmbLimitCharges").SelectedIndex = 0;
            Assert.Equal(50, Rows(C<ListView>(f, "lsvacharges")).Count);
            // The search matches "card" against "Card fee (new)" regardless of case, and the
            // procedure search matches "xr1" to the code XR1.
            C<TextBox>(f, "txtSearchCharge").Text = "card";
            Assert.Equal(new[] { "Card fee (new)" }, Column(C<ListView>(f, "lsvacharges"), 1));
            C<TextBox>(f, "txtSearchPro").Text = "xr1";
            Assert.Single(Rows(C<ListView>(f, "lsvprocs")));
            C<TextBox>(f, "txtSearchPro").Text = "scan";
            Assert.Empty(Rows(C<ListView>(f, "lsvprocs")));

            Assert.Contains("Card fee (new)", Ui.Printed(() => Ui.Raise(f, "btnaprint1_Click")));

            // Delete after the confirmation.
            Select(C<ListView>(f, "lsvacharges"), 1, "Card fee (new)");
            Ui.Answer(() => Ui.Raise(f, "btnadelete_Click"), Ui.Result(DialogResult.Yes));
            // The list is empty even though 55 beds remain, because the "card" search is still
            // applied.
            Assert.Empty(Rows(C<ListView>(f, "lsvacharges")));
            // Deleting marks the row as deleted rather than removing it.
            Assert.Equal("1", Value("Select deleted From payables Where payable Like 'Card%'"));
            // The procedure search is cleared first so XR1 is listed again and can be selected.
            C<TextBox>(f, "txtSearchPro").Text = "";
            Select(C<ListView>(f, "lsvprocs"), 1, "XR1");
            Ui.Answer(() => Ui.Raise(f, "btnprdel_Click"), Ui.Result(DialogResult.Yes));
            Assert.Empty(Rows(C<ListView>(f, "lsvprocs")));
        });
    }

    [Fact]
    public void A_new_cost_row_only_when_the_cost_changed()
    {
        Ui.Run(() =>
        {
            Admin_Home f = OpenTab("tpaccounts");
            // A charge registered without picking a class.
            C<TextBox>(f, "txtapaidfor").Text = "Card fee";
            C<TextBox>(f, "txtacost").Text = "1200";
            Ui.Raise(f, "btnareg_Click");
            C<TextBox>(f, "txtprname").Text = "Scan";
            C<TextBox>(f, "txtprcharge").Text = "1500";
            Ui.Raise(f, "btnprsubmit_Click");

            // Same cost: no new row.
            Select(C<ListView>(f, "lsvacharges"), 1, "Card fee");
            // Only the taxable flag changes here, so the update keeps the single cost row.
            C<CheckBox>(f, "chkataxable").Checked = true;
            Ui.Raise(f, "btnareg_Click");
            // This procedure has no code, so it is found by its name in column 2.
            Select(C<ListView>(f, "lsvprocs"), 2, "Scan");
            C<CheckBox>(f, "chkprtax").Checked = true;
            Ui.Raise(f, "btnprsubmit_Click");
            Assert.Equal("1", Value("Select taxable From payables"));
            Assert.Equal("1", Value("Select taxable From procedures"));
            Assert.Equal("1", Value("Select Count(*) From pay_cost"));
            Assert.Equal("1", Value("Select Count(*) From proc_cost"));

            // New cost: one new row, and the list shows it.
            Select(C<ListView>(f, "lsvacharges"), 1, "Card fee");
            // A changed cost adds a second history row, and the list shows only the latest cost
            // for each item.
            C<TextBox>(f, "txtacost").Text = "1300";
            Ui.Raise(f, "btnareg_Click");
            Select(C<ListView>(f, "lsvprocs"), 2, "Scan");
            C<TextBox>(f, "txtprcharge").Text = "1600";
            Ui.Raise(f, "btnprsubmit_Click");
            Assert.Equal("2", Value("Select Count(*) From pay_cost"));
            Assert.Equal("2", Value("Select Count(*) From proc_cost"));
            Assert.Equal(new[] { "1,300.00" }, Column(C<ListView>(f, "lsvacharges"), 5));
            Assert.Equal(new[] { "1,600.00" }, Column(C<ListView>(f, "lsvprocs"), 5));

            // A zero cost or an empty name saves nothing.
            C<TextBox>(f, "txtapaidfor").Text = "Free";
            C<TextBox>(f, "txtacost").Text = "0";
            Ui.Raise(f, "btnareg_Click");
            // The zero-cost charge "Free" is not saved; the count stays at the one card fee.
            Assert.Equal("1", Value("Select Count(*) From payables"));

            // Drugs: ph_dr_cost as ph_register uses it.
            functions.conn.Execute("Insert Into ph_drug_cats(cat_name) Values('Analgesics')");
            Ui.Get<TabControl>(f, "tbc").SelectedTab = Ui.Get<TabPage>(f, "tppharmacy");
            C<ComboBox>(f, "cmbpcat").Text = "Analgesics";
            C<ComboBox>(f, "cmbpdrug").Text = "Panadol";
            C<ComboBox>(f, "cmbDrugType").SelectedIndex = 0;
            C<TextBox>(f, "txtpcode").Text = "PN1";
            C<TextBox>(f, "txtpcost").Text = "5";
            Ui.Raise(f, "btnpregister_Click");
            Select(C<ListView>(f, "lsvpharmacy"), 1, "PN1");
            C<TextBox>(f, "txtpstock").Text = "40";
            // Changing only the stock updates the drug without adding a cost row; changing the
            // cost to 6 below adds a second row.
            Ui.Raise(f, "btnpregister_Click");
            Assert.Equal("40|1", Value("Select CONCAT(stock, '|', (Select Count(*) From ph_dr_cost)) From ph_mls"));
            Select(C<ListView>(f, "lsvpharmacy"), 1, "PN1");
            C<TextBox>(f, "txtpcost").Text = "6";
            Ui.Raise(f, "btnpregister_Click");
            Assert.Equal("2|6", Value("Select CONCAT(Count(*), '|', Max(cost)) From ph_dr_cost"));
        });
    }

    [Fact]
    public void Switching_panes_or_deleting_starts_a_new_entry_and_totals_keep_the_cents()
    {
        Ui.Run(() =>
        {
            Admin_Home f = OpenTab("tpaccounts");
            foreach (string cost in new[] { "1250.50", "500" })
            {
                C<TextBox>(f, "txtapaidfor").Text = "Fee " + cost;
                C<TextBox>(f, "txtacost").Text = cost;
                Ui.Raise(f, "btnareg_Click");
            }
            ListView charges = C<ListView>(f, "lsvacharges");
            Assert.Equal("1750.50", charges.Items.Cast<ListViewItem>().First(i => i.Tag.ToString() == "0").SubItems[5].Text);
            C<TextBox>(f, "txtprname").Text = "Scan";
            C<TextBox>(f, "txtprcharge").Text = "1500";
            Ui.Raise(f, "btnprsubmit_Click");

            // Charge 1 selected, then the Procedures pane: the new procedure does not overwrite procedure 1.
            Select(charges, 1, "Fee 1250.50");
            C<CheckBox>(f, "chkprocedures").Checked = true;
            C<TextBox>(f, "txtprname").Text = "MRI";
            C<TextBox>(f, "txtprcharge").Text = "3000";
            Ui.Raise(f, "btnprsubmit_Click");

            // After a delete the next entry is a new one.
            Select(C<ListView>(f, "lsvprocs"), 2, "MRI");
            Ui.Answer(() => Ui.Raise(f, "btnprdel_Click"), Ui.Result(DialogResult.Yes));
            C<TextBox>(f, "txtprname").Text = "CT";
            C<TextBox>(f, "txtprcharge").Text = "2000";
            Ui.Raise(f, "btnprsubmit_Click");
            Assert.Equal("Scan 0,MRI 1,CT 0", Value("Select Group_Concat(Concat(proc, ' ', deleted) Order By pr_id) From procedures"));
        });
    }

    [Fact]
    public void Pharmacy_category_drug_update_dosage_list_and_print()
    {
        Ui.Run(() =>
        {
            functions.conn.Execute("Insert Into ph_drug_cats(cat_name) Values('Analgesics')");
            functions.conn.Execute("Insert Into ph_drugs(cat_id, dr_name) Values(1, 'Panadol')");
            functions.conn.Execute("Insert Into ph_mls(dr_id, dr_code, mls, stock) Values(1, 'PN1', '500mg', 10)");
            Admin_Home f = OpenTab("tppharmacy");
            // Ui.Click answers the new-category dialog by filling its text box and raising its OK
            // handler.
            Ui.Answer(() => Ui.Raise(f, "lnkpnewcat_LinkClicked", new LinkLabelLinkClickedEventArgs(null)),
                Ui.Click("btnOK_Click", d => C<TextBox>(d, "txtvalue").Text = "Antibiotics"));
            ComboBox cat = C<ComboBox>(f, "cmbpcat");
            Assert.Contains("Antibiotics", cat.Items.Cast<string>());

            cat.SelectedItem = "Antibiotics";
            C<ComboBox>(f, "cmbpdrug").Text = "Amoxil";
            C<TextBox>(f, "txtpcode").Text = "AM5";
            C<TextBox>(f, "txtpmls").Text = "125mg/5ml";
            C<TextBox>(f, "txtpstock").Text = "100";
            C<TextBox>(f, "txtpcost").Text = "12.50";
            C<CheckBox>(f, "chkptaxable").Checked = true;
            // Index 1 of the drug type box is stored as LIQUID/SUSPENSION, and dtpdob supplies the
            // expiry date.
            C<ComboBox>(f, "cmbDrugType").SelectedIndex = 1;
            C<DateTimePicker>(f, "dtpdob").Value = new DateTime(2027, 6, 30);
            C<TextBox>(f, "txtOrderLevel").Text = "20";
            Ui.Raise(f, "btnpregister_Click");
            // The cost 12.50 reads back as 12.5, and the taxable box is stored as 1.
            Assert.Equal("Antibiotics|Amoxil|AM5|125mg/5ml|1|100|LIQUID/SUSPENSION|2027-06-30|20|12.5",
                Value("Select CONCAT_WS('|', cat_name, dr_name, dr_code, mls, taxable, stock, type, expiry_date, order_level, cost) From ph_mls " +
                      "Join ph_drugs Using(dr_id) Join ph_drug_cats Using(cat_id) Join ph_dr_cost Using(ml_id)"));

            // Listed by category.
            ListView list = C<ListView>(f, "lsvpharmacy");
            Assert.Equal(new[] { "AM5" }, Column(list, 1));
            cat.SelectedItem = "Analgesics";
            Assert.Equal(new[] { "PN1" }, Column(list, 1));
            // An empty category lists drugs from every category.
            cat.SelectedItem = "";
            Assert.Equal(new[] { "AM5", "PN1" }, Column(list, 1));

            // Update from the list: the row loads into the fields.
            Select(list, 1, "AM5");
            Assert.Equal("Amoxil", C<ComboBox>(f, "cmbpdrug").Text);
            Assert.Equal(1, C<ComboBox>(f, "cmbDrugType").SelectedIndex);
            Assert.Equal(new DateTime(2027, 6, 30), C<DateTimePicker>(f, "dtpdob").Value.Date);
            C<TextBox>(f, "txtpstock").Text = "80";
            C<TextBox>(f, "txtOrderLevel").Text = "15";
            // Saving with the row selected updates AM5 in place; ph_mls still has two rows.
            Ui.Raise(f, "btnpregister_Click");
            Assert.Equal("80|15|2", Value("Select CONCAT_WS('|', stock, order_level, (Select Count(*) From ph_mls)) From ph_mls Where dr_code = 'AM5'"));

            // Dosages of the selected drug.
            Select(list, 1, "AM5");
            List<string> shown = null;
            // The dosage list is read inside the callback, while the dialog is still open.
            Ui.Answer(() => Ui.Raise(f, "btnpdosage_Click"), d =>
            {
                C<TextBox>(d, "txtdosage").Text = "5ml three times a day";
                Ui.Raise(d, "btnadd_Click");
                shown = Column(C<ListView>(d, "lsvdosage"), 1);
                d.Close();
            });
            Assert.Equal(new[] { "5ml three times a day" }, shown);
            Assert.Equal("5ml three times a day", Value("Select dosage From ph_dosage Join ph_mls Using(ml_id) Where dr_code = 'AM5'"));

            Assert.Contains("Amoxil 125mg/5ml", Ui.Printed(() => Ui.Raise(f, "btnpprint1_Click")));
        });
    }

    [Fact]
    public void Pharmacy_requires_category_and_drug()
    {
        Ui.Run(() =>
        {
            Admin_Home f = OpenTab("tppharmacy");
            C<TextBox>(f, "txtpcode").Text = "X1";
            C<TextBox>(f, "txtpcost").Text = "3";
            bool dialog = false;
            // The flag stays false because, with nothing selected, no dosage dialog opens.
            Ui.Answer(() => Ui.Raise(f, "btnpdosage_Click"), d => { dialog = true; d.Close(); });
            Assert.False(dialog);
            Ui.Raise(f, "btnpregister_Click");
            // The markers stay, and so does what was typed.
            Assert.Equal("required.|X1|3", C<ErrorProvider>(f, "err").GetError(C<ComboBox>(f, "cmbpcat")) + "|" + C<TextBox>(f, "txtpcode").Text + "|" + C<TextBox>(f, "txtpcost").Text);
            // Nothing is saved: no drug, dosage row or cost row.
            Assert.Equal("0|0|0", Value("Select CONCAT_WS('|', (Select Count(*) From ph_mls), (Select Count(*) From ph_drugs), (Select Count(*) From ph_dr_cost))"));
        });
    }

    [Fact]
    public void Staff_distribution_lists_and_adds_a_user_to_a_department()
    {
        Ui.Run(() =>
        {
            functions.conn.Execute("Insert Into staff(s_id, sname, onames, sex, id_no) Values(2, 'Wanjiru', 'Mary', 'Female', '22')");
            functions.conn.Execute("Insert Into s_users(s_id, username) Values(2, 'mary')");
            Admin_Home f = OpenTab("tpstaffdist");
            // Before the add, each staff list shows a single row, and mary is not in either.
            Assert.Equal(new[] { "S1" }, Column(C<ListView>(f, "lsvrstaff"), 1));
            Assert.Equal(new[] { "S1" }, Column(C<ListView>(f, "lsvlstaff"), 1));

            List<string> offered = null;
            // Only mary is offered; a user already listed is not offered again.
            Ui.Answer(() => Ui.Raise(f, "lnkradd_staff_LinkClicked", new LinkLabelLinkClickedEventArgs(null)), d =>
            {
                ListView users = C<ListView>(d, "lsvusers");
                offered = Column(users, 4);
                Select(users, 4, "mary");
                Ui.Raise(d, "lsvusers_DoubleClick");
                d.Close();
            });
            Assert.Equal(new[] { "mary" }, offered);
            // This link adds the user to reception only: reception is 1, consult and lab 0.
            Assert.Equal("1|0|0", Value("Select CONCAT_WS('|', reception, consult, lab) From s_users Where username = 'mary'"));
            // Both sides are sorted, so the check does not depend on the list's order.
            Assert.Equal(new[] { "Wanjiru Mary", "System Administrator" }.OrderBy(s => s), Column(C<ListView>(f, "lsvrstaff"), 2).OrderBy(s => s));
        });
    }

    // Patients 1 and 12; receipts 1 and 2 in 2020, receipt 3 in 2021; X-ray and receipt 2's consultation taxable
    // (total_tax as the sale's receipt wrote it: the 16% VAT within the taxable lines).
    static void Payments()
    {
        // Receipt 1 totals 1700 (500 + 1200), and its 165.52 tax is the VAT within 1200: 1200 -
        // 1200 / 1.16. Receipt 2's 68.97 is the same sum on 500. Receipt 3 in 2021 falls outside
        // the report range.
        foreach (string sql in new[] {
            "Insert Into patients(p_id, sname, onames) Values(1, 'DOE', 'JOHN'), (12, 'ROE', 'JANE')",
            "Insert Into visits(v_id, p_id) Values(1, 1), (2, 12), (3, 1)",
            "Insert Into v_bill(b_id, v_id, item, cost, tax) Values(1, 1, 'Consultation', 500, 'B'), (2, 1, 'X-ray', 1200, 'A'), (3, 2, 'Consultation', 500, 'A'), (4, 3, 'Lab test', 300, 'B')",
            "Insert Into pay_receipt(r_id, p_id, v_id, total_amount, total_tax, issued, mode, code, s_id, _date) Values" +
            "(1, '1', 1, 1700, 165.52, 1700, 'Cash', '', 1, '2020-03-01 10:00'), (2, '12', 2, 500, 68.97, 500, 'M-Pesa', 'QX1', 1, '2020-06-01 10:00'), (3, '1', 3, 300, 0, 300, 'Cash', '', 1, '2021-02-01 10:00')",
            "Insert Into pay_invoice(r_id, item, qty, cost, ordered_by, v_id, bill_id, _date) Values" +
            "(1, 'Consultation', 1, 500, 1, 1, 1, '2020-03-01 10:00'), (1, 'X-ray', 1, 1200, 1, 1, 2, '2020-03-01 10:00'), " +
            "(2, 'Consultation', 1, 500, 1, 2, 3, '2020-06-01 10:00'), (3, 'Lab test', 1, 300, 1, 3, 4, '2021-02-01 10:00')" })
            Assert.True(functions.conn.Execute(sql), sql);
    }

    static Admin_Home OpenReports()
    {
        Payments();
        Admin_Home f = OpenTab("tpreports");
        // The range runs to 23:59 on 31 December 2020, so receipts 1 and 2 are in and receipt 3 is
        // out.
        C<DateTimePicker>(f, "dtpreportsfrom").Value = new DateTime(2020, 1, 1);
        C<DateTimePicker>(f, "dtpreportsto").Value = new DateTime(2020, 12, 31, 23, 59, 0);
        Ui.Raise(f, "btnreports_Click");
        return f;
    }

    [Fact]
    public void Reports_list_details_print_and_cancel_receipts()
    {
        Ui.Run(() =>
        {
            Admin_Home f = OpenReports();
            ListView list = C<ListView>(f, "lsvreports");
            // The default view lists bill lines from both 2020 receipts; they are sorted here
            // because the list order is not checked.
            Assert.Equal(new[] { "Consultation", "Consultation", "X-ray" }, Column(list, 3).OrderBy(s => s));
            Assert.Contains("X-ray", Ui.Printed(() => Ui.Raise(f, "btnreportsprint_Click")));

            C<CheckBox>(f, "chkreceipts").Checked = true;
            // Receipts are listed newest first. Column 10 joins the mode and code for M-Pesa, and
            // shows nothing for receipt 1's cash payment with its empty code.
            Assert.Equal(new[] { "2|ROE JANE|500.00|M-Pesa - QX1", "1|DOE JOHN|1,700.00|" },
                Rows(list).Select(i => i.SubItems[2].Text + "|" + i.SubItems[3].Text + "|" + i.SubItems[4].Text + "|" + i.SubItems[10].Text));

            // Column 2 holds the receipt number in this view.
            Select(list, 2, "1");
            List<string> lines = null;
            Ui.Answer(() => Ui.Raise(f, "lsvreports_DoubleClick"), d =>
            {
                lines = Rows(C<ListView>(d, "lsvdetails")).Select(i => i.SubItems[1].Text + "|" + i.SubItems[3].Text).ToList();
                d.Close();
            });
            Assert.Equal(new[] { "Consultation|500.00", "X-ray|1,200.00" }, lines);

            Assert.Contains("DOE JOHN", Ui.Printed(() => Ui.Raise(f, "printToolStripMenuItem1_Click")));

            Ui.Answer(() => Ui.Raise(f, "cancelReceiptToolStripMenuItem_Click"), Ui.Result(DialogResult.Yes));
            Assert.Equal("Cancel receipt number 1?", Ui.Messages.Last());
            // Both the receipt and its invoice lines are deleted, and the list reloads without it.
            Assert.Equal("0|0", Value("Select CONCAT((Select Count(*) From pay_receipt Where r_id = 1), '|', (Select Count(*) From pay_invoice Where r_id = 1))"));
            Assert.Equal(new[] { "2" }, Column(list, 2));
        });
    }

    [Fact]
    public void Cancelling_a_receipt_needs_the_right_and_the_confirmation()
    {
        Ui.Run(() =>
        {
            // The right is removed before the form opens, so the denial comes before any
            // confirmation: Messages holds only that text.
            functions.conn.Execute("Update s_users Set cancel_receipt = 0");
            Admin_Home f = OpenReports();
            C<CheckBox>(f, "chkreceipts").Checked = true;
            Select(C<ListView>(f, "lsvreports"), 2, "1");
            Ui.Answer(() => Ui.Raise(f, "cancelReceiptToolStripMenuItem_Click"), Ui.Result(DialogResult.Yes));
            Assert.Equal(new[] { "Sorry, access denied." }, Ui.Messages);

            functions.conn.Execute("Update s_users Set cancel_receipt = 1");
            // The right comes back only after the session variables are reloaded; answering No
            // then leaves every row in place.
            functions.load_common_variables(1, true);
            Ui.Answer(() => Ui.Raise(f, "cancelReceiptToolStripMenuItem_Click"), Ui.Result(DialogResult.No));
            Assert.Equal("3|4", Value("Select CONCAT((Select Count(*) From pay_receipt), '|', (Select Count(*) From pay_invoice))"));
        });
    }

    [Fact]
    public void A_reprinted_receipt_shows_its_own_number_and_vat_and_changes_no_receipt()
    {
        Ui.Run(() =>
        {
            Admin_Home f = OpenReports();
            // The session's receipt number is set to another receipt, so the printout must show
            // receipt 1's own number.
            functions.payment_receipt_no = 2;   // as after a sale at Accounts in this session
            C<CheckBox>(f, "chkreceipts").Checked = true;
            Select(C<ListView>(f, "lsvreports"), 2, "1");
            string text = Ui.Printed(() => Ui.Raise(f, "printToolStripMenuItem1_Click"));
            Assert.Contains("Receipt # 1 ", text);
            // 1034.48 is 1200 / 1.16, and 165.52 is the rest of the 1200.
            Assert.Matches(@"1034\.48\s+165\.52", text);   // 1,200 with its VAT: 1,034.48 and 16% of it
            // Printing must leave every stored total_tax unchanged.
            Assert.Equal("165.52|68.97|0", Value("Select GROUP_CONCAT(total_tax Order By r_id SEPARATOR '|') From pay_receipt"));

            // Printed from its preview, the receipt is drawn twice and still counts its VAT once.
            functions.print_option = 3;
            Assert.Matches(@"1034\.48\s+165\.52", Ui.Printed(() => Ui.Answer(() => Ui.Raise(f, "printToolStripMenuItem1_Click"), Ui.PreviewThenPrint)));
            Assert.Equal("165.52", Value("Select total_tax From pay_receipt Where r_id = 1"));
        });
    }

    [Fact]
    public void Report_filters_by_item_and_by_patient()
    {
        Ui.Run(() =>
        {
            Admin_Home f = OpenReports();
            ListView list = C<ListView>(f, "lsvreports");
            // Typing "ray" narrows the list to the X-ray line.
            C<TextBox>(f, "txtreports").Text = "ray";
            Assert.Equal(new[] { "X-ray" }, Column(list, 3));
            // Choosing an item in the combo clears the typed search and filters by that item.
            C<ComboBox>(f, "cmbreports").SelectedItem = "Consultation";
            Assert.Equal("", C<TextBox>(f, "txtreports").Text);
            Assert.Equal(new[] { "Consultation", "Consultation" }, Column(list, 3));
            C<ComboBox>(f, "cmbreports").SelectedItem = "";

            // Patient 1 only, not patient 12.
            Ui.Answer(() => Ui.Raise(f, "btnp_Click"), d =>
            {
                Select(C<ListView>(d, "lsvsearch"), 2, "DOE JOHN");
                Ui.Raise(d, "lsvsearch_DoubleClick");
            });
            Assert.Contains("DOE JOHN", C<Label>(f, "lblpatient").Text);
            // Both lines belong to receipt 1, DOE JOHN's only receipt in 2020. The receipt view
            // then shows that single receipt.
            Assert.Equal(new[] { "1", "1" }, Column(list, 2));
            C<CheckBox>(f, "chkreceipts").Checked = true;
            Assert.Equal(new[] { "DOE JOHN" }, Column(list, 3));
        });
    }
}
