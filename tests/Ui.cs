// Test helpers: a known database, the program's screens run on a UI thread of their own, and answers
// to the modal windows (dialogs and message boxes) that open while a handler runs.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using hospital.Shared;

static class Ui
{
    const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

    static readonly string Schema = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "hospital.sql"));

    // The texts of the message boxes answered since the last Reset.
    public static readonly List<string> Messages = new List<string>();

    // Reloads the database script and adds a DEMO business row, so that no result depends on the date.
    public static void Reset()
    {
        Messages.Clear();
        Assert(functions.conn.Execute(Schema));
        functions.conn.Execute("Insert Into business(name, lr, login_times) Values('Test Hospital', 'DEMO', 0)");
        functions.print_option = 1;
        functions.department = 0;
    }

    // Runs a test on a UI thread of its own from a known database; the windows it leaves open are closed after it.
    public static void Run(Action test)
    {
        Exception failure = null;
        var thread = new Thread(() =>
        {
            try { Reset(); test(); }
            catch (Exception e) { failure = e; }
            finally
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
                // The database is left as the setup script leaves it.
                functions.conn.Execute(Schema);
            }
        });
        thread.SetApartmentState(ApartmentState.STA);
        thread.IsBackground = true;
        thread.Start();
        // A window that nothing answers would wait for a person: the test fails instead.
        if (!thread.Join(TimeSpan.FromSeconds(60))) throw new TimeoutException("a window waited for a person");
        if (failure != null) ExceptionDispatchInfo.Capture(failure).Throw();
    }

    // Logs in through a login window (a new one unless given) as a user does.
    public static hospital.gate Login(string username, string password, int department, hospital.gate g = null)
    {
        if (g == null) (g = new hospital.gate()).Show();
        Get<TextBox>(g, "txtusername").Text = username;
        Get<TextBox>(g, "txtpassword").Text = password;
        Get<ComboBox>(g, "cmbdept").SelectedIndex = department - 1;
        Answer(() => Raise(g, "btnlogin_Click"));
        return g;
    }

    // Logs in as the gate does and opens a department as functions.Switch does.
    public static T Open<T>(int department, int u_id = 1) where T : Form
    {
        functions.load_common_variables(u_id, true);
        functions.logging_in = true;
        functions.Switch(department, null);
        return Application.OpenForms.OfType<T>().Last();
    }

    public static T Get<T>(object owner, string field)
    {
        return (T)owner.GetType().GetField(field, Any).GetValue(owner);
    }

    // Calls a form's event handler as its control would; args default to EventArgs.Empty.
    public static void Raise(object owner, string handler, EventArgs args = null)
    {
        try
        {
            owner.GetType().GetMethod(handler, Any).Invoke(owner, new object[] { owner, args ?? EventArgs.Empty });
        }
        catch (TargetInvocationException e)
        {
            ExceptionDispatchInfo.Capture(e.InnerException).Throw();
        }
    }

    // Runs the action while the modal windows it opens are answered in order: each answer gets the
    // window; windows beyond the answers are closed. Message box texts are kept in Messages.
    public static void Answer(Action action, params Action<Form>[] answers)
    {
        var queue = new Queue<Action<Form>>(answers);
        Form last = null;
        var timer = new System.Windows.Forms.Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
            if (top == null || top == last) return;
            last = top;
            FieldInfo text = top.GetType().GetField("msgbox_text", Any);
            if (text != null) Messages.Add((string)text.GetValue(top));
            if (queue.Count > 0) queue.Dequeue()(top);
            else top.Close();
        };
        timer.Start();
        try { action(); }
        finally { timer.Dispose(); }
    }

    // Answers for Answer: a message box or dialog result, or the dialog's own handler after setting it up.
    public static Action<Form> Result(DialogResult result)
    {
        return f => f.DialogResult = result;
    }

    public static Action<Form> Click(string handler, Action<Form> setup = null)
    {
        return f => { setup?.Invoke(f); Raise(f, handler); };
    }

    // Answers a print preview as a user who prints from it: the preview is drawn, then printed.
    public static void PreviewThenPrint(Form f)
    {
        for (int i = 0; i < 20; i++) { Application.DoEvents(); Thread.Sleep(25); }
        System.Drawing.Printing.PrintDocument doc = ((PrintPreviewDialog)f).Document;
        doc.PrintController = new System.Drawing.Printing.StandardPrintController();
        doc.Print();
        f.Close();
    }

    // Runs a print and answers the text of the new PDF that the CUPS-PDF printer made of it.
    public static string Printed(Action print, bool layout = false)
    {
        string[] before = Pdfs();
        print();
        string pdf = null;
        for (int i = 0; i < 80 && pdf == null; i++)
        {
            Thread.Sleep(250);
            pdf = Pdfs().Except(before).FirstOrDefault(f => new FileInfo(f).Length > 0);
        }
        if (pdf == null) throw new Xunit.Sdk.XunitException("no PDF came out of the printer");
        Thread.Sleep(500);
        var p = Process.Start(new ProcessStartInfo("pdftotext", (layout ? "-layout \"" : "\"") + pdf + "\" -") { RedirectStandardOutput = true, UseShellExecute = false });
        string text = p.StandardOutput.ReadToEnd();
        p.WaitForExit();
        return text;
    }

    static string[] Pdfs()
    {
        return new[] { "/root/PDF", "/var/spool/cups-pdf" }.Where(Directory.Exists)
            .SelectMany(d => Directory.GetFiles(d, "*.pdf", SearchOption.AllDirectories)).ToArray();
    }

    static void Assert(bool ok)
    {
        if (!ok) throw new InvalidOperationException("the database script did not load");
    }
}
