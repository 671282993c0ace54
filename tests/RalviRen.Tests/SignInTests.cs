/*
 * Covers the start-up steps around signing in. Program.SelectCapabilites loads the capability
 * names in ListOrder order with every value false, and a good login then sets the user's own
 * capabilities to true. The tests check that the connection uses TLS, that login outcomes are
 * audited, and that the weather label is filled from a local HTTP listener. They also check that a
 * passcode typed into the username box reveals a year list whose choice switches the current
 * database. Each test starts from a reset database with two users, and only the first user has a
 * capability.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CalsatroOfficeAplication;
using Xunit;

namespace RalviRen.Tests
{
    /// <summary>Jobs 1 to 4: the start's capability list, sign-in, the weather and the hidden year switch.</summary>
    public class SignInTests
    {
        public SignInTests()
        {
            Db.Reset();
            Db.Exec("INSERT INTO Users (LoginUsername, LoginPassword, FullName) VALUES ('jdoe', 'secret', 'Jane Doe'), ('nocap', 'pw', 'No Caps')");
            // Only the first user gets a capability, so the second user can sign in with a correct
            // password and still be refused.
            Db.Exec("INSERT INTO UserCap (LoginUsername, Capability) VALUES ('jdoe', 'TransferReprint')");
        }

        /// <summary>
        /// Reads AuditLog one row at a time in ID order, using OFFSET i, and renders each row as
        /// "Username|Type|Change" for comparison.
        /// </summary>
        private static List<string> Audit()
        {
            var rows = new List<string>();
            int count = (int)(long)Db.Scalar("SELECT COUNT(*) FROM AuditLog");
            for (int i = 0; i < count; i++)
                rows.Add((string)Db.Scalar("SELECT CONCAT(Username, '|', Type, '|', `Change`) FROM AuditLog ORDER BY ID LIMIT 1 OFFSET " + i));
            return rows;
        }

        private static SignInForm TypeIn(string user, string password)
        {
            var form = new SignInForm();
            Ui.Get<AlphaBlendTextBox>(form, "username_txtbx").Text = user;
            Ui.Get<AlphaBlendTextBox>(form, "password_txtbx").Text = password;
            return form;
        }

        [Fact]
        public void StartLoadsTheCapabilitiesInListOrderAllFalse()
        {
            // Moving RefundReprint to ListOrder 0 shows that capKeys follows ListOrder and not
            // name order.
            Db.Exec("UPDATE Capabilities SET ListOrder = 0 WHERE Capability = 'RefundReprint'");
            // capKeys is cleared first because it is static and may hold names from an earlier
            // test.
            Program.capKeys.Clear();

            Ui.Call(typeof(Program), "SelectCapabilites");

            Assert.Equal(new[] { "RefundReprint", "ReceiptReprint", "TransferReprint" }, Program.capKeys);
            Assert.Equal(3, Program.userCapability.Count);
            Assert.All(Program.userCapability.Values, Assert.False);
        }

        [Fact]
        public void TheConnectionIsEncryptedWhenTheServerOffersTls()
        {
            // Ssl_cipher is empty for a session without TLS, so any non-empty value means the
            // connection is encrypted.
            var command = DBUtils.GetCommand("SHOW SESSION STATUS LIKE 'Ssl_cipher'");
            DBUtils.Connection.Open();
            using (var reader = command.ExecuteReader())
            {
                reader.Read();
                Assert.NotEqual("", reader[1].ToString());
            }
            DBUtils.Connection.Close();
        }

        [Fact]
        public void GoodLoginOpensTheMainWindowAndLogsInAndOut()
        {
            Ui.Call(typeof(Program), "SelectCapabilites");
            var form = TypeIn("jdoe", "secret");
            string greeting = null;

            // The main window opens modally. The callback reads its greeting and answers Cancel,
            // which closes it and produces the logged-out audit row.
            Ui.Run(() => Ui.Click(form, "login_btn_Click"), window =>
            {
                greeting = window.Controls.Find("greeting_lbl", false)[0].Text;
                return DialogResult.Cancel;
            });

            Assert.Equal("Welcome, Jane Doe", greeting);
            // Only TransferReprint was granted to this user, so ReceiptReprint keeps its false
            // value.
            Assert.True(Program.userCapability["TransferReprint"]);
            Assert.False(Program.userCapability["ReceiptReprint"]);
            Assert.Equal(new[] { "jdoe|Login|User jdoe logged-in.", "jdoe|Login|User jdoe logged-out." }, Audit());
            form.Dispose();
        }

        [Fact]
        public void BadPasswordBouncesTheBarAndIsAudited()
        {
            var form = TypeIn("jdoe", "wrong");
            var bar = Ui.Get<PictureBox>(form, "login_bar");
            int top = bar.Top;
            var seen = new HashSet<int>();

            var said = Ui.Run(() => Ui.Click(form, "login_btn_Click"));
            // The bar moves on a timer, so the loop pumps messages forty times, 10 ms apart. It
            // records each position to show the bar went below its start and came back.
            for (int i = 0; i < 40; i++) { Ui.Pump(10); seen.Add(bar.Top); }

            Assert.Empty(said);
            Assert.Contains(seen, y => y > top);
            Assert.Equal(top, bar.Top);
            // A bad password clears the username box, while the empty-field test below keeps it.
            Assert.Equal("", Ui.Get<AlphaBlendTextBox>(form, "username_txtbx").Text);
            Assert.Equal(new[] { "jdoe|Login|User jdoe was denied due to a bad password." }, Audit());
            form.Dispose();
        }

        [Fact]
        public void APasswordMustMatchCharacterForCharacter()
        {
            // The stored password uses the single precomposed character U+00E9. The typed one is
            // "e" followed by the combining accent U+0301. They look alike but differ in
            // characters, so the login must be denied.
            Db.Exec("INSERT INTO Users (LoginUsername, LoginPassword, FullName) VALUES ('ana', @p0, 'Ana')", "caf\u00e9");
            Db.Exec("INSERT INTO UserCap (LoginUsername, Capability) VALUES ('ana', 'TransferReprint')");
            var form = TypeIn("ana", "cafe\u0301");

            Ui.Run(() => Ui.Click(form, "login_btn_Click"), window => DialogResult.Cancel);

            Assert.Equal(new[] { "ana|Login|User ana was denied due to a bad password." }, Audit());
            form.Dispose();
        }

        [Fact]
        public void UserWithoutCapabilitiesIsRefused()
        {
            var form = TypeIn("nocap", "pw");

            var said = Ui.Run(() => Ui.Click(form, "login_btn_Click"));

            Assert.Equal(new[] { "No Capabilities: You have no capabilities for this program" }, said);
            Assert.Equal(new[] { "nocap|Login|User nocap attempted to log-in, but no active capabilities were set." }, Audit());
            form.Dispose();
        }

        [Fact]
        public void AnEmptyFieldDoesNothing()
        {
            // An empty password stops the login before any database check, so no message, no audit
            // row and no clearing of the username box are expected.
            var form = TypeIn("jdoe", "");

            var said = Ui.Run(() => Ui.Click(form, "login_btn_Click"));

            Assert.Empty(said);
            Assert.Empty(Audit());
            Assert.Equal("jdoe", Ui.Get<AlphaBlendTextBox>(form, "username_txtbx").Text);
            form.Dispose();
        }

        [Fact]
        public void WeatherShowsFahrenheitAndIconAndFallsBackToNA()
        {
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:18061/");
            listener.Start();
            // The background thread answers exactly one request with a fixed XML body and then
            // ends. GetFormattedXml must therefore make a single request.
            new Thread(() =>
            {
                var context = listener.GetContext();
                byte[] body = Encoding.UTF8.GetBytes("<current><temperature value=\"295.15\" unit=\"kelvin\"/><weather value=\"light rain\"/></current>");
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }) { IsBackground = true }.Start();
            var form = new SignInForm();
            // The label reads "N/A" until weather data arrives.
            Assert.Equal("N/A", Ui.Get<Label>(form, "weather_lbl").Text);

            Ui.Call(form, "GetFormattedXml", "http://127.0.0.1:18061/data/2.5/weather?zip=02873&mode=xml");
            listener.Stop();

            // 295.15 K is 22 °C, or 71.6 °F. The expected "71°F" means the fraction is dropped,
            // not rounded.
            Assert.Equal("71°F", Ui.Get<Label>(form, "weather_lbl").Text);
            Assert.Equal("tint", Ui.Get<Label>(form, "weather_icon").Text);
            form.Dispose();
        }

        [Fact]
        public void PasscodeShowsTheYearListAndAYearReconnects()
        {
            Db.Reset("calsatroo_yoms2019");
            Db.Exec("UPDATE calsatroo_yoms2019.Properties SET Value = '2019' WHERE Property = 'Copyright'");
            var form = TypeIn("not the passcode", "");
            var list = Ui.Get<ComboBox>(form, "database_cbobx");
            form.Show();

            // While the username box does not hold the passcode, clicking the version label leaves
            // the year list hidden.
            Ui.Click(form, "ver_lbl_Click");
            Assert.False(list.Visible);
            // The passcode is the DatabasePasscode property value, typed into the username box.
            Ui.Get<AlphaBlendTextBox>(form, "username_txtbx").Text = Db.Property("DatabasePasscode");
            Ui.Click(form, "ver_lbl_Click");
            Assert.True(list.Visible);

            list.SelectedItem = "2019";

            Assert.Equal("calsatroo_yoms2019", DBUtils.GetCurrentDatabase());
            Assert.Equal(2019, DBUtils.SelectCopyrightYear());
            form.Dispose();
        }
    }
}
