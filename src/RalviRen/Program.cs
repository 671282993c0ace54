/*
 * Starts the desktop app by requiring TLS 1.2, running an automatic update check and opening the
 * database connection, and it quits if that returns -1. It then loads the capability list into
 * shared static state before showing the sign-in form. Capability names are read in ListOrder
 * sequence into a dictionary where each starts as false, and into a parallel list that keeps that
 * sequence.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using System.Net;
using AutoUpdaterDotNET;

namespace RalviRen
{
    internal static class Program
    {
        /// <summary>
        /// Dictionary enumeration order is not guaranteed, so capKeys holds the same names in
        /// ListOrder sequence.
        /// </summary>
        public static Dictionary<string, bool> userCapability = new Dictionary<string, bool>();
        public static List<string> capKeys = new List<string>();
        public static string currUser = "";

        /// <summary>
        ///  The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Require TLS 1.2 for the update check
            ServicePointManager.Expect100Continue = true;
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            AutoUpdater.ShowRemindLaterButton = false;
            AutoUpdater.ShowSkipButton = false;

            AutoUpdater.RunUpdateAsAdmin = true;

            // The fixed URL is used only when the UpdateUrl app setting is absent (null).
            AutoUpdater.Start(System.Configuration.ConfigurationManager.AppSettings["UpdateUrl"] ?? "https://updates.example/oms/master/update.xml");

            // Attempt to open the connection to the MySQL database
            int result = DBUtils.EstablishConnection();

            // Exit if cannot connect to the database
            if (result == -1)
                return;

            SignInForm signInForm = new SignInForm();

            // Runs before Application.Run, so capabilities are loaded before the sign-in form is
            // first shown.
            SelectCapabilites();

            Application.Run(signInForm);
        }

        static void SelectCapabilites()
        {
            string queryString = "SELECT Capability FROM Capabilities ORDER BY ListOrder ASC";

            userCapability.Clear();

            MySqlCommand command = DBUtils.GetCommand(queryString);

            try
            {
                // The shared connection is closed again on both the success and error paths, so it
                // is closed when sign-in starts.
                DBUtils.Connection.Open();

                using (MySqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // A repeated Capability value makes Add throw, which sends control to the
                        // catch with a partial list.
                        userCapability.Add(reader["Capability"].ToString(), false);
                        capKeys.Add(reader["Capability"].ToString());
                    }
                }

                DBUtils.Connection.Close();
            }
            catch (Exception ex)
            {
                DBUtils.Connection.Close();

                // Show message box
                MessageBox.Show(ex.Message);
            }
        }
    }
}
