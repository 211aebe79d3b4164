// Accounts: the payment queue and diasale, finding a visit, invoices, balances.
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using hospital.Accounts;
using hospital.Dialogs;
using hospital.Shared;
using Xunit;

/// <summary>
/// Each test seeds rows with Sql, opens Accounts_Home and checks the form's controls and the tables
/// against strings built by Q, so a change to a column format or a stored value shows up as a
/// string mismatch.
/// </summary>
public class AccountsBillingTests
{
    /// <summary>
    /// Results come back as text, so numbers are compared as strings such as "900", and several
    /// columns are joined by Concat_ws or Group_Concat into one value before comparing.
    /// </summary>
    static string Q(string sql) => functions.conn.get_value(sql);
    static T C<T>(object f, string name) => Ui.Get<T>(f, name);
    /// <summary>
    /// The seed fails at once when Execute returns false, rather than later as a puzzling form
    /// assertion; one call may hold several statements separated by ';'.
    /// </summary>
    static void Sql(string sql) => Assert.True(functions.conn.Execute(sql));

    // Patient 1 Kamau John, visit 1 to pay with debt 900: Consultation 600 and X-ray 300.
    static Accounts_Home Seed(string more = "")
    {
        // The debt of 900 is the sum of the two lines, 600 + 300, and pay = 1 is what lists the
        // visit in the payment queue; the string ends with ';' so any extra SQL is appended as
        // further statements.
        Sql("Insert Into patients(p_id, sname, onames, sex) Values(1, 'Kamau', 'John', 'Male');" +
            "Insert Into visits(v_id, p_id, debt, pay) Values(1, 1, 900, 1);" +
            "Insert Into v_bill(v_id, item, qty, cost, ordered_by) Values(1, 'Consultation', 1, 600, 1), (1, 'X-ray', 1, 300, 1);" + more);
        return Ui.Open<Accounts_Home>(4);
    }

    // The ids of a list's rows, without the total and count rows load_listview appends (tag 0).
    static string Ids(ListView l) => string.Join(",", l.Items.Cast<ListViewItem>().Select(i => i.Tag.ToString()).Where(t => t != "0"));

    /// <summary>
    /// First throws when no row has that id, which fails the test; setting Selected alone makes the
    /// form load the visit, as the grid check right after Pick in the first test shows.
    /// </summary>
    static void Pick(ListView l, string id) => l.Items.Cast<ListViewItem>().First(i => i.Tag.ToString() == id).Selected = true;

    /// <summary>
    /// The third cell is passed through functions.Val before joining, so the expected strings hold
    /// costs as plain numbers such as 600, and that cell holds the line total, not the unit price.
    /// </summary>
    static string Grid(DataGridView g) =>
        string.Join(";", g.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + "," + r.Cells[1].Value + "," + functions.Val(r.Cells[2].Value.ToString())));

    // diasale: mode (with the code typed in the InputBox it opens), discount, amount paid, credit, then Complete.
    static Action<Form> Sale(string paid, string discount = "0", bool credit = false, int mode = 0, string code = "") => f =>
    {
        // The last message shown goes into the failure text, so a refusal box that opened instead
        // of diasale is visible in the report.
        Assert.True(f is diasale, "diasale did not open: " + Ui.Messages.LastOrDefault());
        // The mode combo is changed only for mode > 0; in the first test mode 3 with code QX71
        // ends in pay_receipt as M-Pesa|QX71.
        if (mode > 0)
            Ui.Answer(() => C<ComboBox>(f, "cmbmode").SelectedIndex = mode, Ui.Click("btnOK_Click", i => C<TextBox>(i, "txtvalue").Text = code));
        C<TextBox>(f, "txtdiscount").Text = discount;
        C<TextBox>(f, "txtpaid").Text = paid;
        C<CheckBox>(f, "chkcredit").Checked = credit;
        Ui.Raise(f, "btnComplete_Click");
    };

    static void Complete(Accounts_Home a, Action<Form> sale) => Ui.Answer(() => Ui.Raise(a, "btncomplete_Click"), sale);

    [Fact]
    public void Job12_select_a_visit_and_complete_its_payment()
    {
        Ui.Run(() =>
        {
            var a = Seed();
            var queue = C<ListView>(a, "lsvqueue");
            Assert.Equal("1", Ids(queue));
            Pick(queue, "1");
            Assert.Equal("Consultation,1,600;X-ray,1,300", Grid(C<DataGridView>(a, "dgr")));
            Assert.Equal("900", C<Label>(a, "lblBalance").Text);

            string cost = null, change = null;
            Ui.Printed(() => Complete(a, f =>
            {
                // Cost 900 less discount 100 is 800 owed; paid 1000 leaves change 1000 − 800 =
                // 200, which is what txtbalance must show.
                Sale("1000", "100", mode: 3, code: "QX71")(f);
                cost = C<TextBox>(f, "txtcost").Text;
                change = C<TextBox>(f, "txtbalance").Text;
            }));
            Assert.Equal(new[] { "900", "200" }, new[] { cost, change });
            Assert.Equal("Transaction Posted Successfully", Ui.Messages.Last());
            Assert.Equal("1|1|900|100|1000|M-Pesa|QX71", Q("Select Concat_ws('|', p_id, v_id, total_amount, discount, issued, mode, code) From pay_receipt"));
            Assert.Equal("1,Consultation,1,600,1;1,X-ray,1,300,2", Q("Select Group_Concat(Concat_ws(',', r_id, item, qty, cost, bill_id) Order By sl_id Separator ';') From pay_invoice"));
            // Cash 800 and discount 100 together cover 900, so each line is marked paid in full.
            Assert.Equal("600,300", Q("Select Group_Concat(paid Order By b_id) From v_bill"));
            // Debt 0 and pay 0 take the visit off the queue, which is why the list is empty
            // afterwards.
            Assert.Equal("0|0", Q("Select Concat_ws('|', debt, pay) From visits"));
            Assert.Equal("", Ids(queue));
        });
    }

    [Fact]
    public void Queue_shows_visits_to_pay_cleared_today_debtors_by_search_and_its_limit()
    {
        Ui.Run(() =>
        {
            // Visit 2 has no debt and is dated now, visit 3 is an old debt of 500, and visit 4 has
            // no debt and an old date, so it belongs to no list.
            var a = Seed("Insert Into patients(p_id, sname, onames) Values(2, 'Otieno', 'Mary');" +
                "Insert Into visits(v_id, p_id, debt, pay, v_date) Values(2, 2, 0, 0, NOW()), (3, 2, 500, 0, '2020-05-01'), (4, 1, 0, 0, '2020-05-01')");
            var queue = C<ListView>(a, "lsvqueue");
            Assert.Equal("1", Ids(queue));
            C<CheckBox>(a, "chkcleared").Checked = true;
            // Only visits cleared on the current date are listed: visit 4 also has no debt but is
            // excluded by its old date.
            Assert.Equal("2", Ids(queue));
            C<CheckBox>(a, "checkBox1").Checked = true;
            // With both boxes ticked the debtor list wins and visit 2 drops out; the ids are
            // sorted because the query order is not fixed.
            Assert.Equal("1,3", string.Join(",", Ids(queue).Split(',').OrderBy(x => x)));
            Assert.Equal("DEBT", queue.Columns[3].Text);
            // The search is case-insensitive on the patient's names: "otie" keeps only Otieno's
            // visit 3.
            C<TextBox>(a, "textBox1").Text = "otie";
            Assert.Equal("3", Ids(queue));
            C<CheckBox>(a, "checkBox1").Checked = false;
            C<CheckBox>(a, "chkcleared").Checked = false;

            // seq_1_to_60 yields 60 rows, giving 60 more queued visits for patient 1.
            Sql("Insert Into visits(p_id, pay) Select 1, 1 From seq_1_to_60");
            C<ComboBox>(a, "cmbPatientLimit").SelectedIndex = 1;
            // Index 1 lifts the cap, so all 1 + 60 = 61 visits are listed; index 0 caps the list
            // at 50.
            Assert.Equal(61, Ids(queue).Split(',').Length);
            C<ComboBox>(a, "cmbPatientLimit").SelectedIndex = 0;
            Assert.Equal(50, Ids(queue).Split(',').Length);
        });
    }

    [Fact]
    public void Quantity_change_and_line_removal_with_the_cancel_receipt_right()
    {
        Ui.Run(() =>
        {
            // With cancel_receipt 0, a click on the removal column (3) is refused and neither the
            // grid nor v_bill loses a line.
            Sql("Update s_users Set cancel_receipt = 0");
            var a = Seed();
            var dgr = C<DataGridView>(a, "dgr");
            Pick(C<ListView>(a, "lsvqueue"), "1");
            dgr.CurrentCell = dgr.Rows[0].Cells[3];
            Ui.Answer(() => Ui.Raise(a, "dgr_CellClick", new DataGridViewCellEventArgs(3, 0)));
            Assert.Equal("Sorry, access denied.", Ui.Messages.Single());
            Assert.Equal(2, dgr.Rows.Count);
            Assert.Equal("2", Q("Select Count(*) From v_bill"));

            // The X-ray line is 2 at 200 (100 each): its row holds the unit price, and a new quantity is kept.
            Sql("Update s_users Set cancel_receipt = 1; Update v_bill Set qty = 2, cost = 200 Where item = 'X-ray'; Update visits Set debt = 800");
            a = Ui.Open<Accounts_Home>(4);
            dgr = C<DataGridView>(a, "dgr");
            Pick(C<ListView>(a, "lsvqueue"), "1");
            dgr.CurrentCell = dgr.Rows[1].Cells[1];
            // Quantity 3 at 100 each gives a line of 300, and the debt is recomputed as 600 + 300
            // = 900; lbltoto shows two decimals while lblBalance does not.
            dgr.Rows[1].Cells[1].Value = "3";
            Assert.Equal("Consultation,1,600;X-ray,3,300", Grid(dgr));
            Assert.Equal("900.00|900", C<Label>(a, "lbltoto").Text + "|" + C<Label>(a, "lblBalance").Text);
            Assert.Equal("3 300|900", Q("Select Concat(qty, ' ', cost) From v_bill Where item = 'X-ray'") + "|" + Q("Select debt From visits"));

            // A removed line is no longer owed: the payment asks, and the receipt prints, what is left.
            dgr.CurrentCell = dgr.Rows[0].Cells[3];
            // Removing the Consultation line deletes it from v_bill and lowers the debt to the
            // X-ray line's 300.
            Ui.Raise(a, "dgr_CellClick", new DataGridViewCellEventArgs(3, 0));
            Assert.Equal("X-ray,3,300", Grid(dgr));
            Assert.Equal("300.00|300", C<Label>(a, "lbltoto").Text + "|" + C<Label>(a, "lblBalance").Text);
            Assert.Equal("X-ray|300", Q("Select Group_Concat(item) From v_bill") + "|" + Q("Select debt From visits"));
            string cost = null;
            string page = Ui.Printed(() => Complete(a, f => { cost = C<TextBox>(f, "txtcost").Text; Sale("300")(f); }), true);
            Assert.Equal("300", cost);
            Assert.Matches(@"TOTAL COST\s+300\.00", page);
            Assert.Equal("X-ray 300", Q("Select Group_Concat(Concat(item, ' ', cost)) From pay_invoice"));
        });
    }

    [Fact]
    public void Diasale_credit_then_a_second_payment_spreads_over_the_bill_lines()
    {
        Ui.Run(() =>
        {
            var a = Seed();
            var queue = C<ListView>(a, "lsvqueue");
            Pick(queue, "1");
            bool enabledShort = true, enabledCredit = false;
            Complete(a, f =>
            {
                // Paying 500 of 900 without credit leaves btnComplete disabled, and cancelling
                // writes no receipt.
                C<TextBox>(f, "txtpaid").Text = "500";
                enabledShort = C<Button>(f, "btnComplete").Enabled;
                Ui.Raise(f, "btnCancel_Click");
            });
            Assert.False(enabledShort);
            Assert.Equal("0", Q("Select Count(*) From pay_receipt"));

            Complete(a, f =>
            {
                // On credit the receipt keeps the full 900 as its total with 500 issued; the 400
                // left stays as debt and pay drops to 0.
                Sale("500", credit: true)(f);
                enabledCredit = C<Button>(f, "btnComplete").Enabled;
            });
            Assert.True(enabledCredit);
            Assert.Equal("900|500", Q("Select Concat_ws('|', total_amount, issued) From pay_receipt"));
            Assert.Equal("400|0", Q("Select Concat_ws('|', debt, pay) From visits"));
            // The 500 is spread over lines in b_id order: Consultation takes all of it, leaving
            // 100 on it and 300 on X-ray.
            Assert.Equal("Consultation 500", Q("Select Group_Concat(Concat(item, ' ', cost)) From pay_invoice"));
            Assert.Equal("500,0", Q("Select Group_Concat(paid Order By b_id) From v_bill"));

            // The visit left the queue (pay = 0) and is found among the debtors.
            C<CheckBox>(a, "checkBox1").Checked = true;
            C<TextBox>(a, "textBox1").Text = "Kamau";
            Pick(queue, "1");
            Assert.Equal("400", C<Label>(a, "lblBalance").Text);
            Complete(a, Sale("400"));
            // Receipt 2 pays the 400 left: 100 finishes Consultation and 300 pays X-ray.
            Assert.Equal("2:Consultation 100;2:X-ray 300", Q("Select Group_Concat(Concat(r_id, ':', item, ' ', cost) Order By sl_id Separator ';') From pay_invoice Where r_id = 2"));
            Assert.Equal("600,300", Q("Select Group_Concat(paid Order By b_id) From v_bill"));
            Assert.Equal("0", Q("Select debt From visits"));

            // Nothing left to pay; with no visit chosen the payment is refused.
            Ui.Answer(() => Ui.Raise(a, "btncomplete_Click"));
            Sql("Update visits Set debt = 50");
            C<TextBox>(a, "textBox1").Text = "Kam";
            Pick(queue, "1");
            Ui.Raise(a, "btncancel_Click");
            Ui.Answer(() => Ui.Raise(a, "btncomplete_Click"));
            Assert.Equal(new[] { "This Bill Has No Balance", "SELECT PATIENT TO CONTINUE" }, Ui.Messages.Skip(Ui.Messages.Count - 2));
            // Neither refused click writes a receipt, so the count stays at 2.
            Assert.Equal("2", Q("Select Count(*) From pay_receipt"));
        });
    }

    /// <summary>
    /// The search text is typed before the pick, as the list is refilled from it and the row must
    /// already be listed.
    /// </summary>
    static Action<Form> FindVisit(string search, string v_id) => f =>
    {
        C<TextBox>(f, "txtsearch").Text = search;
        Pick(C<ListView>(f, "lsvsearch"), v_id);
        Ui.Raise(f, "lsvsearch_DoubleClick");
    };

    [Fact]
    public void Job13_find_a_visit_by_patient_and_load_its_bill()
    {
        Ui.Run(() =>
        {
            var a = Seed("Insert Into patients(p_id, sname, onames) Values(2, 'Otieno', 'Mary'); Insert Into visits(v_id, p_id, pay) Values(2, 2, 1)");
            string found = null;
            // Visit 2 is queued for Otieno, yet "kam" finds only Kamau's visit 1.
            Ui.Answer(() => Ui.Raise(a, "btnsearch_Click"), f => { C<TextBox>(f, "txtsearch").Text = "kam"; found = Ids(C<ListView>(f, "lsvsearch")); FindVisit("kam", "1")(f); });
            Assert.Equal("1", found);
            // The patient id is padded to six digits and the name is shown in upper case.
            Assert.Equal("000001 :: KAMAU JOHN", C<Label>(a, "lblname").Text);
            Assert.Equal("Consultation,1,600;X-ray,1,300", Grid(C<DataGridView>(a, "dgr")));
        });
    }

    [Fact]
    public void Find_visit_after_another_selection_invoices_and_pays_the_found_visit()
    {
        Ui.Run(() =>
        {
            var a = Seed("Insert Into patients(p_id, sname, onames) Values(2, 'Otieno', 'Mary');" +
                "Insert Into visits(v_id, p_id, debt, pay, v_date) Values(2, 2, 450, 1, '2026-03-04'), (3, 2, 300, 1, NOW());" +
                "Insert Into v_bill(v_id, item, qty, cost, ordered_by) Values(2, 'Dressing', 3, 450, 1), (3, 'Lab test', 1, 300, 1)");
            var queue = C<ListView>(a, "lsvqueue");
            Pick(queue, "1");
            // The visit found replaces the one picked from the queue, so the grid holds only visit
            // 2's line.
            Ui.Answer(() => Ui.Raise(a, "btnsearch_Click"), FindVisit("Otieno", "2"));
            Assert.Equal("Dressing,3,450", Grid(C<DataGridView>(a, "dgr")));
            // The visit date is shown day first, and the invoice label stays empty until an
            // invoice exists.
            Assert.Equal("450|04-03-2026|", C<Label>(a, "lblBalance").Text + "|" + C<Label>(a, "lblVisitDate").Text + "|" + C<Label>(a, "lblInvoiceNo").Text);
            Ui.Answer(() => Ui.Raise(a, "btninvoice_Click"), Ui.Result(DialogResult.Yes));
            Assert.Equal("1|2|450", Q("Select Concat_ws('|', id, p_id, val) From invoices"));

            // The invoiced visit selected, its payment and bill cancelled: the visit found next is paid as itself.
            C<CheckBox>(a, "checkBox1").Checked = true;
            C<TextBox>(a, "textBox1").Text = "Otieno";
            Pick(queue, "2");
            // The picked visit now shows invoice 1.
            Assert.Equal("1", C<Label>(a, "lblInvoiceNo").Text);
            Complete(a, f => Ui.Raise(f, "btnCancel_Click"));
            Ui.Raise(a, "btncancel_Click");
            Ui.Answer(() => Ui.Raise(a, "btnsearch_Click"), FindVisit("Otieno", "3"));
            Ui.Printed(() => Complete(a, Sale("300")));
            // Paying visit 3 leaves invoice 1 at 450 and gives its line inv_no 0, so the payment
            // is booked to the visit found and not to the invoiced visit picked earlier.
            Assert.Equal("450", Q("Select val From invoices"));
            Assert.Equal("2|Lab test 300 0", Q("Select Concat(p_id, '|', Group_Concat(Concat(item, ' ', cost, ' ', inv_no))) From pay_invoice Left Join pay_receipt On pay_invoice.r_id = pay_receipt.r_id"));
            Assert.Equal("900,450,0", Q("Select Group_Concat(debt Order By v_id) From visits"));
        });
    }

    [Fact]
    public void Job14_invoice_a_bill_then_claim_number_edit_and_delete_it()
    {
        Ui.Run(() =>
        {
            var a = Seed();
            Pick(C<ListView>(a, "lsvqueue"), "1");
            Ui.Answer(() => Ui.Raise(a, "btninvoice_Click"), Ui.Result(DialogResult.Yes));
            // The invoice takes the visit's debt of 900 and the patient's name in upper case; both
            // lines get inv_no 1, and pay 0 takes the visit off the queue.
            Assert.Equal("1|1|KAMAU JOHN|900", Q("Select Concat_ws('|', id, p_id, _to, val) From invoices"));
            Assert.Equal("1,1", Q("Select Group_Concat(inv_no) From v_bill"));
            Assert.Equal("0", Q("Select pay From visits"));
            Assert.Equal("Invoice generated and saved.", Ui.Messages.Last());

            string listed = null, owed = null;
            Ui.Answer(() => Ui.Raise(a, "btnbill_Click"), inv =>
            {
                var l = C<ListView>(inv, "lsvinvoices");
                Pick(l, "1");
                Ui.Answer(() => Ui.Raise(inv, "receToolStripMenuItem_Click"), Ui.Click("btnOK_Click", i => C<TextBox>(i, "txtvalue").Text = "CLM-9"));
                Ui.Answer(() => Ui.Raise(inv, "editInvoiceToolStripMenuItem_Click"), e =>
                {
                    C<TextBox>(e, "txtto").Text = "Jubilee Insurance";
                    C<DataGridView>(e, "dgr").Rows[1].Cells[1].Value = "2";
                    // The X-ray line set to 640 makes the invoice 600 + 640 = 1240, and the
                    // visit's debt follows it to 1240.
                    C<DataGridView>(e, "dgr").Rows[1].Cells[2].Value = "640";
                    Ui.Answer(() => Ui.Raise(e, "btnSave_Click"));
                });
                owed = Q("Select val From invoices") + "|" + Q("Select debt From visits");
                // Skip(1).Take(4) reads the four columns after the first.
                listed = string.Join("|", l.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(1).Take(4).Select(s => s.Text));
                Pick(l, "1");
                Ui.Answer(() => Ui.Raise(inv, "deleteToolStripMenuItem_Click"), Ui.Result(DialogResult.Yes));
                inv.Close();
            });
            Assert.Equal("1|Jubilee Insurance|CLM-9|1240", listed);
            Assert.Equal("1240|1240", owed);
            Assert.Contains("Invoice saved.", Ui.Messages);
            Assert.Equal("0", Q("Select Count(*) From invoices"));
            // Deleting the invoice removes it, clears inv_no from its lines and leaves the visit's
            // debt at 0.
            Assert.Equal("0", Q("Select Count(*) From v_bill Where inv_no = 1"));
            Assert.Equal("0", Q("Select debt From visits"));
        });
    }

    [Fact]
    public void Invoicing_refusals_and_paying_an_invoice_lowers_its_balance()
    {
        Ui.Run(() =>
        {
            // Visit 2 has a line but no debt, so it counts as fully paid; visit 3 has debt 70 but
            // no lines to invoice.
            var a = Seed("Insert Into visits(v_id, p_id, debt, pay) Values(2, 1, 0, 1), (3, 1, 70, 1);" +
                "Insert Into v_bill(v_id, item, cost) Values(2, 'Card', 50)");
            var queue = C<ListView>(a, "lsvqueue");
            Ui.Answer(() => Ui.Raise(a, "btninvoice_Click"));
            Pick(queue, "3");
            Ui.Answer(() => Ui.Raise(a, "btninvoice_Click"));
            Pick(queue, "2");
            Ui.Answer(() => Ui.Raise(a, "btninvoice_Click"));
            Pick(queue, "1");
            Ui.Answer(() => Ui.Raise(a, "btninvoice_Click"), Ui.Result(DialogResult.No));
            // The three refusals come in click order; answering No to visit 1 writes no invoice.
            Assert.Equal(new[] { "Select patient to continue", "No invoice items hence cannot invoice", "This bill is fully paid hence cannot be invoiced" }, Ui.Messages.Take(3));
            Assert.Equal("0", Q("Select Count(*) From invoices"));

            Ui.Answer(() => Ui.Raise(a, "btninvoice_Click"), Ui.Result(DialogResult.Yes));
            C<CheckBox>(a, "checkBox1").Checked = true;
            Pick(queue, "1");
            Assert.Equal("1", C<Label>(a, "lblInvoiceNo").Text);
            // Once a visit has an invoice number the invoice button is disabled, so it cannot be
            // invoiced twice.
            Assert.False(C<Button>(a, "btninvoice").Enabled);
            Ui.Printed(() => Complete(a, Sale("300", credit: true)));
            // A credit payment of 300 lowers both the invoice and the visit from 900 to 600, and
            // its pay_invoice rows carry inv_no 1.
            Assert.Equal("600", Q("Select val From invoices Where id = 1"));
            Assert.Equal("600", Q("Select debt From visits Where v_id = 1"));
            Assert.Equal("1", Q("Select Group_Concat(Distinct inv_no) From pay_invoice"));
        });
    }

    [Fact]
    public void Job15_balances_by_patient_family_company_members_and_printing()
    {
        Ui.Run(() =>
        {
            // Patients 1 and 2 form family 1, patient 2 alone belongs to company 1, and patient 3
            // owes nothing.
            var a = Seed("Insert Into family(f_id, f_name) Values(1, 'Kamau Family'); Insert Into org_s(or_id, or_name) Values(1, 'Jubilee');" +
                "Insert Into patients(p_id, sname, onames, f_id, org) Values(2, 'Kamau', 'Jane', 1, 1), (3, 'Otieno', 'Mary', 0, 0);" +
                "Update patients Set f_id = 1 Where p_id = 1;" +
                "Insert Into visits(v_id, p_id, debt) Values(2, 2, 250), (3, 3, 0);" +
                "Update v_bill Set inv_no = 1; Insert Into invoices(id, p_id, _to, val) Values(1, 1, 'KAMAU JOHN', 900)");
            Ui.Raise(a, "tsacc_Click");
            var acc = C<ListView>(a, "lsvaccounts");
            // Only patients with a balance are listed, so patient 3 is left out until zero
            // balances are asked for.
            Assert.Equal("1,2", Ids(acc));
            Assert.Equal("900.00", acc.Items[0].SubItems[1].Text);
            C<TextBox>(a, "txtsearchpts").Text = "jane";
            Assert.Equal("2", Ids(acc));
            C<CheckBox>(a, "chkZeroBalances").Checked = true;
            C<TextBox>(a, "txtsearchpts").Text = "";
            Assert.Equal("3", Ids(acc));
            C<CheckBox>(a, "chkZeroBalances").Checked = false;

            Pick(acc, "1");
            Ui.Printed(() => Ui.Raise(a, "receToolStripMenuItem_Click"));
            Ui.Printed(() => Ui.Raise(a, "btnpt1print_Click"));

            C<RadioButton>(a, "rdbfamilies").Checked = true;
            Assert.Equal("1", Ids(acc));
            // The family total is 900 + 250 = 1,150.00, shown with a thousands separator, over 2
            // members.
            Assert.Equal("1,150.00|Kamau Family|2", string.Join("|", acc.Items[0].SubItems[1].Text, acc.Items[0].SubItems[3].Text, acc.Items[0].SubItems[4].Text));
            Pick(acc, "1");
            string title = null, members = null;
            Ui.Answer(() => Ui.Raise(a, "lsvaccounts_DoubleClick"), f =>
            {
                title = f.Text;
                members = string.Join(";", C<ListView>(f, "lsvmembers").Items.Cast<ListViewItem>().Where(i => i.Tag.ToString() != "0").Select(i => i.SubItems[2].Text + " " + i.SubItems[5].Text));
                f.Close();
            });
            Assert.Equal("Kamau Family", title);
            Assert.Equal("Kamau John 900.00;Kamau Jane 250.00", members);

            C<RadioButton>(a, "rdbcompanies").Checked = true;
            // The company lists only patient 2's 250.
            Assert.Equal("1|250.00|Jubilee", Ids(acc) + "|" + acc.Items[0].SubItems[1].Text + "|" + acc.Items[0].SubItems[3].Text);

            C<RadioButton>(a, "rdbpatients").Checked = true;
            // Sixty more patients, each owing 5, join patients 1 and 2 for 62 balances; index 1
            // shows all of them and index 0 caps the list at 50.
            Sql("Insert Into patients(p_id, sname) Select seq + 10, 'Many' From seq_1_to_60; Insert Into visits(p_id, debt) Select seq + 10, 5 From seq_1_to_60");
            C<ComboBox>(a, "cmbLimit").SelectedIndex = 1;
            Assert.Equal(62, Ids(acc).Split(',').Length);
            C<ComboBox>(a, "cmbLimit").SelectedIndex = 0;
            Assert.Equal(50, Ids(acc).Split(',').Length);
        });
    }
}
