// Replacement for the sync framework's server side (Microsoft.Synchronization.Data.Server), which
// no registry serves. SQL Server with change tracking can't be had here either, so
// DbServerSyncProvider parses no SQL: it carries out each adapter command by its role, with that
// command's own parameters, on tables it holds in memory for the life of the process (one database
// a connection string), giving what the command's T-SQL gives. Every write advances a
// database-wide version; each row keeps the version that created it and the version and client id
// of its last change, and a deleted row leaves a tombstone.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;

namespace Microsoft.Synchronization.Data.Server
{
    public class SyncAdapter
    {
        public string TableName { get; set; }
        public IDbCommand InsertCommand { get; set; }
        public IDbCommand UpdateCommand { get; set; }
        public IDbCommand DeleteCommand { get; set; }
        public IDbCommand SelectConflictDeletedRowsCommand { get; set; }
        public IDbCommand SelectConflictUpdatedRowsCommand { get; set; }
        public IDbCommand SelectIncrementalInsertsCommand { get; set; }
        public IDbCommand SelectIncrementalUpdatesCommand { get; set; }
        public IDbCommand SelectIncrementalDeletesCommand { get; set; }
    }

    public class DbServerSyncProvider : ServerSyncProvider
    {
        private class Change
        {
            public long Created;
            public long Version;
            public byte[] Client;
            public bool Deleted;
        }

        private class Table
        {
            public DataTable Rows;
            public string Key;
            public Dictionary<object, Change> Changes = new Dictionary<object, Change>();
        }

        private class Database
        {
            public long Version;
            public Dictionary<string, Table> Tables = new Dictionary<string, Table>();
        }

        private static readonly Dictionary<string, Database> databases = new Dictionary<string, Database>();

        public IDbConnection Connection { get; set; }
        public IDbCommand SelectNewAnchorCommand { get; set; }
        public Collection<SyncAdapter> SyncAdapters { get; } = new Collection<SyncAdapter>();

        private Database Db
        {
            get
            {
                Database db;
                if (!databases.TryGetValue(Connection.ConnectionString, out db))
                    databases[Connection.ConnectionString] = db = new Database();
                return db;
            }
        }

        public override SyncContext GetChanges(SyncGroupMetadata groupMetadata, SyncSession syncSession)
        {
            lock (databases)
            {
                Database db = Db;
                // The new anchor command selects the current version into its output parameter.
                IDataParameter anchor = Parameter(SelectNewAnchorCommand, "@sync_new_received_anchor");
                anchor.Value = db.Version;
                long newAnchor = (long)anchor.Value;
                SyncContext context = new SyncContext { DataSet = new DataSet() };
                foreach (SyncTableMetadata metadata in groupMetadata.TablesMetadata)
                {
                    SyncAdapter adapter = Adapter(metadata.TableName);
                    Table table = TableOf(db, adapter);
                    DataTable changes = table.Rows.Clone();
                    context.DataSet.Tables.Add(changes);
                    Bind(adapter.SelectIncrementalInsertsCommand, metadata, syncSession, newAnchor, null);
                    foreach (DataRow row in SelectInserts(table, adapter.SelectIncrementalInsertsCommand))
                        changes.Rows.Add(row.ItemArray);
                    Bind(adapter.SelectIncrementalUpdatesCommand, metadata, syncSession, newAnchor, null);
                    foreach (DataRow row in SelectUpdates(table, adapter.SelectIncrementalUpdatesCommand))
                    {
                        DataRow update = changes.Rows.Add(row.ItemArray);
                        update.AcceptChanges();
                        update.SetModified();
                    }
                    Bind(adapter.SelectIncrementalDeletesCommand, metadata, syncSession, newAnchor, null);
                    foreach (object key in SelectDeletes(table, adapter.SelectIncrementalDeletesCommand))
                    {
                        DataRow row = changes.NewRow();
                        row[table.Key] = key;
                        changes.Rows.Add(row);
                        row.AcceptChanges();
                        row.Delete();
                    }
                    context.NewAnchors.TablesMetadata.Add(new SyncTableMetadata { TableName = metadata.TableName, LastReceivedAnchor = newAnchor });
                }
                return context;
            }
        }

        public override SyncContext ApplyChanges(SyncGroupMetadata groupMetadata, DataSet dataSet, SyncSession syncSession)
        {
            lock (databases)
            {
                Database db = Db;
                // No transaction is used here, so if one row throws, the rows before it stay
                // applied. The framework's provider applies the changes in a transaction on
                // Connection.
                SyncContext context = new SyncContext();
                foreach (SyncTableMetadata metadata in groupMetadata.TablesMetadata)
                {
                    DataTable changes = dataSet.Tables[metadata.TableName];
                    if (changes == null)
                        continue;
                    SyncAdapter adapter = Adapter(metadata.TableName);
                    Table table = TableOf(db, adapter);
                    foreach (DataRow row in changes.Rows)
                    {
                        IDbCommand command;
                        if (row.RowState == DataRowState.Added)
                            Insert(db, table, command = Bind(adapter.InsertCommand, metadata, syncSession, 0, row));
                        else if (row.RowState == DataRowState.Modified)
                            Update(db, table, command = Bind(adapter.UpdateCommand, metadata, syncSession, 0, row));
                        else if (row.RowState == DataRowState.Deleted)
                            Delete(db, table, command = Bind(adapter.DeleteCommand, metadata, syncSession, 0, row));
                        else
                            continue;
                        // A row count of 0 only counts the change as failed here. The framework's
                        // provider then runs the adapter's SelectConflict commands to find the
                        // conflict and raises ApplyChangeFailed; this stub does neither and has no
                        // such event.
                        if ((int)Parameter(command, "@sync_row_count").Value > 0)
                            context.ChangesApplied++;
                        else
                            context.ChangesFailed++;
                    }
                }
                return context;
            }
        }

        public SyncSchema GetSchema(string[] tableNames, SyncSession syncSession)
        {
            lock (databases)
            {
                SyncSchema schema = new SyncSchema { SchemaDataSet = new DataSet() };
                foreach (string tableName in tableNames)
                    schema.SchemaDataSet.Tables.Add(TableOf(Db, Adapter(tableName)).Rows.Clone());
                return schema;
            }
        }

        public SyncServerInfo GetServerInfo(SyncSession syncSession)
        {
            return new SyncServerInfo { TableNames = SyncAdapters.Select(adapter => adapter.TableName).ToList() };
        }

        private SyncAdapter Adapter(string tableName)
        {
            SyncAdapter adapter = SyncAdapters.FirstOrDefault(a => a.TableName == tableName);
            if (adapter == null)
                throw new ArgumentException("No sync adapter for table " + tableName + ".");
            return adapter;
        }

        // A table's columns are the insert command's column parameters; its key, the delete's.
        private static Table TableOf(Database db, SyncAdapter adapter)
        {
            Table table;
            if (db.Tables.TryGetValue(adapter.TableName, out table))
                return table;
            table = new Table { Rows = new DataTable(adapter.TableName) };
            foreach (IDataParameter parameter in ColumnParameters(adapter.InsertCommand))
                table.Rows.Columns.Add(parameter.ParameterName.Substring(1), ClrType(parameter.DbType));
            table.Key = ColumnParameters(adapter.DeleteCommand).Single().ParameterName.Substring(1);
            table.Rows.PrimaryKey = new[] { table.Rows.Columns[table.Key] };
            return db.Tables[adapter.TableName] = table;
        }

        private static IEnumerable<IDataParameter> ColumnParameters(IDbCommand command)
        {
            return command.Parameters.Cast<IDataParameter>().Where(p => !p.ParameterName.StartsWith("@sync_"));
        }

        private static Type ClrType(DbType dbType)
        {
            switch (dbType)
            {
                case DbType.Int32: return typeof(int);
                case DbType.Int64: return typeof(long);
                case DbType.Boolean: return typeof(bool);
                case DbType.DateTime: return typeof(DateTime);
                case DbType.Binary: return typeof(byte[]);
                default: return typeof(string);
            }
        }

        private static IDataParameter Parameter(IDbCommand command, string name)
        {
            return (IDataParameter)command.Parameters[name];
        }

        private static object Value(IDbCommand command, string name)
        {
            return command.Parameters.Contains(name) ? Parameter(command, name).Value : null;
        }

        // Sets the command's parameters as the sync framework does: its session values, and the
        // row's columns (their original values for a deleted row).
        private static IDbCommand Bind(IDbCommand command, SyncTableMetadata metadata, SyncSession session, long newAnchor, DataRow row)
        {
            foreach (IDataParameter parameter in command.Parameters)
            {
                switch (parameter.ParameterName)
                {
                    case "@sync_initialized": parameter.Value = metadata.LastReceivedAnchor.HasValue; break;
                    case "@sync_last_received_anchor": parameter.Value = metadata.LastReceivedAnchor ?? 0; break;
                    case "@sync_new_received_anchor": parameter.Value = newAnchor; break;
                    case "@sync_client_id_binary": parameter.Value = session.ClientId.ToByteArray(); break;
                    // Always false in this stub, since no ApplyChangeFailed handler can ask for a
                    // retry with force write as one can in the framework.
                    case "@sync_force_write": parameter.Value = false; break;
                    case "@sync_row_count": parameter.Value = 0; break;
                    default:
                        parameter.Value = row[parameter.ParameterName.Substring(1), row.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Current];
                        break;
                }
            }
            return command;
        }

        private static bool ByClient(Change change, IDbCommand command)
        {
            byte[] client = (byte[])Value(command, "@sync_client_id_binary");
            return change.Client != null && client != null && change.Client.SequenceEqual(client);
        }

        private static IEnumerable<DataRow> SelectInserts(Table table, IDbCommand command)
        {
            bool initialized = Convert.ToBoolean(Value(command, "@sync_initialized"));
            long last = Convert.ToInt64(Value(command, "@sync_last_received_anchor"));
            long next = Convert.ToInt64(Value(command, "@sync_new_received_anchor"));
            return table.Rows.Rows.Cast<DataRow>().Where(row =>
            {
                Change change = table.Changes[row[table.Key]];
                return !ByClient(change, command) && (!initialized || change.Created > last && change.Created <= next);
            }).ToList();
        }

        private static IEnumerable<DataRow> SelectUpdates(Table table, IDbCommand command)
        {
            if (!Convert.ToBoolean(Value(command, "@sync_initialized")))
                return Enumerable.Empty<DataRow>();
            long last = Convert.ToInt64(Value(command, "@sync_last_received_anchor"));
            long next = Convert.ToInt64(Value(command, "@sync_new_received_anchor"));
            return table.Rows.Rows.Cast<DataRow>().Where(row =>
            {
                Change change = table.Changes[row[table.Key]];
                return !ByClient(change, command) && change.Created <= last && change.Version > last && change.Version <= next;
            }).ToList();
        }

        private static IEnumerable<object> SelectDeletes(Table table, IDbCommand command)
        {
            if (!Convert.ToBoolean(Value(command, "@sync_initialized")))
                return Enumerable.Empty<object>();
            long last = Convert.ToInt64(Value(command, "@sync_last_received_anchor"));
            long next = Convert.ToInt64(Value(command, "@sync_new_received_anchor"));
            return table.Changes.Where(pair => pair.Value.Deleted && !ByClient(pair.Value, command)
                && pair.Value.Version > last && pair.Value.Version <= next).Select(pair => pair.Key).ToList();
        }

        private static void Track(Database db, Table table, IDbCommand command, object key, bool created, bool deleted)
        {
            Change change;
            if (created || !table.Changes.TryGetValue(key, out change))
                table.Changes[key] = change = new Change();
            change.Version = ++db.Version;
            if (created)
                change.Created = change.Version;
            change.Client = (byte[])Value(command, "@sync_client_id_binary");
            change.Deleted = deleted;
            Parameter(command, "@sync_row_count").Value = 1;
        }

        private static void SetColumns(DataRow row, IDbCommand command)
        {
            foreach (IDataParameter parameter in ColumnParameters(command))
                row[parameter.ParameterName.Substring(1)] = parameter.Value ?? DBNull.Value;
        }

        private static void Insert(Database db, Table table, IDbCommand command)
        {
            object key = Value(command, "@" + table.Key);
            if (table.Rows.Rows.Find(key) != null)
                return;
            DataRow row = table.Rows.NewRow();
            SetColumns(row, command);
            table.Rows.Rows.Add(row);
            Track(db, table, command, row[table.Key], true, false);
        }

        // An update or delete applies when forced, when the row is unchanged since the client's
        // last anchor, or when its last change came from this same client.
        private static DataRow Writable(Table table, IDbCommand command)
        {
            DataRow row = table.Rows.Rows.Find(Value(command, "@" + table.Key));
            if (row == null)
                return null;
            Change change = table.Changes[row[table.Key]];
            bool allowed = Convert.ToBoolean(Value(command, "@sync_force_write"))
                || change.Version <= Convert.ToInt64(Value(command, "@sync_last_received_anchor"))
                || ByClient(change, command);
            return allowed ? row : null;
        }

        private static void Update(Database db, Table table, IDbCommand command)
        {
            DataRow row = Writable(table, command);
            if (row == null)
                return;
            SetColumns(row, command);
            Track(db, table, command, row[table.Key], false, false);
        }

        private static void Delete(Database db, Table table, IDbCommand command)
        {
            DataRow row = Writable(table, command);
            if (row == null)
                return;
            object key = row[table.Key];
            table.Rows.Rows.Remove(row);
            Track(db, table, command, key, false, true);
        }
    }
}
