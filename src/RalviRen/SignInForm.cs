/*
 * Runs the sign-in screen. The constructor loads the icon fonts, fetches weather once and selects
 * the first database, which opens a connection through DBUtils. A login click checks the
 * credentials, then loads capabilities into Program.userCapability, then shows MainForm modally.
 * Both checks share Program.currUser and the username box, and each returns 1 to stop the chain.
 * Audit entries are written for denials, logins and logouts. Timers keep the clock label current,
 * and clicking the version label can reveal a database picker.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using System.Xml;
using Transitions;

namespace RalviRen {
    public class SignInForm : Form {
        /// <summary>
        /// WebClient whose requests give up after 3000 ms, so an unreachable weather service delays
        /// the constructor by at most that long per request.
        /// </summary>
        public class WebClientWithTimeout : System.Net.WebClient {
            protected override System.Net.WebRequest GetWebRequest(System.Uri address) {
                var request = base.GetWebRequest(address);
                request.Timeout = 3000;
                return request;
            }
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label user_lbl;
        private System.Windows.Forms.Label lock_lbl;
        private System.Windows.Forms.Button login_btn;
        private System.Windows.Forms.Label clock_icon;
        private System.Windows.Forms.Timer updateTimer;
        private System.Windows.Forms.Label time_lbl;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox login_bar;
        private System.Windows.Forms.Label weather_icon;
        private System.Windows.Forms.Label weather_lbl;
        private System.Windows.Forms.Timer elapsedTimer;
        private System.Windows.Forms.Label username_line;
        private System.Windows.Forms.Label password_line;
        private CalsatroOfficeAplication.AlphaBlendTextBox username_txtbx;
        private CalsatroOfficeAplication.AlphaBlendTextBox password_txtbx;
        private System.Windows.Forms.PictureBox login_main_picbx;
        private System.Windows.Forms.PictureBox login_alt_picbx;
        private System.Windows.Forms.Timer timeoutTimer;
        private System.Windows.Forms.Label ver_lbl;
        private System.Windows.Forms.ComboBox database_cbobx;
        private System.Windows.Forms.Label database_lbl;

        private System.Drawing.Text.PrivateFontCollection faRegular = new System.Drawing.Text.PrivateFontCollection();
        private System.Drawing.Text.PrivateFontCollection faSolid = new System.Drawing.Text.PrivateFontCollection();

        private const string API_KEY = "YOUR_OPENWEATHERMAP_API_KEY";
        /// <summary>
        /// The app setting "WeatherUrl" takes precedence; the fallback asks for XML, which is the
        /// format GetFormattedXml parses.
        /// </summary>
        private static readonly string WeatherUrl = System.Configuration.ConfigurationManager.AppSettings["WeatherUrl"] ?? "http://api.openweathermap.org/data/2.5/weather?zip=02873&mode=xml&APPID=" + API_KEY;

        /// <summary>
        /// Full name of the signed-in user, set by CheckUser and handed to MainForm.
        /// </summary>
        public string currName = "";
        private int elapsedTime = 0;

        /// <summary>
        /// Read once at construction; ver_lbl_Click compares the username box against it.
        /// </summary>
        private string dbPasscode = string.Empty;

        public SignInForm()
        {
            InitializeComponent();

            // Families[0] below relies on these files loading, because each collection holds only
            // this one face.
            faRegular.AddFontFile(Application.StartupPath + "\\Font Awesome 5 Free-Regular-400.otf");
            faSolid.AddFontFile(Application.StartupPath + "\\Font Awesome 5 Free-Solid-900.otf");

            clock_icon.Font = new Font(faSolid.Families[0], 38, FontStyle.Regular);
            weather_icon.Font = new Font(faSolid.Families[0], 38, FontStyle.Regular);
            user_lbl.Font = new Font(faRegular.Families[0], 15, FontStyle.Regular);
            lock_lbl.Font = new Font(faSolid.Families[0], 15, FontStyle.Regular);

            GetFormattedXml(WeatherUrl);
            // Formats a 12-hour clock: hour 0 becomes 12 AM, 13 becomes 1 PM, and minutes are
            // zero-padded, so 13:07 shows "1:07 PM".
            time_lbl.Text = String.Format("{0}:{1} {2}", (DateTime.Now.TimeOfDay.Hours != 12 && DateTime.Now.TimeOfDay.Hours != 0) ? DateTime.Now.TimeOfDay.Hours % 12 : 12,
                (DateTime.Now.TimeOfDay.Minutes < 10) ? "0" + DateTime.Now.TimeOfDay.Minutes : DateTime.Now.TimeOfDay.Minutes.ToString(), (DateTime.Now.TimeOfDay.Hours < 12) ? "AM" : "PM");

            login_btn.FlatAppearance.BorderColor = Color.FromArgb(0, 255, 255, 255);

            UpdateWindowSize();
            dbPasscode = DBUtils.SelectPropertyValue("DatabasePasscode");

            // Setting the index raises SelectedValueChanged, so construction ends connected to the
            // first listed database. This happens after the passcode read on the previous line.
            database_cbobx.SelectedIndex = 0;

            this.DoubleBuffered = true;
        }

        /// <summary>
        /// Recurses into any control that has children and rescales only leaf controls, so
        /// container fonts keep their size. A 20 pt label with factor 1.5 becomes 30 pt.
        /// </summary>
        void ResizeFont(Control.ControlCollection coll, float scaleFactor)
        {

            foreach (Control c in coll)
            {
                if (c.HasChildren)
                    ResizeFont(c.Controls, scaleFactor);
                else
                    c.Font = new Font(c.Font.FontFamily, c.Font.Size * scaleFactor, c.Font.Style);
            }
        }

        private void UpdateWindowSize()
        {
            Rectangle resolution = Screen.PrimaryScreen.Bounds;
            // Screen aspect ratio damped by 0.7: 1920×1080 gives 1.778 × 0.7 ≈ 1.244.
            double aspect = ((double)resolution.Width / (double)resolution.Height) * 0.7;

            // With that aspect, a width of 1200 yields about 964.
            double newWidth = this.Size.Width / aspect;
            double newHeight = this.Size.Height / aspect;
        }

        private void GetFormattedXml(string url)
        {
            try
            {
                using (WebClient client = new WebClientWithTimeout())
                {
                    string returnedXml = client.DownloadString(url);

                    XmlDocument doc = new XmlDocument();
                    // A null resolver keeps the parser from fetching external DTDs or entities
                    // named in the downloaded text.
                    doc.XmlResolver = null;
                    doc.LoadXml(returnedXml);
                    string weather = doc.DocumentElement.SelectSingleNode("weather").Attributes["value"].Value;
                    // The service value is converted from Kelvin to Fahrenheit (K × 9/5 − 459.67)
                    // and floored: 293.15 K gives 68.
                    double temperature = Math.Floor((double.Parse(doc.DocumentElement.SelectSingleNode("temperature").Attributes["value"].Value) * (9.0 / 5.0) - 459.67f));

                    weather_lbl.Text = temperature.ToString() + "°F";

                    // Conditions not listed leave weather_icon at its previous text, which is the
                    // designer's "ban" on first load.
                    switch (weather)
                    {
                        case "clear sky":
                            weather_icon.Text = "sun";
                            break;

                        case "few clouds":
                        case "scattered clouds":
                        case "broken clouds":
                        case "overcast clouds":
                            weather_icon.Text = "cloud";
                            break;

                        case "shower rain":
                        case "light rain":
                        case "rain":
                            weather_icon.Text = "tint";
                            break;

                        case "thunderstorm":
                            weather_icon.Text = "bolt";
                            break;

                        case "snow":
                            weather_icon.Text = "snowflake";
                            break;

                        case "mist":
                            weather_icon.Text = "cloud";
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, whether network, timeout, bad XML or a missing node, lands here.
                // The labels then keep their defaults, such as "N/A".
                Console.WriteLine("Weather App Error-" + ex.Message);
            }
        }

        /**
         * Check if Username and Password Exist
         * 1 : Username or Password Invalid
         * 0 : Success
         **/
        private int CheckUser()
        {
            // Retrieve the Password stored in the database from the given username
            Program.currUser = "";
            // Cleared first so a failed attempt never leaves the previous user's name or username
            // behind.
            currName = "";
            MySqlCommand comm = DBUtils.GetCommand("SELECT * FROM Users WHERE LoginUsername = @username");
            comm.Parameters.AddWithValue("@username", username_txtbx.Text);
            bool active = false;

            try
            {
                DBUtils.Connection.Open();
                using (MySqlDataReader reader = comm.ExecuteReader())
                {
                    // A matching row sets active, but the first row whose password differs stops
                    // the loop. An unknown username reads no rows and leaves Program.currUser
                    // empty.
                    while (reader.Read())
                    {
                        // Save the username to be used later
                        Program.currUser = reader["LoginUsername"].ToString();

                        // Compare retrieved password with given password, character for character
                        if (string.Equals(reader["LoginPassword"].ToString(), password_txtbx.Text, StringComparison.Ordinal))
                        {
                            currName = reader["FullName"].ToString();
                            active = true;
                        }
                        else
                        {
                            // Username/Password combination not valid
                            break;
                        }
                    }
                }
                DBUtils.Connection.Close();
            }
            catch (Exception ex)
            {
                // After an exception active stays false, so the denial path below still runs.
                DBUtils.Connection.Close();
                MessageBox.Show(ex.Message);
            }

            if (active == false)
            {
                Transitions.Transition t = new Transitions.Transition(new Transitions.TransitionType_Bounce(300));
                // Animates login_bar's Top to 20 pixels below its current position with a bounce
                // transition, as visual feedback for the failure.
                t.add(login_bar, "Top", (login_bar.Location.Y + 20));
                t.run();

                // Only a known username with a wrong password is audited; unknown usernames leave
                // no log entry.
                if (Program.currUser != string.Empty)
                {
                    DBUtils.PostToAuditLog(Program.currUser, "Login", "User " + Program.currUser + " was denied due to a bad password.");
                }

                username_txtbx.Clear();
                password_txtbx.Clear();
                username_txtbx.Select();
                return 1;
            }

            return 0;
        }

        // Returns 1 if the user has no capabilities or they could not be read, otherwise 0
        private int SelectUserCapabilities()
        {
            // Reset booleans for clean login state
            foreach(string key in Program.capKeys) {
                // Every known key is reset first, so capabilities from a previous session never
                // carry over.
                Program.userCapability[key] = false;
            }

            // Retrieve capabilities
            MySqlCommand comm = DBUtils.GetCommand("SELECT Capability FROM UserCap WHERE LoginUsername = @username");
            comm.Parameters.AddWithValue("@username", username_txtbx.Text);

            try
            {
                DBUtils.Connection.Open();
                using (MySqlDataReader reader = comm.ExecuteReader())
                {
                    // A user with no UserCap rows is refused before any capability is set. The
                    // boxes are cleared and the connection is closed here because this path
                    // returns early.
                    if (!reader.HasRows) {
                        MessageBox.Show("You have no capabilities for this program", "No Capabilities");
                        DBUtils.PostToAuditLog(Program.currUser, "Login", "User " + Program.currUser + " attempted to log-in, but no active capabilities were set.");
                        username_txtbx.Clear();
                        password_txtbx.Clear();
                        reader.Close();
                        DBUtils.Connection.Close();
                        return 1;
                    }

                    while (reader.Read())
                    {
                        string capability = reader["Capability"].ToString();
                        // Each returned capability name is switched on; names are taken exactly as
                        // stored.
                        Program.userCapability[capability] = true;
                    }
                }
                DBUtils.Connection.Close();
            }
            catch (Exception ex)
            {
                DBUtils.Connection.Close();
                MessageBox.Show(ex.Message);
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// The steps must run in this order: CheckUser fills Program.currUser and currName, which
        /// the capability lookup, the audit entries and MainForm all use.
        /// </summary>
        private void login_btn_Click(object sender, EventArgs e)
        {
            // Prevent form from sending
            if (username_txtbx.Text == String.Empty || password_txtbx.Text == String.Empty)
            {
                return;
            }

            // Check User Existence
            if (CheckUser() == 1)
            {
                return;
            }

            // Retrieve Capabilities
            if (SelectUserCapabilities() == 1)
            {
                return;
            }

            // Open Main Form
            MainForm mainForm = new MainForm(currName, weather_icon.Text, weather_lbl.Text);
            DBUtils.PostToAuditLog(Program.currUser, "Login", "User " + Program.currUser + " logged-in.");

            this.Hide();
            // ShowDialog blocks until MainForm closes, so the logout entry below is written only
            // when the session ends.
            mainForm.ShowDialog();
            this.Show();
            
            DBUtils.PostToAuditLog(Program.currUser, "Login", "User " + Program.currUser + " logged-out.");

            // The boxes are cleared for the next sign-in on the same form instance.
            username_txtbx.Clear();
            username_txtbx.Select();
            password_txtbx.Clear();
        }

        private void updateTimer_Tick(object sender, EventArgs e)
        {   
            // Runs every 1000 ms with the same formatting as the constructor.
            time_lbl.Text = String.Format("{0}:{1} {2}", (DateTime.Now.TimeOfDay.Hours != 12 && DateTime.Now.TimeOfDay.Hours != 0 ) ? DateTime.Now.TimeOfDay.Hours % 12 : 12, 
                (DateTime.Now.TimeOfDay.Minutes < 10) ? "0" + DateTime.Now.TimeOfDay.Minutes : DateTime.Now.TimeOfDay.Minutes.ToString(), (DateTime.Now.TimeOfDay.Hours < 12) ? "AM" : "PM" );
        }

        private void elapsedTimer_Tick(object sender, EventArgs e)
        {
            // Adds updateTimer.Interval / 1000 in integer division, which with the designer's 1000
            // ms is 1 per tick of elapsedTimer.
            elapsedTime += (updateTimer.Interval / 1000);
        }

        private void password_lbl_Click(object sender, EventArgs e)
        {
            password_txtbx.Focus();
        }

        private void username_lbl_Click(object sender, EventArgs e)
        {
            username_txtbx.Focus();
        }

        private void login_btn_MouseLeave(object sender, EventArgs e)
        {
            // Leaving, whether by mouse or by focus through the Leave event, restores the main
            // image.
            login_btn.BackColor = Color.FromArgb(200, 53, 101, 32);
            login_btn.FlatAppearance.BorderSize = 0;
            login_btn.BackgroundImage = login_main_picbx.Image;
        }

        private void login_btn_MouseEnter(object sender, EventArgs e)
        {
            login_btn.BackColor = Color.FromArgb(200, 53, 101, 32);
            login_btn.FlatAppearance.BorderSize = 0;
            // Hovering or focusing swaps in the alternate image held by a hidden picture box.
            login_btn.BackgroundImage = login_alt_picbx.Image;
        }

        private void SignInForm_Load(object sender, EventArgs e)
        {

        }

        private void database_cbobx_SelectedValueChanged(object sender, EventArgs e)
        {
            // Switches the database name and then reconnects; the order matters, because
            // EstablishConnection uses the name just set.
            DBUtils.UpdateDatabaseName(database_cbobx.SelectedItem.ToString());
            DBUtils.EstablishConnection();
        }

        private void ver_lbl_Click(object sender, EventArgs e)
        {
            // The picker toggles only when the username box holds exactly the stored passcode. Any
            // other text, or an empty passcode, hides it.
            if (username_txtbx.Text != string.Empty && dbPasscode != string.Empty)
            {
                if (username_txtbx.Text == dbPasscode)
                {
                    database_lbl.Visible = !database_lbl.Visible;
                    database_cbobx.Visible = !database_cbobx.Visible;
                }
                else
                {
                    database_lbl.Visible = false;
                    database_cbobx.Visible = false;
                }
            }
            else
            {
                database_lbl.Visible = false;
                database_cbobx.Visible = false;
            }
        }

        /// <summary>
        /// Disposes the designer container, which owns the three timers.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. login_btn is the AcceptButton, so Enter submits. updateTimer (1000
        /// ms) and elapsedTimer (24 ms) start enabled. The database picker and its label start
        /// hidden, with 2020, 2019 and 2018 as items.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SignInForm));
            this.user_lbl = new System.Windows.Forms.Label();
            this.lock_lbl = new System.Windows.Forms.Label();
            this.login_btn = new System.Windows.Forms.Button();
            this.clock_icon = new System.Windows.Forms.Label();
            this.updateTimer = new System.Windows.Forms.Timer(this.components);
            this.time_lbl = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.login_bar = new System.Windows.Forms.PictureBox();
            this.weather_icon = new System.Windows.Forms.Label();
            this.weather_lbl = new System.Windows.Forms.Label();
            this.elapsedTimer = new System.Windows.Forms.Timer(this.components);
            this.username_line = new System.Windows.Forms.Label();
            this.password_line = new System.Windows.Forms.Label();
            this.login_main_picbx = new System.Windows.Forms.PictureBox();
            this.login_alt_picbx = new System.Windows.Forms.PictureBox();
            this.timeoutTimer = new System.Windows.Forms.Timer(this.components);
            this.ver_lbl = new System.Windows.Forms.Label();
            this.database_cbobx = new System.Windows.Forms.ComboBox();
            this.database_lbl = new System.Windows.Forms.Label();
            this.password_txtbx = new CalsatroOfficeAplication.AlphaBlendTextBox();
            this.username_txtbx = new CalsatroOfficeAplication.AlphaBlendTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.login_bar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.login_main_picbx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.login_alt_picbx)).BeginInit();
            this.SuspendLayout();
            // 
            // user_lbl
            // 
            this.user_lbl.AutoSize = true;
            this.user_lbl.BackColor = System.Drawing.Color.FromArgb(200, 53, 101, 32);
            this.user_lbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.user_lbl.ForeColor = System.Drawing.Color.White;
            this.user_lbl.Location = new System.Drawing.Point(456, 392);
            this.user_lbl.Name = "user_lbl";
            this.user_lbl.Size = new System.Drawing.Size(73, 36);
            this.user_lbl.TabIndex = 2;
            this.user_lbl.Text = "user";
            // 
            // lock_lbl
            // 
            this.lock_lbl.AutoSize = true;
            this.lock_lbl.BackColor = System.Drawing.Color.FromArgb(200, 53, 101, 32);
            this.lock_lbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lock_lbl.ForeColor = System.Drawing.Color.White;
            this.lock_lbl.Location = new System.Drawing.Point(456, 448);
            this.lock_lbl.Name = "lock_lbl";
            this.lock_lbl.Size = new System.Drawing.Size(69, 36);
            this.lock_lbl.TabIndex = 3;
            this.lock_lbl.Text = "lock";
            // 
            // login_btn
            // 
            this.login_btn.BackColor = System.Drawing.Color.Transparent;
            this.login_btn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("login_btn.BackgroundImage")));
            this.login_btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.login_btn.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.login_btn.FlatAppearance.BorderSize = 0;
            this.login_btn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.login_btn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.login_btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.login_btn.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.login_btn.ForeColor = System.Drawing.Color.Transparent;
            this.login_btn.Location = new System.Drawing.Point(515, 503);
            this.login_btn.Name = "login_btn";
            this.login_btn.Size = new System.Drawing.Size(151, 46);
            this.login_btn.TabIndex = 3;
            this.login_btn.UseVisualStyleBackColor = false;
            this.login_btn.Click += new System.EventHandler(this.login_btn_Click);
            this.login_btn.Enter += new System.EventHandler(this.login_btn_MouseEnter);
            this.login_btn.Leave += new System.EventHandler(this.login_btn_MouseLeave);
            this.login_btn.MouseEnter += new System.EventHandler(this.login_btn_MouseEnter);
            this.login_btn.MouseLeave += new System.EventHandler(this.login_btn_MouseLeave);
            // 
            // clock_icon
            // 
            this.clock_icon.AutoSize = true;
            this.clock_icon.BackColor = System.Drawing.Color.FromArgb(200, 53, 101, 32);
            this.clock_icon.Font = new System.Drawing.Font("Microsoft Sans Serif", 40F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clock_icon.ForeColor = System.Drawing.Color.White;
            this.clock_icon.Location = new System.Drawing.Point(814, 382);
            this.clock_icon.Name = "clock_icon";
            this.clock_icon.Size = new System.Drawing.Size(186, 76);
            this.clock_icon.TabIndex = 100;
            this.clock_icon.Text = "clock";
            this.clock_icon.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // updateTimer
            // 
            this.updateTimer.Enabled = true;
            this.updateTimer.Interval = 1000;
            this.updateTimer.Tick += new System.EventHandler(this.updateTimer_Tick);
            // 
            // time_lbl
            // 
            this.time_lbl.AutoSize = true;
            this.time_lbl.BackColor = System.Drawing.Color.FromArgb(200, 53, 101, 32);
            this.time_lbl.Font = new System.Drawing.Font("Segoe UI", 25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.time_lbl.ForeColor = System.Drawing.Color.White;
            this.time_lbl.Location = new System.Drawing.Point(783, 442);
            this.time_lbl.Name = "time_lbl";
            this.time_lbl.Size = new System.Drawing.Size(136, 57);
            this.time_lbl.TabIndex = 13;
            this.time_lbl.Text = "label1";
            this.time_lbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox1.ErrorImage = null;
            this.pictureBox1.Location = new System.Drawing.Point(480, 43);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(236, 234);
            this.pictureBox1.TabIndex = 14;
            this.pictureBox1.TabStop = false;
            // 
            // login_bar
            // 
            this.login_bar.BackColor = System.Drawing.Color.FromArgb(200, 53, 101, 32);
            this.login_bar.Location = new System.Drawing.Point(-9, 347);
            this.login_bar.Name = "login_bar";
            this.login_bar.Size = new System.Drawing.Size(1212, 225);
            this.login_bar.TabIndex = 15;
            this.login_bar.TabStop = false;
            // 
            // weather_icon
            // 
            this.weather_icon.AutoSize = true;
            this.weather_icon.BackColor = System.Drawing.Color.FromArgb(200, 53, 101, 32);
            this.weather_icon.Font = new System.Drawing.Font("Microsoft Sans Serif", 40F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.weather_icon.ForeColor = System.Drawing.Color.White;
            this.weather_icon.Location = new System.Drawing.Point(256, 385);
            this.weather_icon.Name = "weather_icon";
            this.weather_icon.Size = new System.Drawing.Size(144, 76);
            this.weather_icon.TabIndex = 18;
            this.weather_icon.Text = "ban";
            this.weather_icon.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // weather_lbl
            // 
            this.weather_lbl.AutoSize = true;
            this.weather_lbl.BackColor = System.Drawing.Color.FromArgb(200, 53, 101, 32);
            this.weather_lbl.Font = new System.Drawing.Font("Segoe UI", 25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.weather_lbl.ForeColor = System.Drawing.Color.White;
            this.weather_lbl.Location = new System.Drawing.Point(254, 445);
            this.weather_lbl.Name = "weather_lbl";
            this.weather_lbl.Size = new System.Drawing.Size(99, 57);
            this.weather_lbl.TabIndex = 19;
            this.weather_lbl.Text = "N/A";
            this.weather_lbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // elapsedTimer
            // 
            this.elapsedTimer.Enabled = true;
            this.elapsedTimer.Interval = 24;
            this.elapsedTimer.Tick += new System.EventHandler(this.elapsedTimer_Tick);
            // 
            // username_line
            // 
            this.username_line.BackColor = System.Drawing.Color.FromArgb(200, 53, 101, 32);
            this.username_line.Font = new System.Drawing.Font("Segoe UI", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.username_line.ForeColor = System.Drawing.Color.White;
            this.username_line.Location = new System.Drawing.Point(448, 390);
            this.username_line.Name = "username_line";
            this.username_line.Size = new System.Drawing.Size(282, 37);
            this.username_line.TabIndex = 1;
            this.username_line.Text = "__________________________________";
            // 
            // password_line
            // 
            this.password_line.BackColor = System.Drawing.Color.FromArgb(200, 53, 101, 32);
            this.password_line.Font = new System.Drawing.Font("Segoe UI", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.password_line.ForeColor = System.Drawing.Color.White;
            this.password_line.Location = new System.Drawing.Point(448, 445);
            this.password_line.Name = "password_line";
            this.password_line.Size = new System.Drawing.Size(287, 37);
            this.password_line.TabIndex = 21;
            this.password_line.Text = "__________________________________";
            // 
            // login_main_picbx
            // 
            this.login_main_picbx.Image = ((System.Drawing.Image)(resources.GetObject("login_main_picbx.Image")));
            this.login_main_picbx.Location = new System.Drawing.Point(1099, 593);
            this.login_main_picbx.Name = "login_main_picbx";
            this.login_main_picbx.Size = new System.Drawing.Size(25, 31);
            this.login_main_picbx.TabIndex = 101;
            this.login_main_picbx.TabStop = false;
            this.login_main_picbx.Visible = false;
            // 
            // login_alt_picbx
            // 
            this.login_alt_picbx.Image = ((System.Drawing.Image)(resources.GetObject("login_alt_picbx.Image")));
            this.login_alt_picbx.Location = new System.Drawing.Point(1130, 593);
            this.login_alt_picbx.Name = "login_alt_picbx";
            this.login_alt_picbx.Size = new System.Drawing.Size(25, 31);
            this.login_alt_picbx.TabIndex = 102;
            this.login_alt_picbx.TabStop = false;
            this.login_alt_picbx.Visible = false;
            // 
            // timeoutTimer
            // 
            this.timeoutTimer.Enabled = true;
            this.timeoutTimer.Interval = 4000;
            // 
            // ver_lbl
            // 
            this.ver_lbl.AutoSize = true;
            this.ver_lbl.BackColor = System.Drawing.Color.FromArgb(200, 53, 101, 32);
            this.ver_lbl.Font = new System.Drawing.Font("Segoe UI", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ver_lbl.ForeColor = System.Drawing.Color.White;
            this.ver_lbl.Location = new System.Drawing.Point(1111, 535);
            this.ver_lbl.Name = "ver_lbl";
            this.ver_lbl.Size = new System.Drawing.Size(89, 35);
            this.ver_lbl.TabIndex = 103;
            this.ver_lbl.Text = "v1.16.1";
            this.ver_lbl.Click += new System.EventHandler(this.ver_lbl_Click);
            // 
            // database_cbobx
            // 
            this.database_cbobx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.database_cbobx.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.database_cbobx.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.database_cbobx.FormattingEnabled = true;
            this.database_cbobx.Items.AddRange(new object[] {
            "2020",
            "2019",
            "2018"});
            this.database_cbobx.Location = new System.Drawing.Point(1036, 498);
            this.database_cbobx.Name = "database_cbobx";
            this.database_cbobx.Size = new System.Drawing.Size(156, 40);
            this.database_cbobx.TabIndex = 104;
            this.database_cbobx.Visible = false;
            this.database_cbobx.SelectedValueChanged += new System.EventHandler(this.database_cbobx_SelectedValueChanged);
            // 
            // database_lbl
            // 
            this.database_lbl.AutoSize = true;
            this.database_lbl.BackColor = System.Drawing.Color.FromArgb(200, 53, 101, 32);
            this.database_lbl.Font = new System.Drawing.Font("Segoe UI", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.database_lbl.ForeColor = System.Drawing.Color.White;
            this.database_lbl.Location = new System.Drawing.Point(1038, 467);
            this.database_lbl.Name = "database_lbl";
            this.database_lbl.Size = new System.Drawing.Size(191, 35);
            this.database_lbl.TabIndex = 105;
            this.database_lbl.Text = "Select Database";
            this.database_lbl.Visible = false;
            // 
            // password_txtbx
            // 
            this.password_txtbx.BackAlpha = 100;
            this.password_txtbx.BackColor = System.Drawing.Color.FromArgb(53, 101, 32);
            this.password_txtbx.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.password_txtbx.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.password_txtbx.ForeColor = System.Drawing.Color.White;
            this.password_txtbx.Location = new System.Drawing.Point(488, 439);
            this.password_txtbx.Name = "password_txtbx";
            this.password_txtbx.PasswordChar = '*';
            this.password_txtbx.Size = new System.Drawing.Size(213, 45);
            this.password_txtbx.TabIndex = 2;
            this.password_txtbx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // username_txtbx
            // 
            this.username_txtbx.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.username_txtbx.BackAlpha = 100;
            this.username_txtbx.BackColor = System.Drawing.Color.FromArgb(53, 101, 32);
            this.username_txtbx.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.username_txtbx.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.username_txtbx.ForeColor = System.Drawing.Color.White;
            this.username_txtbx.Location = new System.Drawing.Point(487, 384);
            this.username_txtbx.Name = "username_txtbx";
            this.username_txtbx.Size = new System.Drawing.Size(213, 45);
            this.username_txtbx.TabIndex = 1;
            this.username_txtbx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // SignInForm
            // 
            this.AcceptButton = this.login_btn;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1198, 651);
            this.Controls.Add(this.database_cbobx);
            this.Controls.Add(this.database_lbl);
            this.Controls.Add(this.ver_lbl);
            this.Controls.Add(this.password_txtbx);
            this.Controls.Add(this.username_txtbx);
            this.Controls.Add(this.login_alt_picbx);
            this.Controls.Add(this.login_main_picbx);
            this.Controls.Add(this.lock_lbl);
            this.Controls.Add(this.user_lbl);
            this.Controls.Add(this.weather_lbl);
            this.Controls.Add(this.weather_icon);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.time_lbl);
            this.Controls.Add(this.clock_icon);
            this.Controls.Add(this.login_btn);
            this.Controls.Add(this.password_line);
            this.Controls.Add(this.username_line);
            this.Controls.Add(this.login_bar);
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SignInForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.SignInForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.login_bar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.login_main_picbx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.login_alt_picbx)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
