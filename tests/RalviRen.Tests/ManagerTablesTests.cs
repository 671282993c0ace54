using System;
using System.Linq;
using System.Windows.Forms;
using EvleLor.ManagerForms;
using Xunit;

namespace RalviRen.Tests
{
    /// <summary>Jobs 6 and 7: browsing the tables, and the year rollover started from that screen.</summary>
    public class ManagerTablesTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so the constructor below gives each test its
        /// own fresh data and a newly shown form.
        /// </summary>
        private readonly ManagerTables form;

        public ManagerTablesTests()
        {
            Db.Reset();
            // Twenty-five troops make paging visible: at ten per page they split into pages of 10,
            // 10 and 5.
            for (int id = 1; id <= 25; id++) Db.Exec("INSERT INTO Troops (TROOPID, TROOP) VALUES (@p0, @p1)", id, "T" + id);
            form = new ManagerTables();
            form.Show();
        }

        private DataGridView Grid { get { return Ui.Get<DataGridView>(form, "table_dgv"); } }

        /// <summary>
        /// Joins both labels so one assertion checks the page position and the total together, for
        /// example "Page 1 / 3 | Total Records: 25".
        /// </summary>
        private string Page { get { return Ui.Get<Label>(form, "page_lbl").Text + " | " + Ui.Get<Label>(form, "tRecords_lbl").Text; } }

        private void Choose(string table, string perPage)
        {
            Ui.Get<ListBox>(form, "tables_lstbx").SelectedItem = table;
            Ui.Get<ComboBox>(form, "recordFilter_cbobx").SelectedItem = perPage;
        }

        [Fact]
        public void PickedColumnsSortedDescendingArePagedFirstToLast()
        {
            Choose("Troops", "10");
            var columns = Ui.Get<ListBox>(form, "filter_lstbx1");
            // TROOP is picked before TROOPID, and the grid is expected to show the columns in that
            // order, so TROOP is cell 0 and TROOPID is cell 1.
            columns.SetSelected(columns.Items.IndexOf("TROOP"), true);
            columns.SetSelected(columns.Items.IndexOf("TROOPID"), true);
            var sort = Ui.Get<ListBox>(form, "sort_lstbx1");
            sort.SetSelected(sort.Items.IndexOf("TROOPID"), true);
            // With ascending unticked, TROOPID runs from 25 down. Page one starts at T25, page two
            // at 15 and page three holds 5 to 1.
            Ui.Get<CheckBox>(form, "asc_chkbx").Checked = false;

            Ui.Click(form, "confirm_btn_Click");
            Assert.Equal(new[] { "TROOP", "TROOPID" }, Grid.Columns.Cast<DataGridViewColumn>().Select(c => c.Name));
            Assert.Equal(10, Grid.Rows.Count);
            Assert.Equal("T25", Grid.Rows[0].Cells[0].Value);
            Assert.Equal("Page 1 / 3 | Total Records: 25", Page);

            Ui.Click(form, "next_btn_Click");
            Assert.Equal(15, Grid.Rows[0].Cells[1].Value);
            Ui.Click(form, "last_btn_Click");
            Assert.Equal(5, Grid.Rows.Count);
            Assert.Equal("Page 3 / 3 | Total Records: 25", Page);
            // Next on the last page is expected to stay on page 3 rather than move past it.
            Ui.Click(form, "next_btn_Click");
            Assert.Equal("Page 3 / 3 | Total Records: 25", Page);
            // Prev from page 3 lands on page 2, whose first row is TROOPID 15 again.
            Ui.Click(form, "prev_btn_Click");
            Assert.Equal(15, Grid.Rows[0].Cells[1].Value);
            Ui.Click(form, "first_btn_Click");
            Assert.Equal("Page 1 / 3 | Total Records: 25", Page);
            Assert.Equal(25, Grid.Rows[0].Cells[1].Value);
        }

        [Fact]
        public void AllRowsOnOnePageThenSelectAllAndCopy()
        {
            // "All" is expected to put all 25 rows on a single page.
            Choose("Troops", "All");

            Ui.Click(form, "confirm_btn_Click");
            Ui.Click(form, "SelectAction");
            Ui.Click(form, "CopyAction");

            Assert.Equal(25, Grid.Rows.Count);
            Assert.Equal("Page 1 / 1 | Total Records: 25", Page);
            // Select-all is expected to select every cell: 25 rows times the number of grid
            // columns.
            Assert.Equal(25 * Grid.Columns.Count, Grid.SelectedCells.Count);
            Assert.Contains("T17", Clipboard.GetText());

            // Even with the selection cleared, CopyAction is still expected to put the table's
            // text on the clipboard.
            Grid.ClearSelection();
            Ui.Click(form, "CopyAction");
            Assert.Contains("T17", Clipboard.GetText());
        }

        [Fact]
        public void RolloverKeepsDeferredDepositsEmptiesTheYearAndResetsNumbers()
        {
            int year = DateTime.Today.Year;
            Db.Exec("UPDATE Properties SET Value = @p0 WHERE Property = 'Copyright'", year.ToString());
            // Troops 3 and 2 are deferred ('-1') and troop 1 is not. Afterwards only the deferred
            // troops keep a row, each replaced by a fresh 250 unit deposit with DEFERRED '0'.
            Db.Exec("INSERT INTO T_Pay (TROOPID, DETAIL, RECEIPT, AMOUNT, DEFERRED) VALUES (3, 'paid', 'YR-1', 900, '-1'), (1, 'paid', 'YR-2', 250, '0'), (2, 'x', 'YR-3', 5, '-1')");
            Db.Exec("INSERT INTO Receipts (Receipt, ReceiptDate) VALUES ('YR-1', NOW())");
            Db.Exec("INSERT INTO CashLog (Receipt, Amount, Transmittal) VALUES ('YR-1', 900, 'YX-1')");
            // Every NumNext property starts at the same value. That lets the assertions show which
            // ones restart at the year plus "0000" and that NumNextID is left as it was.
            Db.Exec("UPDATE Properties SET Value = '20260042' WHERE Property LIKE 'NumNext%'");

            // The double-click reveals the rollover button, which the visibility assertion below
            // checks.
            Ui.Click(form, "pictureBox1_DoubleClick");
            // Every window during the run is answered Yes, and three windows are expected.
            var said = Ui.Run(() => Ui.Click(form, "update_ny_btn_Click"), w => DialogResult.Yes);

            Assert.True(Ui.Get<Button>(form, "update_ny_btn").Visible);
            Assert.Equal(3, said.Count);
            Assert.Equal("2|Payment for Unit Deposit|DEPOSIT|250|0,3|Payment for Unit Deposit|DEPOSIT|250|0",
                Db.Scalar("SELECT GROUP_CONCAT(CONCAT_WS('|', TROOPID, DETAIL, RECEIPT, AMOUNT, DEFERRED) ORDER BY TROOPID) FROM T_Pay"));
            Assert.Equal(0L, Db.Scalar("SELECT (SELECT COUNT(*) FROM Receipts) + (SELECT COUNT(*) FROM CashLog)"));
            Assert.Equal(year + "0000", Db.Property("NumNextReceipt"));
            Assert.Equal(year + "0000", Db.Property("NumNextTransmitTP"));
            Assert.Equal("20260042", Db.Property("NumNextID"));
            Assert.Equal((year + 1).ToString(), Db.Property("Copyright"));
        }

        [Fact]
        public void RolloverStopsWhenTheDeferredTroopsOrTheCopyrightCannotBeRead()
        {
            Db.Exec("INSERT INTO T_Pay (TROOPID, DEFERRED) VALUES (3, '-1')");
            // Renaming DEFERRED makes the deferred-troop query fail, so the rollover should stop
            // at its "Grab Troop Ids" step before emptying anything. With T_Pay and Receipts each
            // still holding one row, the product is 1.
            Db.Exec("ALTER TABLE T_Pay CHANGE DEFERRED DEFERRED_OLD VARCHAR(4) NOT NULL DEFAULT '0'");
            Db.Exec("INSERT INTO Receipts (Receipt, ReceiptDate) VALUES ('YR-1', NOW())");

            var said = Ui.Run(() => DBUtils.UpdateDatabaseToNextYear(), w => DialogResult.Yes);

            Assert.Equal("Grab Troop Ids", said.Last().Split(':')[0]);
            Assert.Equal(1L, Db.Scalar("SELECT (SELECT COUNT(*) FROM T_Pay) * (SELECT COUNT(*) FROM Receipts)"));

            Db.Exec("ALTER TABLE T_Pay CHANGE DEFERRED_OLD DEFERRED VARCHAR(4) NOT NULL DEFAULT '0'");
            Db.Exec("DELETE FROM Properties WHERE Property = 'Copyright'");
            said = Ui.Run(() => DBUtils.UpdateDatabaseToNextYear(), w => DialogResult.Yes);

            Assert.Equal("Update NumNext Properties: The Copyright property could not be read.", said.Last());
            Assert.Equal("20260000", Db.Property("NumNextReceipt"));
        }

        [Fact]
        public void RolloverOfAnEarlierYearKeepsTheCopyright()
        {
            Db.Exec("UPDATE Properties SET Value = '2019' WHERE Property = 'Copyright'");

            Ui.Run(() => DBUtils.UpdateDatabaseToNextYear(), w => DialogResult.Yes);

            Assert.Equal("20190000", Db.Property("NumNextRefund"));
            Assert.Equal("2019", Db.Property("Copyright"));
        }

        [Fact]
        public void NoAtEitherPromptChangesNothing()
        {
            Db.Exec("INSERT INTO Receipts (Receipt, ReceiptDate) VALUES ('YR-1', NOW())");
            int prompts = 0;

            Ui.Run(() => Ui.Click(form, "update_ny_btn_Click"), w => DialogResult.No);
            // prompts counts only this second run's windows. Answering Yes to the first and No to
            // the second shows that declining the later confirmation also leaves Receipts and
            // NumNextReceipt untouched.
            Ui.Run(() => Ui.Click(form, "update_ny_btn_Click"), w => ++prompts == 1 ? DialogResult.Yes : DialogResult.No);

            Assert.Equal(2, prompts);
            Assert.Equal(1L, Db.Scalar("SELECT COUNT(*) FROM Receipts"));
            Assert.Equal("20260000", Db.Property("NumNextReceipt"));
        }
    }
}
