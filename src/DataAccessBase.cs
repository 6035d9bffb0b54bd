using System.Configuration;

namespace PRINOREX.DAL
{
    /// <summary>
    /// Base for data classes: subclasses set StoredProcedureName and read ConnectionString, both
    /// protected.
    /// </summary>
    public class DataAccessBase
    {
        private string _StoredProcedureName;

        protected string StoredProcedureName
        {
            get { return _StoredProcedureName; }
            set { _StoredProcedureName = value; }
        }

        protected string ConnectionString
        {
            get
            {
                // The config file's TransactionDB entry when it is there, else the fixed string; the
                // verbatim literal keeps the line break and indentation inside the value.
                if (ConfigurationManager.ConnectionStrings["TransactionDB"] != null)
                    return ConfigurationManager.ConnectionStrings["TransactionDB"].ConnectionString;
                return @"User Id=<db_user>;Password=<db_password>;
                        Data Source=(DESCRIPTION=(ADDRESS=(PROTOCOL=TCP)(HOST=192.168.1.204)(PORT=1521))(CONNECT_DATA=(SERVICE_NAME=STANDBY)));";
            }
        }
        public DataAccessBase()
        {
        }
      

    }
}
