using System.Collections.Generic;
using Xunit;

namespace RalviRen.Tests
{
    /// <summary>Job 12: the DBUtils helpers, on rows that each test writes.</summary>
    public class DbUtilsTests
    {
        /// <summary>
        /// xUnit makes a new instance for every Fact, so this reset runs before each test.
        /// </summary>
        public DbUtilsTests()
        {
            Db.Reset();
        }

        [Fact]
        public void PropertiesCopyrightYearAndDatabaseNames()
        {
            Assert.Equal("1", DBUtils.SelectPropertyValue("NumNextID"));
            // An unknown property name gives an empty string rather than null, while an unknown
            // year in GetDatabaseName throws KeyNotFoundException.
            Assert.Equal("", DBUtils.SelectPropertyValue("NoSuchProperty"));
            Assert.Equal(2026, DBUtils.SelectCopyrightYear());
            Assert.Equal("calsatroo_yoms2018", DBUtils.GetDatabaseName("2018"));
            Assert.Throws<KeyNotFoundException>(() => DBUtils.GetDatabaseName("2017"));
        }

        [Fact]
        public void AuditLogStoresUserTypeAndChange()
        {
            DBUtils.PostToAuditLog("jdoe", "Receipt", "Printed YR-1");
            DBUtils.PostToAuditLog(null, null, null);

            // IDs 1 and 2 follow insertion order because the AuditLog table starts empty.
            Assert.Equal("jdoe|Receipt|Printed YR-1", Db.Scalar("SELECT CONCAT_WS('|', Username, Type, `Change`) FROM AuditLog WHERE ID = 1"));
            // CONCAT_WS skips NULL arguments, so "||" rather than "" shows that the nulls were
            // stored as empty strings.
            Assert.Equal("||", Db.Scalar("SELECT CONCAT_WS('|', Username, Type, `Change`) FROM AuditLog WHERE ID = 2"));
        }

        [Fact]
        public void TableAccountNumberFallsBackToTheDefault()
        {
            Db.Exec("INSERT INTO Tables (TableName, TextCol1, TextCol2) VALUES ('Charges', 'Bus Fees', '4010'), ('Other', 'Hat Fees', '4020')");

            Assert.Equal("4010", DBUtils.SelectTableAccountNum("Charges", "Bus Fees", "9999"));
            // "Hat Fees" exists only under the Other table name, so the Charges lookup misses it
            // and returns the default "9999".
            Assert.Equal("9999", DBUtils.SelectTableAccountNum("Charges", "Hat Fees", "9999"));
        }

        [Fact]
        public void RefundNumberIsReadAndAdvancedAndAnEmptyNumberIsIgnored()
        {
            string num = DBUtils.SelectNextRefundNum();
            DBUtils.UpdateRefundNum(num);
            // An empty number leaves the counter alone, so only the first update counts: 20260000
            // becomes 20260001.
            DBUtils.UpdateRefundNum("");

            Assert.Equal("20260000", num);
            Assert.Equal("20260001", DBUtils.SelectNextRefundNum());
        }

        [Fact]
        public void CampershipDetailIsPostedAndNamesMatchExactly()
        {
            DBUtils.PostToCampershipDetail("T42", 50, "Campership/Champlin", "a", null, "3");

            // Here too "a||3" shows that the null Detail2 was stored as an empty string and not
            // NULL.
            Assert.Equal("T42|50|Campership/Champlin|a||3", Db.Scalar("SELECT CONCAT_WS('|', UnitCode, Amount, Campership, Detail1, Detail2, Week) FROM CampershipDetail"));
            Assert.True(DBUtils.IsCampership("Camperships/Shea OTC"));
            Assert.True(DBUtils.IsCampership("Den Chief Credit"));
            // The name must match exactly, so "Camperships/Champlin" is refused even though
            // "Campership/Champlin" was posted above. Null gives false rather than throwing.
            Assert.False(DBUtils.IsCampership("Camperships/Champlin"));
            Assert.False(DBUtils.IsCampership(null));
        }

        [Fact]
        public void TroopWeekDefaultsToOneAndTheEarliestProvisionalWeekIsTheFirstFlag()
        {
            Db.Exec("INSERT INTO Troops (TROOPID, WEEK) VALUES (42, '4')");
            Db.Exec("INSERT INTO Provis (PROVISID, BP5, CIT2) VALUES (1, '-1', '-1'), (2, '0', '0'), (3, '0', '0')");
            Db.Exec("UPDATE Provis SET WE3 = '-1' WHERE PROVISID = 3");

            Assert.Equal("4", DBUtils.SelectTroopWeekNumber("42"));
            // Troop 7 has no row, so the week falls back to "1".
            Assert.Equal("1", DBUtils.SelectTroopWeekNumber("7"));
            // Provis 1 has two flags set and the expected answer is the earliest week's label.
            // Provis 2, with no flag set, and Provis 99, with no row, both give "0".
            Assert.Equal("YLE 2", DBUtils.SelectEarliestProvisWeekNumber("1"));
            Assert.Equal("0", DBUtils.SelectEarliestProvisWeekNumber("2"));
            Assert.Equal("Webelos", DBUtils.SelectEarliestProvisWeekNumber("3"));
            Assert.Equal("0", DBUtils.SelectEarliestProvisWeekNumber("99"));
        }

        [Fact]
        public void DuplicateCountsHighestIdAndCheckIns()
        {
            Db.Exec("INSERT INTO Receipts (Receipt, ReceiptDate) VALUES ('YR-1', NOW()), ('YR-1', NOW())");
            Db.Exec("INSERT INTO Transfers (Transfer, TransferDate) VALUES ('YT-1', NOW())");
            Db.Exec("INSERT INTO TCheck (CODE) VALUES ('T42')");
            Db.Exec("INSERT INTO PCheck (CODE) VALUES ('I7')");

            Assert.Equal(2, DBUtils.RetrieveReceiptRecordCount("YR-1"));
            Assert.Equal(0, DBUtils.RetrieveReceiptRecordCount("YR-2"));
            Assert.Equal(1, DBUtils.RetrieveTransferRecordCount("YT-1"));
            // An empty table gives 0 rather than null.
            Assert.Equal(0, DBUtils.SelectHighestIDValue("TROOPID", "Troops"));
            Db.Exec("INSERT INTO Troops (TROOPID) VALUES (5), (42)");
            Assert.Equal(42, DBUtils.SelectHighestIDValue("TROOPID", "Troops"));
            // The flag picks the table: true finds code T42 in TCheck, and false for 7 finds I7 in
            // PCheck, so false for 42 finds nothing.
            Assert.True(DBUtils.DoesCheckInExist(42, true));
            Assert.False(DBUtils.DoesCheckInExist(42, false));
            Assert.True(DBUtils.DoesCheckInExist(7, false));
        }
    }
}
