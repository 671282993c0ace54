/*
 * Holds one shared MySQL connection and the queries a desktop program runs against a year-specific
 * database: Properties lookups and updates, audit and campership inserts, duplicate counts and a
 * year-end reset. EstablishConnection builds the connection from the app settings and dbName.
 * Every query then goes through GetCommand and the Connection getter, which hands back that single
 * connection closed. Each query method opens it, runs one command and closes it, and on error
 * shows or logs the message and returns a default value instead of throwing.
 * UpdateDatabaseToNextYear chains the private reset steps, each returning 0 to go on and 1 to
 * stop.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Runtime.InteropServices.ComTypes;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace RalviRen
{
    public static class DBUtils
    {
        #region StaticMembers
        
        /// <summary>
        /// The single connection shared by every method; it is null until EstablishConnection runs
        /// and is replaced each time that method is called.
        /// </summary>
        private static MySqlConnection myConnection;

        private static string host = ConfigurationManager.AppSettings["DbHost"] ?? "203.0.113.10";
        /// <summary>
        /// Each setting falls back to the literal after ?? when its key is missing from the app
        /// settings; the port text must parse as an integer, or the type initializer throws and the
        /// class cannot be used.
        /// </summary>
        private static int port = Convert.ToInt32(ConfigurationManager.AppSettings["DbPort"] ?? "3306");
        /// <summary>
        /// Read only by EstablishConnection, so a change made through UpdateDatabaseName reaches
        /// the connection string only when EstablishConnection is called again.
        /// </summary>
        private static string dbName = "calsatroo_oms";
        private static string username = ConfigurationManager.AppSettings["DbUser"] ?? "YOUR_DB_USER";
        private static string password = ConfigurationManager.AppSettings["DbPassword"] ?? "YOUR_DB_PASSWORD";

        /// <summary>
        /// Maps a year key to its database name; UpdateDatabaseName and GetDatabaseName index it
        /// directly, so any other key throws KeyNotFoundException.
        /// </summary>
        private static Dictionary<string, string> DatabaseNames = new Dictionary<string, string>()
        {
            { "2020", "calsatroo_oms"},
            { "2019", "calsatroo_yoms2019"},
            { "2018", "calsatroo_yoms2018"}
        };

        #endregion

        #region Methods

        /// <summary>
        /// Changes which database the next EstablishConnection call targets; a connection that
        /// already exists keeps its old database.
        /// </summary>
        public static void UpdateDatabaseName(string year)
        {
            dbName = DatabaseNames[year];
        }

        public static string GetDatabaseName(string year)
        {
            return DatabaseNames[year];
        }

        /// <summary>
        /// Returns the name last set by UpdateDatabaseName, or the initial one, even when the live
        /// connection was built before that change.
        /// </summary>
        public static string GetCurrentDatabase()
        {
            return dbName;
        }

        /// <summary>
        /// Must be called before any other member, because Connection dereferences myConnection and
        /// throws NullReferenceException while it is still null. The password is wrapped in single
        /// quotes so that characters such as ';' stay inside the value. The connection is encrypted
        /// whenever the server offers TLS.
        /// </summary>
        public static int EstablishConnection()
        {
		    myConnection = new MySqlConnection("Server=" + host + ";Database=" + dbName + ";port=" + port + ";User Id=" + username + ";password='" + password + "';SslMode=Preferred;");
            return 0;
        }

        /// <summary>
        /// Reading Connection here closes the shared connection if it is open, so a command must be
        /// built before the caller opens the connection, as every method in this class does.
        /// </summary>
        public static MySqlCommand GetCommand(string queryString)
        {
            return new MySqlCommand(queryString, Connection);
        }

        /// <summary>
        /// Returns the one shared connection, closing it first if it is open. A method therefore
        /// must not read Connection again, or create a command, between its Open call and the end
        /// of its reader or command. The Close calls after the work go through this getter, which
        /// has already closed the connection, and closing a closed MySqlConnection has no effect.
        /// </summary>
        public static MySqlConnection Connection
        {
            get
            {
                if (myConnection.State == ConnectionState.Open)
                {
                    myConnection.Close();
                }

                return myConnection;
            }
        }

        #endregion

        #region DatabaseUpdateMethods

        /// <summary>
        /// Runs the year-end reset in a fixed order: the user confirms a backup, deferred troop
        /// deposits are carried over in T_Pay, the other transaction tables are emptied, and the
        /// NumNext counters are restarted. Each step returns 1 on failure or refusal, which ends
        /// the method with no later steps; steps already done are not undone.
        /// </summary>
        public static void UpdateDatabaseToNextYear()
        {
            if(MakeBackupDatabase() != 0)
            {
                return;
            }

            if (TransferTPay() != 0)
            {
                return;
            }

            if (TruncateTablesFromDatabase() != 0)
            {
                return;
            }

            // Runs only when every earlier step has succeeded. Its own failure shows a message
            // box and ends the update without the success message.
            if (UpdateNumNextProperties() != 0)
            {
                return;
            }
            MessageBox.Show("Database Update Successful", "Update Database");
        }

        private static int MakeBackupDatabase()
        {
            // The message includes Application.StartupPath so the user can find the backup
            // instructions beside the executable.
            var dialogResult = MessageBox.Show(
                "A backup of the database is needed before processing. \nOpen the \"ImportMySQLDatabaseToAccess\" file located here and follow steps: \n" +
                Application.StartupPath +
                " \n\nOnce the backup has been made, notify DalvaRex that a database update will be executed (We want to make sure that we have a backup  for our records).\n\nOnce you have confirmed everything, clicking YES will execute the update. Do you want to process update?",
                "Update Database ", MessageBoxButtons.YesNoCancel);

            // Yes is the only answer that lets the update continue.
            if(dialogResult == DialogResult.Cancel || dialogResult == DialogResult.No)
            {
                return 1;
            }

            return 0;
        }

        private static int TruncateTablesFromDatabase()
        {
            // Sixteen TRUNCATE statements are sent as one command text and run in order by a
            // single ExecuteNonQuery. T_Pay is left out because TransferTPay has already emptied
            // and refilled it. If one statement fails, the tables truncated before it stay empty,
            // since a MySQL TRUNCATE cannot be rolled back.
            MySqlCommand command = GetCommand("TRUNCATE TABLE `ACMLog`;" + 
                "TRUNCATE TABLE `AuditLog`;" + 
                "TRUNCATE TABLE `CampershipDetail`;" + 
                "TRUNCATE TABLE `Camperships`;" + 
                "TRUNCATE TABLE `CashLog`;" + 
                "TRUNCATE TABLE `P_Pay`;" + 
                "TRUNCATE TABLE `PCheck`;" + 
                "TRUNCATE TABLE `Provis`;" + 
                "TRUNCATE TABLE `ReceiptChargeDetail`;" + 
                "TRUNCATE TABLE `ReceiptPaymentDetail`;" + 
                "TRUNCATE TABLE `Receipts`;" + 
                "TRUNCATE TABLE `Refunds`;" + 
                "TRUNCATE TABLE `TCheck`;" + 
                "TRUNCATE TABLE `TransferDetail`;" + 
                "TRUNCATE TABLE `TransferLog`;" + 
                "TRUNCATE TABLE `Transfers`;");

            try
            {
                Connection.Open();
                command.ExecuteNonQuery();
                Connection.Close();
            }
            catch (Exception ex)
            {
                Connection.Close();
                MessageBox.Show(ex.Message, "Truncate from Table");
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// The deferred troop ids are read before T_Pay is truncated, because the truncate removes
        /// the rows they come from. If reading the ids fails, T_Pay is left as it is.
        /// </summary>
        private static int TransferTPay()
        {
            var troopIds = GrabTroopIds();
            if(troopIds == null || TruncateTPayFromDatabase() == 1)
            {
                return 1;
            }

            // Example: if GrabTroopIds returned [4, 7], T_Pay ends with two rows, a deposit of 250
            // for troop 4 and one for troop 7. A failed insert stops the loop, keeping the rows
            // inserted so far and adding nothing for the remaining ids.
            foreach(var id in troopIds)
            {
                if(InsertDepositsById(id) != 0)
                {
                    return 1;
                }
            }

            return 0;
        }

        /// <summary>
        /// Returns the troops whose DEFERRED flag holds the database "true" value "-1", in
        /// ascending order. Errors are shown to the user, and null is returned.
        /// </summary>
        private static List<int> GrabTroopIds()
        {
            // An empty list, not null, means no deferred troops; TransferTPay then just empties
            // T_Pay.
            List<int> returnList = new List<int>();
            MySqlCommand command = GetCommand("SELECT `TROOPID` FROM `T_Pay` WHERE `DEFERRED` = '-1' ORDER BY `TROOPID`");

            try
            {
                Connection.Open();
                using (MySqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // A NULL TROOPID reads as DBNull, whose text is empty and converts to 0; a
                        // non-numeric value throws FormatException, which the catch turns into
                        // null.
                        returnList.Add(MathUtils.ConvertToInt32(reader["TROOPID"].ToString()));
                    }
                }

                Connection.Close();
            }
            catch (Exception ex)
            {
                Connection.Close();
                MessageBox.Show(ex.Message, "Grab Troop Ids");
                return null;
            }

            return returnList;
        }

        /// <summary>
        /// Empties only T_Pay, after TransferTPay has read the ids; a failed truncate shows the
        /// error and returns 1.
        /// </summary>
        private static int TruncateTPayFromDatabase()
        {
            MySqlCommand command = GetCommand("TRUNCATE TABLE `T_Pay`;");

            try
            {
                Connection.Open();
                command.ExecuteNonQuery();
                Connection.Close();
            }
            catch (Exception ex)
            {
                Connection.Close();
                MessageBox.Show(ex.Message, "Truncate from Table");
                return 1;
            }

            return 0;
        }

        private static int InsertDepositsById(int id)
        {
            // Each carried-over row gets the fixed detail, the receipt label DEPOSIT and the
            // amount 250; the other T_Pay columns take their table defaults. The id is an int, so
            // its text is only digits and an optional minus sign.
            MySqlCommand command = GetCommand("INSERT INTO `T_Pay`(`TROOPID`, `DETAIL`, `RECEIPT`, `AMOUNT`) VALUES ('" + id + "', 'Payment for Unit Deposit', 'DEPOSIT', '250')");

            try
            {
                Connection.Open();
                command.ExecuteNonQuery();
                Connection.Close();
            }
            catch (Exception ex)
            {
                Connection.Close();
                MessageBox.Show(ex.Message, "Insert Deposit By Id");
                return 1;
            }

            return 0;
        }

        private static int UpdateNumNextProperties()
        {
            var year = SelectCopyrightYear();
            if (year == 0)
            {
                MessageBox.Show("The Copyright property could not be read.", "Update NumNext Properties");
                return 1;
            }
            MySqlCommand command = GetCommand("UPDATE `Properties` SET `Value`= '" + year + "0000' WHERE `Property` LIKE 'NumNext%' AND NOT `Property` = 'NumNextID'");

            try
            {
                Connection.Open();
                command.ExecuteNonQuery();
                Connection.Close();
            }
            catch (Exception ex)
            {
                Connection.Close();
                MessageBox.Show(ex.Message, "Update NumNext Properties");
                return 1;
            }

            if (year == DateTime.Today.Year)
            {
                UpdateCopyright();
            }

            return 0;
        }

        #endregion

        #region Methods

        public static string SelectPropertyValue(string colName)
        {
            // Stays empty when no row matches or the query fails; errors are swallowed without any
            // message.
            string returnString = string.Empty;
            MySqlCommand command = GetCommand("SELECT `Value` FROM Properties WHERE `Property` = @colName");
            command.Parameters.AddWithValue("@colName", colName);

            try
            {
                Connection.Open();
                using (MySqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // If several rows share the property name, the last one read wins.
                        returnString = reader["Value"].ToString();
                    }
                }

                Connection.Close();
            }
            catch
            {
                Connection.Close();
            }

            return returnString;
        }

        /// <summary>
        /// Returns 0 when the property is missing or the query fails. UpdateNumNextProperties then
        /// stops without writing the numbers.
        /// </summary>
        public static int SelectCopyrightYear()
        {
            string queryString = "SELECT `Value` FROM `Properties` WHERE `Property` = 'Copyright'";
            int retVal = 0;
            MySqlCommand command = GetCommand(queryString);

            try
            {
                Connection.Open();
                using (MySqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // A non-numeric Value throws FormatException into the silent catch,
                        // leaving retVal at the last value converted, which is 0 when the first
                        // row fails.
                        retVal = MathUtils.ConvertToInt32(reader["Value"].ToString());
                    }
                }

                Connection.Close();
            }
            catch
            {
                Connection.Close();
            }

            return retVal;
        }

        private static void UpdateCopyright()
        {
		    MySqlCommand command = GetCommand("UPDATE `Properties` SET `Value`= '" + (DateTime.Today.Year + 1) + "' WHERE `Property` = 'Copyright'");
		    try
		    {
			    Connection.Open();
			    command.ExecuteNonQuery();
			    Connection.Close();
		    }
		    catch (Exception ex)
		    {
			    Connection.Close();
			    MessageBox.Show(ex.Message, "Update Copyright");
		    }
	    }
        
	    /// <summary>
	    /// Null arguments are stored as empty strings. Failures go only to the console, so a failed
	    /// audit entry never interrupts the user. `Change` is quoted because CHANGE is a MySQL
	    /// keyword.
	    /// </summary>
	    public static void PostToAuditLog(string username, string type, string change)
        {
            MySqlCommand command = GetCommand("INSERT INTO AuditLog (Username, Type, `Change`) VALUES (@username, @type, @change)");
            command.Parameters.AddWithValue("@username", username ?? string.Empty);
            command.Parameters.AddWithValue("@type", type ?? string.Empty);
            command.Parameters.AddWithValue("@change", change ?? string.Empty);
            try
            {
                Connection.Open();
                command.ExecuteNonQuery();
                Connection.Close();
            }
            catch (Exception ex)
            {
                Connection.Close();
                Console.WriteLine("Post Audit Log - " + ex.Message);
            }
        }

        /// <summary>
        /// Returns TextCol2 of the Tables row matching the table name and charge type. defaultNum
        /// comes back when no row matches or the query fails before any row is read; when several
        /// rows match, the last one read wins.
        /// </summary>
        public static string SelectTableAccountNum(string tableName, string chargeType, string defaultNum)
        {
            string queryString = "SELECT `TextCol2` FROM Tables WHERE `TableName` = @tableName AND TextCol1 = @chargeType";
            string returnString = defaultNum;
            MySqlCommand command = GetCommand(queryString);
            command.Parameters.AddWithValue("@tableName", tableName ?? string.Empty);
            command.Parameters.AddWithValue("@chargeType", chargeType ?? string.Empty);
            try
            {
                Connection.Open();
                using (MySqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        returnString = reader["TextCol2"].ToString();
                    }
                }

                Connection.Close();
            }
            catch (Exception ex)
            {
                Connection.Close();
                MessageBox.Show(ex.Message, "Select Table Account Number");
            }

            return returnString;
        }

        /// <summary>
        /// Returns the stored NumNextRefund text, or an empty string when it is missing or the
        /// query fails; UpdateRefundNum treats that empty string as a signal to do nothing.
        /// </summary>
        public static string SelectNextRefundNum()
        {
            MySqlCommand command = GetCommand("SELECT `Value` FROM Properties WHERE `Property` = 'NumNextRefund'");
            string returnString = "";
            try
            {
                Connection.Open();
                using (MySqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        returnString = reader["Value"].ToString();
                    }
                }

                Connection.Close();
            }
            catch (Exception ex)
            {
                Connection.Close();
                MessageBox.Show(ex.Message, "Select Next Refund Number");
            }
            return returnString;
        }

        /// <summary>
        /// Stores the number after num, so reading 105 writes 106. An empty num returns at once; a
        /// non-numeric num throws from ConvertToInt32 before the try, so that exception reaches the
        /// caller.
        /// </summary>
        public static void UpdateRefundNum(string num)
        {
            if (num == string.Empty){ return; }
            int result = MathUtils.ConvertToInt32(num);
            MySqlCommand command = GetCommand("Update Properties SET `Value` = " + (result + 1) + " WHERE `Property` = 'NumNextRefund'");
            try
            {
                Connection.Open();
                command.ExecuteNonQuery();
                Connection.Close();
            }
            catch (Exception ex)
            {
                Connection.Close();
                MessageBox.Show(ex.Message, "Update Refund Number");
            }
        }

        /// <summary>
        /// Inserts one campership line through parameters, with null strings stored as empty. On
        /// failure the message is shown and the error is not reported to the caller.
        /// </summary>
        public static void PostToCampershipDetail(string unitCode, double amount, string campership, string detail1,
            string detail2, string week)
        {
            MySqlCommand command = GetCommand("INSERT INTO CampershipDetail (`UnitCode`, `Amount`, `Campership`, `Detail1`, `Detail2`, `Week`)" +
                        "VALUES (@unitCode, @amount, @campership, @detail1, @detail2, @week);");
            command.Parameters.AddWithValue("@unitCode", unitCode ?? string.Empty);
            command.Parameters.AddWithValue("@amount", amount);
            command.Parameters.AddWithValue("@campership", campership ?? string.Empty);
            command.Parameters.AddWithValue("@detail1", detail1 ?? string.Empty);
            command.Parameters.AddWithValue("@detail2", detail2 ?? string.Empty);
            command.Parameters.AddWithValue("@week", week ?? string.Empty);

            try
            {
                Connection.Open();
                command.ExecuteNonQuery();
                Connection.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Post To Camperships");
            }
        }

        public static string SelectTroopWeekNumber(string troopID)
        {
            MySqlCommand command = GetCommand("SELECT `WEEK` FROM Troops WHERE `TROOPID` = @troopID");
            command.Parameters.AddWithValue("@troopID", troopID ?? string.Empty);
            // A troop with no row gets week "1"; on error, the default or the last value read is
            // returned.
            string returnString = "1";
            try
            {
                Connection.Open();
                using (MySqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        returnString = reader["WEEK"].ToString();
                    }
                }

                Connection.Close();
            }
            catch (Exception ex)
            {
                Connection.Close();
                MessageBox.Show(ex.Message, "Select Troop Number");
            }

            return returnString;
        }

        /// <summary>
        /// Returns a label for the first week flagged in the Provis row, or "0" when none is
        /// flagged, the row is missing or the query fails.
        /// </summary>
        public static string SelectEarliestProvisWeekNumber(string provisID)
        {
            string returnstring = "0";
            // The CASE tests week 1's BP, CIT and WE columns before week 2's, and so on through
            // week 8, stopping at the first match, so the order of the WHEN lines decides which
            // label wins. LIKE '%1%' matches any value containing the digit 1, such as '1', '-1'
            // or '10'. Example: BP1 '0' and CIT1 '-1' give 'YLE 1' even when BP2 is also '-1'.
            MySqlCommand command = GetCommand("SELECT `PROVISID`, (CASE WHEN `BP1` LIKE '%1%' THEN 'FFA 1' " +
                                                              "WHEN `CIT1` LIKE '%1%' THEN 'YLE 1' " +
                                                              "WHEN `WE1` LIKE '%1%' THEN 'Webelos 1' " +
                                                              "WHEN `BP2` LIKE '%1%' THEN 'FFA 2' " +
                                                              "WHEN `CIT2` LIKE '%1%' THEN 'YLE 2' " +
                                                              "WHEN `WE2` LIKE '%1%' THEN 'Webelos 2' " +
                                                              "WHEN `BP3` LIKE '%1%' THEN 'FFA 3' " +
                                                              "WHEN `CIT3` LIKE '%1%' THEN 'YLE 3' " +
                                                              "WHEN `WE3` LIKE '%1%' THEN 'Webelos' " +
                                                              "WHEN `BP4` LIKE '%1%' THEN 'FFA 4' " +
                                                              "WHEN `CIT4` LIKE '%1%' THEN 'YLE 4' " +
                                                              "WHEN `WE4` LIKE '%1%' THEN 'Webelos 4' " +
                                                              "WHEN `BP5` LIKE '%1%' THEN 'FFA 5' " +
                                                              "WHEN `CIT5` LIKE '%1%' THEN 'YLE 5' " +
                                                              "WHEN `WE5` LIKE '%1%' THEN 'Webelos 5' " +
                                                              "WHEN `BP6` LIKE '%1%' THEN 'FFA 6' " +
                                                              "WHEN `CIT6` LIKE '%1%' THEN 'YLE 6' " +
                                                              "WHEN `WE6` LIKE '%1%' THEN 'Webelos 6' " +
                                                              "WHEN `BP7` LIKE '%1%' THEN 'FFA 7' " +
                                                              "WHEN `CIT7` LIKE '%1%' THEN 'YLE 7' " +
                                                              "WHEN `WE7` LIKE '%1%' THEN 'Webelos 7' " +
                                                              "WHEN `BP8` LIKE '%1%' THEN 'FFA 8' " +
                                                              "WHEN `CIT8` LIKE '%1%' THEN 'YLE 8' " +
                                                              "WHEN `WE8` LIKE '%1%' THEN 'Webelos 8' " +
                                                              " ELSE '0' " +
                                                              "END) AS EarliestWeek FROM Provis WHERE PROVISID = @provisID");
            command.Parameters.AddWithValue("@provisID", provisID ?? string.Empty);
            try
            {
                Connection.Open();
                using (MySqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        returnstring = reader["EarliestWeek"].ToString();
                    }
                }

                Connection.Close();
            }
            catch (Exception ex)
            {
                Connection.Close();
                MessageBox.Show(ex.Message, "Select Earliest Provis Week");
            }

            return returnstring;
        }

        /// <summary>
        /// Counts Receipts rows with exactly this receipt id; 0 is returned both when none match
        /// and when the query fails.
        /// </summary>
        public static int RetrieveReceiptRecordCount(string receiptID)
        {
            MySqlCommand command = GetCommand("SELECT COUNT(`Receipt`) AS ReceiptCount FROM Receipts WHERE `Receipt` = @receiptID");
            command.Parameters.AddWithValue("@receiptID", receiptID ?? string.Empty);
            int retValue = 0;
            try
            {
                Connection.Open();
                using (MySqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        retValue = MathUtils.ConvertToInt32(reader["ReceiptCount"].ToString());
                    }
                }

                Connection.Close();
            }
            catch (Exception ex)
            {
                Connection.Close();
                MessageBox.Show(ex.Message, "Check Duplicate Receipt");
            }

            return retValue;
        }

        /// <summary>
        /// Counts Transfers rows with exactly this transfer id; 0 is returned both when none match
        /// and when the query fails.
        /// </summary>
        public static int RetrieveTransferRecordCount(string transferID)
        {
            MySqlCommand command = GetCommand("SELECT COUNT(`Transfer`) AS TransferCount FROM Transfers WHERE `Transfer` = @transferID");
            command.Parameters.AddWithValue("@transferID", transferID ?? string.Empty);
            int retValue = 0;
            try
            {
                Connection.Open();
                using (MySqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        retValue = MathUtils.ConvertToInt32(reader["TransferCount"].ToString());
                    }
                }

                Connection.Close();
            }
            catch (Exception ex)
            {
                Connection.Close();
                MessageBox.Show(ex.Message, "Check Duplicate Transfer");
            }

            return retValue;
        }
        
        /// <summary>
        /// Matches only the five names exactly, with case-sensitive string.Compare, so
        /// "campership/champlin" gives false. A null argument also gives false, since null sorts
        /// before any string.
        /// </summary>
        public static bool IsCampership(string campership)
        {
            if (string.Compare(campership, "Campership/Champlin") == 0) { return true; }
            else if (string.Compare(campership, "Campership/Scoutreach") == 0) { return true; }
            else if (string.Compare(campership, "Camperships/Shea") == 0) { return true; }
            else if (string.Compare(campership, "Camperships/Shea OTC") == 0) { return true; }
            else if (string.Compare(campership, "Den Chief Credit") == 0) { return true; }

            return false;
        }

        /// <summary>
        /// Returns the largest value in the named column, for example 9 when the ids are 3 and 9.
        /// An empty table gives 0, because MAX yields NULL, which reads as empty text.
        /// </summary>
        public static int SelectHighestIDValue(string colName, string tableName)
        {
            MySqlCommand command = GetCommand("SELECT MAX(" + colName + ") AS ID FROM `" + tableName + "`");
            int highestID = 0;
            try
            {
                Connection.Open();
                using (MySqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        highestID = MathUtils.ConvertToInt32(reader["ID"].ToString());
                    }
                }

                Connection.Close();
            }
            catch (Exception ex)
            {
                Connection.Close();
                MessageBox.Show(ex.Message, "Select Highest ID");
            }

            return highestID;
        }

        /// <summary>
        /// Troop check-ins are looked up in TCheck under 'T' plus the id, others in PCheck under
        /// 'I' plus the id; id 42 with isTroop true looks for 'T42'. A failed query shows a message
        /// and returns false.
        /// </summary>
        public static bool DoesCheckInExist(int id, bool isTroop)
        {
            int count = 0;
            string queryString = "SELECT Count(*) AS COUNT FROM TCheck WHERE CODE = 'T" + id + "'";
            if (!isTroop)
            {
                queryString = "SELECT Count(*) AS COUNT FROM PCheck WHERE CODE = 'I" + id + "'";
            }

            MySqlCommand command = GetCommand(queryString);
            try
            {
                Connection.Open();
                using (MySqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        count = MathUtils.ConvertToInt32(reader["COUNT"].ToString());
                    }
                }

                Connection.Close();
            }
            catch (Exception ex)
            {
                Connection.Close();
                MessageBox.Show(ex.Message, "Check If CheckIn Exists");
            }

            if(count > 0)
            {
                return true;
            }

            return false;
        }

        #endregion
    }
}
