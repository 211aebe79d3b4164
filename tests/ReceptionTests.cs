// Reception: appointment lists and the patient number, the appointment calendar, spouse details.
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using hospital.Reception;
using hospital.Shared;
using Xunit;

public class ReceptionTests
{
    /// <summary>
    /// Today is read once when the class loads, so every date a test builds or checks is relative
    /// to the same day.
    /// </summary>
    static readonly DateTime Today = DateTime.Today;

    // Patients 1 (with a guardian) and 2, a procedure, appointment "A" today at 10 and a done one (flag 1).
    static Reception_Home Open(params DateTime[] more)
    {
        // All four inserts go in one Execute, and @0 supplies the time for both appointments;
        // asserting the result stops the test at once if seeding fails.
        Assert.True(functions.conn.Execute(
            "Insert Into patients(p_id,sname,onames,sex) Values(1,'Otieno','Jane','Female'),(2,'Mwangi','Paul','Male');" +
            "Insert Into pa_guardian(p_id,sname,onames,rel) Values(1,'Akinyi','Rose','Mother');" +
            "Insert Into procedures(pr_id,pr_code,proc) Values(1,'P01','Tooth extraction');" +
            "Insert Into p_apps(p_id,app_date,notes,flag) Values(1,@0,'A',0),(2,@0,'done',1);", Today.AddHours(10)));
        for (int i = 0; i < more.Length; i++)                        // more appointments "B", "C"... for Paul
            functions.conn.Execute("Insert Into p_apps(p_id,app_date,notes) Values(2,@0,@1)", more[i], ((char)('B' + i)).ToString());
        // Code 2 opens Reception through Ui.Open, which loads user 1 and calls functions.Switch.
        return Ui.Open<Reception_Home>(2);
    }

    static string[] Notes(Reception_Home rec)
    {
        // Reads column 5 of every row whose Tag is not "0" and sorts the texts, so the order of
        // the list does not matter.
        return Ui.Get<ListView>(rec, "lsvapp").Items.Cast<ListViewItem>().Where(i => (string)i.Tag != "0")
            .Select(i => i.SubItems[5].Text).OrderBy(n => n).ToArray();
    }

    // Selects a row by Tag and double-clicks it (diaprocs reads the list from its sender).
    static Action<Form> Pick(string list, string tag, string handler)
    {
        return f =>
        {
            ListView l = Ui.Get<ListView>(f, list);
            l.Items.Cast<ListViewItem>().Single(i => (string)i.Tag == tag).Selected = true;
            // Any exception thrown by the handler arrives wrapped in TargetInvocationException
            // here, unlike Ui.Raise, which unwraps it.
            f.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { l, EventArgs.Empty });
        };
    }

    // Right-clicks a day where the calendar dialog shows it.
    static void RightClick(Form cal, DateTime day)
    {
        MonthCalendar c = Ui.Get<MonthCalendar>(cal, "cal");
        // Scans every second pixel and uses HitTest to find a point inside the day's cell; the
        // handler then gets those coordinates, so its own hit test lands on the same day.
        for (int y = 0; y < c.Height; y += 2)
            for (int x = 0; x < c.Width; x += 2)
            {
                MonthCalendar.HitTestInfo h = c.HitTest(x, y);
                if (h.HitArea != MonthCalendar.HitArea.Date || h.Time.Date != day) continue;
                Ui.Raise(cal, "cal_RightClick", new MouseEventArgs(MouseButtons.Right, 1, x, y, 0));
                return;
            }
        // Reached only when the calendar does not display the day at all.
        throw new InvalidOperationException("the calendar does not show " + day);
    }

    [Fact]
    public void Appointments_of_today_week_and_month_with_guardians_and_the_patient_number()
    {
        Ui.Run(() =>
        {
            // Picks another day of the current week: on a Monday, yesterday belongs to the
            // previous week, so tomorrow is used instead.
            DateTime week = Today.AddDays(Today.DayOfWeek == DayOfWeek.Monday ? 1 : -1);
            Reception_Home rec = Open(week.AddHours(9), new DateTime(Today.Year, Today.Month, 1).AddMonths(1));
            ListView list = Ui.Get<ListView>(rec, "lsvapp");
            Assert.Equal(new[] { "A" }, Notes(rec));
            // Fourteen columns at first; checking chkshow_g adds the guardian columns at index 14
            // and 15.
            Assert.Equal(14, list.Columns.Count);
            Ui.Get<CheckBox>(rec, "chkshow_g").Checked = true;
            Assert.Equal("GUARDIAN", list.Columns[14].Text);
            // The patient number is zero-padded to six digits, so p_id 1 shows as 000001, followed
            // by the names, the relation and the guardian's names.
            Assert.Equal("000001 Otieno Jane Mother Akinyi Rose", string.Join(" ", new[] { 2, 3, 14, 15 }.Select(i => list.Items[0].SubItems[i].Text)));
            // Index 1 shows this week. "done" (flag 1) never appears in any view.
            Ui.Get<ComboBox>(rec, "cmbthis").SelectedIndex = 1;
            Assert.Equal(new[] { "A", "B" }, Notes(rec));
            Ui.Get<ComboBox>(rec, "cmbthis").SelectedIndex = 2;       // "C" is next month
            // If today is the 1st and not a Monday, "B" falls on the last day of the previous
            // month, so the month view shows only "A".
            Assert.Equal(week.Month == Today.Month ? new[] { "A", "B" } : new[] { "A" }, Notes(rec));

            TextBox number = Ui.Get<TextBox>(rec, "txtPatientId");
            // Repainting panel2 fills in the next patient number; two patients are seeded, so it
            // is "3".
            Ui.Get<Panel>(rec, "panel2").Refresh();
            Assert.Equal("3", number.Text);                           // a new patient's number
            Ui.Get<RadioButton>(rec, "rdbOld").Checked = true;
            Assert.True(number.Enabled && number.Text == "");         // an existing one is typed
            Ui.Get<RadioButton>(rec, "rdbNew").Checked = true;
            Assert.True(!number.Enabled && number.Text == "3");
        });
    }

    [Fact]
    public void A_typed_patient_number_survives_a_repaint()
    {
        Ui.Run(() =>
        {
            Reception_Home rec = Open();
            TextBox number = Ui.Get<TextBox>(rec, "txtPatientId");
            Ui.Get<RadioButton>(rec, "rdbOld").Checked = true;
            number.Text = "1";
            Ui.Get<Panel>(rec, "panel2").Refresh();
            Assert.Equal("1", number.Text);
        });
    }

    [Fact]
    public void This_week_is_not_the_same_week_a_year_ago()
    {
        Ui.Run(() =>
        {
            // 364 days is exactly 52 weeks, so this is the same weekday a year ago; if the week
            // numbers differ, stepping back 7 days makes them match, and the week view must still
            // leave that appointment out.
            DateTime lastYear = Today.AddDays(-364);
            if (functions.GetWeekNumber(lastYear) != functions.GetWeekNumber(Today)) lastYear = lastYear.AddDays(-7);
            Reception_Home rec = Open(lastYear.AddHours(9));
            Ui.Get<ComboBox>(rec, "cmbthis").SelectedIndex = 1;
            Assert.Equal(new[] { "A" }, Notes(rec));
        });
    }

    [Fact]
    public void Calendar_shows_bookings_and_sets_an_appointment_with_a_procedure()
    {
        Ui.Run(() =>
        {
            DateTime booked = Today.AddDays(2), free = Today.AddDays(3);
            // The booked day gets "B" at 16:00 and "C" at 08:00; the free day has no appointments.
            Reception_Home rec = Open(booked.AddHours(16), booked.AddHours(8));
            Ui.Answer(() => Ui.Raise(rec, "btncalendar_Click"), cal =>
            {
                MonthCalendar c = Ui.Get<MonthCalendar>(cal, "cal");
                Assert.Contains(booked, c.BoldedDates.Select(d => d.Date));
                Assert.DoesNotContain(free, c.BoldedDates.Select(d => d.Date));
                RightClick(cal, booked);
                Assert.True(Ui.Get<Panel>(cal, "pane").Visible);
                // The notes are ordered by time, so "C" at 08:00 comes before "B" even though "B"
                // was inserted first; times are shown in 12-hour form.
                Assert.Equal("TIME: 08:00 AM\nPATIENT: Mwangi Paul\nDETAILS:\nC\n\nTIME: 04:00 PM\nPATIENT: Mwangi Paul\nDETAILS:\nB",
                    Ui.Get<RichTextBox>(cal, "txtnotes").Text.Trim());

                RightClick(cal, free);
                Assert.True(Ui.Get<Panel>(cal, "panew").Visible && !Ui.Get<Panel>(cal, "pane").Visible);
                var link = new LinkLabelLinkClickedEventArgs(null);
                // The first modal is the patient search, answered by picking Jane (Tag 1); the
                // next is the appointment dialog.
                Ui.Answer(() => Ui.Raise(cal, "lnknew_LinkClicked", link), Pick("lsvsearch", "1", "lsvsearch_DoubleClick"), app =>
                {
                    // 14.5 hours is 14:30 on the free day.
                    Ui.Get<DateTimePicker>(app, "dtptime").Value = free.AddHours(14.5);
                    // This needs a nested Answer because the procedure picker opens from the
                    // appointment dialog's own handler; picking P01 writes the procedure into the
                    // notes.
                    Ui.Answer(() => Ui.Raise(app, "lnkproc_LinkClicked", link), Pick("lsvprocs", "1", "lsvprocs_DoubleClick"));
                    Ui.Answer(() => Ui.Raise(app, "btnSave_Click"));
                });
                // After the save, the calendar bolds the free day, so it now has a booking.
                Assert.Contains(free, c.BoldedDates.Select(d => d.Date));
                RightClick(cal, free.AddDays(1));
                Ui.Answer(() => Ui.Raise(cal, "lnknew_LinkClicked", link));   // search closed: nothing booked
                cal.Close();
            });
            // Of the recorded texts, only the save confirmation is not null.
            Assert.Equal("Appointment saved.", Ui.Messages.Single(m => m != null));
            Assert.Equal("1 " + free.AddHours(14.5).ToString("yyyy-MM-dd HH:mm") + " P01:  Tooth extraction 0", functions.conn.get_value(
                "Select Concat_WS(' ', p_id, DATE_FORMAT(app_date, '%Y-%m-%d %H:%i'), notes, flag) From p_apps Where app_date >= @0", free));
            Assert.Equal("5", functions.conn.get_value("Select Count(*) From p_apps"));
        });
    }

    [Fact]
    public void Spouse_details_are_registered_updated_and_cleared()
    {
        Ui.Run(() =>
        {
            Reception_Home rec = Open();
            Ui.Get<RadioButton>(rec, "rdbOld").Checked = true;
            Func<string[], string> spouse = fields =>                  // fills {control, text}... and saves
            {
                Ui.Get<TextBox>(rec, "txtPatientId").Text = "1";     // typed before each click (a repaint replaces it)
                Ui.Answer(() => Ui.Raise(rec, "btnspouse_Click"), f =>
                {
                    if (fields == null) Ui.Raise(f, "btnclear_Click");
                    // The array holds control-name and text pairs; Control covers both the text
                    // boxes and the combo box.
                    for (int i = 0; fields != null && i < fields.Length; i += 2) Ui.Get<Control>(f, fields[i]).Text = fields[i + 1];
                    Ui.Raise(f, "btnregister_Click");
                    if (fields == null) Assert.Equal("Required.", Ui.Get<ErrorProvider>(f, "err").GetError(Ui.Get<TextBox>(f, "txtsname")));
                    // Registering may close the dialog itself, so it is closed here only if it is
                    // still open.
                    if (!f.IsDisposed) f.Close();
                });
                // Group_Concat joins all spouse rows, so a single entry after the second call
                // shows that the row was updated, not added.
                return functions.conn.get_value("Select Group_Concat(Concat_WS('|', p_id, sname, onames, phone, rel)) From pa_spouse");
            };
            Assert.Equal("1|Otieno|James|+254712345678|Husband",
                spouse(new[] { "txtsname", "Otieno", "txtonames", "James", "txtphone", "0712 345 678", "cmbrel", "Husband" }));
            Assert.Equal("1|Otieno|Jim|+254712345678|Husband", spouse(new[] { "txtonames", "Jim" }));   // loaded, updated
            Assert.Equal("1|Otieno|Jim|+254712345678|Husband", spouse(null));   // cleared: required fields, nothing saved
        });
    }
}
