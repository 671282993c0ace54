/*
 * Opens the reprint screen in several states and confirms one receipt, transfer or refund at a
 * time. Each run saves a filled copy of a Word template whose file name starts with the kind and
 * the number. Each test reads that saved copy back through SavedDoc and checks its bookmarks and
 * table cells against the rows inserted just before. The checks cover how payments pair with
 * charges, how transfer detail text is joined, how a refund's troop is found, what happens when
 * nothing is selected, and how a capability set to false hides its tab.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RalviRen.ReceiptForms;
using Xunit;

namespace RalviRen.Tests
{
    /// <summary>Job 8: reprinting receipts, transfers and refunds into copies of the Word templates.</summary>
    public class ReprintTests
    {
        public ReprintTests()
        {
            Db.Reset();
        }

        /// <summary>
        /// Switches to the given tab, selects the item in that tab's list and confirms. It returns
        /// the list of messages from the confirm click, which should be empty when the print
        /// succeeds.
        /// </summary>
        private static List<string> Confirm(ReceiptsPrintExisting form, string tab, string list, string item)
        {
            Ui.Click(form, tab + "_Click");
            var box = Ui.Get<ListBox>(form, list);
            box.SelectedItem = item;
            return Ui.Run(() => Ui.Click(form, "confirm_btn_Click"));
        }

        [Fact]
        public void ReceiptReprintMatchesChargesAndPaymentsByNoteAndTotalsThem()
        {
            Db.Exec("INSERT INTO Receipts (Receipt, ReceiptDate, ReceivedFrom, ReceiptNote) VALUES ('YR-7', '2026-06-01', 'Troop 42', 'paid at office')");
            // The first payment's note contains the first charge's type, "Bus Fees". The second
            // payment's note contains no charge type.
            Db.Exec("INSERT INTO ReceiptChargeDetail (Receipt, Amount, Account, Type, Detail1, Detail2, Note) VALUES " +
                "('YR-7', 40, '4010', 'Bus Fees', 'Week 2', '', 'two riders'), ('YR-7', 12.5, '4020', 'Hat Fees', 'Large', '', '')");
            Db.Exec("INSERT INTO ReceiptPaymentDetail (Receipt, Amount, Type, Detail1, Note) VALUES " +
                "('YR-7', 40, 'Check', '1001', 'Bus Fees paid'), ('YR-7', 12.5, 'Cash', '', 'for the hats')");
            var form = new ReceiptsPrintExisting(false);

            Assert.Empty(Confirm(form, "receipts_tab", "receiptNum_lstbx", "YR-7"));
            var doc = SavedDoc.Latest("Receipt-YR-7-");

            Assert.Equal("YR-7", doc.Bookmarks["receipt_num"]);
            // The date bookmark is expected to be today's date, not the stored ReceiptDate. The
            // transfer test below expects its stored date instead.
            Assert.Equal(DateTime.Now.ToShortDateString(), doc.Bookmarks["date"]);
            Assert.Equal("Troop 42", doc.Bookmarks["received_from"]);
            Assert.Equal("paid at office", doc.Bookmarks["special_notes"]);
            // Amounts print with a dollar sign and no fixed decimals, so 12.5 appears as "$12.5"
            // and not "$12.50".
            Assert.Equal(new[] { "$40", "Check", "Bus Fees paid" }, doc.Tables[0][0]);
            Assert.Equal(new[] { "$12.5", "Cash", "n/a" }, doc.Tables[0][1]);
            // 40 + 12.5 gives the "$52.5" total. The payment total below is the same sum.
            Assert.Equal("$52.5", doc.Bookmarks["charge_total"]);
            Assert.Equal(new[] { "$40", "4010 ( Bus Fees)", "Bus Fees paid" }, doc.Tables[1][0]);
            // This payment matches no charge by note, so its account and type print as "n/a (
            // n/a)".
            Assert.Equal(new[] { "$12.5", "n/a ( n/a)", "for the hats" }, doc.Tables[1][1]);
            Assert.Equal("$52.5", doc.Bookmarks["payment_total"]);
            form.Dispose();
        }

        [Fact]
        public void ReceiptWithoutPaymentsKeepsEveryChargeAndAReceiptThatFailsToLoadIsNotPrinted()
        {
            Db.Exec("INSERT INTO Receipts (Receipt, ReceiptDate) VALUES ('YR-1', '2026-06-01'), ('YR-2', '2026-06-02')");
            Db.Exec("INSERT INTO ReceiptChargeDetail (Receipt, Amount, Account, Type) VALUES ('YR-1', 40, '4010', 'Bus Fees'), ('YR-1', 5, '4020', 'Hat Fees')");
            var form = new ReceiptsPrintExisting(false);

            Assert.Empty(Confirm(form, "receipts_tab", "receiptNum_lstbx", "YR-1"));
            var doc = SavedDoc.Latest("Receipt-YR-1-");
            // Without payment rows, each charge keeps its amount and shows n/a in both other
            // columns. 40 + 5 gives "$45".
            Assert.Equal(new[] { "$40", "n/a", "n/a" }, doc.Tables[0][0]);
            Assert.Equal(new[] { "$5", "n/a", "n/a" }, doc.Tables[0][1]);
            Assert.Equal("$45", doc.Bookmarks["charge_total"]);

            // YR-2 is deleted after the form has listed it. Confirming then yields exactly one
            // message and saves no file for it.
            Db.Exec("DELETE FROM Receipts WHERE Receipt = 'YR-2'");
            Assert.Single(Confirm(form, "receipts_tab", "receiptNum_lstbx", "YR-2"));
            Assert.Empty(Directory.GetFiles(".", "Receipt-YR-2-*"));
            form.Dispose();
        }

        [Fact]
        public void TransferReprintWritesDebitsAndCreditsWithTheirDetailText()
        {
            Db.Exec("INSERT INTO Transfers (Transfer, TransferDate, TransferOnBehalfOf, TransferNote) VALUES ('YT-3', '2026-07-04', 'Troop 9', 'move')");
            Db.Exec("INSERT INTO TransferDetail (Transfer, `Column`, Amount, Account, Type, Detail1, Detail2) VALUES " +
                "('YT-3', 'D', 30, '4010', 'Unit Fees', 'A', 'B'), ('YT-3', 'D', 5, '4030', 'Bus Fees', 'A', ''), " +
                "('YT-3', 'C', 35, '2000', 'Special Account', '', 'B')");
            var form = new ReceiptsPrintExisting(false);

            Assert.Empty(Confirm(form, "transfers_tab", "transferNum_lstbx", "YT-3"));
            var doc = SavedDoc.Latest("Transfer-YT-3-");

            Assert.Equal("YT-3", doc.Bookmarks["transfer_num"]);
            // Unlike the receipt, the transfer date bookmark comes from the stored TransferDate.
            Assert.Equal(new DateTime(2026, 7, 4).ToShortDateString(), doc.Bookmarks["date"]);
            Assert.Equal("Troop 9", doc.Bookmarks["behalf_of"]);
            Assert.Equal(new[] { "$30", "4010", "Unit Fees (A/ B)" }, doc.Tables[0][0]);
            Assert.Equal(new[] { "$5", "4030", "Bus Fees (A)" }, doc.Tables[0][1]);
            Assert.Equal("$35", doc.Bookmarks["debit_total"]);
            Assert.Equal(new[] { "$35", "2000", "Special Account(B)" }, doc.Tables[1][0]);
            Assert.Equal("$35", doc.Bookmarks["credit_total"]);
            form.Dispose();
        }

        [Fact]
        public void RefundReprintLooksUpTheTroopFromTheCodeWithoutItsFirstCharacter()
        {
            // Dropping the first character of code "T42" leaves "42", so troop 42 is expected, not
            // troop 4. RF-2's empty code finds no troop.
            Db.Exec("INSERT INTO Refunds (Refund, Reservation, Amount, Code) VALUES ('RF-1', 'Week 3', 250, 'T42'), ('RF-2', '', 10, '')");
            Db.Exec("INSERT INTO Troops (TROOPID, TROOP, COMMUNITY, FIRST, LAST, ADDRESS, CITY, STATE, ZIP) VALUES " +
                "(42, '42', 'Coventry', 'Pat', 'Lee', '1 Main St', 'Coventry ', 'RI ', '02816'), (4, '4', 'Other', 'No', 'One', '', '', '', '')");
            var form = new ReceiptsPrintExisting(false);

            Assert.Empty(Confirm(form, "refunds_tab", "refund_lstbx", "RF-1"));
            var doc = SavedDoc.Latest("Refund-RF-1-");

            // unit_code is TROOP and COMMUNITY joined by a comma. With no troop found it is just
            // ",".
            Assert.Equal("42,Coventry", doc.Bookmarks["unit_code"]);
            Assert.Equal("Pat Lee", doc.Bookmarks["full_name"]);
            Assert.Equal("1 Main St", doc.Bookmarks["address"]);
            // City and state are stored with a trailing space. The expected line equals the three
            // fields put together with nothing added between them.
            Assert.Equal("Coventry RI 02816", doc.Bookmarks["city_state_zip"]);

            Assert.Empty(Confirm(form, "refunds_tab", "refund_lstbx", "RF-2"));
            Assert.Equal(",", SavedDoc.Latest("Refund-RF-2-").Bookmarks["unit_code"]);
            form.Dispose();
        }

        [Fact]
        public void ConfirmWithNothingSelectedWarns()
        {
            Db.Exec("INSERT INTO Receipts (Receipt, ReceiptDate) VALUES ('YR-1', '2026-06-01')");
            var form = new ReceiptsPrintExisting(false);

            var said = Ui.Run(() => Ui.Click(form, "confirm_btn_Click"));

            // The receipts tab is current when the form opens, so the warning names a Receipt.
            Assert.Equal(new[] { "No receipt selected: You must select a Receipt to print!" }, said);
            form.Dispose();
        }

        [Fact]
        public void ACapabilitySetToFalseHidesItsTab()
        {
            Db.Exec("INSERT INTO Transfers (Transfer, TransferDate) VALUES ('YT-1', '2026-06-01')");
            // userCapability is static and shared by every test. The keys are set here and removed
            // at the end so later tests do not see them.
            Program.userCapability["TransferReprint"] = false;
            Program.userCapability["ReceiptReprint"] = true;

            var form = new ReceiptsPrintExisting(false);
            form.Show();

            Assert.False(Ui.Get<Button>(form, "transfers_tab").Visible);
            Assert.True(Ui.Get<Button>(form, "receipts_tab").Visible);
            // The hidden tab's list stays empty even though a transfer exists.
            Assert.Empty(Ui.Get<ListBox>(form, "transferNum_lstbx").Items);
            form.Dispose();
            Program.userCapability.Remove("TransferReprint");
            Program.userCapability.Remove("ReceiptReprint");
        }
    }
}
