/*
 * These tests drive the troop filter, the value list and the payments dialog by calling their
 * private click handlers through Ui and reading their controls by field name. Renaming a handler
 * or a control breaks them. Any modal list or message box that a click opens is answered by
 * Ui.Run, which also collects the message texts. Only the filter test needs troop rows, so only
 * that test rebuilds the database.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RalviRen.ReceiptForms;
using RalviRen.TroopReservations;
using Xunit;

namespace RalviRen.Tests
{
    /// <summary>Jobs 10 and 11: the troop filter with its value list, and payments entry.</summary>
    public class DialogTests
    {
        /// <summary>
        /// Builds a value list, selects the given indexes, accepts it, and returns the clause it
        /// built. The dialog result is OK even when nothing is picked.
        /// </summary>
        private static string Accept(List<string> values, params int[] picked)
        {
            var list = new TroopFieldValueList(values);
            var box = Ui.Get<ListBox>(list, "fields_listbx");
            foreach (int i in picked) box.SetSelected(i, true);
            Ui.Click(list, "accept_btn_Click");
            Assert.Equal(DialogResult.OK, list.DialogResult);
            return list.inSQL;
        }

        [Fact]
        public void ValueListBuildsNumericOrQuotedInClauses()
        {
            // Numeric values stay unquoted and keep their list order: picking indexes 0 and 2 of
            // 12, 40, 7 gives "IN (12, 7)".
            Assert.Equal("IN (12, 7)", Accept(new List<string> { "12", "40", "7" }, 0, 2));
            // Text values are quoted, with a single quote doubled (O'Hara becomes 'O''Hara') and a
            // backslash doubled (a\b becomes 'a\\b').
            Assert.Equal("IN ('O''Hara', 'a\\\\b')", Accept(new List<string> { "O'Hara", "12", "a\\b" }, 0, 2));
            // With nothing selected the clause is null.
            Assert.Null(Accept(new List<string> { "12" }));
        }

        [Fact]
        public void FilterFillsItsBoxFromTheTroopsValuesAndClears()
        {
            Db.Reset();
            // Six troops are inserted, but only Coventry and Warwick are offered. The repeated
            // Coventry appears once, and the other three communities are left out.
            Db.Exec("INSERT INTO Troops (TROOPID, COMMUNITY) VALUES (1, 'Coventry'), (2, 'Webelos'), (3, 'Fun Friends Adventure'), " +
                "(4, 'Calsatro Leadership'), (5, 'Warwick'), (6, 'Coventry')");
            var form = new TroopFilterForm();
            List<string> offered = null;

            // The click opens the value list modally. The callback picks index 1, Warwick, and
            // accepts, and its returned result closes the list.
            Ui.Run(() => Ui.Click(form, "community_btn_Click"), w =>
            {
                var box = Ui.Get<ListBox>(w, "fields_listbx");
                offered = box.Items.Cast<string>().ToList();
                box.SetSelected(1, true);
                Ui.Click(w, "accept_btn_Click");
                return w.DialogResult;
            });
            Assert.Equal(new[] { "Coventry", "Warwick" }, offered);
            Assert.Equal("IN ('Warwick')", form.community_txtbx.Text);

            // A cancelled list leaves the week box empty.
            Ui.Run(() => Ui.Click(form, "week_btn_Click"), w => DialogResult.Cancel);
            Assert.Equal("", form.week_txtbx.Text);
            form.troop_txtbx.Text = "IN (1)";
            // Clear empties every filter box, including one filled in by hand.
            Ui.Click(form, "clearForm_btn_Click");
            Assert.Equal("", form.community_txtbx.Text + form.troop_txtbx.Text);
        }

        [Fact]
        public void ClearSortAbortsAndOkThenKeepsIt()
        {
            var form = new TroopFilterForm();

            // After the sort is cleared, OK gives Abort instead of OK, while Cancel still gives
            // Cancel.
            Ui.Click(form, "clearSort_btn_Click");
            Ui.Click(form, "ok_btn_Click");
            Assert.Equal(DialogResult.Abort, form.DialogResult);
            Ui.Click(form, "cancel_btn_Click");
            Assert.Equal(DialogResult.Cancel, form.DialogResult);
        }

        /// <summary>
        /// The type is an index into payment_cbobx: 0 is Cash, 1 is Check and 2 is Credit Card, as
        /// the assertions below show.
        /// </summary>
        private static ReceiptsAddPayment Payment(string amount, int type, string detail = "", List<ReceiptCharge> charges = null)
        {
            var form = new ReceiptsAddPayment(0, charges ?? new List<ReceiptCharge>());
            Enter(form, amount, type, detail);
            return form;
        }

        private static void Enter(ReceiptsAddPayment form, string amount, int type, string detail)
        {
            form.payment_cbobx.SelectedIndex = type;
            form.amount_txtbx.Text = amount;
            form.detail1_txtbx.Text = detail;
        }

        private static string Total(ReceiptsAddPayment form)
        {
            return Ui.Get<Label>(form, "total_lbl").Text;
        }

        [Fact]
        public void AddAndRemoveKeepTheRunningTotal()
        {
            // The running total is 10 plus 2.5, which is 12.5. Removing index 0 leaves only the
            // 2.5 card payment, and the amount box goes back to "0".
            var form = Payment("10", 0);
            Ui.Click(form, "add_btn_Click");
            Enter(form, "2.5", 2, "visa 1234");
            Ui.Click(form, "add_btn_Click");
            Assert.Equal("Total = $12.5", Total(form));

            Ui.Get<ListBox>(form, "payments_lstbx").SelectedIndex = 0;
            Ui.Click(form, "remove_btn_Click");

            Assert.Equal("Total = $2.5", Total(form));
            Assert.Equal("Credit Card", form.payments.Single().Type);
            Assert.Equal("0", form.amount_txtbx.Text);
        }

        [Fact]
        public void CheckAndCardNeedTheirDetail()
        {
            var form = Payment("5", 1);
            // A check with no detail is not added, and choosing Check relabels the detail field.
            Ui.Click(form, "add_btn_Click");
            Assert.Empty(form.payments);
            Assert.Equal("Check Information", Ui.Get<Label>(form, "detail1_lbl").Text);

            // Saving shows one message box, given here as "title: text", and the form is not
            // closed with OK.
            var said = Ui.Run(() => Ui.Click(form, "save_btn_Click"));

            Assert.Equal(new[] { "Invalid Payment: You are missing the Check number" }, said);
            Assert.NotEqual(DialogResult.OK, form.DialogResult);
        }

        [Fact]
        public void SaveRefusesNoAmountAndOtherwiseTakesTheEntryOnScreen()
        {
            var form = Payment("0", 0);
            var said = Ui.Run(() => Ui.Click(form, "save_btn_Click"));
            Assert.Equal(new[] { "Payment Invalid: You need to add a payment amount before saving." }, said);

            // With no payment in the list, save takes the entry on screen, together with its note,
            // as the single payment.
            Enter(form, "7", 1, "chk 88");
            form.note_txtbx.Text = "Bus Fees";
            Ui.Click(form, "save_btn_Click");

            Assert.Equal(DialogResult.OK, form.DialogResult);
            var p = form.payments.Single();
            Assert.Equal("7|Check|chk 88|Bus Fees", p.Amount + "|" + p.Type + "|" + p.Detail1 + "|" + p.Note);
        }

        [Fact]
        public void CashIsTheStartingTypeAndAnAmountThatIsNoNumberIsTurnedAway()
        {
            var form = new ReceiptsAddPayment(0, new List<ReceiptCharge>());
            // "ten" is not a number, so Add adds nothing and Save refuses it the same way it
            // refuses a zero amount.
            form.amount_txtbx.Text = "ten";

            Ui.Click(form, "add_btn_Click");
            var said = Ui.Run(() => Ui.Click(form, "save_btn_Click"));
            Assert.Empty(form.payments);
            Assert.Equal(new[] { "Payment Invalid: You need to add a payment amount before saving." }, said);

            form.amount_txtbx.Text = "5";
            Ui.Click(form, "save_btn_Click");
            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.Equal("5|Cash", form.payments.Single().Amount + "|" + form.payments.Single().Type);
        }

        [Fact]
        public void AutoFillStepsThroughTheChargesAndBlanksAddedOnes()
        {
            var charges = new List<ReceiptCharge>
            {
                new ReceiptCharge(40, "4010", "Bus Fees", "", "", "", "", "Check", "Bus Fees (2)"),
                new ReceiptCharge(12.5, "4020", "Hat Fees", "", "", "", "", "Credit Card", "Hat Fees (L)")
            };
            // A charge marked IsAdded fills in blanks instead of its own values.
            charges[1].IsAdded = true;
            var form = Payment("0", 0, "", charges);

            // Each click moves to the next charge. The first fills the amount, type and note from
            // charge 0, and the second gives 0, Cash and an empty note, because charge 1 is marked
            // added.
            Ui.Click(form, "nxt_chrg_btn_Click");
            Assert.Equal("40|Check|Bus Fees (2)", form.amount_txtbx.Text + "|" + form.payment_cbobx.SelectedItem + "|" + form.note_txtbx.Text);

            Ui.Click(form, "nxt_chrg_btn_Click");
            Assert.Equal("0|Cash|", form.amount_txtbx.Text + "|" + form.payment_cbobx.SelectedItem + "|" + form.note_txtbx.Text);
        }
    }
}
