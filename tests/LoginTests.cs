/*
 * Drives the login window exactly as a user would, through Ui.Login. Each test starts from a
 * database that Ui.Reset has reloaded, with a DEMO licence and zero logins. Refusal texts are
 * collected in order in Ui.Messages.
 */
using System.Linq;
using System.Windows.Forms;
using hospital;
using hospital.Administrator;
using hospital.Shared;
using Xunit;

public class LoginTests
{
    [Fact]
    public void Admin_logs_into_Administration()
    {
        Ui.Run(() =>
        {
            // The seeded admin has password "1234"; department 1 is Administration, and Ui.Login
            // selects it at combo index 0.
            gate g = Ui.Login("admin", "1234", 1);
            Assert.Single(Application.OpenForms.OfType<Admin_Home>());
            Assert.False(g.Visible);
            Assert.Equal(1, functions.department);
        });
    }

    [Fact]
    public void Refusals_keep_the_gate_open()
    {
        Ui.Run(() =>
        {
            gate g = Ui.Login("admin", "", 1);
            Assert.NotEqual("", Ui.Get<ErrorProvider>(g, "err").GetError(Ui.Get<TextBox>(g, "txtpassword")));
            Ui.Login("admin", "4321", 1);
            functions.conn.Execute("Update s_users Set flag = 0");
            Ui.Login("admin", "1234", 1);
            // The account is unlocked again but loses its admin right, so the third refusal is
            // access denied.
            functions.conn.Execute("Update s_users Set flag = 1, admin = 0");
            Ui.Login("admin", "1234", 1);
            Assert.Equal(new[] { "Wrong username or password.", "Your account is locked. Please see the administrator.", "Sorry, access denied." }, Ui.Messages);
            Assert.Empty(Application.OpenForms.OfType<Admin_Home>());
        });
    }

    [Fact]
    public void The_licence_check_refuses_a_demo_past_ten_logins_and_warns_of_an_unactivated_key()
    {
        Ui.Run(() =>
        {
            // With the DEMO key, a login count of 10 is already over the limit, so the login is
            // refused.
            functions.conn.Execute("Update business Set login_times = 10");
            Ui.Login("admin", "1234", 1);
            Assert.Empty(Application.OpenForms.OfType<Admin_Home>());
            Assert.Contains("not activated", Ui.Messages.Single());

            functions.conn.Execute("Update business Set lr = 'NOT-A-KEY'");
            Ui.Login("admin", "1234", 1);
            // With an invalid key, the outcome depends on the month: in January the login is
            // refused, and in any other month Admin_Home opens with an expiry warning.
            bool january = System.DateTime.Today.Month == 1;
            Assert.Equal(!january, Application.OpenForms.OfType<Admin_Home>().Any());
            Assert.Contains(january ? "not activated" : "Activation Expires", Ui.Messages.Last());
        });
    }
}
