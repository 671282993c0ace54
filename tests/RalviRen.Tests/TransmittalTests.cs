/*
 * Fills CashLog, ACMLog and TransferLog for a transmittal number and runs
 * Transmittals.ProcessTransmittal or ReprintTransmittal. It reads the saved Word copy back to
 * check the grouped sums, the totals, the prove or disprove result and the NumNext property that
 * was advanced. Boolean arguments choose the trading-post series ("TP-", NumNextTransmitTP) over
 * the regular one ("YX-", NumNextTransmit), and the posting helpers are checked for the same
 * series choice. The last two tests drive the PrintUtils Word and Excel helpers directly on
 * scratch files.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DocumentFormat.OpenXml.Packaging;
using S = DocumentFormat.OpenXml.Spreadsheet;
using Xunit;

namespace RalviRen.Tests
{
    /// <summary>Job 9: transmittals, and job 13: the Word and Excel helpers they rest on.</summary>
    public class TransmittalTests
    {
        public TransmittalTests()
        {
            Db.Reset();
        }

        /// <summary>
        /// Formats with the current culture's currency pattern, the same as the document is
        /// expected to. The assertions therefore hold in any culture.
        /// </summary>
        private static string C(double value)
        {
            return value.ToString("C2");
        }

        /// <summary>
        /// Writes matching rows to CashLog and ACMLog, so each receipt adds the same amount to the
        /// cash side and the account side.
        /// </summary>
        private static void Log(string transmittal, string receipt, double amount, string type, string account)
        {
            Db.Exec("INSERT INTO CashLog (Receipt, Amount, Type, Transmittal) VALUES (@p0, @p1, @p2, @p3)", receipt, amount, type, transmittal);
            Db.Exec("INSERT INTO ACMLog (Receipt, Amount, Account, Transmittal) VALUES (@p0, @p1, @p2, @p3)", receipt, amount, account, transmittal);
        }

        private static void Transfer(string transmittal, string column, double amount, string account)
        {
            // Column is a reserved word in MySQL, hence the backticks.
            Db.Exec("INSERT INTO TransferLog (`Column`, Amount, Account, Transmittal) VALUES (@p0, @p1, @p2, @p3)", column, amount, account, transmittal);
        }

        [Fact]
        public void ProcessingSumsTheOpenTransmittalProvesItAndAdvancesTheNumber()
        {
            // Only YX-20260000 is processed. The XX-4 row is expected to be left out of every
            // table even though it carries that number, and the YX-20259999 row belongs to another
            // transmittal.
            Log("YX-20260000", "YR-1", 10, "Cash", "4010");
            Log("YX-20260000", "YR-2", 20.5, "Check", "4020");
            Log("YX-20260000", "TPR-3", 5, "Credit Card", "4010");
            Log("YX-20260000", "XX-4", 100, "Cash", "4030");
            Log("YX-20259999", "YR-5", 7, "Cash", "4010");
            Transfer("YX-20260000", "C", 30, "2000");
            Transfer("YX-20260000", "D", 30, "4010");

            // The empty list means processing showed no message.
            Assert.Empty(Ui.Run(() => Transmittals.ProcessTransmittal(false)));
            var doc = SavedDoc.Latest("Transmittal-YX-20260000-");

            Assert.Equal("YX-20260000", doc.Bookmarks["transmittal_num"]);
            // Cash is grouped by type: Cash 10, Check 20.5 and Credit Card 5, which total 35.5.
            Assert.Equal(new[] { "Cash", C(10) }, doc.Tables[0][0]);
            Assert.Equal(new[] { "Check", C(20.5) }, doc.Tables[0][1]);
            Assert.Equal(new[] { "Credit Card", C(5) }, doc.Tables[0][2]);
            Assert.Equal(C(35.5), doc.Bookmarks["cash_receieved_total"]);
            // The account side is grouped by account: 4010 is 10 + 5 = 15 and 4020 is 20.5. That
            // is also 35.5, so the cash side proves.
            Assert.Equal(new[] { "4010", C(15) }, doc.Tables[1][0]);
            Assert.Equal(new[] { "4020", C(20.5) }, doc.Tables[1][1]);
            Assert.Equal(C(35.5), doc.Bookmarks["cash_credit_total"]);
            Assert.Equal("prove", doc.Bookmarks["cash_prove"]);
            // Credits (C) fill table 2 and debits (D) fill table 3. 30 on each side proves.
            Assert.Equal(new[] { "2000", C(30) }, doc.Tables[2][0]);
            Assert.Equal(new[] { "4010", C(30) }, doc.Tables[3][0]);
            Assert.Equal("prove", doc.Bookmarks["transfer_prove"]);
            // Only the regular series advances, from 20260000 to 20260001. The TP series keeps its
            // value.
            Assert.Equal("20260001", Db.Property("NumNextTransmit"));
            Assert.Equal("20260000", Db.Property("NumNextTransmitTP"));
        }

        [Fact]
        public void TradingPostSeriesDisprovesUnevenTotalsAndAdvancesItsOwnNumber()
        {
            Log("TP-20260000", "TPR-1", 8, "Cash", "4500");
            // The extra ACMLog row with no CashLog row makes the account total 9 against 8 cash,
            // so the cash side disproves.
            Db.Exec("INSERT INTO ACMLog (Receipt, Amount, Account, Transmittal) VALUES ('TPR-2', 1, '4500', 'TP-20260000')");
            Transfer("TP-20260000", "C", 3, "2000");

            Ui.Run(() => Transmittals.ProcessTransmittal(true));
            var doc = SavedDoc.Latest("Transmittal-TP-20260000-");

            Assert.Equal(C(8), doc.Bookmarks["cash_receieved_total"]);
            Assert.Equal(C(9), doc.Bookmarks["cash_credit_total"]);
            Assert.Equal("disprove", doc.Bookmarks["cash_prove"]);
            // With only a credit of 3, the debit total is 0 and the transfer side disproves.
            Assert.Equal(C(0), doc.Bookmarks["transfer_debit_total"]);
            Assert.Equal("disprove", doc.Bookmarks["transfer_prove"]);
            Assert.Equal("20260001", Db.Property("NumNextTransmitTP"));
            Assert.Equal("20260000", Db.Property("NumNextTransmit"));
        }

        [Fact]
        public void SumsThatAgreeInCentsProve()
        {
            // In double arithmetic 0.1 + 0.2 is 0.30000000000000004, not 0.3. Both sides are still
            // expected to prove, so the comparison must work at cent precision.
            Db.Exec("INSERT INTO CashLog (Receipt, Amount, Type, Transmittal) VALUES ('YR-1', 0.1, 'Cash', 'YX-20260000'), ('YR-2', 0.2, 'Cash', 'YX-20260000')");
            Db.Exec("INSERT INTO ACMLog (Receipt, Amount, Account, Transmittal) VALUES ('YR-1', 0.3, '4010', 'YX-20260000')");
            Transfer("YX-20260000", "C", 0.1, "2000");
            Transfer("YX-20260000", "C", 0.2, "2000");
            Transfer("YX-20260000", "D", 0.3, "4010");

            Ui.Run(() => Transmittals.ProcessTransmittal(false));
            var doc = SavedDoc.Latest("Transmittal-YX-20260000-");

            Assert.Equal("prove", doc.Bookmarks["cash_prove"]);
            Assert.Equal("prove", doc.Bookmarks["transfer_prove"]);
        }

        [Fact]
        public void ReprintKeepsTheNumberAndAnEmptyNumberWarns()
        {
            Log("YX-20250003", "YR-1", 4, "Cash", "4010");

            // A reprint builds the document for an existing number without advancing
            // NumNextTransmit.
            Ui.Run(() => Transmittals.ReprintTransmittal("YX-20250003"));
            // An empty number gets the same warning the main window's reprint button shows.
            var said = Ui.Run(() => Transmittals.ReprintTransmittal(""));

            var doc = SavedDoc.Latest("Transmittal-YX-20250003-");
            Assert.Equal("YX-20250003", doc.Bookmarks["transmittal_num"]);
            Assert.Equal(C(4), doc.Bookmarks["cash_receieved_total"]);
            Assert.Equal("20260000", Db.Property("NumNextTransmit"));
            Assert.Equal(new[] { "Process Transmittal: The transmittal number you are trying to select does not exist!" }, said);
        }

        [Fact]
        public void PostsGoToTheOpenTransmittalOfTheirSeries()
        {
            // The true argument posts to the trading-post series, so the row gets "TP-" plus
            // NumNextTransmitTP. The false one below gets "YX-" plus NumNextTransmit.
            Transmittals.PostCashLog("TPR-9", 12.5, "Check", true);
            Transmittals.PostACMLog("YR-9", 12.5, "4010", false);

            Assert.Equal("TPR-9|12.5|Check|TP-20260000", Db.Scalar("SELECT CONCAT_WS('|', Receipt, Amount, Type, Transmittal) FROM CashLog"));
            Assert.Equal("YR-9|12.5|4010|YX-20260000", Db.Scalar("SELECT CONCAT_WS('|', Receipt, Amount, Account, Transmittal) FROM ACMLog"));
        }

        [Fact]
        public void PostWithoutAnOpenTransmittalWarnsAndWritesNothing()
        {
            // Without NumNextTransmit there is no open transmittal, so posting must warn and
            // insert no CashLog row.
            Db.Exec("DELETE FROM Properties WHERE Property = 'NumNextTransmit'");

            var said = Ui.Run(() => Transmittals.PostCashLog("YR-9", 1, "Cash", false));

            Assert.Equal(new[] { "Post Cash Log Error: The transmittal number you are trying to select does not exist!" }, said);
            Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM CashLog"));
        }

        [Fact]
        public void WordHelpersCopyAndSplitTablesAndAskThePrintDialog()
        {
            // Works on a copy so the template file stays unchanged.
            File.Copy("yg_receipt.docx", "Copy-test.docx", true);
            PrintUtils.CreateWordDocument("Copy-test.docx");
            // The indexes are table, row and column, all starting at 1 as in Word. Table 1 gets a
            // second row before "second" is written.
            PrintUtils.ReplaceTableText(1, 1, 1, "first");
            PrintUtils.wDoc.Tables[1].Rows.Add();
            PrintUtils.ReplaceTableText(1, 2, 1, "second");
            PrintUtils.ReplaceTableText(2, 1, 1, "paid");

            PrintUtils.CopyWordTable(2);
            // The copy adds one table and the split adds two, taking the count from 2 to 5. The
            // expected order is single-row "first", single-row "second", the two-row original,
            // then "paid" twice.
            PrintUtils.SplitWordTable(1, 0);
            PrintUtils.wDoc.Save();
            int ok = 0, cancel = 1;
            Ui.Run(() => ok = PrintUtils.WordPrintPreview(), w => DialogResult.OK);
            Ui.Run(() => cancel = PrintUtils.WordPrintPreview(), w => DialogResult.Cancel);
            var doc = SavedDoc.Latest("Copy-test");

            Assert.Equal(5, doc.Tables.Count);
            Assert.Equal("first", doc.Tables[0].Single()[0]);
            Assert.Equal("second", doc.Tables[1].Single()[0]);
            Assert.Equal(new[] { "first", "second" }, doc.Tables[2].Select(r => r[0]));
            Assert.Equal("paid", doc.Tables[3][0][0]);
            Assert.Equal("paid", doc.Tables[4][0][0]);
            // OK is expected to give -1 and Cancel 0.
            Assert.Equal(-1, ok);
            Assert.Equal(0, cancel);
        }

        [Fact]
        public void ExcelHelperSetsCellsInTheWorkbookAndAMissingFileIsReported()
        {
            // Builds a minimal workbook with one empty sheet named "One" for the helper to open.
            using (var book = SpreadsheetDocument.Create("Book-test.xlsx", DocumentFormat.OpenXml.SpreadsheetDocumentType.Workbook))
            {
                var part = book.AddWorkbookPart();
                part.Workbook = new S.Workbook(new S.Sheets());
                var sheet = part.AddNewPart<WorksheetPart>();
                sheet.Worksheet = new S.Worksheet(new S.SheetData());
                part.Workbook.Sheets.Append(new S.Sheet { Id = part.GetIdOfPart(sheet), SheetId = 1, Name = "One" });
            }
            PrintUtils.CreateExcelDocument("Book-test.xlsx");

            // The arguments are sheet, row and column. Row 3, column 2 is cell B3.
            PrintUtils.ReplaceCellText(1, 3, 2, "total");
            // Column 28 comes after A–Z (26) and AA (27), so it is AB, and row 1 makes the cell
            // AB1.
            PrintUtils.ReplaceCellText(1, 1, 28, "AB");
            // A missing file shows one message instead of throwing.
            var said = Ui.Run(() => PrintUtils.CreateExcelDocument("Missing.xlsx"));

            using (var book = SpreadsheetDocument.Open("Book-test.xlsx", false))
            {
                var cells = book.WorkbookPart.WorksheetParts.Single().Worksheet.Descendants<S.Cell>().ToDictionary(c => c.CellReference.Value, c => c.InnerText);
                Assert.Equal("total", cells["B3"]);
                Assert.Equal("AB", cells["AB1"]);
            }
            File.Delete("Book-test.xlsx");
            Assert.Equal(new[] { "Create Excel Document: File does not exist." }, said);
        }
    }
}
