/*
 * Exercises Program's statement, query, field-lookup, web-control, branch-day, month and mail
 * helpers, and clsUserInfo, against a live database reached through the OracleClient classes, so
 * the error texts the tests expect carry MariaDB's wording. xUnit builds a new ProgramTests for
 * each test, so the constructor resets tblLookup to exactly K1 (O'Neil) and K2 (Smith) before
 * every test. Rows a test adds are wiped by the next constructor. The assembly attribute keeps the
 * tests serial because they share those rows and Program's static state.
 */
using System;
using System.Data;
using System.Data.OracleClient;
using System.Data.SqlTypes;
using System.Globalization;
using System.Linq;
using System.Web.UI.WebControls;
using netDumbster.smtp;
using PRINOREX.DAL;
using Xunit;

// One database, and Program and clsUserInfo keep static state: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PRINOREX.DAL.Tests
{
    public class ProgramTests
    {
        public ProgramTests()
        {
            Program.GetConnString();
            // tblLookup is the tests' own table; it is there after the first run, and the error is ignored.
            Program.InsUpdDelByStr("CREATE TABLE tblLookup (Code VARCHAR2(10), Label VARCHAR2(20))");
            // An empty string means all three statements succeeded. The DELETE leaves only the two
            // rows below, and 'O''Neil' is SQL's doubled quote, stored as O'Neil so later lookups
            // are checked with a value holding a quote.
            Assert.Equal("", Program.InsUpdDelByStrThree("DELETE FROM tblLookup",
                "INSERT INTO tblLookup VALUES ('K1', 'O''Neil')", "INSERT INTO tblLookup VALUES ('K2', 'Smith')"));
        }

        [Fact]
        public void InsUpdDelByStrTwo_WritesBothRowsOrNone()
        {
            Assert.Equal("", Program.InsUpdDelByStrTwo("INSERT INTO tblLookup VALUES ('T1', 'Ann')", "INSERT INTO tblLookup VALUES ('T2', 'Bob')"));
            Assert.Equal("Ann", Program.GetFieldValue("Label", "tblLookup", "Code='T1'"));
            Assert.Equal("Bob", Program.GetFieldValue("Label", "tblLookup", "Code='T2'"));

            // The first insert is valid and the second names a missing table. The error text comes
            // back instead of an exception, and T3 then reads as "", so the pair is expected to
            // succeed or fail as one.
            string error = Program.InsUpdDelByStrTwo("INSERT INTO tblLookup VALUES ('T3', 'Cid')", "INSERT INTO tblMissing VALUES (1)");
            Assert.Contains("tblMissing' doesn't exist", error);
            Assert.Equal("", Program.GetFieldValue("Label", "tblLookup", "Code='T3'"));
        }

        [Fact]
        public void InsUpdDelAuto_RunsTheFirstStrLenStatements_AndInsUpdDelByStr_TheCallersConnection()
        {
            // The last argument, 2, limits the run to the first two of the three statements, so A2
            // is found and A3 is not.
            Assert.Equal("", Program.InsUpdDelAuto(new[] { "INSERT INTO tblLookup VALUES ('A1', 'a')",
                "INSERT INTO tblLookup VALUES ('A2', 'b')", "INSERT INTO tblLookup VALUES ('A3', 'c')" }, 2));
            Assert.True(Program.ChkFieldValue("A2", "Code", "tblLookup"));
            Assert.False(Program.ChkFieldValue("A3", "Code", "tblLookup"));

            // A closed connection is opened for the statement and closed again; an open one is left open.
            OracleConnection connection = new OracleConnection(Program.ConString);
            Assert.Equal("", Program.InsUpdDelByStr(connection, "INSERT INTO tblLookup VALUES ('C1', 'd')"));
            Assert.Equal(ConnectionState.Closed, connection.State);
            connection.Open();
            Assert.Equal("", Program.InsUpdDelByStr(connection, "INSERT INTO tblLookup VALUES ('C2', 'e')"));
            // A failing statement on the caller's open connection returns MariaDB's error text
            // rather than throwing, and the connection is still open afterwards.
            Assert.Contains("tblMissing' doesn't exist", Program.InsUpdDelByStr(connection, "DELETE FROM tblMissing"));
            Assert.Equal(ConnectionState.Open, connection.State);
            connection.Close();
            Assert.Equal("d", Program.GetFieldValue("Label", "tblLookup", "Code='C1'"));
            Assert.Equal("e", Program.GetFieldValue("Label", "tblLookup", "Code='C2'"));
        }

        [Fact]
        public void GetConnection_GivesAConnectionThatGetDataQueries()
        {
            OracleDataReader reader = Program.GetData(Program.GetConnection(), "SELECT COUNT(*) FROM tblLookup", 1);
            Assert.True(reader.Read());
            // The count is 2 because the constructor leaves only K1 and K2; Convert.ToInt32 keeps
            // the check independent of the numeric type the driver returns for COUNT(*).
            Assert.Equal(2, Convert.ToInt32(reader.GetValue(0)));
        }

        [Fact]
        public void BranchDay_StartGlCancelEnd()
        {
            DateTime day = new DateTime(2026, 1, 5);
            // Removing branch 7's rows first lets the sequence start from no day record, whatever
            // earlier runs left.
            Program.InsUpdDelByStr("DELETE FROM PMX_DAY WHERE BRCOD = 7");

            // Each step is expected to return "Y" when it takes effect and "N" when it is refused.
            // Starting the same day twice is refused, as is a second cancel with no GL posting
            // left to undo.
            Assert.Equal("Y", Program.DayStartProcess(7, day.AddDays(-1), day, ""));
            Assert.Equal("N", Program.DayStartProcess(7, day.AddDays(-1), day, ""));
            Assert.Equal("Y", Program.GlProcess(7, day, ""));
            Assert.Equal("Y", Program.GlProcessCancel(7, day, ""));
            Assert.Equal("N", Program.GlProcessCancel(7, day, ""));
            Assert.Equal("Y", Program.GlProcess(7, day, ""));
            Assert.Equal("Y", Program.DayEndProcess(7, day, ""));
            // After the day end, the next day (day + 1) can be started, and its PMX_DAY row is
            // then expected to carry STATUS S.
            Assert.Equal("Y", Program.DayStartProcess(7, day, day.AddDays(1), ""));
            Assert.Equal("S", Program.GetFieldValue("STATUS", "PMX_DAY", "BRCOD = 7 AND TRN_DATE = DATE '2026-01-06'"));
        }

        [Fact]
        public void GetData_ByTableQueryAndProcedure()
        {
            // With a string condition the second argument is a table name and the third a WHERE
            // condition. No matching row gives a reader whose Read is false, not null.
            Assert.True(Program.GetData(new OracleConnection(Program.ConString), "tblLookup", "Code = 'K2'").Read());
            Assert.False(Program.GetData(new OracleConnection(Program.ConString), "tblLookup", "Code = 'K9'").Read());

            // With an int third argument the string is a whole query instead of a table name.
            OracleDataReader reader = Program.GetData(new OracleConnection(Program.ConString), "SELECT Label FROM tblLookup WHERE Code = 'K2'", 1);
            Assert.True(reader.Read());
            Assert.Equal("Smith", reader.GetValue(0));

            reader = Program.GetDataFromNormalQuery(new OracleConnection(Program.ConString), "SELECT Label FROM tblLookup WHERE Code = 'K1'");
            Assert.True(reader.Read());
            Assert.Equal("O'Neil", reader[0]);

            Assert.Equal("", Program.InsUpdDelByStr(new OracleConnection(Program.ConString),
                "CREATE OR REPLACE PROCEDURE P_LOOKUP_K2 AS BEGIN SELECT Label FROM tblLookup WHERE Code = 'K2'; END;"));
            // Wrapping the name in SqlString selects the overload that runs it as a stored
            // procedure, and the procedure's SELECT comes back as the reader's rows.
            reader = Program.GetData(new OracleConnection(Program.ConString), new SqlString("P_LOOKUP_K2"));
            Assert.True(reader.Read());
            Assert.Equal("Smith", reader.GetValue(0));

            // For a missing table the table-only form is expected to give null, while the form
            // with a condition throws a plain Exception whose message starts with that prefix.
            Assert.Null(Program.GetData(new OracleConnection(Program.ConString), "tblMissing"));
            Exception error = Assert.Throws<Exception>(() => Program.GetData(new OracleConnection(Program.ConString), "tblMissing", "1 = 1"));
            Assert.StartsWith("Data Retirval Error : ", error.Message);
        }

        [Fact]
        public void GetRS_FillsTheNamedTable()
        {
            DataSet set = Program.GetRS("SELECT Code FROM tblLookup ORDER BY Code", "Lookup");
            // Rows come back in the query's ORDER BY order inside the DataSet table named by the
            // second argument.
            Assert.Equal(new[] { "K1", "K2" }, set.Tables["Lookup"].Rows.Cast<DataRow>().Select(row => row["Code"]));

            set = Program.GetRS(new OracleConnection(Program.ConString), "SELECT Label FROM tblLookup WHERE Code = 'K1'", "One");
            Assert.Equal("O'Neil", set.Tables["One"].Rows[0]["Label"]);
        }

        [Fact]
        public void FieldLookUps_AndTheirMessages()
        {
            // With no condition the test expects Smith, the value of the row inserted last.
            Assert.Equal("Smith", Program.GetFieldValue("Label", "tblLookup"));
            // The lower-case field name still finds the Label column.
            Assert.Equal("O'Neil", Program.GetFieldValue("label", "tblLookup", "Code = 'K1'"));
            Assert.Equal("Smith", Program.GetFieldValue("Label", "SELECT Label FROM tblLookup WHERE Code = 'K2'", 1));

            Assert.True(Program.ChkFieldValue("K1", "Code", "tblLookup"));
            // A value holding a single quote is expected to be found rather than breaking the
            // query.
            Assert.True(Program.ChkFieldValue("O'Neil", "Label", "tblLookup"));
            Assert.False(Program.ChkFieldValue("Jones", "Label", "tblLookup"));
            Assert.True(Program.GetFieldValueM("tblLookup", "1 = 1"));
            // A missing table gives false rather than an exception.
            Assert.False(Program.GetFieldValueM("tblMissing", "1 = 1"));

            // Failures come back as text starting with '+', so callers must check for that prefix.
            // An unknown field, a bad table without a condition, one with a condition and a
            // failing whole query each give their own message.
            Assert.Equal("+Field Name Not Found ", Program.GetFieldValue("Missing", "tblLookup"));
            Assert.Equal("+Error Found on Data Retrival.\n Check Systax or Table Name", Program.GetFieldValue("Label", "tblMissing"));
            Assert.StartsWith("+Data Retirval Error : ", Program.GetFieldValue("Label", "tblMissing", "1 = 1"));
            Assert.StartsWith("+Error Found on Data Retrival.\n Check Systax or Table Name\n", Program.GetFieldValue("Label", "SELECT * FROM tblMissing", 1));
        }

        // The server sessions of the tests' user: a connection that a job leaves open is not handed back
        // to the pool, so the next job needs one more session.
        private static int Sessions()
        {
            // The N alias gives GetFieldValue a column name to read from the query's single row.
            return Convert.ToInt32(Program.GetFieldValue("N", "SELECT COUNT(*) N FROM information_schema.PROCESSLIST WHERE USER = 'standby'", 1));
        }

        [Fact]
        public void WebControls_AreFilledFromTheQuery()
        {
            int sessions = Sessions();
            DropDownList list = new DropDownList();
            // The "old" item must be gone afterwards, so CboPopulator is expected to clear the
            // list before filling it and to select the first new item.
            list.Items.Add("old");
            Program.CboPopulator(list, "SELECT Label FROM tblLookup ORDER BY Code");
            Assert.Equal(new[] { "O'Neil", "Smith" }, list.Items.Cast<ListItem>().Select(item => item.Text));
            Assert.Equal("O'Neil", list.SelectedItem.Text);

            list = new DropDownList();
            Program.FolowUpCompanyPOpulate(list, "SELECT Code FROM tblLookup ORDER BY Code DESC");
            Assert.Equal(new[] { "K2", "K1" }, list.Items.Cast<ListItem>().Select(item => item.Text));

            TextBox text = new TextBox();
            Program.TextPopulator(text, "SELECT Label FROM tblLookup WHERE Code = 'K2'");
            Assert.Equal("Smith", text.Text);

            // A query with no rows must leave the reused list empty, so earlier items are cleared
            // here too.
            Program.FolowUpCompanyPOpulate(list, "SELECT Code FROM tblLookup WHERE 1 = 0");
            Assert.Empty(list.Items);
            // An equal count before and after means none of the populators left a connection open,
            // including on an empty result.
            Assert.Equal(sessions, Sessions());
        }

        [Fact]
        public void GetDeptId_SetsDeptIdAndUserTypeFromTheFirstRow()
        {
            // The descending query's first row is K2/Smith; its first column is expected in DeptId
            // and its second in UserType.
            Program.GetDeptId("SELECT Code, Label FROM tblLookup ORDER BY Code DESC");
            Assert.Equal("K2", Program.DeptId);
            Assert.Equal("Smith", Program.UserType);
        }

        [Fact]
        public void AccessPermission_OnlyForAGrantedUser()
        {
            // Deleting the P rows first makes the set-up repeatable. The user is looked up by name
            // (O'Hara, with a quote), while the grant row uses the ID P1.
            Assert.Equal("", Program.InsUpdDelByStrFive("DELETE FROM tblUser WHERE UserID LIKE 'P%'",
                "DELETE FROM tblFunctionAccess WHERE UserID LIKE 'P%'", "INSERT INTO tblUser VALUES ('P1', 'O''Hara')",
                "INSERT INTO tblUser VALUES ('P2', 'Guest')", "INSERT INTO tblFunctionAccess VALUES ('P1', 'F01')"));

            int sessions = Sessions();
            // Both variants must give the same answers, false for a null user instead of an
            // exception, and leave the session count unchanged.
            foreach (Func<string, string, bool> accessPermission in new Func<string, string, bool>[] { Program.AccessPermission, Program.AccessPermission2 })
            {
                Assert.True(accessPermission("O'Hara", "F01"));
                Assert.False(accessPermission("O'Hara", "F02"));
                Assert.False(accessPermission("Guest", "F01"));
                Assert.False(accessPermission(null, "F01"));
            }
            Assert.Equal(sessions, Sessions());
        }

        [Fact]
        public void MonthHelpers_NameNumberAndDaysOfEachMonth()
        {
            // Expected values are the invariant culture's month names, two-digit month numbers and
            // the day counts of 2026, which is not a leap year, so February must give 28.
            for (int month = 1; month <= 12; month++)
            {
                Assert.Equal(CultureInfo.InvariantCulture.DateTimeFormat.GetMonthName(month), Program.MonthText(month));
                Assert.Equal(month.ToString("00"), Program.MonthValue(month));
                Assert.Equal(DateTime.DaysInMonth(2026, month).ToString(), Program.MaxDayOfMonth(month));
            }
        }

        [Fact]
        public void SendMailMessage_ReachesTheConfiguredServer()
        {
            // The in-process SMTP server listens on port 2525, which the mail settings
            // SendMailMessage uses are expected to name.
            using (SimpleSmtpServer server = SimpleSmtpServer.Start(2525))
            {
                // With the empty third argument the mail is expected to have no Bcc header, and
                // the body is expected to be sent as HTML.
                Program.SendMailMessage("from@example.com", "to@example.com", "", "cc@example.com", "Day end", "<b>Done</b>");

                SmtpMessage mail = Assert.Single(server.ReceivedEmail);
                Assert.Equal("Day end", mail.Subject);
                Assert.Contains("<b>Done</b>", mail.MessageParts[0].BodyData);
                Assert.Contains("Content-Type: text/html", mail.Data);
                Assert.Contains("To: to@example.com", mail.Data);
                Assert.Contains("Cc: cc@example.com", mail.Data);
                Assert.DoesNotContain("Bcc", mail.Data);
            }
        }

        [Fact]
        public void ClsUserInfo_KeepsTheFirstValues()
        {
            // The constructors are expected to keep the first non-empty value of each field in
            // static state. "" is skipped, U1 outlasts U2 and U3, Admin outlasts Guest, and the
            // first date outlasts the second. This only holds if no earlier clsUserInfo call
            // happened in the same run.
            new clsUserInfo("");
            new clsUserInfo("U1");
            new clsUserInfo("U2");
            new clsUserInfo("Admin", "");
            new clsUserInfo("Guest", "");
            new clsUserInfo(new DateTime(2026, 1, 5));
            new clsUserInfo(new DateTime(2026, 2, 6));

            clsUserInfo user = new clsUserInfo("U3");
            Assert.Equal("U1", user.cUserID);
            Assert.Equal("Admin", user.cUserType);
            Assert.Equal(new DateTime(2026, 1, 5), user.cTranDate);
        }
    }
}
