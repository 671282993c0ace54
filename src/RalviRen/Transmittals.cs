/*
 * Ties receipt postings to an open transmittal number, and later totals that transmittal and fills
 * a Word copy of a template with the results. GetTransmittalNumber reads the counter for either
 * the trading post or the regular series, stores the bare value in the shared static
 * currTransmittalNum and returns it with a "TP-" or "YX-" prefix. PostACMLog and PostCashLog read
 * that number on every post and tag their rows with it. ProcessTransmittal reads the number, sums
 * CashLog by payment type, groups ACMLog and TransferLog rows by account, fills the document, and
 * only then calls UpdateTransmittalNumber, which writes currTransmittalNum plus one.
 * ReprintTransmittal rebuilds the document for a given number without advancing the counter, and
 * every database method opens and closes the shared DBUtils.Connection itself.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace RalviRen
{
    // Provides methods for printing out a transmittal and associated receipts, and calculating the necessary totals up to that point.
    static class Transmittals
    {
        /// <summary>
        /// Status codes returned by UpdateTransmittalNumber, PostACMLog and PostCashLog; callers
        /// test the result against ERR.
        /// </summary>
        private const int OK = 0;
        private const int ERR = 1;

        // Resets the flag that says which transmittal number will be used for the next batch of...
        //... receipts then being processed.
        public static int UpdateTransmittalNumber(bool isTP)
        {
            // The new counter is built from currTransmittalNum, so GetTransmittalNumber must have
            // run first with the same isTP and left an integer string there; for example a stored
            // 41 is written back as 42. The increment is computed while the command text is built,
            // before the try.
            MySql.Data.MySqlClient.MySqlCommand query = DBUtils.GetCommand(
                    "UPDATE Properties SET Value = '" + (Convert.ToInt32(currTransmittalNum) + 1) +
                    "' WHERE Property = '" + (isTP ? "NumNextTransmitTP" : "NumNextTransmit") + "'");

            // Any failure closes the shared connection, logs to the console and returns ERR
            // instead of throwing.
            try
            {
                DBUtils.Connection.Open();
                query.ExecuteNonQuery();
                DBUtils.Connection.Close();
            }
            catch (Exception e)
            {
                DBUtils.Connection.Close();
                Console.WriteLine("Update Transmittal Error-" + e.Message);
                return ERR;
            }

            return OK;
        }

        // Gets the current transmittal number from the property flag. Later used for processing...
        //... a transmittal of outstanding receipts.
        public static string GetTransmittalNumber(bool isTP)
        {
            // The Properties key is chosen by isTP, so the trading post and the regular series
            // keep separate counters.
            MySql.Data.MySqlClient.MySqlCommand query = DBUtils.GetCommand(
                "SELECT * FROM Properties WHERE Property = '" + (isTP ? "NumNextTransmitTP" : "NumNextTransmit") + "'");
            string number = "";
            // Cleared first so a failed read leaves no stale value from an earlier call for
            // UpdateTransmittalNumber to increment.
            currTransmittalNum = "";
            try
            {
                DBUtils.Connection.Open();
                using (MySql.Data.MySqlClient.MySqlDataReader reader = query.ExecuteReader())
                {
                    // Only the first matching row is used; on any exception the catch leaves
                    // number empty, and every caller in this class treats an empty result as a
                    // missing transmittal.
                    reader.Read();

                    currTransmittalNum = reader["Value"].ToString();

                    // For a stored value of 17 this returns "TP-17" for the trading post and
                    // "YX-17" otherwise, while currTransmittalNum keeps the bare "17".
                    number = (isTP ? "TP-" : "YX-") + currTransmittalNum;
                }
                DBUtils.Connection.Close();
            }
            catch (Exception e)
            {
                DBUtils.Connection.Close();
                Console.WriteLine("Transmittal Number Error-" + e.Message);
            }

            return number;
        }

        // Inserts an ACM Log for the given receipt and associated values.
        public static int PostACMLog(string receiptNum, double amount, string accountNum, bool isTradingPost)
        {
            // The number is read fresh for each post, so a row joins whichever transmittal is open
            // at that moment; the call also overwrites currTransmittalNum.
            string num = GetTransmittalNumber(isTradingPost);

            if (num == String.Empty)
            {
                MessageBox.Show("The transmittal number you are trying to select does not exist!",
                        "Post ACM Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                return ERR;
            }

            // Receipt, account and transmittal are bound as parameters, with a null receipt or
            // account stored as an empty string; the amount goes into the SQL text as the double's
            // default string form inside quotes.
            MySql.Data.MySqlClient.MySqlCommand query = DBUtils.GetCommand(
                "INSERT INTO ACMLog (Receipt, Amount, Account, Transmittal) VALUES (" +
                    "@receipt,'" + amount + "',@account,@transmittal)");
            query.Parameters.AddWithValue("@receipt", receiptNum ?? string.Empty);
            query.Parameters.AddWithValue("@account", accountNum ?? string.Empty);
            query.Parameters.AddWithValue("@transmittal", num);
            try
            {
                DBUtils.Connection.Open();
                query.ExecuteNonQuery();
                DBUtils.Connection.Close();
            }
            catch (Exception e)
            {
                DBUtils.Connection.Close();
                Console.WriteLine("Post ACM Error-" + e.Message);
                return ERR;
            }

            return OK;
        }

        // Inserts a Cash Log for the given receipt and associated values.
        public static int PostCashLog(string receiptNum, double amount, string paymentType, bool isTradingPost)
        {
            // Same lookup and empty-number check as PostACMLog, so cash rows and account rows of
            // one receipt land in the same transmittal while it stays open.
            string num = GetTransmittalNumber(isTradingPost);

            if (num == String.Empty)
            {
                MessageBox.Show("The transmittal number you are trying to select does not exist!",
                        "Post Cash Log Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return ERR;
            }

            // Type holds the payment type text that CalculateTotalValues later matches against
            // "Cash", "Check" and "Credit Card".
            MySql.Data.MySqlClient.MySqlCommand query = DBUtils.GetCommand(
                "INSERT INTO CashLog (" +
                    "Receipt, Amount, Type, Transmittal" +
                    ") " +
                        "VALUES (" +
                    "@receipt," +
                    "'" + amount + "'," +
                    "@type," +
                    "@transmittal)"
            );
            query.Parameters.AddWithValue("@receipt", receiptNum ?? string.Empty);
            query.Parameters.AddWithValue("@type", paymentType ?? string.Empty);
            query.Parameters.AddWithValue("@transmittal", num);

            try
            {
                DBUtils.Connection.Open();
                query.ExecuteNonQuery();
                DBUtils.Connection.Close();
            }
            catch (Exception e)
            {
                DBUtils.Connection.Close();
                Console.WriteLine("Post ACM Error-" + e.Message);
                return ERR;
            }

            return OK;
        }

        // The different payment types accepted by the organization.
        enum PaymentType
        {
            Cash,
            Check,
            Credit
        }

        // Calculates the totals for cash, check and credit payment types of the transmittal that is...
        //... being processed.
        private static double CalculateTotalValues(PaymentType type, string transmittalNum)
        {
            double total = 0;

            // Every CashLog row of the transmittal is read on each call and filtered in code, so
            // one call sums a single payment type; both ProcessTransmittal and ReprintTransmittal
            // call it once per type.
            MySql.Data.MySqlClient.MySqlCommand query = DBUtils.GetCommand(
            "SELECT * FROM CashLog WHERE Transmittal = @transmittal");
            query.Parameters.AddWithValue("@transmittal", transmittalNum ?? string.Empty);

            try
            {
                DBUtils.Connection.Open();
                using (MySql.Data.MySqlClient.MySqlDataReader reader = query.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        string receiptNum = reader["Receipt"].ToString();
                        // Only rows whose receipt number contains "YR-" or "TPR-" are counted, the
                        // same filter SelectAccountValues applies, so both sides of the cash proof
                        // cover the same receipts.
                        if (receiptNum.Contains("YR-") || receiptNum.Contains("TPR-"))
                        {
                            switch (type)
                            {
                                case PaymentType.Cash:
                                    // String.Compare here is case-sensitive, so the stored Type
                                    // must match the text exactly; for rows Cash 10.00, Check 5.00
                                    // and Cash 2.50, a Cash call returns 12.50.
                                    if (String.Compare(reader["Type"].ToString(), "Cash") != 0)
                                        continue;
                                    total += MathUtils.ConvertToDouble(reader["Amount"].ToString());
                                    break;
                                case PaymentType.Check:
                                    if (String.Compare(reader["Type"].ToString(), "Check") != 0)
                                        continue;
                                    total += MathUtils.ConvertToDouble(reader["Amount"].ToString());
                                    break;
                                case PaymentType.Credit:
                                    // The Credit member matches rows whose stored type is "Credit
                                    // Card", the same label the printed table uses.
                                    if (String.Compare(reader["Type"].ToString(), "Credit Card") != 0)
                                        continue;
                                    total += MathUtils.ConvertToDouble(reader["Amount"].ToString());
                                    break;
                            }
                        }
                    }
                }
                DBUtils.Connection.Close();
            }
            catch (Exception e)
            {
                DBUtils.Connection.Close();
                MessageBox.Show(e.Message, "Calculate " + type.ToString());
                // After the message the total becomes zero, so a failed read prints like a type
                // with no payments and the document is still produced.
                total = 0;
            }

            return total;
        }

        // Gets a collection of all the accounts within a transmittal and their associated aggregated totals.
        private static Dictionary<string, double> SelectAccountValues(string transmittalNum)
        {
            var accountTotals = new Dictionary<string, double>();

            // Rows arrive sorted by account; the dictionary below merges duplicates, and
            // PrintTransmittalDocument prints it one row per key.
            MySql.Data.MySqlClient.MySqlCommand query = DBUtils.GetCommand(
                "SELECT Amount, Account, Receipt FROM ACMLog WHERE Transmittal = @transmittal ORDER BY Account ASC");
            query.Parameters.AddWithValue("@transmittal", transmittalNum ?? string.Empty);

            try
            {
                DBUtils.Connection.Open();
                using (MySql.Data.MySqlClient.MySqlDataReader reader = query.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // The same receipts as the cash totals, so both sides of the cash proof agree.
                        if (!reader["Receipt"].ToString().Contains("YR-") &&
                            !reader["Receipt"].ToString().Contains("TPR-"))
                            continue;

                        string account = reader["Account"].ToString();
                        double amount = Convert.ToDouble(reader["Amount"].ToString());

                        // Add a new entry to the dictionary, or adjust the dictionary if the account exists.
                        if (accountTotals.ContainsKey(account))
                        {
                            // For two rows of account 100 worth 20 and 5, the key ends at 25.
                            double amtAdj = accountTotals[account];
                            amtAdj += amount;
                            accountTotals[account] = amtAdj;
                        }
                        else
                        {
                            accountTotals.Add(account, amount);
                        }
                    }
                }
                DBUtils.Connection.Close();
            }
            catch (Exception e)
            {
                DBUtils.Connection.Close();
                // A partial list is never returned; null tells the caller to print nothing.
                MessageBox.Show(e.Message, "Select Account Values");
                return null;
            }

            return accountTotals;
        }

        // Gets a collection of all the accounts within a transmittal and their associated aggregated credit (isCredit true), or debit (isCredit false) totals.
        private static Dictionary<string, double> SelectTransferValues(bool isCredit, string transmittalNum)
        {
            var transferTotals = new Dictionary<string, double>();

            // The Column filter picks credits with "C" and debits with "D"; unlike the account
            // values, no receipt filter is applied, so every transfer row of the transmittal
            // counts.
            MySql.Data.MySqlClient.MySqlCommand query = DBUtils.GetCommand(
                "SELECT Amount, Account FROM TransferLog WHERE Transmittal = @transmittal AND `Column` = '" +
                    (isCredit ? "C" : "D") + "' ORDER BY Account ASC");
            query.Parameters.AddWithValue("@transmittal", transmittalNum ?? string.Empty);

            try
            {
                DBUtils.Connection.Open();
                using (MySql.Data.MySqlClient.MySqlDataReader reader = query.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        string account = reader["Account"].ToString();
                        double amount = Convert.ToDouble(reader["Amount"].ToString());

                        // Add a new entry to the dictionary, or adjust the dictionary if the account exists.
                        if (transferTotals.ContainsKey(account))
                        {
                            double amtAdj = transferTotals[account];
                            amtAdj += amount;
                            transferTotals[account] = amtAdj;
                        }
                        else
                        {
                            transferTotals.Add(account, amount);
                        }
                    }
                }
                DBUtils.Connection.Close();
            }
            catch (Exception e)
            {
                DBUtils.Connection.Close();
                MessageBox.Show(e.Message, "Select Transfer");
                // Returns null rather than a partial dictionary, which makes the caller stop
                // before printing.
                return null;
            }

            return transferTotals;
        }

        // Starts the transmittal process that enters a new transmittal number, sums up the totals...
        //... for each account, and information for the whole transmittal, and then prints the resulting document.
        public static void ProcessTransmittal(bool isTP)
        {
            // This call also sets currTransmittalNum, which UpdateTransmittalNumber increments at
            // the end, so nothing in between may read the counter for the other isTP value.
            string transmittalNum = GetTransmittalNumber(isTP);

            if (transmittalNum == String.Empty)
            {
                MessageBox.Show("The transmittal number you are trying to select does not exist!", "Process Transmittal",
                   MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            double cashTotal = 0;
            double checkTotal = 0;
            double creditTotal = 0;

            // Each call reruns the CashLog query for one payment type.
            cashTotal = CalculateTotalValues(PaymentType.Cash, transmittalNum);
            checkTotal = CalculateTotalValues(PaymentType.Check, transmittalNum);
            creditTotal = CalculateTotalValues(PaymentType.Credit, transmittalNum);

            Dictionary<string, double> accountTotals = SelectAccountValues(transmittalNum);
            Dictionary<string, double> creditTotals = SelectTransferValues(true, transmittalNum);
            Dictionary<string, double> debitTotals = SelectTransferValues(false, transmittalNum);
            // When any lookup fails, the method returns without printing and without advancing the
            // counter, so the same transmittal stays open for the next attempt.
            if (accountTotals == null || creditTotals == null || debitTotals == null)
                return;

            PrintTransmittalDocument(transmittalNum, cashTotal, checkTotal, creditTotal, accountTotals,
                    creditTotals, debitTotals);

            // The counter moves only after the document is filled; if the update fails, the number
            // stays put and later posts keep joining the transmittal just printed.
            if (UpdateTransmittalNumber(isTP) == ERR)
            {
                MessageBox.Show("Could not update transmittal number", "Update Transmittal Error");
            }
        }

        /// <summary>
        /// Rebuilds the document for an already prefixed number such as "YX-17" from the stored
        /// logs and never touches the counter, so it can be repeated; only an empty string is
        /// rejected here.
        /// </summary>
        public static void ReprintTransmittal(string transmittal)
        {
            string transmittalNum = transmittal;

            if (transmittalNum == String.Empty)
            {
                MessageBox.Show("The transmittal number you are trying to select does not exist!", "Process Transmittal",
                   MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            double cashTotal = 0;
            double checkTotal = 0;
            double creditTotal = 0;

            cashTotal = CalculateTotalValues(PaymentType.Cash, transmittalNum);
            checkTotal = CalculateTotalValues(PaymentType.Check, transmittalNum);
            creditTotal = CalculateTotalValues(PaymentType.Credit, transmittalNum);

            Dictionary<string, double> accountTotals = SelectAccountValues(transmittalNum);
            Dictionary<string, double> creditTotals = SelectTransferValues(true, transmittalNum);
            Dictionary<string, double> debitTotals = SelectTransferValues(false, transmittalNum);
            if (accountTotals == null || creditTotals == null || debitTotals == null)
                return;

            PrintTransmittalDocument(transmittalNum, cashTotal, checkTotal, creditTotal, accountTotals,
                    creditTotals, debitTotals);
        }

        // Prints the given transmittal document with the corresponding amounts
        public static void PrintTransmittalDocument(string transmittal, double cashTotal, double checkTotal, double creditTotal, Dictionary<string, double> accountTotals,
            Dictionary<string, double> creditTotals, Dictionary<string, double> debitTotals)
        {
            // Create a copy of the document and open it up for processing.
            string docName = "Transmittal-" + transmittal + "-" + DateTime.Now.Ticks + ".docx";
            // The template is copied from the current working directory to a new file named after
            // the transmittal and the tick count, so each run writes its own file and the template
            // stays unchanged; overwrite true covers a name clash.
            File.Copy(DocNameTransmittal, docName, true);
            // All later steps write into this copy through PrintUtils.wDoc and the PrintUtils
            // bookmark and table helpers.
            PrintUtils.CreateWordDocument(docName);
            PrintUtils.wordApp.Visible = true;

            // Fill in the parameters to the document.
            PrintUtils.ReplaceBookmarkText("transmittal_num", transmittal);
            PrintUtils.ReplaceBookmarkText("current_date", DateTime.Now.ToShortDateString());

            double cashReceivedTotal = 0;

            PrintUtils.wDoc.Tables[1].Borders.Enable = 0;

            int row = 0;

            // A payment type whose total is zero gets no row, and row counts only the rows added;
            // for cash 0, check 40 and credit 15, Check fills row 1, Credit Card fills row 2 and
            // the received total is 55.
            if (cashTotal != 0)
            {
                PrintUtils.wDoc.Tables[1].Rows.Add();
                PrintUtils.ReplaceTableText(1, row + 1, 1, "Cash");
                PrintUtils.ReplaceTableText(1, row + 1, 2, cashTotal.ToString("C2"));
                cashReceivedTotal += cashTotal;
                row++;
            }
            if (checkTotal != 0)
            {
                PrintUtils.wDoc.Tables[1].Rows.Add();
                PrintUtils.ReplaceTableText(1, row + 1, 1, "Check");
                PrintUtils.ReplaceTableText(1, row + 1, 2, checkTotal.ToString("C2"));
                cashReceivedTotal += checkTotal;
                row++;
            }
            if (creditTotal != 0)
            {
                PrintUtils.wDoc.Tables[1].Rows.Add();
                PrintUtils.ReplaceTableText(1, row + 1, 1, "Credit Card");
                PrintUtils.ReplaceTableText(1, row + 1, 2, creditTotal.ToString("C2"));
                // No row++ here because Credit Card is the last possible row of table 1.
                cashReceivedTotal += creditTotal;
            }

            PrintUtils.ReplaceBookmarkText("cash_receieved_total", cashReceivedTotal.ToString("C2"));

            double cashCreditTotal = 0;

            // Keys are copied to a list so that account i can be written into row i+1 of table 2
            // by index.
            List<string> accounts = new List<string>();
            foreach (var key in accountTotals.Keys)
            {
                accounts.Add(key);
            }

            for (int i = 0; i < accounts.Count; i++)
            {
                PrintUtils.wDoc.Tables[2].Rows.Add();
                PrintUtils.wDoc.Tables[2].Borders.Enable = 0;
                PrintUtils.ReplaceTableText(2, i + 1, 1, accounts[i]);
                PrintUtils.ReplaceTableText(2, i + 1, 2, accountTotals[accounts[i]].ToString("C2"));
                cashCreditTotal += accountTotals[accounts[i]];
            }

            // This is the account side of the cash proof, compared next with cashReceivedTotal
            // from the payment-type rows.
            PrintUtils.ReplaceBookmarkText("cash_credit_total", cashCreditTotal.ToString("C2"));

            // The doubles are compared to the cent, because two sums that agree in cents can differ
            // in their last bits; for example, 0.1 plus 0.2 is not exactly 0.3.
            string cashProve = (Math.Abs(cashReceivedTotal - cashCreditTotal) < 0.005) ? "prove" : "disprove";

            PrintUtils.ReplaceBookmarkText("cash_prove", cashProve);

            double transferCreditTotal = 0;

            // The same key-to-row pattern fills table 3 with credit transfers, and below, table 4
            // with debit transfers.
            accounts = new List<string>();
            foreach (var key in creditTotals.Keys)
            {
                accounts.Add(key);
            }

            for (int i = 0; i < accounts.Count; i++)
            {
                PrintUtils.wDoc.Tables[3].Rows.Add();
                PrintUtils.wDoc.Tables[3].Borders.Enable = 0;
                PrintUtils.ReplaceTableText(3, i + 1, 1, accounts[i]);
                PrintUtils.ReplaceTableText(3, i + 1, 2, creditTotals[accounts[i]].ToString("C2"));
                transferCreditTotal += creditTotals[accounts[i]];
            }

            PrintUtils.ReplaceBookmarkText("transfer_credit_total", transferCreditTotal.ToString("C2"));

            double transferDebitTotal = 0;

            accounts = new List<string>();
            foreach (var key in debitTotals.Keys)
            {
                accounts.Add(key);
            }

            for (int i = 0; i < accounts.Count; i++)
            {
                PrintUtils.wDoc.Tables[4].Rows.Add();
                PrintUtils.wDoc.Tables[4].Borders.Enable = 0;
                PrintUtils.ReplaceTableText(4, i + 1, 1, accounts[i]);
                PrintUtils.ReplaceTableText(4, i + 1, 2, debitTotals[accounts[i]].ToString("C2"));
                transferDebitTotal += debitTotals[accounts[i]];
            }

            PrintUtils.ReplaceBookmarkText("transfer_debit_total", transferDebitTotal.ToString("C2"));

            // For credits of 100.00 against debits of 99.996 the gap is 0.004, so "prove" is
            // printed; against 99.99 the gap is 0.01 and "disprove" is printed.
            string transferProve = (Math.Abs(transferCreditTotal - transferDebitTotal) < 0.005) ? "prove" : "disprove";

            PrintUtils.ReplaceBookmarkText("transfer_prove", transferProve);

            // Saves the filled copy and brings it to the front; Word was made visible right after
            // the copy was opened.
            PrintUtils.wDoc.Save();

            PrintUtils.wDoc.Activate();
        }

        /// <summary>
        /// Bare counter value from the most recent GetTransmittalNumber call, shared by every
        /// caller; UpdateTransmittalNumber reads it to compute the next number.
        /// </summary>
        static string currTransmittalNum = "";

        /// <summary>
        /// A relative path, resolved against the current working directory when File.Copy runs.
        /// </summary>
        private static string DocNameTransmittal = "yg_transmittal.docx";
    }
}
