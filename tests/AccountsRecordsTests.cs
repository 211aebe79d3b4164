// Accounts statements, records and OTC sales, and printing (Receipt, Invoice, PrintPreview).
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using hospital.Accounts;
using hospital.Shared;
using Xunit;

/// <summary>
/// Drives the accounts home form through its statements, records, OTC sales and accounts tabs,
/// checking list rows, the report viewer's data table and printed page text against the rows in
/// Data. Each test runs inside Ui.Run and opens the form through Open, which seeds the database
/// first. Handlers are raised by name, and modal dialogs are answered with callbacks given to
/// Ui.Answer. Column skips the total rows of a list, Select picks an item by its Tag, and Col and
/// Row read the viewer's report rows. A test that changes the user's rights reloads them with
/// load_common_variables before raising the guarded handler again.
/// </summary>
public class AccountsRecordsTests
{
    // Jane (insurer Jubilee) and Paul; doctor Kamau (s_id 2); invoices 1-2 now, 3 in 2000;
    // receipts 1 (Jane) and 2 (a walk-in) now, 3 (Jane) in 2000; OTC sales 1-2 now, 3 in 2000.
    const string Data =
        "Insert Into org_s(or_id,or_name) Values(1,'Jubilee'),(2,'Britam');" +
        "Insert Into staff(s_id,sname,onames) Values(2,'Kamau','Doctor');" +
        "Insert Into patients(p_id,sname,onames,sex,hmno,org) Values(1,'Otieno','Jane','Female','HM1',1),(2,'Mwangi','Paul','Male','HM2',2);" +
        "Insert Into visits(v_id,p_id,debt) Values(1,1,300),(2,2,50);" +
        "Insert Into invoices(id,p_id,val,claimno,_date) Values(1,1,1100,'CL9',NOW()),(2,2,50,'CL2',NOW()),(3,1,70,'OLD','2000-01-01');" +
        "Insert Into v_bill(b_id,v_id,item,qty,cost,ordered_by,inv_no) Values(1,1,'Consultation',1,500,2,1),(2,1,'X-ray',2,600,1,1),(3,2,'Dressing',1,50,1,2),(4,1,'Old line',1,70,1,3);" +
        "Insert Into pay_receipt(r_id,p_id,total_amount,discount,issued,mode,_date) Values(1,'1',900,100,1000,'M-PESA',NOW()),(2,'John Walker',200,0,200,'Cash',NOW()),(3,'1',80,0,80,'Cash','2000-01-01');" +
        "Insert Into pay_invoice(r_id,item,qty,cost,ordered_by) Values(1,'Consultation',1,500,2),(1,'X-ray',2,400,1),(2,'Drugs',1,200,1),(3,'Old',1,80,1);" +
        "Insert Into otc_pay_receipt(r_id,total_amount,issued,s_id,_date) Values(1,150,150,1,NOW()),(2,90,90,2,NOW()),(3,40,40,1,'2000-01-01');";

    static Accounts_Home Open()
    {
        // Seeding comes before the form opens, so the form starts over these rows. The Assert
        // stops the test at once if any insert fails, rather than letting it fail later on an
        // empty list.
        Assert.True(functions.conn.Execute(Data));
        return Ui.Open<Accounts_Home>(4);
    }

    // A list's rows without the three total rows load_listview appends (Tag "0").
    static string[] Column(ListView l, int col)
    {
        // Rows keep the list's display order, so comparing with an ordered array also checks the
        // list's sorting.
        return l.Items.Cast<ListViewItem>().Where(i => (string)i.Tag != "0").Select(i => i.SubItems[col].Text).ToArray();
    }

    static void Select(Form f, ListView l, string tag)
    {
        // Single throws unless exactly one item carries the tag, so a missing or duplicated
        // receipt number fails here.
        l.Items.Cast<ListViewItem>().Single(i => (string)i.Tag == tag).Selected = true;
        // Setting Selected is not relied on to run the form's handler, so it is raised by name.
        // Callers pass null for a dialog's list or for a list that raises the event itself.
        if (f != null) Ui.Raise(f, l.Name + "_SelectedIndexChanged");
    }

    static string[] Col(Accounts_Home acc, string col)
    {
        // The viewer must already hold a report; before any fetch ReportSource is null and reading
        // DataSource throws.
        var report = (ReportDocument)Ui.Get<CrystalReportViewer>(acc, "viewer1").ReportSource;
        return report.DataSource.Rows.Cast<DataRow>().Select(r => r[col].ToString()).ToArray();
    }

    static string Row(Accounts_Home acc, int row, params string[] cols)
    {
        // Reads the same row index from each named column and joins them with spaces. For example,
        // Row(acc, 0, "ins", "hmno") gives "Jubilee HM1" for Jane.
        return string.Join(" ", cols.Select(c => Col(acc, c)[row]));
    }

    // Picks a patient in diasearch, as a double-click does.
    static Action<Form> Pick(string p_id)
    {
        // Selecting without raising SelectedIndexChanged is enough here, because the double-click
        // handler reads the selection itself.
        return f => { Select(null, Ui.Get<ListView>(f, "lsvsearch"), p_id); Ui.Raise(f, "lsvsearch_DoubleClick"); };
    }

    static string Printed(Action print) => Ui.Printed(() => Ui.Answer(print), true);

    [Fact]
    public void Statements_of_a_patient_invoices_and_an_insurer_need_their_choice()
    {
        Ui.Run(() =>
        {
            Accounts_Home acc = Open();
            // Receipt 4 is dated 2001, outside this year, and issues 850 against the same 900
            // total and 100 discount as receipt 1. It still shows on the statement below with 900
            // credit.
            functions.conn.Execute("Insert Into pay_receipt(r_id,p_id,total_amount,discount,issued,mode,_date) Values(4,'1',900,100,850,'Cash','2001-01-01')");
            Ui.Raise(acc, "reportsToolStripMenuItem_Click");
            Ui.Answer(() => Ui.Raise(acc, "btnfetch_Click"));  // search closed without a choice
            Ui.Answer(() => Ui.Raise(acc, "btnsum_Click"));    // no insurer chosen
            // Null entries in Messages are dropped; both refusals must show their texts in this
            // order.
            Assert.Equal(new[] { "No patient selected!", "Please select the insurance company for which to generate below." }, Ui.Messages.Where(m => m != null));
            // Neither refused action leaves a report in the viewer.
            Assert.Null(Ui.Get<CrystalReportViewer>(acc, "viewer1").ReportSource);

            // The fetch picks Paul, then the link re-opens the search and picks Jane. The final
            // fetch, answered with no dialog, reports whoever was chosen last, and the label
            // confirms that is Jane.
            Ui.Answer(() => Ui.Raise(acc, "btnfetch_Click"), Pick("2"));
            Ui.Answer(() => Ui.Raise(acc, "lnkrs_LinkClicked", new LinkLabelLinkClickedEventArgs(null)), Pick("1"));
            Ui.Answer(() => Ui.Raise(acc, "btnfetch_Click"));   // no new search: Jane's statement
            Assert.Equal("Otieno Jane", Ui.Get<Label>(acc, "lblrselected").Text);
            // Bill lines newest first, then receipts (credit capped at the bill: 1000 or 850 paid on 900 - 100).
            Assert.Equal(new[] { "Old line", "X-ray", "Consultation", "Receipt #1", "Receipt #4", "Receipt #3" }, Col(acc, "_for"));
            Assert.Equal(new[] { "1", "2", "1", "", "", "" }, Col(acc, "qty"));
            Assert.Equal(new[] { "70", "600", "500", "", "", "" }, Col(acc, "cost"));
            Assert.Equal(new[] { "", "", "", "900", "900", "80" }, Col(acc, "credit"));
            // 300 is visit 1's debt from Data, repeated on every row of the statement.
            Assert.Equal(new[] { "300" }, Col(acc, "balance").Distinct());
            Assert.Equal("Jubilee HM1", Row(acc, 0, "ins", "hmno"));

            Ui.Raise(acc, "btnrinvoices_Click");             // invoices 1 and 2 (3 is from 2000)
            // OrderBy(x != "Dressing") sorts false before true, so Dressing comes first and the
            // rest follow alphabetically. This makes the check independent of the report's own row
            // order.
            Assert.Equal(new[] { "Dressing", "Consultation", "X-ray" }, Col(acc, "_for").OrderBy(x => x != "Dressing").ThenBy(x => x));
            // For the X-ray line, price 300 is its cost 600 over qty 2, and total 1100 is invoice
            // 1's val (500 + 600). The invoice number carries the configured prefix.
            Assert.Equal("Otieno Jane 300 600 1100 CL9 " + functions.inv_prefix + "1",
                Row(acc, Array.IndexOf(Col(acc, "_for"), "X-ray"), "name", "price", "cost", "total", "claimno", "inv_no"));

            // Jubilee is org 1, which covers only Jane, so Paul's invoice 2 under Britam is left
            // out as well.
            Ui.Get<ComboBox>(acc, "cmbins").SelectedItem = "Jubilee";
            Ui.Raise(acc, "btnsum_Click");
            Assert.Equal(new[] { "1" }, Col(acc, "inv_no"));          // invoice 3 is from 2000
            Assert.Equal("Otieno Jane 1100 CL9", Row(acc, 0, "patient", "amount", "claimno"));
            Assert.StartsWith("Jubilee SUMMARY - ", Col(acc, "title")[0]);
        });
    }

    [Fact]
    public void Records_list_filter_details_edit_print_and_cancel()
    {
        Ui.Run(() =>
        {
            Accounts_Home acc = Open();
            ListView list = Ui.Get<ListView>(acc, "lsvreports");
            // Column 2 of the records list holds the receipt number.
            Ui.Raise(acc, "recordsToolStripMenuItem_Click");
            Assert.Equal(new[] { "2", "1" }, Column(list, 2));     // this year's receipts, newest first
            // No button is raised: setting the radio and then the text is enough for the list to
            // refresh.
            Ui.Get<RadioButton>(acc, "rdbpat").Checked = true;
            Ui.Get<TextBox>(acc, "txtreports").Text = "Otieno";
            Assert.Equal(new[] { "1" }, Column(list, 2));
            // By doctor, Kamau (s_id 2) ordered only receipt 1's Consultation line.
            Ui.Get<RadioButton>(acc, "rdbdoc").Checked = true;
            Ui.Get<TextBox>(acc, "txtreports").Text = "Kamau";
            Assert.Equal(new[] { "1" }, Column(list, 2));
            // With invoices shown, invoice 1 is the one holding a line ordered by s_id 2.
            Ui.Get<CheckBox>(acc, "chkinvoices").Checked = true;   // invoices with a line Kamau ordered
            Assert.Equal(new[] { "1" }, Column(list, 2));
            // The text "Kamau" is still in the box, yet "all" lists both, so this mode ignores the
            // search text.
            Ui.Get<RadioButton>(acc, "rdball").Checked = true;
            Assert.Equal(new[] { "2", "1" }, Column(list, 2));
            string page = Printed(() => Ui.Raise(acc, "btnreportsprint_Click"));   // PrintPreview
            Assert.Contains("ACCOUNTS RECORDS", page);
            Assert.Contains("Otieno Jane", page);

            // Switching back to receipts comes before selecting by tag, so tag "1" is receipt 1
            // rather than invoice 1.
            Ui.Get<CheckBox>(acc, "chkreceipts").Checked = true;
            Select(acc, list, "1");
            Ui.Answer(() => Ui.Raise(acc, "viewDetailsToolStripMenuItem_Click"), f =>
            {
                // These are receipt 1's pay_invoice lines from Data.
                Assert.Equal(new[] { "Consultation", "X-ray" }, Column(Ui.Get<ListView>(f, "lsvdetails"), 1));
                f.Close();
            });
            Ui.Answer(() => Ui.Raise(acc, "editReceiptToolStripMenuItem_Click"), f =>
            {
                // The edit dialog opens with receipt 1's issued amount from Data.
                Assert.Equal("1000", Ui.Get<TextBox>(f, "txtpaid").Text);
                Ui.Get<TextBox>(f, "txtpaid").Text = "850";
                Ui.Get<TextBox>(f, "txtdiscount").Text = "50";
                Ui.Get<ComboBox>(f, "cmbmode").Text = "Cash";
                Ui.Answer(() => Ui.Raise(f, "btnsave_Click"));
            });
            Assert.Equal("850|50|Cash", functions.conn.get_value("Select Concat(issued, '|', discount, '|', mode) From pay_receipt Where r_id = 1"));
            // Column 7 shows the issued amount with two decimals, listed newest first, so receipt
            // 2 comes before the edited receipt 1.
            Assert.Equal(new[] { "200.00", "850.00" }, Column(list, 7));   // reloaded; receipt 2 unchanged

            Select(acc, list, "1");
            page = Printed(() => Ui.Raise(acc, "printToolStripMenuItem1_Click"));   // Receipt
            Assert.Contains("Otieno Jane", page);
            Assert.Contains("X-ray", page);
            // Cancelling with Yes removes the receipt row and its pay_invoice lines; the next
            // assert checks both counts are zero.
            Ui.Answer(() => Ui.Raise(acc, "cancelReceiptToolStripMenuItem_Click"), Ui.Result(DialogResult.Yes));
            Assert.Equal("0 0", functions.conn.get_value("Select Concat((Select Count(*) From pay_receipt Where r_id = 1), ' ', (Select Count(*) From pay_invoice Where r_id = 1))"));
            Assert.Equal(new[] { "2" }, Column(list, 2));

            // A receipt with no lines (a payment on credit of nothing) prints on one page.
            functions.conn.Execute("Insert Into pay_receipt(r_id,p_id,total_amount,issued,_date) Values(4,'2',50,0,NOW())");
            // Receipt 4 is inserted after the list was loaded, so the list is reloaded before it
            // can be selected.
            Ui.Raise(acc, "btnreports_Click");
            Select(acc, list, "4");
            page = Printed(() => Ui.Raise(acc, "printToolStripMenuItem1_Click"));
            Assert.Contains("Mwangi Paul", page);
            // Printed separates pages with a form feed, so exactly one '\f' means one page.
            Assert.Equal(1, page.Count(c => c == '\f'));
        });
    }

    [Fact]
    public void Cancelling_a_receipt_needs_the_right_and_a_yes()
    {
        Ui.Run(() =>
        {
            Accounts_Home acc = Open();
            ListView list = Ui.Get<ListView>(acc, "lsvreports");
            Ui.Raise(acc, "recordsToolStripMenuItem_Click");
            Select(acc, list, "2");
            // Answering No leaves receipt 2 in place and records the confirmation text.
            Ui.Answer(() => Ui.Raise(acc, "cancelReceiptToolStripMenuItem_Click"), Ui.Result(DialogResult.No));
            functions.conn.Execute("Update s_users Set cancel_receipt = 0");
            functions.load_common_variables(1, true);        // logged in again without the right
            // Without the right, the second attempt shows only the denial and never asks for
            // confirmation, even though Yes was ready.
            Ui.Answer(() => Ui.Raise(acc, "cancelReceiptToolStripMenuItem_Click"), Ui.Result(DialogResult.Yes));
            Assert.Equal(new[] { "Cancel receipt number 2?", "Sorry, access denied." }, Ui.Messages);
            Assert.Equal("1", functions.conn.get_value("Select Count(*) From pay_receipt Where r_id = 2"));
        });
    }

    [Fact]
    public void Otc_sales_of_a_date_range_searched_and_printed()
    {
        Ui.Run(() =>
        {
            Accounts_Home acc = Open();
            ListView list = Ui.Get<ListView>(acc, "lsvOtc");
            Ui.Raise(acc, "tsOtcSales_Click");
            // Column 1 of the OTC list is the sale number.
            Assert.Equal(new[] { "2", "1" }, Column(list, 1));      // sale 3 is from 2000
            // Column 9 is the seller: sale 2 was made by s_id 2, Kamau, and sale 1 by s_id 1.
            Assert.Equal(new[] { "Kamau Doctor", "System Administrator" }, Column(list, 9));
            Ui.Get<TextBox>(acc, "txtSearchOTC").Text = "Kamau";
            Assert.Equal(new[] { "2" }, Column(list, 1));
            // Moving the start date to 1999 brings in sale 3 from 2000 once the list reloads.
            // Clearing the search text then lists all three.
            Ui.Get<DateTimePicker>(acc, "dtpfrom").Value = new DateTime(1999, 1, 1);
            Ui.Get<TextBox>(acc, "txtSearchOTC").Text = "";
            Assert.Equal(new[] { "3", "2", "1" }, Column(list, 1));
            string page = Printed(() => Ui.Raise(acc, "button1_Click"));
            Assert.Contains("OTC SALES RECORDS", page);
            Assert.Contains("150.00", page);
        });
    }

    [Fact]
    public void An_invoice_prints_for_a_patient_balance()
    {
        Ui.Run(() =>
        {
            Accounts_Home acc = Open();
            Ui.Raise(acc, "tsacc_Click");
            // The accounts list raises its own selection handler, so null is passed for the form.
            Select(null, Ui.Get<ListView>(acc, "lsvaccounts"), "1");   // raises SelectedIndexChanged itself
            string page = Printed(() => Ui.Raise(acc, "receToolStripMenuItem_Click"));   // Invoice
            Assert.Contains("Otieno Jane", page);
            Assert.Contains("X-ray", page);
            Assert.DoesNotMatch(@"\s" + DateTime.Today.Year + @"\s", page);   // Jane's age is unknown (no dob)

            // Her age in whole years (41 until tomorrow's birthday); printed from the preview, the
            // second drawing keeps the header where the first had it.
            functions.conn.Execute("Update patients Set dob = @0 Where p_id = 1", DateTime.Today.AddYears(-42).AddDays(1));
            // With print_option 3, the print goes through a preview that Ui.PreviewThenPrint
            // answers, so the page is drawn twice.
            functions.print_option = 3;
            string again = Ui.Printed(() => Ui.Answer(() => Ui.Raise(acc, "receToolStripMenuItem_Click"), Ui.PreviewThenPrint), true);
            Assert.Matches(@"\s41\s", again);
            // The header must start in the same column on both drawings.
            Assert.Equal(Indent(page, "Test Hospital"), Indent(again, "Test Hospital"));
        });
    }

    /// <summary>
    /// Gives the column where text starts on the first line that contains it. First throws if no
    /// line has the text.
    /// </summary>
    static int Indent(string page, string text) => page.Split('\n').First(l => l.Contains(text)).IndexOf(text);

    [Fact]
    public void A_long_treatment_sheet_wraps_and_runs_onto_more_pages()
    {
        Ui.Run(() =>
        {
            // No form is opened in this test, so the session variables for user 1 are loaded
            // directly before printing.
            functions.load_common_variables(1, true);
            functions.print_option = 1;
            // The first line is longer than one printed line, and the 80 day lines that follow
            // need more than one page.
            string text = "Dressing changed daily and the wound cleaned with saline before every new dressing is put on, end of the long line.\n"
                + string.Join("\n", Enumerable.Range(1, 80).Select(i => "Day " + i + ": reviewed"));
            // Constructing Print_Data is the whole print action here; Printed captures what it
            // outputs.
            string page = Printed(() => new Print_Data("Otieno Jane", text));
            Assert.Contains("end of the long line.", page);
            Assert.Contains("Day 80: reviewed", page);
            // More than one form feed means the text ran onto later pages.
            Assert.True(page.Count(c => c == '\f') > 1);
        });
    }
}
