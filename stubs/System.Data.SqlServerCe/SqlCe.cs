// Replacement for SQL Server Compact's System.Data.SqlServerCe, which cannot be had here: the
// SqlCe* members that MobileEvtMgr's table adapter and the sync framework's client provider call,
// handing each command on to SQLite through Mono.Data.Sqlite. A database file is an SQLite file.
using System.Collections.ObjectModel;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// The type and size are ignored in this stub, unlike SQL Server Compact, where this
    /// constructor sets the parameter's SqlDbType and Size; only the name and source column are
    /// kept.
    /// </summary>
    public sealed class SqlCeConnection : IDisposable
    {
        internal readonly SqliteConnection Inner;

        public SqlCeConnection(string connectionString)
        {
            // |DataDirectory| is the application's folder unless the domain names another.
            string dataDirectory = AppDomain.CurrentDomain.GetData("DataDirectory") as string ?? AppDomain.CurrentDomain.BaseDirectory;
            Inner = new SqliteConnection(connectionString.Replace("|DataDirectory|", dataDirectory.TrimEnd('/', '\\')));
        }

        public ConnectionState State { get { return Inner.State; } }

        public void Open() { Inner.Open(); }

        public void Close() { Inner.Close(); }

        public void Dispose() { Inner.Dispose(); }
    }

    public sealed class SqlCeParameter
    {
        public SqlCeParameter(string parameterName, object value)
        {
            ParameterName = parameterName;
            Value = value;
        }

        public SqlCeParameter(string parameterName, SqlDbType dbType, int size, string sourceColumn)
        {
            ParameterName = parameterName;
            SourceColumn = sourceColumn;
        }

        public string ParameterName { get; set; }
        public string SourceColumn { get; set; }
        public DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;
        public object Value { get; set; }
    }

    public sealed class SqlCeParameterCollection : Collection<SqlCeParameter>
    {
        public SqlCeParameter AddWithValue(string parameterName, object value)
        {
            SqlCeParameter parameter = new SqlCeParameter(parameterName, value);
            Add(parameter);
            return parameter;
        }
    }

    public sealed class SqlCeCommand : IDisposable
    {
        public SqlCeCommand() { }

        public SqlCeCommand(string commandText, SqlCeConnection connection)
        {
            CommandText = commandText;
            Connection = connection;
        }

        public string CommandText { get; set; }
        public SqlCeConnection Connection { get; set; }
        public SqlCeParameterCollection Parameters { get; } = new SqlCeParameterCollection();

        internal SqliteCommand ToSqlite()
        {
            SqliteCommand command = new SqliteCommand(CommandText, Connection.Inner);
            foreach (SqlCeParameter parameter in Parameters)
                command.Parameters.Add(new SqliteParameter(parameter.ParameterName, parameter.Value ?? DBNull.Value));
            return command;
        }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand command = ToSqlite())
                return command.ExecuteNonQuery();
        }

        public object ExecuteScalar()
        {
            using (SqliteCommand command = ToSqlite())
                return command.ExecuteScalar();
        }

        /// <summary>
        /// Empty in this stub, unlike SQL Server Compact, where Dispose frees the command; here
        /// each SQLite command built from it is disposed after its own call instead.
        /// </summary>
        public void Dispose() { }
    }

    public sealed class SqlCeDataAdapter
    {
        public SqlCeDataAdapter() { }

        public SqlCeDataAdapter(SqlCeCommand selectCommand) { SelectCommand = selectCommand; }

        public SqlCeCommand SelectCommand { get; set; }
        public SqlCeCommand InsertCommand { get; set; }
        public SqlCeCommand UpdateCommand { get; set; }
        public SqlCeCommand DeleteCommand { get; set; }

        public int Fill(DataTable dataTable)
        {
            using (SqliteCommand command = SelectCommand.ToSqlite())
                return new SqliteDataAdapter(command).Fill(dataTable);
        }

        // Writes each added, changed and deleted row with its command, then accepts it.
        public int Update(DataTable dataTable)
        {
            DataRow[] rows = dataTable.Select(null, null, DataViewRowState.Added | DataViewRowState.ModifiedCurrent | DataViewRowState.Deleted);
            if (rows.Length == 0)
                return 0;
            SqlCeConnection connection = (InsertCommand ?? UpdateCommand ?? DeleteCommand).Connection;
            bool opened = connection.State == ConnectionState.Closed;
            if (opened)
                connection.Open();
            try
            {
                foreach (DataRow row in rows)
                {
                    bool deleted = row.RowState == DataRowState.Deleted;
                    SqlCeCommand command = row.RowState == DataRowState.Added ? InsertCommand : deleted ? DeleteCommand : UpdateCommand;
                    foreach (SqlCeParameter parameter in command.Parameters)
                        parameter.Value = row[parameter.SourceColumn, deleted ? DataRowVersion.Original : parameter.SourceVersion];
                    // The count of affected rows is dropped, so a row that matches nothing is
                    // still accepted, unlike SQL Server Compact's adapter, which throws
                    // DBConcurrencyException when an update or delete affects no row.
                    command.ExecuteNonQuery();
                    row.AcceptChanges();
                }
            }
            finally
            {
                if (opened)
                    connection.Close();
            }
            return rows.Length;
        }
    }
}
