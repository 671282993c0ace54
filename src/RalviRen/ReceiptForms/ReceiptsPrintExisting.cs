/*
 * Lists the numbers of stored receipts, transfers and refunds from MySQL and reprints the one the
 * user picks as a Word document. The constructor checks the user's capabilities, then fills one
 * list box for each allowed kind. Confirm reads the selected number and loads that record into
 * shared fields: the date, the notes, the charge, payment, debit and credit lists, or the refund.
 * A print method then copies the matching template, fills its bookmarks and tables through
 * PrintUtils, and saves it. Every query opens and closes the shared DBUtils.Connection itself.
 */
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using RalviRen.TransferForms;
using EvleLor.ReceiptForms;

namespace RalviRen.ReceiptForms
{
    /// <summary>
    /// All three list boxes sit at the same position and size, so the tab buttons decide which list
    /// is seen and which record kind confirm loads and prints.
    /// </summary>
    public class ReceiptsPrintExisting : Form
    {
        /// <summary>
        /// Chooses the visible list box and the load-and-print path that confirm follows.
        /// </summary>
        private enum TabType
        {
            Receipts,
            Transfers,
            Refunds
        }

        private bool isEditing;

        /// <summary>
        /// Set only by UpdateTabing. It holds Receipts, the enum's first value, until a list loader
        /// or tab click changes it.
        /// </summary>
        private TabType currTab;
        /// <summary>
        /// Filled by SelectReceiptInfo and read by PrintReceiptDocument. Both receipt lists are
        /// cleared at each load, so repeated confirms do not pile up rows.
        /// </summary>
        private List<ReceiptCharge> charges = new List<ReceiptCharge>();
        private List<ReceiptPayment> payments = new List<ReceiptPayment>();

        /// <summary>
        /// Filled by SelectTransferInfo from the detail rows whose Column is 'D' (debits) and 'C'
        /// (credits), then written to tables 1 and 2 of the transfer document.
        /// </summary>
        private List<TransferCharge> debits = new List<TransferCharge>();
        private List<TransferCharge> credits = new List<TransferCharge>();

        /// <summary>
        /// Replaced on every SelectRefundInfo call. It stays an empty RefundInfo when no troop row
        /// matches.
        /// </summary>
        private RefundInfo refund = new RefundInfo();

        /// <summary>
        /// Shared by both record kinds: SelectReceiptInfo and SelectTransferInfo each overwrite
        /// date and specialNotes, so each print must follow its own load. The receipt print writes
        /// today's date instead of this field.
        /// </summary>
        private string date = "";
        private string behalfOf = "";
        private string receivedFrom = "";
        private string specialNotes = "";

        /// <summary>
        /// Each ID is set from the selected list text in confirm_btn_Click, bound as the query
        /// parameter, and embedded in the output file name.
        /// </summary>
        private string receiptID = "";
        private string transferID = "";
        private string refundID = "";

        /// <summary>
        /// Relative template paths, which File.Copy resolves against the process's current working
        /// directory.
        /// </summary>
        private string docTransfer = "yg_transfer.docx";
        private string docReceipt = "yg_receipt.docx";
        private string docRefund = "yg_refund.docx";

        /// <summary>
        /// All three flags start true. SetFormCapabilities turns off the ones the user lacks, and
        /// the constructor then skips loading that list.
        /// </summary>
        private bool canPrintTransfer = true;
        private bool canPrintReceipt = true;
        private bool canPrintRefund = true;

        private IContainer components;

        private Label select_lbl;

        private Button confirm_btn;

        private PictureBox pictureBox11;

        private Button close_btn;

        private Button edit_btn;

        private ListBox receiptNum_lstbx;

        private ListBox transferNum_lstbx;

        private ListBox refund_lstbx;

        private Button receipts_tab;

        private Button transfers_tab;

        private Button refunds_tab;

        /// <summary>
        /// InitializeComponent must run first because SetFormCapabilities hides tab buttons created
        /// there. Each list loader that succeeds ends by calling UpdateTabing for its own kind, so
        /// the last successful load sets the starting tab. With every capability granted, receipts
        /// load last and are shown. A loader that fails returns before switching tabs.
        /// </summary>
        public ReceiptsPrintExisting(bool isEditing)
        {
            this.InitializeComponent();
            this.isEditing = isEditing;
            this.SetFormCapabilities();
            if (this.canPrintRefund)
            {
                this.SelectRefundIDs();
            }
            if (this.canPrintTransfer)
            {
                this.SelectTransferIDs();
            }
            if (this.canPrintReceipt)
            {
                this.SelectReceiptIDs();
            }
        }

        /// <summary>
        /// Because the lists overlap, the code hides the other two so that exactly one list shows.
        /// The default case keeps the current visibility, though currTab has already been set.
        /// </summary>
        private void UpdateTabing(TabType type)
        {
            this.currTab = type;
            switch (type)
            {
                case TabType.Receipts:
                    this.receiptNum_lstbx.Visible = true;
                    this.refund_lstbx.Visible = false;
                    this.transferNum_lstbx.Visible = false;
                    return;
                case TabType.Transfers:
                    this.receiptNum_lstbx.Visible = false;
                    this.refund_lstbx.Visible = false;
                    this.transferNum_lstbx.Visible = true;
                    return;
                case TabType.Refunds:
                    this.receiptNum_lstbx.Visible = false;
                    this.refund_lstbx.Visible = true;
                    this.transferNum_lstbx.Visible = false;
                    return;
                default:
                    return;
            }
        }

        /// <summary>
        /// Builds a charge's detail text from its type string, using an exact, case-sensitive
        /// match. Any type not listed, including null, gives "No Detail Available". For example,
        /// "Trading Post Cash Box" with Detail1 "A", Detail2 "B" and Note "x" gives "(A/B)x".
        /// "Tuesday BBQ" with Detail1 "12", Note "a" and Note2 "b" gives "12(a-b)".
        /// </summary>
        private string GetDetailByType(string tabName, ReceiptCharge c)
        {
            string result = "";
            switch (tabName)
            {
                case "Staff Shirts":
                    result = "( " + c.Detail1 + ")" + c.Note;
                    break;
                case "Trading Post Cash Box":
                    result = "(" + c.Detail1 + "/" + c.Detail2 + ")" + c.Note;
                    break;
                case "Damage Charges":
                    result = "( " + c.Detail1 + ")" + c.Note;
                    break;
                case "Visitor Meals":
                    result = "(" + c.Detail1 + ")" + c.Note;
                    break;
                case "General Program Fees":
                    result = "(" + c.Detail1 + ")" + c.Note;
                    break;
                case "Program Center Cash Box":
                    result = "(" + c.Detail1 + "/ " + c.Detail2 + ")" + c.Note;
                    break;
                case "Unit Site Deposit":
                    result = "(" + c.Detail1 + "/ " + c.Detail2 + ")" + c.Note;
                    break;
                case "Unit Fees":
                    result = "(" + c.Detail1 + "/ " + c.Detail2 + ")" + c.Note;
                    break;
                case "Provisional Fees":
                    result = "(" + c.Detail1 + "/ " + c.Detail2 + ")" + c.Note;
                    break;
                case "Tuesday BBQ":
                    result = c.Detail1 + "(" + c.Note + "-" + c.Note2 + ")";
                    break;
                case "Bus Fees":
                    result = c.Detail1 + "(" + c.Note + ")";
                    break;
                case "Special Account":
                    result = "( " + c.Detail1 + ")" + c.Note;
                    break;
                case "Hat Fees":
                    result = "( " + c.Detail1 + ")" + c.Note;
                    break;
                case "Sunday Family BBQ":
                    result = c.Detail1 + "(" + c.Note + ")";
                    break;
                case "Other Charges":
                    result = "( " + c.Detail1 + ")" + c.Note;
                    break;
                default:
                    result = "No Detail Available";
                    break;
            }
            return result;
        }

        /// <summary>
        /// Fills a fresh copy of the receipt template: the header bookmarks first, then one row per
        /// charge in table 1 and one row per payment in table 2, each followed by its total
        /// bookmark. It needs SelectReceiptInfo to have filled charges, payments, receivedFrom and
        /// specialNotes first.
        /// </summary>
        private void PrintReceiptDocument()
        {
            try
            {
                double chargeTotal = 0.0;
                double paymentTotal = 0.0;
                // Ticks makes each print's file name distinct, for example
                // "Receipt-1042-638400000000000000.docx", so the template itself is never opened
                // or changed.
                string fileName = "Receipt-" + this.receiptID + "-" + DateTime.Now.Ticks + ".docx";
                File.Copy(this.docReceipt, fileName, true);
                PrintUtils.CreateWordDocument(fileName);
                PrintUtils.wordApp.Visible = true;
                PrintUtils.ReplaceBookmarkText("receipt_num", this.receiptID);
                PrintUtils.ReplaceBookmarkText("date", DateTime.Now.ToShortDateString());
                PrintUtils.ReplaceBookmarkText("received_from", this.receivedFrom);
                PrintUtils.ReplaceBookmarkText("special_notes", this.specialNotes);
                // A row is added to table 1 before charge i is written to row i + 1, so the table
                // grows by one row per charge.
                for (int i = 0; i < this.charges.Count; i++)
                {
                    chargeTotal += this.charges[i].Amount;
                    string detail = this.GetDetailByType(this.charges[i].Type, this.charges[i]);
                    Microsoft.Office.Interop.Word.Rows chargeRows = PrintUtils.wDoc.Tables[1].Rows;
                    object before = System.Type.Missing;
                    chargeRows.Add(ref before);
                    PrintUtils.wDoc.Tables[1].Borders.Enable = 0;
                    PrintUtils.ReplaceTableText(1, i + 1, 1, "$" + this.charges[i].Amount.ToString());
                    // The note comes from the first payment whose note contains the charge's type
                    // string, using an ordinal, case-sensitive match. For example, charge type
                    // "Bus Fees" matches payment note "Bus Fees - cash". With no match the cell
                    // reads "n/a".
                    string paymentNote = "n/a";
                    for (int j = 0; j < this.payments.Count; j++)
                    {
                        if (this.payments[j].Note.Contains(this.charges[i].Type))
                        {
                            paymentNote = this.payments[j].Note;
                            break;
                        }
                    }
                    // PaymentType was chosen when the charges were loaded, by the one-payment or
                    // row-pairing rule in SelectReceiptInfo.
                    PrintUtils.ReplaceTableText(1, i + 1, 2, this.charges[i].PaymentType);
                    PrintUtils.ReplaceTableText(1, i + 1, 3, paymentNote);
                }
                // The total uses the double's default ToString, so charges of 10 and 2.5 print as
                // "$12.5", not "$12.50".
                PrintUtils.ReplaceBookmarkText("charge_total", "$" + chargeTotal.ToString());
                // Each payment row reverses the charge lookup: the first charge whose type appears
                // in the payment's note supplies the account and type. With none, the cell reads
                // "n/a ( n/a)".
                for (int k = 0; k < this.payments.Count; k++)
                {
                    paymentTotal += this.payments[k].Amount;
                    Microsoft.Office.Interop.Word.Rows paymentRows = PrintUtils.wDoc.Tables[2].Rows;
                    object before = System.Type.Missing;
                    paymentRows.Add(ref before);
                    PrintUtils.wDoc.Tables[2].Borders.Enable = 0;
                    PrintUtils.ReplaceTableText(2, k + 1, 1, "$" + this.payments[k].Amount.ToString());
                    string accountNum = "n/a";
                    string chargeType = "n/a";
                    for (int l = 0; l < this.charges.Count; l++)
                    {
                        if (this.payments[k].Note.Contains(this.charges[l].Type))
                        {
                            accountNum = this.charges[l].AccountNum;
                            chargeType = this.charges[l].Type;
                            break;
                        }
                    }
                    PrintUtils.ReplaceTableText(2, k + 1, 2, accountNum + " ( " + chargeType + ")");
                    PrintUtils.ReplaceTableText(2, k + 1, 3, this.payments[k].Note);
                }
                PrintUtils.ReplaceBookmarkText("payment_total", "$" + paymentTotal.ToString());
                // Saves into the timestamped copy, then brings that document forward in the
                // visible Word window.
                PrintUtils.wDoc.Save();
                PrintUtils.wDoc.Activate();
            }
            catch (Exception ex)
            {
                // On any failure, the error is shown and the user may retry. A retry runs the
                // whole method again from the start, making a new copy with a new tick value.
                MessageBox.Show(ex.Message, "Print Document");
                if (MessageBox.Show("Would you like to try to reprint again?", "Reprint Document", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    this.PrintReceiptDocument();
                }
            }
        }

        /// <summary>
        /// Follows the receipt pattern with the transfer template: header bookmarks from the loaded
        /// record, debits in table 1, credits in table 2, each with its total. Unlike the receipt
        /// and refund prints, a failure here only shows the message and offers no retry.
        /// </summary>
        private void PrintTransferDocument()
        {
            try
            {
                double debitTotal = 0.0;
                double creditTotal = 0.0;
                Directory.GetFiles(Application.StartupPath, "TransferForm*");
                string fileName = "Transfer-" + this.transferID + "-" + DateTime.Now.Ticks + ".docx";
                File.Copy(this.docTransfer, fileName, true);
                PrintUtils.CreateWordDocument(fileName);
                PrintUtils.wordApp.Visible = true;
                PrintUtils.ReplaceBookmarkText("transfer_num", this.transferID);
                PrintUtils.ReplaceBookmarkText("date", this.date);
                PrintUtils.ReplaceBookmarkText("behalf_of", this.behalfOf);
                PrintUtils.ReplaceBookmarkText("special_notes", this.specialNotes);
                // As for receipts, a row is added before debit i is written to row i + 1. The
                // Details cell carries the text composed in SelectTransferInfo.
                for (int i = 0; i < this.debits.Count; i++)
                {
                    debitTotal += this.debits[i].Amount;
                    Microsoft.Office.Interop.Word.Rows debitRows = PrintUtils.wDoc.Tables[1].Rows;
                    object before = System.Type.Missing;
                    debitRows.Add(ref before);
                    PrintUtils.wDoc.Tables[1].Borders.Enable = 0;
                    PrintUtils.ReplaceTableText(1, i + 1, 1, "$" + this.debits[i].Amount.ToString());
                    PrintUtils.ReplaceTableText(1, i + 1, 2, this.debits[i].AccountNum);
                    PrintUtils.ReplaceTableText(1, i + 1, 3, this.debits[i].Details);
                }
                PrintUtils.ReplaceBookmarkText("debit_total", "$" + debitTotal.ToString());
                // Credits mirror the debit loop in table 2. Their total is summed on its own and
                // is not checked against the debit total.
                for (int j = 0; j < this.credits.Count; j++)
                {
                    creditTotal += this.credits[j].Amount;
                    Microsoft.Office.Interop.Word.Rows creditRows = PrintUtils.wDoc.Tables[2].Rows;
                    object before = System.Type.Missing;
                    creditRows.Add(ref before);
                    PrintUtils.wDoc.Tables[2].Borders.Enable = 0;
                    PrintUtils.ReplaceTableText(2, j + 1, 1, "$" + this.credits[j].Amount.ToString());
                    PrintUtils.ReplaceTableText(2, j + 1, 2, this.credits[j].AccountNum);
                    PrintUtils.ReplaceTableText(2, j + 1, 3, this.credits[j].Details);
                }
                PrintUtils.ReplaceBookmarkText("credit_total", "$" + creditTotal.ToString());
                PrintUtils.wDoc.Save();
                PrintUtils.wDoc.Activate();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Fills only bookmarks, with no tables, from the RefundInfo set by SelectRefundInfo.
        /// </summary>
        private void PrintRefundDocument()
        {
            try
            {
                string fileName = "Refund-" + this.refundID + "-" + DateTime.Now.Ticks + ".docx";
                File.Copy(this.docRefund, fileName, true);
                PrintUtils.CreateWordDocument(fileName);
                PrintUtils.wordApp.Visible = true;
                // Troop "12" with Community "North" is written as "12,North". With an empty
                // RefundInfo, the result is just ",", and full_name is a single space.
                PrintUtils.ReplaceBookmarkText("unit_code", this.refund.Troop + "," + this.refund.Community);
                PrintUtils.ReplaceBookmarkText("full_name", this.refund.First + " " + this.refund.Last);
                PrintUtils.ReplaceBookmarkText("address", this.refund.Address);
                PrintUtils.ReplaceBookmarkText("city_state_zip", this.refund.City + this.refund.State + this.refund.Zip);
                PrintUtils.wDoc.Save();
                PrintUtils.wDoc.Activate();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Print Refund Document");
                if (MessageBox.Show("Would you like to try to reprint again?", "Reprint Refund", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    this.PrintRefundDocument();
                }
            }
        }

        /// <summary>
        /// Appends the distinct receipt numbers to the list. The constructor is the only caller, so
        /// the list starts empty.
        /// </summary>
        private void SelectReceiptIDs()
        {
            MySqlCommand command = DBUtils.GetCommand("SELECT DISTINCT Receipt FROM Receipts GROUP BY Receipt DESC, ReceiptDate ASC");
            try
            {
                // Closing the shared connection on both the success path and the error path means
                // the next query's Open finds it closed.
                DBUtils.Connection.Open();
                using (MySqlDataReader mySqlDataReader = command.ExecuteReader())
                {
                    while (mySqlDataReader.Read())
                    {
                        this.receiptNum_lstbx.Items.Add(mySqlDataReader["Receipt"].ToString());
                    }
                }
                DBUtils.Connection.Close();
            }
            catch (Exception ex)
            {
                DBUtils.Connection.Close();
                MessageBox.Show(ex.Message);
                return;
            }
            // Reached only after a successful load. Switching to this tab is what makes receipts
            // the starting tab when they load last.
            this.UpdateTabing(TabType.Receipts);
        }

        /// <summary>
        /// Transfers are listed in descending number order, and the tab switch at the end runs only
        /// if the query succeeds.
        /// </summary>
        private void SelectTransferIDs()
        {
            MySqlCommand command = DBUtils.GetCommand("SELECT DISTINCT Transfer FROM Transfers ORDER BY Transfer DESC");
            try
            {
                DBUtils.Connection.Open();
                using (MySqlDataReader mySqlDataReader = command.ExecuteReader())
                {
                    while (mySqlDataReader.Read())
                    {
                        this.transferNum_lstbx.Items.Add(mySqlDataReader["Transfer"].ToString());
                    }
                }
                DBUtils.Connection.Close();
            }
            catch (Exception ex)
            {
                DBUtils.Connection.Close();
                MessageBox.Show(ex.Message);
                return;
            }
            this.UpdateTabing(TabType.Transfers);
        }

        /// <summary>
        /// Refunds are listed in ascending order. They load first in the constructor, so their tab
        /// switch is overridden by any later successful loader.
        /// </summary>
        private void SelectRefundIDs()
        {
            MySqlCommand command = DBUtils.GetCommand("SELECT DISTINCT Refund FROM Refunds ORDER BY Refund");
            try
            {
                DBUtils.Connection.Open();
                using (MySqlDataReader mySqlDataReader = command.ExecuteReader())
                {
                    while (mySqlDataReader.Read())
                    {
                        this.refund_lstbx.Items.Add(mySqlDataReader["Refund"].ToString());
                    }
                }
                DBUtils.Connection.Close();
            }
            catch (Exception ex)
            {
                DBUtils.Connection.Close();
                MessageBox.Show(ex.Message);
                return;
            }
            this.UpdateTabing(TabType.Refunds);
        }

        /// <summary>
        /// Runs three queries in order: the receipt header, then the payments, then the charges.
        /// Payments must load before charges, because each charge takes its payment type from them.
        /// The method returns false at the first failure, leaving the later lists as they were, and
        /// confirm then skips printing.
        /// </summary>
        private bool SelectReceiptInfo()
        {
            MySqlCommand command = DBUtils.GetCommand("SELECT * FROM Receipts WHERE Receipt = @receipt");
            command.Parameters.AddWithValue("@receipt", this.receiptID);
            try
            {
                DBUtils.Connection.Open();
                using (MySqlDataReader mySqlDataReader = command.ExecuteReader())
                {
                    // Only the first matching row is read. With no matching row, reading a column
                    // throws, and the catch turns that into a false return.
                    mySqlDataReader.Read();
                    // The stored date goes through its string form and is converted with the
                    // current culture, then kept in short date form.
                    DateTime dateTime = Convert.ToDateTime(mySqlDataReader["ReceiptDate"].ToString());
                    this.date = dateTime.ToShortDateString();
                    this.receivedFrom = mySqlDataReader["ReceivedFrom"].ToString();
                    this.specialNotes = mySqlDataReader["ReceiptNote"].ToString();
                }
                DBUtils.Connection.Close();
            }
            catch (Exception ex)
            {
                DBUtils.Connection.Close();
                MessageBox.Show(ex.Message);
                return false;
            }
            command = DBUtils.GetCommand("SELECT * FROM ReceiptPaymentDetail WHERE Receipt = @receipt");
            command.Parameters.AddWithValue("@receipt", this.receiptID);
            // Cleared only after the header query succeeds, just before the payment query runs.
            this.payments.Clear();
            try
            {
                DBUtils.Connection.Open();
                using (MySqlDataReader mySqlDataReader = command.ExecuteReader())
                {
                    while (mySqlDataReader.Read())
                    {
                        // The amount is parsed from the column's text with the current culture.
                        // Type, Detail1 and Note fill the rest of the payment.
                        ReceiptPayment item = new ReceiptPayment(Convert.ToDouble(mySqlDataReader["Amount"].ToString()), mySqlDataReader["Type"].ToString(), mySqlDataReader["Detail1"].ToString(), mySqlDataReader["Note"].ToString());
                        this.payments.Add(item);
                    }
                }
                DBUtils.Connection.Close();
            }
            catch (Exception ex)
            {
                DBUtils.Connection.Close();
                MessageBox.Show(ex.Message);
                return false;
            }
            command = DBUtils.GetCommand("SELECT * FROM ReceiptChargeDetail WHERE Receipt = @receipt");
            command.Parameters.AddWithValue("@receipt", this.receiptID);
            this.charges.Clear();
            try
            {
                DBUtils.Connection.Open();
                using (MySqlDataReader mySqlDataReader = command.ExecuteReader())
                {
                    int row = 0;
                    while (mySqlDataReader.Read())
                    {
                        // With exactly one payment, every charge takes its type. For example, one
                        // "Check" payment and three charges give three "Check" charges. With no
                        // payments, every charge keeps "n/a".
                        string paymentType = "n/a";
                        if (this.payments.Count == 1)
                        {
                            paymentType = this.payments[0].Type;
                        }
                        else if (row < this.payments.Count)
                        {
                            // With more than one payment, charges and payments are paired by row
                            // position: the third charge read takes the type of the third payment,
                            // and a charge past the last payment keeps "n/a". This relies on both
                            // detail queries returning their rows in matching order.
                            paymentType = this.payments[row].Type;
                        }
                        // The amount here is converted straight from the column value rather than
                        // from its text, as the payment amount is.
                        ReceiptCharge item = new ReceiptCharge(Convert.ToDouble(mySqlDataReader["Amount"]), mySqlDataReader["Account"].ToString(), mySqlDataReader["Type"].ToString(), mySqlDataReader["Detail1"].ToString(), mySqlDataReader["Detail2"].ToString(), mySqlDataReader["Note"].ToString(), mySqlDataReader["Note2"].ToString(), paymentType, "");
                        this.charges.Add(item);
                        row++;
                    }
                }
                DBUtils.Connection.Close();
            }
            catch (Exception ex)
            {
                DBUtils.Connection.Close();
                MessageBox.Show(ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Clears both transfer lists, then loads the header, then the 'D' detail rows, then the
        /// 'C' rows. Any failure shows its own captioned message and returns false.
        /// </summary>
        private bool SelectTransferInfo()
        {
            this.credits.Clear();
            this.debits.Clear();
            MySqlCommand command = DBUtils.GetCommand("SELECT * FROM Transfers WHERE Transfer = @transfer");
            command.Parameters.AddWithValue("@transfer", this.transferID);
            try
            {
                DBUtils.Connection.Open();
                using (MySqlDataReader mySqlDataReader = command.ExecuteReader())
                {
                    // Only the first header row is used. A missing transfer makes the column read
                    // throw, which the catch turns into a false return.
                    mySqlDataReader.Read();
                    DateTime dateTime = Convert.ToDateTime(mySqlDataReader["TransferDate"].ToString());
                    this.date = dateTime.ToShortDateString();
                    this.behalfOf = mySqlDataReader["TransferOnBehalfOf"].ToString();
                    this.specialNotes = mySqlDataReader["TransferNote"].ToString();
                }
                DBUtils.Connection.Close();
            }
            catch (Exception ex)
            {
                DBUtils.Connection.Close();
                MessageBox.Show(ex.Message, "Select Transfer IDs");
                return false;
            }
            // Column is quoted with backticks because COLUMN is a MySQL reserved word.
            command = DBUtils.GetCommand("SELECT * FROM TransferDetail WHERE Transfer = @transfer AND `Column` = 'D'");
            command.Parameters.AddWithValue("@transfer", this.transferID);
            try
            {
                DBUtils.Connection.Open();
                using (MySqlDataReader mySqlDataReader = command.ExecuteReader())
                {
                    while (mySqlDataReader.Read())
                    {
                        string type = mySqlDataReader["Type"].ToString();
                        string account = mySqlDataReader["Account"].ToString();
                        string detail1 = mySqlDataReader["Detail1"].ToString();
                        string detail2 = mySqlDataReader["Detail2"].ToString();
                        double amount = Convert.ToDouble(mySqlDataReader["Amount"].ToString());
                        string notes = mySqlDataReader["Note"].ToString();
                        string notes2 = mySqlDataReader["Note2"].ToString();
                        // For type "Unit Fees": Detail1 "A" alone gives "Unit Fees (A)", and both
                        // "A" and "B" give "Unit Fees (A/ B)". An empty Detail1 with "B" gives
                        // "Unit Fees(B)", with no space, and two empty details give "Unit Fees()".
                        string details = type + " (" + detail1 + ")";
                        if (detail1 != string.Empty && detail2 != string.Empty)
                        {
                            details = type + " (" + detail1 + "/ " + detail2 + ")";
                        }
                        if (detail1 == string.Empty)
                        {
                            details = type + "(" + detail2 + ")";
                        }
                        TransferCharge item = new TransferCharge(amount, account, "D", type, details, detail1, detail2, notes, notes2);
                        this.debits.Add(item);
                    }
                }
                DBUtils.Connection.Close();
            }
            catch (Exception ex)
            {
                DBUtils.Connection.Close();
                MessageBox.Show(ex.Message, "Select Transfer Detail Debit");
                return false;
            }
            // Credits use the same detail-text rules as debits, with "C" as the column marker
            // passed to TransferCharge.
            command = DBUtils.GetCommand("SELECT * FROM TransferDetail WHERE Transfer = @transfer AND `Column` = 'C'");
            command.Parameters.AddWithValue("@transfer", this.transferID);
            try
            {
                DBUtils.Connection.Open();
                using (MySqlDataReader mySqlDataReader = command.ExecuteReader())
                {
                    while (mySqlDataReader.Read())
                    {
                        string type = mySqlDataReader["Type"].ToString();
                        string account = mySqlDataReader["Account"].ToString();
                        string detail1 = mySqlDataReader["Detail1"].ToString();
                        string detail2 = mySqlDataReader["Detail2"].ToString();
                        string details = type + " (" + detail1 + ")";
                        if (detail1 != string.Empty && detail2 != string.Empty)
                        {
                            details = type + " (" + detail1 + "/ " + detail2 + ")";
                        }
                        if (detail1 == string.Empty)
                        {
                            details = type + "(" + detail2 + ")";
                        }
                        // Here the amount, notes and second notes are read inline rather than into
                        // locals. The values match the debit path.
                        TransferCharge item = new TransferCharge(Convert.ToDouble(mySqlDataReader["Amount"].ToString()), account, "C", type, details, detail1, detail2, mySqlDataReader["Note"].ToString(), mySqlDataReader["Note2"].ToString());
                        this.credits.Add(item);
                    }
                }
                DBUtils.Connection.Close();
            }
            catch (Exception ex)
            {
                DBUtils.Connection.Close();
                MessageBox.Show(ex.Message, "Select Transfer Detail Credit");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Resets refund, reads the refund row, strips the first character from its Code, and looks
        /// up the troop by the rest. For example, "T123" becomes "123". When several refund rows
        /// match, the last row's values win.
        /// </summary>
        private bool SelectRefundInfo()
        {
            this.refund = new RefundInfo();
            string reservation = "";
            double amount = 0.0;
            string code = "";
            MySqlCommand command = DBUtils.GetCommand("SELECT * FROM Refunds WHERE `Refund` = @refund");
            command.Parameters.AddWithValue("@refund", this.refundID);
            try
            {
                DBUtils.Connection.Open();
                using (MySqlDataReader mySqlDataReader = command.ExecuteReader())
                {
                    while (mySqlDataReader.Read())
                    {
                        reservation = mySqlDataReader["Reservation"].ToString();
                        // Reservation and amount are kept in locals because they are folded into
                        // the RefundInfo built from the troop row.
                        amount = MathUtils.ConvertToDouble(mySqlDataReader["Amount"].ToString());
                        code = mySqlDataReader["Code"].ToString();
                    }
                }
                DBUtils.Connection.Close();
            }
            catch (Exception ex)
            {
                DBUtils.Connection.Close();
                MessageBox.Show(ex.Message, "Select Refund Info");
                return false;
            }
            // The guard is needed because Remove(0, 1) throws on an empty string. An empty code
            // stays empty and is still used for the troop lookup.
            if (code != string.Empty)
            {
                code = code.Remove(0, 1);
            }
            // If no troop matches, for example with an empty code, the method still returns true,
            // and the print fills the bookmarks from an empty RefundInfo.
            command = DBUtils.GetCommand("SELECT * FROM Troops WHERE TROOPID = @troopId");
            command.Parameters.AddWithValue("@troopId", code);
            try
            {
                DBUtils.Connection.Open();
                using (MySqlDataReader mySqlDataReader = command.ExecuteReader())
                {
                    // If several troop rows match, the last one wins. If none match, this.refund
                    // keeps the empty values it was reset to above.
                    while (mySqlDataReader.Read())
                    {
                        this.refund = new RefundInfo(mySqlDataReader["TROOP"].ToString(), mySqlDataReader["COMMUNITY"].ToString(), mySqlDataReader["FIRST"].ToString(), mySqlDataReader["LAST"].ToString(), mySqlDataReader["ADDRESS"].ToString(), mySqlDataReader["CITY"].ToString(), mySqlDataReader["STATE"].ToString(), mySqlDataReader["ZIP"].ToString(), reservation, amount);
                    }
                }
                DBUtils.Connection.Close();
            }
            catch (Exception ex)
            {
                DBUtils.Connection.Close();
                MessageBox.Show(ex.Message, "Select Refund Info");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Goes through Program.userCapability. Only entries set to false with the keys
        /// ReceiptReprint, TransferReprint or RefundReprint have any effect: each clears its print
        /// flag and disables and hides its tab button. Missing or true keys leave that kind
        /// allowed. Hiding a tab does not change currTab.
        /// </summary>
        private void SetFormCapabilities()
        {
            foreach (string current in Program.userCapability.Keys)
            {
                if (!Program.userCapability[current])
                {
                    if (current != null)
                    {
                        if (!(current == "ReceiptReprint"))
                        {
                            if (!(current == "TransferReprint"))
                            {
                                if (current == "RefundReprint")
                                {
                                    this.canPrintRefund = false;
                                    this.refunds_tab.Enabled = false;
                                    this.refunds_tab.Hide();
                                    continue;
                                }
                                continue;
                            }
                        }
                        else
                        {
                            this.canPrintReceipt = false;
                            this.receipts_tab.Enabled = false;
                            this.receipts_tab.Hide();
                            continue;
                        }
                        // Reached only for the TransferReprint key, because every other branch of
                        // the nested checks ends in continue.
                        this.canPrintTransfer = false;
                        this.transfers_tab.Enabled = false;
                        this.transfers_tab.Hide();
                    }
                }
            }
        }

        /// <summary>
        /// The selected list text is taken as the ID, its record is loaded into the fields, and
        /// then, if the load succeeded, the matching template is filled. With nothing selected,
        /// only a warning is shown.
        /// </summary>
        private void confirm_btn_Click(object sender, EventArgs e)
        {
            if (this.currTab == TabType.Transfers)
            {
                if (this.transferNum_lstbx.SelectedIndex == -1)
                {
                    MessageBox.Show("You must select a Transfer to print!", "No receipt selected", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                // The selected text is the ID column's string form, added by SelectTransferIDs.
                // The same text is bound as the query parameter.
                this.transferID = this.transferNum_lstbx.SelectedItem.ToString();
                if (this.SelectTransferInfo())
                {
                    this.PrintTransferDocument();
                }
                return;
            }
            else
            {
                if (this.currTab == TabType.Receipts)
                {
                    if (this.receiptNum_lstbx.SelectedIndex == -1)
                    {
                        MessageBox.Show("You must select a Receipt to print!", "No receipt selected", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    this.receiptID = this.receiptNum_lstbx.SelectedItem.ToString();
                    // When the load fails, its own message has already been shown, so nothing is
                    // printed and no further message appears.
                    if (this.SelectReceiptInfo())
                    {
                        this.PrintReceiptDocument();
                    }
                    return;
                }
                if (this.currTab == TabType.Refunds)
                {
                    if (this.refund_lstbx.SelectedIndex == -1)
                    {
                        MessageBox.Show("You must select a Refund to print!", "No receipt selected", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    this.refundID = this.refund_lstbx.SelectedItem.ToString();
                    // SelectRefundInfo returns true even when no troop matches, so a refund with
                    // an unknown code still prints with blank fields.
                    if (this.SelectRefundInfo())
                    {
                        this.PrintRefundDocument();
                    }
                    return;
                }
            }
        }

        private void close_btn_Click(object sender, EventArgs e)
        {
            // When the form is shown with ShowDialog, setting DialogResult closes it and returns
            // Cancel to the caller.
            base.DialogResult = DialogResult.Cancel;
        }

        private void receipts_tab_Click(object sender, EventArgs e)
        {
            // Tab clicks only switch which list is visible. They do not reload any list from the
            // database.
            this.UpdateTabing(TabType.Receipts);
        }

        private void transfers_tab_Click(object sender, EventArgs e)
        {
            this.UpdateTabing(TabType.Transfers);
        }

        private void refunds_tab_Click(object sender, EventArgs e)
        {
            this.UpdateTabing(TabType.Refunds);
        }

        /// <summary>
        /// Disposes the designer components container before the base form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the form: the three list boxes share location (404, 229) and size 363 by 214,
        /// and only the receipt list starts visible. edit_btn starts hidden and has no click
        /// handler. confirm_btn is the AcceptButton, so pressing Enter runs confirm. The form is
        /// borderless, stays out of the taskbar, and is positioned manually.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RalviRen.ReceiptForms.ReceiptsPrintExisting));
            this.select_lbl = new System.Windows.Forms.Label();
            this.confirm_btn = new System.Windows.Forms.Button();
            this.pictureBox11 = new System.Windows.Forms.PictureBox();
            this.close_btn = new System.Windows.Forms.Button();
            this.edit_btn = new System.Windows.Forms.Button();
            this.receiptNum_lstbx = new System.Windows.Forms.ListBox();
            this.transferNum_lstbx = new System.Windows.Forms.ListBox();
            this.refund_lstbx = new System.Windows.Forms.ListBox();
            this.receipts_tab = new System.Windows.Forms.Button();
            this.transfers_tab = new System.Windows.Forms.Button();
            this.refunds_tab = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).BeginInit();
            base.SuspendLayout();
            this.select_lbl.AutoSize = true;
            this.select_lbl.BackColor = System.Drawing.Color.White;
            this.select_lbl.Font = new System.Drawing.Font("Segoe UI", 13f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.select_lbl.ForeColor = System.Drawing.Color.DimGray;
            this.select_lbl.Location = new System.Drawing.Point(458, 198);
            this.select_lbl.Name = "select_lbl";
            this.select_lbl.Size = new System.Drawing.Size(306, 30);
            this.select_lbl.TabIndex = 0;
            this.select_lbl.Text = "Please select a value to reprint";
            this.confirm_btn.BackColor = System.Drawing.Color.FromArgb(239, 161, 65);
            this.confirm_btn.BackgroundImage = (System.Drawing.Image)resources.GetObject("confirm_btn.BackgroundImage");
            this.confirm_btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.confirm_btn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.confirm_btn.Font = new System.Drawing.Font("Segoe UI", 13f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.confirm_btn.ForeColor = System.Drawing.Color.White;
            this.confirm_btn.Location = new System.Drawing.Point(782, 222);
            this.confirm_btn.Name = "confirm_btn";
            this.confirm_btn.Size = new System.Drawing.Size(53, 54);
            this.confirm_btn.TabIndex = 2;
            this.confirm_btn.UseVisualStyleBackColor = false;
            this.confirm_btn.Click += new System.EventHandler(this.confirm_btn_Click);
            this.pictureBox11.BackgroundImage = (System.Drawing.Image)resources.GetObject("pictureBox11.BackgroundImage");
            this.pictureBox11.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox11.Location = new System.Drawing.Point(386, 191);
            this.pictureBox11.Name = "pictureBox11";
            this.pictureBox11.Size = new System.Drawing.Size(397, 275);
            this.pictureBox11.TabIndex = 149;
            this.pictureBox11.TabStop = false;
            this.close_btn.BackColor = System.Drawing.Color.Transparent;
            this.close_btn.BackgroundImage = (System.Drawing.Image)resources.GetObject("close_btn.BackgroundImage");
            this.close_btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.close_btn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.close_btn.Font = new System.Drawing.Font("Segoe UI", 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.close_btn.ForeColor = System.Drawing.Color.White;
            this.close_btn.Location = new System.Drawing.Point(-1, 6);
            this.close_btn.Name = "close_btn";
            this.close_btn.Size = new System.Drawing.Size(53, 54);
            this.close_btn.TabIndex = 151;
            this.close_btn.UseVisualStyleBackColor = false;
            this.close_btn.Click += new System.EventHandler(this.close_btn_Click);
            this.edit_btn.BackColor = System.Drawing.Color.FromArgb(239, 161, 65);
            this.edit_btn.BackgroundImage = (System.Drawing.Image)resources.GetObject("edit_btn.BackgroundImage");
            this.edit_btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.edit_btn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.edit_btn.Font = new System.Drawing.Font("Segoe UI", 13f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.edit_btn.ForeColor = System.Drawing.Color.White;
            this.edit_btn.Location = new System.Drawing.Point(334, 222);
            this.edit_btn.Name = "edit_btn";
            this.edit_btn.Size = new System.Drawing.Size(53, 54);
            this.edit_btn.TabIndex = 152;
            this.edit_btn.UseVisualStyleBackColor = false;
            this.edit_btn.Visible = false;
            this.receiptNum_lstbx.Font = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.receiptNum_lstbx.FormattingEnabled = true;
            this.receiptNum_lstbx.ItemHeight = 21;
            this.receiptNum_lstbx.Location = new System.Drawing.Point(404, 229);
            this.receiptNum_lstbx.Name = "receiptNum_lstbx";
            this.receiptNum_lstbx.ScrollAlwaysVisible = true;
            this.receiptNum_lstbx.Size = new System.Drawing.Size(363, 214);
            this.receiptNum_lstbx.TabIndex = 153;
            this.transferNum_lstbx.Font = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.transferNum_lstbx.FormattingEnabled = true;
            this.transferNum_lstbx.ItemHeight = 21;
            this.transferNum_lstbx.Location = new System.Drawing.Point(404, 229);
            this.transferNum_lstbx.Name = "transferNum_lstbx";
            this.transferNum_lstbx.ScrollAlwaysVisible = true;
            this.transferNum_lstbx.Size = new System.Drawing.Size(363, 214);
            this.transferNum_lstbx.TabIndex = 155;
            this.transferNum_lstbx.Visible = false;
            this.refund_lstbx.Font = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.refund_lstbx.FormattingEnabled = true;
            this.refund_lstbx.ItemHeight = 21;
            this.refund_lstbx.Location = new System.Drawing.Point(404, 229);
            this.refund_lstbx.Name = "refund_lstbx";
            this.refund_lstbx.ScrollAlwaysVisible = true;
            this.refund_lstbx.Size = new System.Drawing.Size(363, 214);
            this.refund_lstbx.TabIndex = 156;
            this.refund_lstbx.Visible = false;
            this.receipts_tab.BackColor = System.Drawing.Color.White;
            this.receipts_tab.BackgroundImage = (System.Drawing.Image)resources.GetObject("receipts_tab.BackgroundImage");
            this.receipts_tab.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.receipts_tab.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.receipts_tab.Font = new System.Drawing.Font("Segoe UI", 13f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.receipts_tab.ForeColor = System.Drawing.Color.DimGray;
            this.receipts_tab.Location = new System.Drawing.Point(386, 158);
            this.receipts_tab.Name = "receipts_tab";
            this.receipts_tab.Size = new System.Drawing.Size(130, 35);
            this.receipts_tab.TabIndex = 157;
            this.receipts_tab.Text = "Receipts";
            this.receipts_tab.UseVisualStyleBackColor = false;
            this.receipts_tab.Click += new System.EventHandler(this.receipts_tab_Click);
            this.transfers_tab.BackColor = System.Drawing.Color.White;
            this.transfers_tab.BackgroundImage = (System.Drawing.Image)resources.GetObject("transfers_tab.BackgroundImage");
            this.transfers_tab.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.transfers_tab.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.transfers_tab.Font = new System.Drawing.Font("Segoe UI", 13f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.transfers_tab.ForeColor = System.Drawing.Color.DimGray;
            this.transfers_tab.Location = new System.Drawing.Point(519, 158);
            this.transfers_tab.Name = "transfers_tab";
            this.transfers_tab.Size = new System.Drawing.Size(130, 35);
            this.transfers_tab.TabIndex = 158;
            this.transfers_tab.Text = "Transfers";
            this.transfers_tab.UseVisualStyleBackColor = false;
            this.transfers_tab.Click += new System.EventHandler(this.transfers_tab_Click);
            this.refunds_tab.BackColor = System.Drawing.Color.White;
            this.refunds_tab.BackgroundImage = (System.Drawing.Image)resources.GetObject("refunds_tab.BackgroundImage");
            this.refunds_tab.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.refunds_tab.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.refunds_tab.Font = new System.Drawing.Font("Segoe UI", 13f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.refunds_tab.ForeColor = System.Drawing.Color.DimGray;
            this.refunds_tab.Location = new System.Drawing.Point(653, 158);
            this.refunds_tab.Name = "refunds_tab";
            this.refunds_tab.Size = new System.Drawing.Size(130, 35);
            this.refunds_tab.TabIndex = 159;
            this.refunds_tab.Text = "Refunds";
            this.refunds_tab.UseVisualStyleBackColor = false;
            this.refunds_tab.Click += new System.EventHandler(this.refunds_tab_Click);
            base.AcceptButton = this.confirm_btn;
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(239, 161, 65);
            base.ClientSize = new System.Drawing.Size(1134, 546);
            base.Controls.Add(this.refund_lstbx);
            base.Controls.Add(this.transferNum_lstbx);
            base.Controls.Add(this.receiptNum_lstbx);
            base.Controls.Add(this.close_btn);
            base.Controls.Add(this.select_lbl);
            base.Controls.Add(this.pictureBox11);
            base.Controls.Add(this.edit_btn);
            base.Controls.Add(this.confirm_btn);
            base.Controls.Add(this.refunds_tab);
            base.Controls.Add(this.transfers_tab);
            base.Controls.Add(this.receipts_tab);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            base.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            base.Name = "ReceiptsPrintExisting";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.Manual;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
