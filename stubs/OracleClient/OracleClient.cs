// Stand-in for System.Data.OracleClient. No Oracle server or Oracle client library can be had here, so
// these classes keep the names and the members that src/ calls and hand every call on to MariaDB, run
// with sql_mode ORACLE (stubs/oracle-server.sh), through MySqlConnector. Whatever MariaDB or
// MySqlConnector throws comes out as OracleException carrying the same message.
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using MySqlConnector;

namespace System.Data.OracleClient
{
    public enum OracleType
    {
        Number,
        DateTime,
        VarChar
    }

    public sealed class OracleException : Exception
    {
        private OracleException(Exception inner) : base(inner.Message, inner)
        {
        }

        internal static T Wrap<T>(Func<T> call)
        {
            try
            {
                return call();
            }
            catch (Exception ex) when (!(ex is OracleException))
            {
                throw new OracleException(ex);
            }
        }
    }

    public sealed class OracleConnection : IDisposable
    {
        private readonly MySqlConnection _inner = new MySqlConnection();

        public OracleConnection()
        {
        }

        public OracleConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        // The Oracle form: User Id=…;Password=…;Data Source=(DESCRIPTION=(ADDRESS=(PROTOCOL=TCP)(HOST=…)(PORT=…))
        // (CONNECT_DATA=(SERVICE_NAME=…))); the SERVICE_NAME is the MariaDB database.
        public string ConnectionString { get; set; }

        // The MariaDB connection, given the settings of ConnectionString while it is closed.
        internal MySqlConnection Inner
        {
            get
            {
                // The connection string is parsed again each time Inner is read while closed, and
                // only the full DESCRIPTION form works here. A Data Source given as a net service
                // name leaves PORT empty, so uint.Parse throws, and Open hands that back as
                // OracleException; Oracle's client would instead resolve the name.
                if (_inner.State == ConnectionState.Closed)
                    _inner.ConnectionString = new MySqlConnectionStringBuilder
                    {
                        UserID = Part(@"User Id\s*=([^;]*)"),
                        Password = Part(@"Password\s*=([^;]*)"),
                        Server = Part(@"HOST\s*=([^)]*)"),
                        Port = uint.Parse(Part(@"PORT\s*=([^)]*)")),
                        Database = Part(@"SERVICE_NAME\s*=([^)]*)"),
                        AllowUserVariables = true,
                        SslMode = MySqlSslMode.None
                    }.ConnectionString;
                return _inner;
            }
        }

        private string Part(string pattern)
        {
            return Regex.Match(ConnectionString ?? "", pattern, RegexOptions.IgnoreCase).Groups[1].Value.Trim();
        }

        public ConnectionState State => _inner.State;

        public void Open()
        {
            OracleException.Wrap(() => { Inner.Open(); return 0; });
        }

        public OracleTransaction BeginTransaction()
        {
            return OracleException.Wrap(() => new OracleTransaction(Inner.BeginTransaction()));
        }

        public void Close()
        {
            OracleException.Wrap(() => { _inner.Close(); return 0; });
        }

        public void Dispose()
        {
            Close();
        }
    }

    public sealed class OracleTransaction
    {
        internal readonly MySqlTransaction Inner;

        internal OracleTransaction(MySqlTransaction inner)
        {
            Inner = inner;
        }

        public void Commit()
        {
            OracleException.Wrap(() => { Inner.Commit(); return 0; });
        }
    }

    public sealed class OracleParameter
    {
        /// <summary>
        /// The OracleType argument is dropped in this stub, while System.Data.OracleClient keeps it
        /// as the parameter's OracleType.
        /// </summary>
        public OracleParameter(string name, OracleType oracleType)
        {
            ParameterName = name;
        }

        public OracleParameter(string name, object value)
        {
            ParameterName = name;
            Value = value;
        }

        public string ParameterName { get; }

        public object Value { get; set; }

        public ParameterDirection Direction { get; set; } = ParameterDirection.Input;
    }

    public sealed class OracleCommand
    {
        public OracleConnection Connection { get; set; }

        public OracleTransaction Transaction { get; set; }

        public string CommandText { get; set; }

        public CommandType CommandType { get; set; } = CommandType.Text;

        /// <summary>
        /// Parameters is a plain List here, unlike System.Data.OracleClient's
        /// OracleParameterCollection, so there is no Add by name and type and no lookup by
        /// parameter name.
        /// </summary>
        public List<OracleParameter> Parameters { get; } = new List<OracleParameter>();

        public int ExecuteNonQuery()
        {
            return OracleException.Wrap(() =>
            {
                int rows = ToMariaDb().ExecuteNonQuery();
                foreach (OracleParameter parameter in Parameters.Where(p => p.Direction != ParameterDirection.Input))
                    parameter.Value = new MySqlCommand("SELECT @" + parameter.ParameterName, Connection.Inner, Transaction?.Inner).ExecuteScalar();
                return rows;
            });
        }

        public OracleDataReader ExecuteReader(CommandBehavior behavior = CommandBehavior.Default)
        {
            return OracleException.Wrap(() => new OracleDataReader(ToMariaDb().ExecuteReader(behavior)));
        }

        // A stored procedure becomes CALL name(@P1, @P2, …) with the parameters in their order; an input
        // parameter is bound, any other is a user variable that ExecuteNonQuery reads back after the call.
        internal MySqlCommand ToMariaDb()
        {
            MySqlCommand command = new MySqlCommand(CommandText, Connection.Inner, Transaction?.Inner);
            if (CommandType == CommandType.StoredProcedure)
                command.CommandText = "CALL " + CommandText + "(" + string.Join(", ", Parameters.Select(p => "@" + p.ParameterName)) + ")";
            foreach (OracleParameter parameter in Parameters.Where(p => p.Direction == ParameterDirection.Input))
                command.Parameters.AddWithValue("@" + parameter.ParameterName, parameter.Value);
            return command;
        }
    }

    public sealed class OracleDataReader
    {
        private readonly MySqlDataReader _inner;

        internal OracleDataReader(MySqlDataReader inner)
        {
            _inner = inner;
        }

        public int FieldCount => _inner.FieldCount;

        public object this[int i] => GetValue(i);

        public bool Read()
        {
            return OracleException.Wrap(() => _inner.Read());
        }

        public string GetName(int i)
        {
            return _inner.GetName(i);
        }

        public object GetValue(int i)
        {
            return _inner.GetValue(i);
        }

        public void Close()
        {
            OracleException.Wrap(() => { _inner.Close(); return 0; });
        }
    }

    public sealed class OracleDataAdapter
    {
        public OracleDataAdapter(string selectCommandText, OracleConnection selectConnection)
        {
            SelectCommand = new OracleCommand { CommandText = selectCommandText, Connection = selectConnection };
        }

        public OracleCommand SelectCommand { get; }

        public int Fill(DataSet dataSet, string srcTable)
        {
            return OracleException.Wrap(() => new MySqlDataAdapter(SelectCommand.ToMariaDb()).Fill(dataSet, srcTable));
        }
    }
}
