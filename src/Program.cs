/*
 * Static Oracle data-access and page-helper members for an ASP.NET Web Forms application, built on
 * System.Data.OracleClient. GetConnString resolves the connection string and stores it in ConStr.
 * Nearly every other method builds its own connection from ConStr, so GetConnString or the
 * ConString setter has to run before them. The write helpers execute SQL text inside one
 * transaction and return an empty string on success or the Oracle error message on failure; the
 * stored-procedure wrappers return the procedure's output value instead. The read helpers return
 * open readers, filled DataSets or single values, and the control fillers, ID generator and
 * permission checks build on the GetData overloads.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.OracleClient;
using System.Data.SqlTypes;
using System.Globalization;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Management;


namespace PRINOREX.DAL
{
    public class Program
    {
        public static clsUserInfo oUserInfo;
        public static string lcServer;
        public static clsUserInfo GcUserType; 
        public static string lcDBName;
        /// <summary>
        /// Written by GetDeptId from the first column of its query's first row; UserType is filled
        /// from the second column in the same call. Both are static, so every later reader in the
        /// process sees the last value written.
        /// </summary>
        public static string DeptId;
        public static string DeptName;
        public static string UserType;
        public static string GcCondition;
        public static string GetServerName;
        public static string CompName = "Example Holdings Ltd.";
        public static string CAddress = "1 Example Road, Sample City-0000.";

        /// <summary>
        /// Backing store for ConString. It stays empty until GetConnString or the setter runs, and
        /// every method that constructs an OracleConnection from it depends on it being filled
        /// first.
        /// </summary>
        private static string ConStr = "";
        /// <summary>
        /// Culture formats for parsing and formatting dates. The en-US one puts month before day
        /// and goes with values being stored; the fr-FR one below puts day before month for
        /// display. Pass either as the IFormatProvider argument of DateTime.Parse or ToString.
        /// </summary>
        public static IFormatProvider dtSave =  new CultureInfo("en-US", true).DateTimeFormat;
        public static IFormatProvider dtDiaplay = new CultureInfo("fr-FR", false).DateTimeFormat;
        /// <summary>
        /// Plain wrapper over ConStr. Because ConStr is static, setting this changes the connection
        /// string for every later call in the process.
        /// </summary>
        public static string ConString 
        {
            get { return ConStr; }
            set { ConStr = value; }
        }
        //Create  TransactionDB Connection String 
        public static string GetConnString()
        {
            string strCon;
            // Built-in Oracle connection string, kept only as the fallback for the next line.
            strCon = "User Id=<user>;Password=<password>; Data Source=(DESCRIPTION=(ADDRESS=(PROTOCOL=TCP)(HOST=203.0.113.10)(PORT=1521))(CONNECT_DATA=(SERVICE_NAME=STANDBY)));";
            // A "TransactionDB" entry in the application configuration wins. When the entry is
            // absent the indexer returns null, the null-conditional yields null, and the fallback
            // above stays.
            strCon = ConfigurationManager.ConnectionStrings["TransactionDB"]?.ConnectionString ?? strCon;

            // Storing the result is what lets the ConStr-based methods work, so one call to this
            // method at start-up prepares the whole class.
            ConString = strCon;
                        
            return strCon;
        }
              
        /// <summary>
        /// Hands out an OracleConnection that already carries the resolved connection string. The
        /// open inside the try only checks that the database is reachable: the finally block closes
        /// the connection before the caller gets it. Callers therefore receive it closed, and the
        /// GetData overloads they pass it to open it again. When opening raises an OracleException,
        /// the result is null instead.
        /// </summary>
        public static OracleConnection GetConnection()
        {
            OracleConnection myReadConnection;
            

            myReadConnection = new OracleConnection();
            try
            {
                // Also refreshes ConStr, as a side effect of GetConnString.
                myReadConnection.ConnectionString = GetConnString();
                myReadConnection.Open();
                return myReadConnection;
            }
            catch (OracleException)
            {
                return null;
            }
            finally
            {
                // Runs on both the success and the failure path, after the return value has been
                // chosen.
                myReadConnection.Close();
            }
        }
               
        //        <summary>
        //        '**** Execute Command (INSERT - UPDATE - DELETE - COMMIT) ****
        //        </summary>
        public static string InsUpdDelByStr(string pcInsUpdDelByStr)
        {
            // Runs one SQL statement in its own transaction on a new connection built from ConStr.
            // It returns an empty string when the statement executed and was committed. An
            // OracleException is turned into its message and the commit is skipped, so callers
            // compare the result with "" rather than catching. Exceptions of other types, such as
            // from Open when ConStr is empty, are not caught here and reach the caller.
            using (OracleConnection myOraCon = new OracleConnection(ConStr))
            {
                OracleCommand myCommand = new OracleCommand();
                myCommand.Connection = myOraCon;
                myOraCon.Open();
                // Linking the transaction to the command places the statement's work inside it, so
                // the Commit below decides whether that work persists.
                OracleTransaction myTransaction = myOraCon.BeginTransaction();
                myCommand.Transaction = myTransaction;

                try
                {
                    myCommand.CommandText = pcInsUpdDelByStr;
                    //if you use transaction.commit () then it have to go after exec.non.query
                    myCommand.ExecuteNonQuery();
                    myTransaction.Commit();
                    myOraCon.Close();
                    return ("");
                }
                catch (OracleException ex)
                {
                    // This is reached before Commit, so the statement's work is left uncommitted
                    // when the using block disposes the connection.
                    return ex.Message;
                }
            }
        }

        /// <summary>
        /// Calls the database procedure PBLPMX.P_PMX_DayStart with one branch code and two dates,
        /// and returns the value the procedure puts into P_CONTINUE. If the call raises an
        /// OracleException, its message comes back through the same string. The caller can
        /// therefore tell success from failure only by the text returned.
        /// </summary>
        public static string DayStartProcess(Int16 BrCod, DateTime TrnDtPre, DateTime TrnDt, string pControl)
        {
            using (OracleConnection myOraCon = new OracleConnection(ConStr))
            {
                // Each parameter is named after a procedure argument; the short branch code is
                // sent as an Oracle number.
                OracleParameter pBrCode = new OracleParameter("P_BRCOD", OracleType.Number);
                pBrCode.Value = BrCod;
                pBrCode.Direction = ParameterDirection.Input;

                OracleParameter pTrnDtt = new OracleParameter("p_Date_pre", OracleType.DateTime);
                pTrnDtt.Value = TrnDtPre;
                pTrnDtt.Direction = ParameterDirection.Input;

                OracleParameter pTrnDt = new OracleParameter("P_DATE", OracleType.DateTime);
                pTrnDt.Value = TrnDt;
                pTrnDt.Direction = ParameterDirection.Input;

                // pControl is assigned here, but with Output direction this parameter is read back
                // after execution rather than sent, and its value after the call becomes the
                // result.
                OracleParameter pControlM = new OracleParameter("P_CONTINUE", OracleType.VarChar);
                pControlM.Value = pControl;
                pControlM.Direction = ParameterDirection.Output;

                OracleCommand myCommand = new OracleCommand();
                myCommand.Connection = myOraCon;
                // The connection is opened before the try, so a failure to open is not turned into
                // a message and reaches the caller as an exception.
                myOraCon.Open();

                try
                {
                    myCommand.CommandText = "PBLPMX.P_PMX_DayStart";

                    myCommand.Parameters.Add(pBrCode);
                    myCommand.Parameters.Add(pTrnDtt);
                    myCommand.Parameters.Add(pTrnDt);
                    myCommand.Parameters.Add(pControlM);
                    // With CommandType.StoredProcedure the CommandText is taken as the procedure
                    // name, and the parameters are passed as its arguments instead of being built
                    // into SQL text.
                    myCommand.CommandType = CommandType.StoredProcedure;


                    myCommand.ExecuteNonQuery();
                    myOraCon.Close();
                    // Convert.ToString turns a null database value into an empty string. A
                    // procedure that leaves P_CONTINUE null therefore yields "", which is the same
                    // value the write helpers use for success.
                    return Convert.ToString(pControlM.Value);
                }
                catch (OracleException ex)
                {
                    return ex.Message;
                }
            }
        }
        /// <summary>
        /// Same calling pattern as DayStartProcess, for PBLPMX.P_PMX_DayEnd, with a single date and
        /// no previous-date argument. The result is P_CONTINUE's value or the Oracle error message.
        /// </summary>
        public static string DayEndProcess(Int16 BrCod, DateTime TrnDt, string pControl)
        {
            using (OracleConnection myOraCon = new OracleConnection(ConStr))
            {
                OracleParameter pBrCode = new OracleParameter("P_BRCOD", OracleType.Number);
                pBrCode.Value = BrCod;
                pBrCode.Direction = ParameterDirection.Input;

                OracleParameter pTrnDt = new OracleParameter("P_DATE", OracleType.DateTime);
                pTrnDt.Value = TrnDt;
                pTrnDt.Direction = ParameterDirection.Input;

                OracleParameter pControlM = new OracleParameter("P_CONTINUE", OracleType.VarChar);
                pControlM.Value = pControl;
                pControlM.Direction = ParameterDirection.Output;

                OracleCommand myCommand = new OracleCommand();
                myCommand.Connection = myOraCon;
                myOraCon.Open();

                try
                {
                    myCommand.CommandText = "PBLPMX.P_PMX_DayEnd";

                    myCommand.Parameters.Add(pBrCode);
                    myCommand.Parameters.Add(pTrnDt);
                    myCommand.Parameters.Add(pControlM);
                    myCommand.CommandType = CommandType.StoredProcedure;


                    myCommand.ExecuteNonQuery();
                    myOraCon.Close();
                    return Convert.ToString(pControlM.Value);
                }
                catch (OracleException ex)
                {
                    return ex.Message;
                }
            }
        }

        /// <summary>
        /// Same pattern for PBLPMX.P_PMX_GL_PROCESS_CANCEL: a branch code and a date go in, and
        /// P_CONTINUE's value or the Oracle error message comes out.
        /// </summary>
        public static string GlProcessCancel(Int16 BrCod, DateTime TrnDt, string pControl)
        {
            using (OracleConnection myOraCon = new OracleConnection(ConStr))
            {
                OracleParameter pBrCode = new OracleParameter("P_BRCOD", OracleType.Number);
                pBrCode.Value = BrCod;
                pBrCode.Direction = ParameterDirection.Input;

                OracleParameter pTrnDt = new OracleParameter("P_DATE", OracleType.DateTime);
                pTrnDt.Value = TrnDt;
                pTrnDt.Direction = ParameterDirection.Input;

                OracleParameter pControlM = new OracleParameter("P_CONTINUE", OracleType.VarChar);
                pControlM.Value = pControl;
                pControlM.Direction = ParameterDirection.Output;

                OracleCommand myCommand = new OracleCommand();
                myCommand.Connection = myOraCon;
                myOraCon.Open();

                try
                {
                    myCommand.CommandText = "PBLPMX.P_PMX_GL_PROCESS_CANCEL";

                    myCommand.Parameters.Add(pBrCode);
                    myCommand.Parameters.Add(pTrnDt);
                    myCommand.Parameters.Add(pControlM);
                    myCommand.CommandType = CommandType.StoredProcedure;


                    myCommand.ExecuteNonQuery();
                    myOraCon.Close();
                    return Convert.ToString(pControlM.Value);
                }
                catch (OracleException ex)
                {
                    return ex.Message;
                }
            }
        }
        /// <summary>
        /// Same pattern for PBLPMX.P_PMX_GL_PROCESS, taking the same three arguments as
        /// GlProcessCancel.
        /// </summary>
        public static string GlProcess(Int16 BrCod, DateTime TrnDt, string pControl)
        {
            using (OracleConnection myOraCon = new OracleConnection(ConStr))
            {
                OracleParameter pBrCode = new OracleParameter("P_BRCOD", OracleType.Number);
                pBrCode.Value = BrCod;
                pBrCode.Direction = ParameterDirection.Input;

                OracleParameter pTrnDt = new OracleParameter("P_DATE", OracleType.DateTime);
                pTrnDt.Value = TrnDt;
                pTrnDt.Direction = ParameterDirection.Input;

                OracleParameter pControlM = new OracleParameter("P_CONTINUE", OracleType.VarChar);
                pControlM.Value = pControl;
                pControlM.Direction = ParameterDirection.Output;

                OracleCommand myCommand = new OracleCommand();
                myCommand.Connection = myOraCon;
                myOraCon.Open();

                try
                {
                    myCommand.CommandText = "PBLPMX.P_PMX_GL_PROCESS";

                    myCommand.Parameters.Add(pBrCode);
                    myCommand.Parameters.Add(pTrnDt);
                    myCommand.Parameters.Add(pControlM);
                    myCommand.CommandType = CommandType.StoredProcedure;


                    myCommand.ExecuteNonQuery();
                    myOraCon.Close();
                    return Convert.ToString(pControlM.Value);
                }
                catch (OracleException ex)
                {
                    return ex.Message;
                }
            }
        }
        /// <summary>
        /// Runs the first strLen statements of str in array order inside one transaction, and
        /// commits only after the last one has executed. For example, with strLen 3 and a failing
        /// second statement, the loop stops there, Commit is never reached and the second
        /// statement's message is returned. A strLen of 0 executes nothing and still returns "". A
        /// strLen above str.Length raises IndexOutOfRangeException, which is not an OracleException
        /// and so leaves the method.
        /// </summary>
        public static string InsUpdDelAuto(string[] str, int strLen)
        {
            using (OracleConnection myOraCon = new OracleConnection(ConStr))
            {
                OracleCommand myCommand = new OracleCommand();
                myCommand.Connection = myOraCon;
                myOraCon.Open();
                OracleTransaction myTransaction = myOraCon.BeginTransaction();
                myCommand.Transaction = myTransaction;

                try
                {
                    for (int i = 0; i < strLen; i++)
                    {
                        // The command object is reused, so only CommandText changes between
                        // statements; all of them share the one connection and transaction.
                        myCommand.CommandText = str[i].ToString();
                        //if you use transaction.commit () then it have to go after exec.non.query
                        myCommand.ExecuteNonQuery();
                    }
                    // The single commit point for the whole batch.
                    myTransaction.Commit();
                    myOraCon.Close();
                    return ("");

                }
                catch (OracleException ex)
                {
                    return ex.Message;
                }
            }
        }


        //<summary>
        //'**** Execute Command (INSERT - UPDATE - DELETE - COMMIT) ****
        //</summary>
        public static string InsUpdDelByStrTwo(string pcInsUpdDelByStr1, string pcInsUpdDelByStr2)
        {
            // Fixed-count form of InsUpdDelAuto for two statements: both run in order in one
            // transaction. An Oracle error in either one stops before Commit and returns its
            // message; "" means both executed and were committed.
            using (OracleConnection myOraCon = new OracleConnection(ConStr))
            {
                OracleCommand myCommand = new OracleCommand();
                myCommand.Connection = myOraCon;
                myOraCon.Open();
                OracleTransaction myTransaction = myOraCon.BeginTransaction();
                myCommand.Transaction = myTransaction;

                try
                {
                    // The first statement runs before the second is set. A later statement can
                    // therefore rely on rows changed by an earlier one, since both see the same
                    // uncommitted transaction.
                    myCommand.CommandText = pcInsUpdDelByStr1;
                    myCommand.ExecuteNonQuery();

                    myCommand.CommandText = pcInsUpdDelByStr2;
                    myCommand.ExecuteNonQuery();

                    myTransaction.Commit();
                    myOraCon.Close();
                    return ("");

                }
                catch (OracleException ex)
                {
                    return ex.Message;
                }
            }
        }


        public static string InsUpdDelByStrThree(string pcInsUpdDelByStr1, string pcInsUpdDelByStr2, string pcInsUpdDelByStr3)
        {
            // Three-statement form of the same pattern; the order of the arguments is the order of
            // execution.
            using (OracleConnection myOraCon = new OracleConnection(ConStr))
            {
                OracleCommand myCommand = new OracleCommand();
                myCommand.Connection = myOraCon;
                myOraCon.Open();
                OracleTransaction myTransaction = myOraCon.BeginTransaction();
                myCommand.Transaction = myTransaction;

                try
                {
                    myCommand.CommandText = pcInsUpdDelByStr1;
                    myCommand.ExecuteNonQuery();

                    myCommand.CommandText = pcInsUpdDelByStr2;
                    myCommand.ExecuteNonQuery();

                    myCommand.CommandText = pcInsUpdDelByStr3;
                    myCommand.ExecuteNonQuery();


                    myTransaction.Commit();
                    myOraCon.Close();
                    return ("");

                }
                catch (OracleException ex)
                {
                    return ex.Message;
                }
            }
        }
        public static string InsUpdDelByStrFour(string pcInsUpdDelByStr1, string pcInsUpdDelByStr2, string pcInsUpdDelByStr3, string pcInsUpdDelByStr4)
        {
            // Four-statement form. All four share one commit, and any Oracle error returns its
            // message before that commit.
            using (OracleConnection myOraCon = new OracleConnection(ConStr))
            {
                OracleCommand myCommand = new OracleCommand();
                myCommand.Connection = myOraCon;
                myOraCon.Open();
                OracleTransaction myTransaction = myOraCon.BeginTransaction();
                myCommand.Transaction = myTransaction;

                try
                {
                    myCommand.CommandText = pcInsUpdDelByStr1;
                    myCommand.ExecuteNonQuery();

                    myCommand.CommandText = pcInsUpdDelByStr2;
                    myCommand.ExecuteNonQuery();

                    myCommand.CommandText = pcInsUpdDelByStr3;
                    myCommand.ExecuteNonQuery();

                    myCommand.CommandText = pcInsUpdDelByStr4;
                    myCommand.ExecuteNonQuery();


                    myTransaction.Commit();
                    myOraCon.Close();
                    return ("");

                }
                catch (OracleException ex)
                {

                    return ex.Message;
                }
            }
        }

        public static string InsUpdDelByStrFive(string pcInsUpdDelByStr1, string pcInsUpdDelByStr2, string pcInsUpdDelByStr3,
                                                        string pcInsUpdDelByStr4, string pcInsUpdDelByStr5)
        {
            // Five-statement form of the same single-transaction pattern.
            using (OracleConnection myOraCon = new OracleConnection(ConStr))
            {
                OracleCommand myCommand = new OracleCommand();
                myCommand.Connection = myOraCon;
                myOraCon.Open();
                OracleTransaction myTransaction = myOraCon.BeginTransaction();
                myCommand.Transaction = myTransaction;

                try
                {
                    myCommand.CommandText = pcInsUpdDelByStr1;
                    myCommand.ExecuteNonQuery();

                    myCommand.CommandText = pcInsUpdDelByStr2;
                    myCommand.ExecuteNonQuery();

                    myCommand.CommandText = pcInsUpdDelByStr3;
                    myCommand.ExecuteNonQuery();

                    myCommand.CommandText = pcInsUpdDelByStr4;
                    myCommand.ExecuteNonQuery();

                    myCommand.CommandText = pcInsUpdDelByStr5;
                    myCommand.ExecuteNonQuery();

                    myTransaction.Commit();
                    myOraCon.Close();
                    return ("");

                }
                catch (OracleException ex)
                {
                    return ex.Message;
                }
            }
        }

        public static string InsUpdDelByStrSix(string pcInsUpdDelByStr1, string pcInsUpdDelByStr2, string pcInsUpdDelByStr3,
                                                string pcInsUpdDelByStr4, string pcInsUpdDelByStr5, string pcInsUpdDelByStr6)
        {
            // Six-statement form of the same single-transaction pattern.
            using (OracleConnection myOraCon = new OracleConnection(ConStr))
            {
                OracleCommand myCommand = new OracleCommand();
                myCommand.Connection = myOraCon;
                myOraCon.Open();
                OracleTransaction myTransaction = myOraCon.BeginTransaction();
                myCommand.Transaction = myTransaction;

                try
                {
                    myCommand.CommandText = pcInsUpdDelByStr1;
                    myCommand.ExecuteNonQuery();

                    myCommand.CommandText = pcInsUpdDelByStr2;
                    myCommand.ExecuteNonQuery();

                    myCommand.CommandText = pcInsUpdDelByStr3;
                    myCommand.ExecuteNonQuery();

                    myCommand.CommandText = pcInsUpdDelByStr4;
                    myCommand.ExecuteNonQuery();

                    myCommand.CommandText = pcInsUpdDelByStr5;
                    myCommand.ExecuteNonQuery();

                    myCommand.CommandText = pcInsUpdDelByStr6;
                    myCommand.ExecuteNonQuery();

                    myTransaction.Commit();
                    myOraCon.Close();
                    return ("");

                }
                catch (OracleException ex)
                {
                    return ex.Message;
                }
            }
        }

        public static string InsUpdDelByStrNine(string pcInsUpdDelByStr1, string pcInsUpdDelByStr2, string pcInsUpdDelByStr3,
                                                        string pcInsUpdDelByStr4, string pcInsUpdDelByStr5, string pcInsUpdDelByStr6,
                                                            string pcInsUpdDelByStr7, string pcInsUpdDelByStr8, string pcInsUpdDelByStr9)
        {
            // Nine-statement form of the same pattern. For other counts, InsUpdDelAuto takes the
            // statements as an array.
            using (OracleConnection myOraCon = new OracleConnection(ConStr))
            {
                OracleCommand myCommand = new OracleCommand();
                myCommand.Connection = myOraCon;
                myOraCon.Open();
                OracleTransaction myTransaction = myOraCon.BeginTransaction();
                myCommand.Transaction = myTransaction;

                try
                {
                    myCommand.CommandText = pcInsUpdDelByStr1;
                    myCommand.ExecuteNonQuery();

                    myCommand.CommandText = pcInsUpdDelByStr2;
                    myCommand.ExecuteNonQuery();

                    myCommand.CommandText = pcInsUpdDelByStr3;
                    myCommand.ExecuteNonQuery();

                    myCommand.CommandText = pcInsUpdDelByStr4;
                    myCommand.ExecuteNonQuery();

                    myCommand.CommandText = pcInsUpdDelByStr5;
                    myCommand.ExecuteNonQuery();

                    myCommand.CommandText = pcInsUpdDelByStr6;
                    myCommand.ExecuteNonQuery();

                    myCommand.CommandText = pcInsUpdDelByStr7;
                    myCommand.ExecuteNonQuery();

                    myCommand.CommandText = pcInsUpdDelByStr8;
                    myCommand.ExecuteNonQuery();

                    myCommand.CommandText = pcInsUpdDelByStr9;
                    myCommand.ExecuteNonQuery();

                    myTransaction.Commit();
                    myOraCon.Close();
                    return ("");

                }
                catch (OracleException ex)
                {
                    return ex.Message;
                }
            }
        }
        //<summary>
        //'**** Execute Command (INSERT - UPDATE - DELETE - COMMIT) ****
        //</summary>
        public static string InsUpdDelByStrNew(string pcInsUpdDelByStr)
        {
            // Behaves like the single-statement InsUpdDelByStr: one statement, its own transaction
            // on a new ConStr connection, "" after the commit and the Oracle message otherwise.
            using (OracleConnection myOraCon = new OracleConnection(ConStr))
            {
                OracleCommand myCommand = new OracleCommand();
                myCommand.Connection = myOraCon;
                myOraCon.Open();
                OracleTransaction myTransaction = myOraCon.BeginTransaction();
                myCommand.Transaction = myTransaction;

                try
                {
                    myCommand.CommandText = pcInsUpdDelByStr;
                    myCommand.ExecuteNonQuery();
                    myTransaction.Commit();
                    myOraCon.Close();
                    return ("");

                }
                catch (OracleException ex)
                {
                    return ex.Message;
                }
            }
        }
        //<summary>
        //'**** Execute Command (INSERT - UPDATE - DELETE -USING EXISTING CONNECTION,HALT IT IF ANY ERROR IS FOUND) ****
        //</summary>
        public static string InsUpdDelByStr(OracleConnection TrnCon, string pcInsUpdDelByStr)
        {
            // Runs a statement on a connection the caller supplies and begins no transaction of
            // its own. It returns "" or the Oracle error message, and the comment below explains
            // how the caller's connection state is kept.
            OracleCommand myCommand = new OracleCommand();
            myCommand.Connection = TrnCon;
            //An open connection stays open for the caller; a closed one is opened here and closed again
            bool lcOpened = TrnCon.State == ConnectionState.Closed;
            if (lcOpened) TrnCon.Open();

            try
            {
                myCommand.CommandText = pcInsUpdDelByStr;
                myCommand.ExecuteNonQuery();
                return "";

            }
            catch (OracleException ex)
            {
                return ex.Message;
            }
            finally
            {
                // Closing only a connection opened here keeps a caller's open connection usable
                // after the call, together with any work the caller has in progress on it.
                if (lcOpened) TrnCon.Close();
            }
        }

        //<summary>
        //'**** COmmonly To Get Reader For DropDownList Or ListBox Or other purpose. ****
        //</summary>
        public static OracleDataReader GetData(OracleConnection poReaderCon, string pcTblname)
        {
            // Builds SELECT * FROM with the given name and returns an open reader on the caller's
            // connection. The connection stays open, and the caller closes the reader and the
            // connection. Every failure becomes a null result, including calling Open on a
            // connection that is already open; GetFieldValue tests for that null.
            string strQuerys = "SELECT * FROM " + pcTblname;
            try
            {
                poReaderCon.Open();
                // The adapter here only creates a select command bound to the connection; nothing
                // is filled.
                OracleDataAdapter da = new OracleDataAdapter(strQuerys, poReaderCon);
                return da.SelectCommand.ExecuteReader();
            }
            catch
            {
                return null;
            }
        }
        //<summary>
        //'**** COmmonly To Get Reader For DropDownList Or ListBox Or other purpose. ****
        //</summary>
        public static OracleDataReader GetData(OracleConnection poReaderCon, string pcTblname, string pcWhereCondition)
        {
            // Works like the one-argument form, with pcWhereCondition appended after Where as raw
            // SQL. For example, table "tblUser" with condition "Name='x'" gives "SELECT * FROM
            // tblUser Where Name='x'". Unlike that form, failures are rethrown as a new Exception
            // whose message is the original prefixed with "Data Retirval Error : ", so this
            // overload never returns null.
            string strQuerys = "SELECT * FROM " + pcTblname + " Where " + pcWhereCondition;
            try
            {
                poReaderCon.Open();
                OracleDataAdapter da = new OracleDataAdapter(strQuerys, poReaderCon);
                return da.SelectCommand.ExecuteReader();
            }
            catch (Exception ex)
            {
                throw new Exception("Data Retirval Error : " + ex.Message);
            }
        }

        //<summary>
        //'**** To Get Reader from Store Procedure ****
        //</summary>
        public static OracleDataReader GetData(OracleConnection theConnection, string[] theSpArray)
        {
            // theSpArray[0] names the procedure, and the entries from index 1 on are the argument
            // values, matched by position to the parameter rows Get_Sp_Param returns. For example,
            // {"P", "a", "b"} with two parameter rows binds the first parameter name to "a" and
            // the second to "b". Each value is converted by ParseData using that row's type name.
            OracleCommand theCommand = new OracleCommand();
            theCommand.CommandText = theSpArray[0];
            theCommand.CommandType = CommandType.StoredProcedure;
            //'To find Max Parameter in Query
            OracleDataReader oPar = Get_Sp_Param(theSpArray[0].ToString(), theConnection);
            int i = 1;
            while (oPar.Read())
            {
                theCommand.Parameters.Add(new OracleParameter(oPar.GetValue(1).ToString(), ParseData(oPar.GetValue(2).ToString(), theSpArray[i])));
                i++;
            }

            try
            {
                // Get_Sp_Param left the connection open with its reader, so the connection is
                // closed and reopened before the command executes on it.
                theConnection.Close();
                theConnection.Open();
                theCommand.Connection = theConnection;
                return theCommand.ExecuteReader();
            }
            catch (Exception Ex)
            {
                throw new Exception("Data Retirval Error : " + Ex.Message);
            }
        }
        //<summary>
        //'**** To Get Reader from Store Procedure ****
        //</summary>
        public static OracleDataReader GetData(OracleConnection theConnection, SqlString theSpName)
        {
            // Runs a parameterless stored procedure named by theSpName and returns its open
            // reader, leaving the connection open for the caller to close. theSpName.Value throws
            // when the SqlString is null, and that happens before the try.
            OracleCommand theCommand = new OracleCommand();
            theCommand.CommandText = theSpName.Value;
            theCommand.CommandType = CommandType.StoredProcedure;

            try
            {
                theConnection.Open();
                theCommand.Connection = theConnection;
                return theCommand.ExecuteReader();
            }
            catch (Exception Ex)
            {
                throw new Exception("Data Retirval Error : " + Ex.Message);
            }
        }
        //<summary>
        //'**** To Get Reader from Store Procedure ****
        //</summary>
        public static OracleDataReader GetData(OracleConnection theConnection, SqlString theSpName, int lcSpecific)
        {
            // Does the same as the two-argument SqlString form; the int only picks this overload
            // and does not change what runs.
            OracleCommand theCommand = new OracleCommand();
            theCommand.CommandText = theSpName.Value;
            theCommand.CommandType = CommandType.StoredProcedure;

            try
            {
                theConnection.Open();
                theCommand.Connection = theConnection;
                return theCommand.ExecuteReader();
            }
            catch (Exception Ex)
            {
                throw new Exception("Data Retirval Error : " + Ex.Message);
            }
        }


        //<summary>
        //'**** To Get Reader from a Text Query ****
        //</summary>
        public static OracleDataReader GetData(OracleConnection theConnection, string theSpName, int lcSpecific)
        {
            // Runs theSpName as SQL text. CboPopulator and the other control fillers pass 1 for
            // lcSpecific to reach this overload. Errors are rethrown with the original message
            // only, without the prefix the other overloads add.
            OracleCommand theCommand = new OracleCommand();
            theCommand.CommandText = theSpName;
            theCommand.CommandType = CommandType.Text;

            try
            {
                theConnection.Open();

                theCommand.Connection = theConnection;
                //Closing the reader closes the connection, which callers such as CboPopulator do not hold
                return theCommand.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch (Exception Ex)
            {
                throw new Exception(Ex.Message);
            }
        }

        //<summary>
        //'**** To Get Reader from From Normal Query or Select Statement ****
        //</summary>
        public static OracleDataReader GetDataFromNormalQuery(OracleConnection theConnection, string theSQL)
        {
            // CommandType is left at its default, Text, so theSQL runs as a statement. The
            // returned reader keeps the connection open, and closing the reader does not close the
            // connection.
            OracleCommand theCommand = new OracleCommand();
            theCommand.CommandText = theSQL;

            try
            {
                theConnection.Open();
                theCommand.Connection = theConnection;
                return theCommand.ExecuteReader();
            }
            catch (Exception Ex)
            {
                throw new Exception("Data Retirval Error : " + Ex.Message);
            }
        }
        //<summary>
        //'**** To Get The Dataset From a Normal Query thru passing existing connection ****
        //</summary>
        public static DataSet GetRS(OracleConnection theConnection, string theQuery, string DataSetTableAlias)
        {
            // Fills one table named DataSetTableAlias from theQuery. DbDataAdapter.Fill opens a
            // closed connection and closes it again afterward, and leaves an open one open, so the
            // caller's connection state is unchanged. Errors come back as an Exception with the
            // "Data Retirval Error : " prefix.
            DataSet ds = new DataSet();

            try
            {
                OracleDataAdapter da = new OracleDataAdapter(theQuery, theConnection);
                da.Fill(ds, DataSetTableAlias);
            }
            catch (Exception ex)
            {
                throw new Exception("Data Retirval Error : " + ex.Message);
            }

            return ds;
        }
        //<summary>
        //'**** To Get The Dataset From a Normal Query ****
        //</summary>
        public static DataSet GetRS(string theQuery, string tableName)
        {
            // Same as the three-argument form, but on a new connection from ConStr that the using
            // block disposes once Fill is done. The DataSet still holds the rows after that,
            // because Fill copies them into it.
            DataSet ds = new DataSet();

            using (OracleConnection oCon = new OracleConnection(ConStr))
            {
                try
                {
                    OracleDataAdapter da = new OracleDataAdapter(theQuery, oCon);
                    da.Fill(ds, tableName);
                }
                catch (Exception ex)
                {
                    throw new Exception("Data Retirval Error : " + ex.Message);
                }
            }

            return ds;
        }
        //<summary>
        //'**** Check the Existation of Field Value in Particular Table title ****
        //</summary>
        public static bool ChkFieldValue(string FieldValue, string FieldName, string pcTblname)
        {
            // Reports whether at least one row of pcTblname has FieldName, trimmed on both sides
            // in SQL, equal to FieldValue. A null FieldValue is treated as empty, and single
            // quotes are doubled so the value stays one literal; for example, a'b is sent as
            // 'a''b'. Any exception, including the wrapped one GetData throws, gives false.
            bool lcFlag = false;
            using (OracleConnection oRead = new OracleConnection(ConStr))
            {
                try
                {
                    OracleDataReader oReader = GetData(oRead, pcTblname, "ltrim(rtrim(" + FieldName + "))='" + (FieldValue ?? "").Replace("'", "''") + "'");

                    if (oReader != null)
                    {
                        // Every row is read only to set the flag, so a match on any row gives true
                        // and an empty result leaves false.
                        while (oReader.Read())
                        {
                            lcFlag = true;
                        }
                    }
                    else
                    {
                        lcFlag = false;
                    }
                }
                catch
                {
                    return false;
                }
            }

            return lcFlag;
        }

        //<summary>
        //'**** Check whether a table query returns fields using reader ****
        //</summary>
        public static bool GetFieldValueM(string pcTblname, string pcWhereCondition)
        {
            // Returns true when the query on pcTblname with pcWhereCondition runs and yields a
            // reader whose FieldCount is above zero. FieldCount counts the result's columns, not
            // its rows, so a table with columns gives true even when no row meets the condition.
            // Errors give false.
            using (OracleConnection myRead = new OracleConnection(ConStr))
            {
                try
                {
                    OracleDataReader oReader;
                    oReader = GetData(myRead, pcTblname, pcWhereCondition);
                    if (oReader != null)
                    {
                        if (oReader.FieldCount > 0)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                catch (OracleException)
                {
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        //<summary>
        //'**** Get a Field Value of Oracle Database using reader ****
        //</summary>
        public static string GetFieldValue(string FieldName, string pcTblname, string pcWhereCondition)
        {
            // Returns the text of column FieldName from the rows matched by pcWhereCondition. The
            // column name is compared without regard to case by upper-casing both sides. Every row
            // is visited, so when several rows match, the last row's value is returned. With no
            // row or no such column the result is "". Failures come back as text starting with
            // "+", which is how callers tell an error from a value.
            string lcRet = "";
            using (OracleConnection myRead = new OracleConnection(ConStr))
            {
                try
                {
                    OracleDataReader oReader;
                    oReader = GetData(myRead, pcTblname, pcWhereCondition);
                    if (oReader != null)
                    {
                        while (oReader.Read())
                        {
                            for (int lcTmp = 0; lcTmp < oReader.FieldCount; lcTmp++)
                            {
                                if (oReader.GetName(lcTmp).ToUpper() == FieldName.ToUpper())
                                {
                                    lcRet = oReader[lcTmp].ToString();
                                }
                            }
                        }
                    }
                    else
                    {
                        lcRet = "+Error Found on Data Retrival.\n Check Systax or Table Name";
                    }
                }
                catch (OracleException ex)
                {
                    // Joining the exception itself uses its ToString, so this text includes the
                    // exception type and stack trace, not just the message as in the next catch.
                    lcRet = "+" + ex;
                }
                catch (Exception ex)
                {
                    lcRet = "+" + ex.Message;
                }
            }
            return lcRet;
        }
        //<summary>
        //'**** Get a Field Value of Oracle Database using reader ****
        //</summary>
        public static string GetFieldValue(string FieldName, string pcTblname)
        {
            // Runs the same column search over every row of pcTblname with no condition, so the
            // last row read decides the value. The starting value here is "+Field Name Not Found
            // ", so no rows or no matching column also give a "+" result rather than "".
            string lcRet = "+Field Name Not Found ";
            using (OracleConnection myRead = new OracleConnection(ConStr))
            {
                try
                {
                    OracleDataReader oReader;
                    // This overload of GetData turns errors into null, which the else branch
                    // reports with a fixed message.
                    oReader = GetData(myRead, pcTblname);
                    if (oReader != null)
                    {
                        while (oReader.Read())
                        {
                            for (int lcTmp = 0; lcTmp < oReader.FieldCount; lcTmp++)
                            {
                                if (oReader.GetName(lcTmp).ToUpper() == FieldName.ToUpper())
                                {
                                    lcRet = oReader[lcTmp].ToString();
                                }
                            }
                        }
                    }
                    else
                    {
                        lcRet = "+Error Found on Data Retrival.\n Check Systax or Table Name";
                    }
                }
                catch (OracleException ex)
                {
                    lcRet = "+" + ex.Message;
                }
                catch (Exception ex)
                {
                    lcRet = "+Error Found on Data Retrival.\n Check Systax or Table Name\n" + ex.Message;
                }
            }
            return lcRet;
        }

        //<summary>
        //'**** Get a Field Value of Oracle Database using reader ****
        //</summary>
        public static string GetFieldValue(string FieldName, string pcSqlname, int lcSpecific)
        {
            // Runs the same search over the result of the full SQL in pcSqlname, using the text
            // overload of GetData; lcSpecific is passed on to select that overload. As in the
            // table form, the starting value makes both no row and no matching column return
            // "+Field Name Not Found ".
            string lcRet = "+Field Name Not Found ";
            using (OracleConnection myRead = new OracleConnection(ConStr))
            {
                try
                {
                    OracleDataReader oReader;
                    oReader = GetData(myRead, pcSqlname, lcSpecific);
                    if (oReader != null)
                    {
                        while (oReader.Read())
                        {
                            for (int lcTmp = 0; lcTmp < oReader.FieldCount; lcTmp++)
                            {
                                if (oReader.GetName(lcTmp).ToUpper() == FieldName.ToUpper())
                                {
                                    lcRet = oReader[lcTmp].ToString();
                                }
                            }
                        }
                    }
                    else
                    {
                        lcRet = "+Error Found on Data Retrival.\n Check Systax or Table Name";
                    }
                }
                catch (OracleException ex)
                {
                    lcRet = "+" + ex.Message;
                }
                catch (Exception ex)
                {
                    lcRet = "+Error Found on Data Retrival.\n Check Systax or Table Name\n" + ex.Message;
                }
            }
            return lcRet;
        }

        //<summary>
        //'**** Update OR Insert Any by Sp ****
        //'pcUpdStr[0] holds the StoreProcedure Name
        //</summary>
        public static string UpdBySp(string[] pcUpdStr)
        {
            // Runs a stored procedure named in pcUpdStr[0], binding the remaining entries by
            // position to the parameters Get_Sp_Param finds, as the string-array GetData overload
            // does. It returns "" or the error message. Errors in the parameter lookup or in
            // ParseData happen before the try and reach the caller as exceptions. Inside the try,
            // every path closes the connection explicitly, since it is not in a using block.
            OracleConnection OracleConnection1 = new OracleConnection(ConStr);
            OracleCommand OracleCommand1 = new OracleCommand();
            OracleCommand1.CommandText = pcUpdStr[0];
            OracleCommand1.CommandType = CommandType.StoredProcedure;
            OracleDataReader oPar = Get_Sp_Param(pcUpdStr[0], OracleConnection1);
            int i = 1;

            while (oPar.Read())
            {
                OracleCommand1.Parameters.Add(new OracleParameter(oPar.GetValue(1).ToString(), ParseData(oPar.GetValue(2).ToString(), pcUpdStr[i])));
                i++;
            }

            try
            {
                // Get_Sp_Param left the connection open with its reader, so the connection is
                // closed and reopened before executing.
                OracleConnection1.Close();
                OracleConnection1.Open();
                OracleCommand1.Connection = OracleConnection1;
                OracleCommand1.ExecuteNonQuery();
                OracleConnection1.Close();
                return "";
            }
            catch (OracleException Ex)
            {
                OracleConnection1.Close();
                return Ex.Message;
            }
            catch (Exception Ex)
            {
                OracleConnection1.Close();
                return Ex.Message;
            }
        }


        //<summary>
        //'**** Convert Data Type Name to SqlDbType ****
        //</summary>
        private static SqlDbType SwapDataType(string pcSqlTypeName)
        {
            // Maps a type name to SqlDbType without regard to case: CHAR to Char, DATETIME to
            // DateTime, NUMERIC to Float, and any other name, such as "varchar", to Char.
            switch (pcSqlTypeName.ToUpper())
            {
                case "CHAR":
                    return SqlDbType.Char;
                case "DATETIME":
                    return SqlDbType.DateTime;
                case "NUMERIC":
                    return SqlDbType.Float;
                default:
                    return SqlDbType.Char;
            }
        }
        //<summary>
        //'**** Get Reader of Store Procedure Parameters ****
        //</summary>
        private static OracleDataReader Get_Sp_Param(string pcSp_Name, OracleConnection OracleConnection1)
        {
            // Catalog query joining sysobjects, sysColumns and systypes for the object whose id is
            // object_id of the given name, one row per parameter. Columns come back in this order:
            // object name, parameter name, type name, length. Callers read index 1 as the
            // parameter name and index 2 as the type name. The name is inserted into the text
            // between quotes.
            string QueryString = "select s.name Sp_Name,c.name Parameter_Name,t.name,c.length " +
                                    " From sysobjects s join sysColumns c on( s.Id=c.Id)" +
                                    " left join systypes t on (c.xtype=t.xtype)" +
                                    " where s.id=object_id('" + pcSp_Name + "')";

            // Opens the caller's connection and returns the reader still on it; callers close and
            // reopen the connection before using it again.
            OracleConnection1.Open();
            OracleDataAdapter dadpSpParam = new OracleDataAdapter(QueryString, OracleConnection1);
            return dadpSpParam.SelectCommand.ExecuteReader();
        }
        /// <summary>
        /// Converts a value for binding according to a type name. "DATETIME", in any case, parses
        /// the value's string form with DateTime.Parse under the current culture; any other type
        /// name passes the value's string form. For example, type "numeric" with value 42 gives the
        /// string "42". A null poDataVal throws at ToString.
        /// </summary>
        private static Object ParseData(string plcData, Object poDataVal)
        {
            if (plcData.ToUpper() == "DATETIME")
            {
                return DateTime.Parse(poDataVal.ToString());
            }
            else
            {
                return poDataVal.ToString();
            }
        }

        /// <summary>
        /// Fills a DropDownList with the first column of every row from SqlQuery, replacing
        /// existing items, then selects the first item by setting Text to its trimmed text. The
        /// reader was opened with CloseConnection, so closing it at the end also closes the
        /// connection GetConnection supplied. An empty result leaves the list empty.
        /// </summary>
        public static void CboPopulator(DropDownList cboName, string SqlQuery)
        {
            OracleDataReader olDtreader = GetData(GetConnection(), SqlQuery, 1);
            cboName.Items.Clear();

            while (olDtreader.Read())
            {
                cboName.Items.Add(olDtreader.GetValue(0).ToString());
            }
            if (cboName.Items.Count > 0)
            {
                // Setting Text on a list control selects the item whose value matches. Items added
                // from strings use their text as their value, so this picks the first row.
                cboName.Text = cboName.Items[0].ToString().Trim();
            }
            olDtreader.Close();
        }
        /// <summary>
        /// Fills the list the same way as CboPopulator but does not set Text, so the selection is
        /// left to the control.
        /// </summary>
        public static void FolowUpCompanyPOpulate(DropDownList cboName, string SqlQuery)
        {
            OracleDataReader olDtreader = GetData(GetConnection(), SqlQuery, 1);
            cboName.Items.Clear();

            while (olDtreader.Read())
            {
                cboName.Items.Add(olDtreader.GetValue(0).ToString());
            }
            olDtreader.Close();
        }

        /// <summary>
        /// Copies the first column of the first row into the TextBox; only that row is read. With
        /// no row, the box keeps its current text.
        /// </summary>
        public static void TextPopulator(TextBox cboName, string SqlQuery)
        {
            OracleDataReader olDtreader = GetData(GetConnection(), SqlQuery, 1);

            if (olDtreader.Read())
            {
                cboName.Text = olDtreader.GetValue(0).ToString();
            }
            olDtreader.Close();
        }
        /// <summary>
        /// Reads the first row of SqlQuery into the static DeptId (column 0) and UserType (column
        /// 1), so the query must return at least two columns. With no row, both keep their earlier
        /// values.
        /// </summary>
        public static void GetDeptId(string SqlQuery)
        {
            OracleDataReader olDtreader = GetData(GetConnection(), SqlQuery, 1);

            if (olDtreader.Read())
            {
                DeptId = olDtreader.GetValue(0).ToString();
                UserType = olDtreader.GetValue(1).ToString();
            }
            olDtreader.Close();
        }

        //'------------ GET ID ---------------
        public static string GetID(string tblName, string fldName)
        {
            // Fallback date prefix, used when the date query below returns no row.
            string IDStart = "000000";
            // The query builds a six-character prefix from the database server's current date: the
            // last two digits of the year, then the month and the day, each padded to two digits
            // with a leading zero when it has only one.
            OracleDataReader olDataReader1 = GetData(GetConnection(), "Select ltrim(rtrim(right(ltrim(rtrim(convert(char(4),year(getdate())))),2)+CASE When len(convert(char(2),month(getdate())))='1' THEN '0'+convert(char(2),month(getdate())) ELSE ltrim(rtrim(convert(char(2),month(getdate())))) END))+ltrim(rtrim(CASE WHEN Len(ltrim(rtrim(convert(char(2),day(getdate())))))='1' THEN '0'+ltrim(rtrim(convert(char(2),day(getdate())))) ELSE ltrim(rtrim(convert(char(2),day(getdate())))) END)) AS CurDate", 1);

            if (olDataReader1.Read()) { IDStart = Convert.ToString(olDataReader1.GetValue(0)); }

            // Takes the highest two-character suffix among the IDs in fldName whose first six
            // characters equal the prefix and adds one, or gives '01' when no ID has that prefix.
            // The table and field names are inserted into the SQL as given.
            OracleDataReader olDataReader = GetData(GetConnection(), "Select case WHEN Max(Right(LTrim(RTrim(" + fldName + ")), 2)) is null THEN '01' ELSE Max(Right(LTrim(RTrim(" + fldName + ")), 2))+1  END " + fldName + "  From  " + tblName + " Where Left(Ltrim(Rtrim(" + fldName + ")),6)='" + IDStart + "'", 1);
            if (olDataReader.Read())
            {
                // Pads single-digit counters: a result of 8 becomes "08" after the prefix, while
                // 12 is appended as it is, giving an eight-character ID ending in "12".
                if ((Convert.ToString(Convert.ToInt16(olDataReader.GetValue(0))).Length) == 1)
                {
                    return IDStart + "0" + (Convert.ToString(Convert.ToInt16(olDataReader.GetValue(0))));
                }
                else
                {
                    return IDStart + (Convert.ToString(Convert.ToInt16(olDataReader.GetValue(0))));
                }
            }
            else
            {
                // Reached only when the counter query returns no row at all.
                return (IDStart + "01");
            }
        }

        //---------------------- START : ACCESSPERMISSION ----------------- Check the Access Rights of a User for a Function
        public static bool AccessPermission(string strUserID, string FrmID)
        {
            // Grants access when tblFunctionAccess has a row for the user's UserID and the
            // function FrmID. The UserID is first looked up in tblUser by Name through
            // GetFieldValue; quotes in both inputs are doubled and null is taken as empty.
            // Whatever that lookup returns, including its "+"-prefixed error text or an empty
            // string, is placed into the query as the UserID.
            OracleDataReader olDataReader1;
            olDataReader1 = Program.GetData(Program.GetConnection(), "Select * from tblFunctionAccess where UserID='" + Program.GetFieldValue("UserID", "tblUser", "Name='" + (strUserID ?? "").Replace("'", "''") + "'") + "' and FuncID='" + (FrmID ?? "").Replace("'", "''") + "'", 1);
            // Any row is enough. The reader is closed on both branches, which also closes the
            // connection because of CloseConnection.
            if (olDataReader1.Read() == true)
            {
                olDataReader1.Close();
                return true;
            }
            else { olDataReader1.Close(); return false; }
        }
        //---------------------- End :  ACCESSPERMISSION -----------------

        //---------------------- Start : ACCESSPERMISSION2 ----------------- Check the Access Rights of a User for a Function
        public static bool AccessPermission2(string strUserID, string FrmID)
        {
            // Uses the same lookup and query as AccessPermission and gives the same result.
            OracleDataReader olDataReader1;
            olDataReader1 = Program.GetData(Program.GetConnection(), "Select * from tblFunctionAccess where UserID='" + Program.GetFieldValue("UserID", "tblUser", "Name='" + (strUserID ?? "").Replace("'", "''") + "'") + "' and FuncID='" + (FrmID ?? "").Replace("'", "''") + "'", 1);
            if (olDataReader1.Read() == true)
            {
                olDataReader1.Close();
                return true;
            }
            else { olDataReader1.Close(); return false; }
        }
        //---------------------- End :  ACCESSPERMISSION2 -----------------

        //---------------------- START : DATE FORMETTER CE (Text View) ----------------- 
        public static string MonthText(int mVal)
        {
            // Turns a month number into its English name. Only 1 to 11 are matched; every other
            // value, including 0, 13 and negatives, falls through to "December".
            switch (mVal)
            {
                case 1:
                    return "January";
                case 2:
                    return "February";
                case 3:
                    return "March";
                case 4:
                    return "April";
                case 5:
                    return "May";
                case 6:
                    return "June";
                case 7:
                    return "July";
                case 8:
                    return "August";
                case 9:
                    return "September";
                case 10:
                    return "October";
                case 11:
                    return "November";
                default:
                    return "December";
            }
        }

        public static string MonthValue(int mVal)
        {
            // Turns a month number into two-digit text. As in MonthText, any value outside 1 to 11
            // gives "12".
            switch (mVal)
            {
                case 1:
                    return "01";
                case 2:
                    return "02";
                case 3:
                    return "03";
                case 4:
                    return "04";
                case 5:
                    return "05";
                case 6:
                    return "06";
                case 7:
                    return "07";
                case 8:
                    return "08";
                case 9:
                    return "09";
                case 10:
                    return "10";
                case 11:
                    return "11";
                default:
                    return "12";
            }
        }

        public static string MaxDayOfMonth(int mVal)
        {
            // Gives the last day of a month as text. February always gives "28" because no year is
            // passed in, and values outside 1 to 11 give "31".
            switch (mVal)
            {
                case 1:
                    return "31";
                case 2:
                    return "28";
                case 3:
                    return "31";
                case 4:
                    return "30";
                case 5:
                    return "31";
                case 6:
                    return "30";
                case 7:
                    return "31";
                case 8:
                    return "31";
                case 9:
                    return "30";
                case 10:
                    return "31";
                case 11:
                    return "30";
                default:
                    return "31";
            }
        }
        //---------------------- END : DATE FORMETTER CE (Text View) ----------------- 


        //---------------------- START : SendMailMessage ----------------- 
        public static void SendMailMessage(string from, string to, string bcc, string cc, string subject, string body)
        {
            // Sends one HTML message through SmtpClient. The parameterless SmtpClient takes host,
            // port and credentials from the mail settings in the application configuration. from
            // and to must each be one valid address, since MailAddress throws on a null, empty or
            // malformed value. bcc and cc are added only when non-empty, and each takes one
            // address. Send is synchronous, and failures propagate to the caller.
            System.Net.Mail.MailMessage message = new System.Net.Mail.MailMessage();

            message.From = new System.Net.Mail.MailAddress(from);
            message.To.Add(new System.Net.Mail.MailAddress(to));
            if (bcc != null && bcc != string.Empty) message.Bcc.Add(new System.Net.Mail.MailAddress(bcc));
            if (cc != null && cc != string.Empty) message.CC.Add(new System.Net.Mail.MailAddress(cc));

            message.Subject = subject;
            message.Body = body;
            message.IsBodyHtml = true;
            message.Priority = System.Net.Mail.MailPriority.Normal;

            System.Net.Mail.SmtpClient smtpClient = new System.Net.Mail.SmtpClient();
            smtpClient.Send(message);
        }
        //---------------------- END : SendMailMessage ----------------- 
    }



}
