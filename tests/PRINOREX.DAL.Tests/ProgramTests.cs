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
        }

        [Fact]
        public void InsUpdDelByStrTwo_WritesBothRowsOrNone()
        {
            Program.InsUpdDelByStr("DELETE FROM tblUser WHERE UserID LIKE 'TX%'");
            Assert.Equal("", Program.InsUpdDelByStrTwo("INSERT INTO tblUser VALUES ('TX1', 'Ann')", "INSERT INTO tblUser VALUES ('TX2', 'Bob')"));
            Assert.Equal("Ann", Program.GetFieldValue("Name", "tblUser", "UserID='TX1'"));
            Assert.Equal("Bob", Program.GetFieldValue("Name", "tblUser", "UserID='TX2'"));

            string error = Program.InsUpdDelByStrTwo("INSERT INTO tblUser VALUES ('TX3', 'Cid')", "INSERT INTO tblMissing VALUES (1)");
            Assert.Contains("tblMissing' doesn't exist", error);
            Assert.Equal("", Program.GetFieldValue("Name", "tblUser", "UserID='TX3'"));
        }
    }
}
