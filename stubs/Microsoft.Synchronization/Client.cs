// Replacement for the sync framework's client side (SyncAgent, SyncTable, ServerSyncProviderProxy
// and Microsoft.Synchronization.Data.SqlServerCe's SqlCeClientSyncProvider), which no registry
// serves. The client provider works over the SqlCe replacement, whose databases are SQLite files:
// it keeps the client's id and each table's last received anchor in the database, and triggers
// track the local inserts, updates and deletes made since the last sync.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlServerCe;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using Microsoft.Synchronization.Data;
using Microsoft.Synchronization.Data.SqlServerCe;

namespace Microsoft.Synchronization
{
    public class SyncConfiguration
    {
        public Collection<SyncTable> SyncTables { get; } = new Collection<SyncTable>();
    }

    public class SyncAgent
    {
        public SqlCeClientSyncProvider LocalProvider { get; set; }
        public ServerSyncProvider RemoteProvider { get; set; }
        public SyncConfiguration Configuration { get; } = new SyncConfiguration();

        // Per table: uploads the local changes, downloads the server's from the last anchor, then
        // keeps the new anchor. A failure throws, and nothing is marked synced.
        public SyncStatistics Synchronize()
        {
            SyncStatistics statistics = new SyncStatistics();
            SyncSession session = new SyncSession { ClientId = LocalProvider.BeginSync(Configuration.SyncTables) };
            bool committed = false;
            try
            {
                foreach (SyncTable table in Configuration.SyncTables)
                {
                    SyncTableMetadata metadata = new SyncTableMetadata { TableName = table.TableName, LastReceivedAnchor = LocalProvider.GetAnchor(table.TableName) };
                    // Each table is sent here as a group of its own. The sync framework's
                    // SyncTable also has a SyncGroup, which lets tables that share one be uploaded
                    // and downloaded together; this stub has no such property.
                    SyncGroupMetadata groupMetadata = new SyncGroupMetadata();
                    groupMetadata.TablesMetadata.Add(metadata);
                    long newAnchor = metadata.LastReceivedAnchor ?? 0;
                    if (table.SyncDirection != SyncDirection.DownloadOnly)
                    {
                        // This stub never asks the server for a schema, so it doesn't create a
                        // missing local table for CreationOption as the framework's client
                        // provider does. The table must already exist, and
                        // UploadExistingOrCreateNewTable here only means that all of its rows go
                        // up on its first sync.
                        DataSet changes = LocalProvider.GetChanges(table, metadata.LastReceivedAnchor == null);
                        statistics.TotalChangesUploaded += changes.Tables[0].Rows.Count;
                        RemoteProvider.ApplyChanges(groupMetadata, changes, session);
                    }
                    if (table.SyncDirection != SyncDirection.UploadOnly)
                    {
                        SyncContext context = RemoteProvider.GetChanges(groupMetadata, session);
                        statistics.TotalChangesDownloaded += LocalProvider.ApplyChanges(context.DataSet.Tables[table.TableName]);
                        newAnchor = context.NewAnchors.TablesMetadata.Single(m => m.TableName == table.TableName).LastReceivedAnchor.Value;
                    }
                    LocalProvider.EndTable(table.TableName, newAnchor);
                }
                committed = true;
            }
            finally
            {
                LocalProvider.EndSync(committed);
            }
            return statistics;
        }
    }
}

namespace Microsoft.Synchronization.Data
{
    public class SyncTable
    {
        public SyncTable() { }

        public SyncTable(string tableName) { TableName = tableName; }

        public string TableName { get; set; }
        public SyncDirection SyncDirection { get; set; }
        public TableCreationOption CreationOption { get; set; }
    }

    // Hands each call to the SOAP proxy object it was given.
    public class ServerSyncProviderProxy : ServerSyncProvider
    {
        private readonly object serviceProxy;

        public ServerSyncProviderProxy(object serviceProxy)
        {
            this.serviceProxy = serviceProxy;
        }

        public override SyncContext ApplyChanges(SyncGroupMetadata groupMetadata, DataSet dataSet, SyncSession syncSession)
        {
            return (SyncContext)Call("ApplyChanges", groupMetadata, dataSet, syncSession);
        }

        public override SyncContext GetChanges(SyncGroupMetadata groupMetadata, SyncSession syncSession)
        {
            return (SyncContext)Call("GetChanges", groupMetadata, syncSession);
        }

        private object Call(string operation, params object[] arguments)
        {
            try
            {
                return serviceProxy.GetType().GetMethod(operation).Invoke(serviceProxy, arguments);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }
    }
}

namespace Microsoft.Synchronization.Data.SqlServerCe
{
    public class SqlCeClientSyncProvider
    {
        private readonly SqlCeConnection connection;

        public SqlCeClientSyncProvider(string connectionString)
        {
            connection = new SqlCeConnection(connectionString);
        }

        private void Execute(string commandText, params SqlCeParameter[] parameters)
        {
            using (SqlCeCommand command = new SqlCeCommand(commandText, connection))
            {
                foreach (SqlCeParameter parameter in parameters)
                    command.Parameters.Add(parameter);
                command.ExecuteNonQuery();
            }
        }

        private DataTable Query(string commandText)
        {
            DataTable table = new DataTable();
            new SqlCeDataAdapter(new SqlCeCommand(commandText, connection)).Fill(table);
            return table;
        }

        private string KeyOf(string tableName)
        {
            return (string)Query("PRAGMA table_info([" + tableName + "])").Select("pk = 1")[0]["name"];
        }

        // Opens the database, makes the client's id once, starts tracking each table and begins
        // the transaction that the sync commits or rolls back.
        internal Guid BeginSync(IEnumerable<SyncTable> tables)
        {
            connection.Open();
            Execute("CREATE TABLE IF NOT EXISTS __sysClientInfo (ClientId TEXT)");
            Execute("CREATE TABLE IF NOT EXISTS __sysSyncInfo (TableName TEXT PRIMARY KEY, ReceivedAnchor INTEGER)");
            Execute("INSERT INTO __sysClientInfo SELECT @id WHERE NOT EXISTS (SELECT 1 FROM __sysClientInfo)", new SqlCeParameter("@id", Guid.NewGuid().ToString()));
            foreach (SyncTable table in tables)
            {
                string name = table.TableName, key = KeyOf(name), changes = "[__sys" + name + "Changes]";
                Execute("CREATE TABLE IF NOT EXISTS " + changes + " (KeyValue PRIMARY KEY, Op TEXT)");
                // A row inserted since the last sync stays an insert; one deleted after it was
                // inserted is forgotten.
                Execute("CREATE TRIGGER IF NOT EXISTS [__sys" + name + "Insert] AFTER INSERT ON [" + name + "] BEGIN INSERT OR REPLACE INTO " + changes
                    + " VALUES (NEW.[" + key + "], COALESCE((SELECT 'U' FROM " + changes + " WHERE KeyValue = NEW.[" + key + "] AND Op = 'D'), 'I')); END");
                Execute("CREATE TRIGGER IF NOT EXISTS [__sys" + name + "Update] AFTER UPDATE ON [" + name + "] BEGIN INSERT OR REPLACE INTO " + changes
                    + " VALUES (NEW.[" + key + "], COALESCE((SELECT Op FROM " + changes + " WHERE KeyValue = NEW.[" + key + "]), 'U')); END");
                Execute("CREATE TRIGGER IF NOT EXISTS [__sys" + name + "Delete] AFTER DELETE ON [" + name + "] BEGIN INSERT OR REPLACE INTO " + changes
                    + " SELECT OLD.[" + key + "], 'D' WHERE NOT EXISTS (SELECT 1 FROM " + changes + " WHERE KeyValue = OLD.[" + key + "] AND Op = 'I'); DELETE FROM "
                    + changes + " WHERE KeyValue = OLD.[" + key + "] AND Op = 'I'; END");
            }
            Execute("BEGIN");
            return new Guid((string)new SqlCeCommand("SELECT ClientId FROM __sysClientInfo", connection).ExecuteScalar());
        }

        internal void EndSync(bool commit)
        {
            try
            {
                Execute(commit ? "COMMIT" : "ROLLBACK");
            }
            finally
            {
                connection.Close();
            }
        }

        internal long? GetAnchor(string tableName)
        {
            SqlCeCommand command = new SqlCeCommand("SELECT ReceivedAnchor FROM __sysSyncInfo WHERE TableName = @table", connection);
            command.Parameters.AddWithValue("@table", tableName);
            object anchor = command.ExecuteScalar();
            return anchor == null || anchor == DBNull.Value ? (long?)null : Convert.ToInt64(anchor);
        }

        // The tracked changes; on a table's first sync, every row it holds as an insert.
        internal DataSet GetChanges(SyncTable table, bool firstSync)
        {
            string key = KeyOf(table.TableName);
            DataTable rows = Query("SELECT * FROM [" + table.TableName + "]");
            DataTable changes = rows.Clone();
            changes.TableName = table.TableName;
            Dictionary<string, string> operations = Query("SELECT KeyValue, Op FROM [__sys" + table.TableName + "Changes]").Rows.Cast<DataRow>()
                .ToDictionary(row => row["KeyValue"].ToString(), row => (string)row["Op"]);
            bool uploadExisting = firstSync && table.CreationOption == TableCreationOption.UploadExistingOrCreateNewTable;
            foreach (DataRow row in rows.Rows)
            {
                string operation;
                if (uploadExisting)
                    operation = "I";
                else if (firstSync || !operations.TryGetValue(row[key].ToString(), out operation))
                    continue;
                DataRow change = changes.Rows.Add(row.ItemArray);
                if (operation == "U")
                {
                    change.AcceptChanges();
                    change.SetModified();
                }
            }
            if (!firstSync)
            {
                foreach (KeyValuePair<string, string> deleted in operations.Where(pair => pair.Value == "D"))
                {
                    DataRow change = changes.NewRow();
                    change[key] = Convert.ChangeType(deleted.Key, changes.Columns[key].DataType);
                    changes.Rows.Add(change);
                    change.AcceptChanges();
                    change.Delete();
                }
            }
            DataSet dataSet = new DataSet();
            dataSet.Tables.Add(changes);
            return dataSet;
        }

        // Applies the server's changes, a server row replacing a local one of the same key.
        internal int ApplyChanges(DataTable changes)
        {
            string key = KeyOf(changes.TableName);
            string[] columns = changes.Columns.Cast<DataColumn>().Select(column => column.ColumnName).ToArray();
            foreach (DataRow row in changes.Rows)
            {
                if (row.RowState == DataRowState.Deleted)
                {
                    Execute("DELETE FROM [" + changes.TableName + "] WHERE [" + key + "] = @key", new SqlCeParameter("@key", row[key, DataRowVersion.Original]));
                    continue;
                }
                Execute("INSERT OR REPLACE INTO [" + changes.TableName + "] ([" + string.Join("], [", columns) + "]) VALUES (@p" + string.Join(", @p", Enumerable.Range(0, columns.Length)) + ")",
                    columns.Select((column, i) => new SqlCeParameter("@p" + i, row[column])).ToArray());
            }
            return changes.Rows.Count;
        }

        // Keeps the table's new anchor and forgets the changes that were uploaded, and those that
        // applying the server's made.
        internal void EndTable(string tableName, long newAnchor)
        {
            Execute("INSERT OR REPLACE INTO __sysSyncInfo VALUES (@table, @anchor)", new SqlCeParameter("@table", tableName), new SqlCeParameter("@anchor", newAnchor));
            Execute("DELETE FROM [__sys" + tableName + "Changes]");
        }
    }
}
