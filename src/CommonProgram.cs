/*
 * Keeps a user id, user type and transaction date in static fields shared by all clsUserInfo
 * instances; each constructor fills its one field only while that field still holds its initial
 * value, and the read-only properties return the shared values.
 */
using System;
using System.Management;

namespace PRINOREX.DAL
{
    public class CommonProgram
    {
        public CommonProgram()
        {
        }
    }

    public class clsUserInfo
    {

        public clsUserInfo(string pcuid)
        {

            // Once an id is stored, later calls with another id leave it unchanged for every
            // instance.
            if (lcUserId.Equals(""))
                lcUserId = pcuid;
        }
        public clsUserInfo(DateTime cTran)
        {
            if (ldtTran.Equals(Convert.ToDateTime("01/01/1900")))
                ldtTran = cTran;
        }

        public clsUserInfo(string pcutype, string pcStr)
        {
            pcStr = "";
            if (lcUserType.Equals(""))
                lcUserType = pcutype;
        }

        private static String lcUserId = "";
        private static String lcUserType = "";
        private static DateTime ldtTran = Convert.ToDateTime("01/01/1900");

        public DateTime cTranDate
        {

            get
            {
                return ldtTran;

            }
        }
        public string cUserID
        {
            get
            {
                return lcUserId;
            }
        }
        public string cUserType
        {
            get
            {
                return lcUserType;
            }
        }

    }

}
