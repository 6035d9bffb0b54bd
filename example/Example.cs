/*
 * Runs the library end to end against the configured database. It loads the connection string and
 * adds two users and one F01 grant in a single three-statement call, printing the returned text
 * (empty on success). It then checks each user's access to F01 and fills a drop-down list from a
 * query, printing its items and selected item. Last, it starts branch 1's day for today and prints
 * the month name.
 */
using System;
using System.Web.UI.WebControls;

namespace PRINOREX.DAL.Example
{
    // A calling site's use of the library, against the server that App.config's TransactionDB names.
    public static class Start
    {
        public static void Main()
        {
            Program.GetConnString();
            Console.WriteLine("Users added: '" + Program.InsUpdDelByStrThree("INSERT INTO tblUser VALUES ('U1', 'Ann')",
                "INSERT INTO tblUser VALUES ('U2', 'Bob')", "INSERT INTO tblFunctionAccess VALUES ('U1', 'F01')") + "'");
            Console.WriteLine("Ann may use F01: " + Program.AccessPermission("Ann", "F01"));
            Console.WriteLine("Bob may use F01: " + Program.AccessPermission("Bob", "F01"));

            DropDownList users = new DropDownList();
            Program.CboPopulator(users, "SELECT Name FROM tblUser ORDER BY Name");
            foreach (ListItem user in users.Items)
                Console.WriteLine("User: " + user.Text);
            Console.WriteLine("Selected: " + users.SelectedItem.Text);

            Console.WriteLine("Day start of branch 1: " + Program.DayStartProcess(1, DateTime.Today.AddDays(-1), DateTime.Today, ""));
            Console.WriteLine("This month: " + Program.MonthText(DateTime.Today.Month));
        }
    }
}
