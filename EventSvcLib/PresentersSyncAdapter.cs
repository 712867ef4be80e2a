/*
 * Sets up a Sync Framework server adapter that moves Presenters rows between a client and a SQL
 * Server database, using SQL Server Change Tracking to find and filter changes. The constructor
 * fills the base class's command properties with SQL batches and then sets the table name. The
 * incremental select commands read server changes made between two anchors, leaving out changes
 * tagged with the requesting client's id. The insert, update and delete commands apply client
 * changes and report the affected row count. When an apply is refused, the two conflict selects
 * fetch the server's version of the row.
 */
namespace EventSvcLib
{
    using Microsoft.Synchronization;
    using Microsoft.Synchronization.Data;
    using System.Data;
    using System.Data.SqlClient;
    
    /// <summary>
    /// Keeps no state of its own; everything it configures lives in properties inherited from
    /// SyncAdapter.
    /// </summary>
    public class PresentersSyncAdapter : Microsoft.Synchronization.Data.Server.SyncAdapter
    {
        /// <summary>
        /// The two calls set separate properties, so their order does not matter, but both must
        /// finish before the adapter can be used.
        /// </summary>
        public PresentersSyncAdapter()
        {
            this.InitializeCommands();
            this.InitializeAdapterProperties();
        }
        
        /// <summary>
        /// DebuggerNonUserCode makes the debugger step over this method as non-user code.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void InitializeCommands()
        {
            this.InsertCommand = new SqlCommand();
            // CHANGE_TRACKING_CONTEXT stamps the inserted row's change record with the client id,
            // so the incremental selects below, which drop rows whose SYS_CHANGE_CONTEXT equals
            // the caller's id, never send the row back to the client that wrote it. After the row
            // count is captured, the batch raises a severity 16 error if tracking data older than
            // the client's anchor has been purged. For example, a minimum valid version of 120
            // against an anchor of 100 means versions 101 to 119 may be lost, so the client must
            // reinitialize.
            this.InsertCommand.CommandText = ";WITH CHANGE_TRACKING_CONTEXT (@sync_client_id_binary) INSERT INTO dbo.Presenters (" +
                "[PresenterID], [PresenterName], [Title], [ImageURL], [District], [Phone]) VALUES" +
                " (@PresenterID, @PresenterName, @Title, @ImageURL, @District, @Phone) SET @sync" +
                "_row_count = @@rowcount; IF CHANGE_TRACKING_MIN_VALID_VERSION(object_id(N\'dbo.P" +
                "resenters\')) > @sync_last_received_anchor RAISERROR (N\'SQL Server Change Tracking" +
                " has cleaned up tracking information for table \'\'%s\'\'. To recover from this err" +
                "or, the client must reinitialize its local database and try again\',16,3,N\'dbo.Pr" +
                "esenters\') ";
            // Text means the string runs as an ad hoc batch rather than as a stored procedure
            // name.
            this.InsertCommand.CommandType = System.Data.CommandType.Text;
            // The parameters are declared here without values; values are supplied when the
            // command runs, matched by name.
            this.InsertCommand.Parameters.Add(new SqlParameter("@sync_client_id_binary", System.Data.SqlDbType.VarBinary));
            this.InsertCommand.Parameters.Add(new SqlParameter("@PresenterID", System.Data.SqlDbType.Int));
            this.InsertCommand.Parameters.Add(new SqlParameter("@PresenterName", System.Data.SqlDbType.NVarChar));
            this.InsertCommand.Parameters.Add(new SqlParameter("@Title", System.Data.SqlDbType.NVarChar));
            this.InsertCommand.Parameters.Add(new SqlParameter("@ImageURL", System.Data.SqlDbType.NVarChar));
            this.InsertCommand.Parameters.Add(new SqlParameter("@District", System.Data.SqlDbType.NVarChar));
            this.InsertCommand.Parameters.Add(new SqlParameter("@Phone", System.Data.SqlDbType.NVarChar));
            // The batch copies @@rowcount into this output parameter; a value of 0 means nothing
            // was written, which the sync runtime reads as a conflict.
            SqlParameter insertRowCountParameter = new SqlParameter("@sync_row_count", System.Data.SqlDbType.Int);
            insertRowCountParameter.Direction = System.Data.ParameterDirection.Output;
            this.InsertCommand.Parameters.Add(insertRowCountParameter);
            // The insert makes no version test and takes no @sync_force_write; the anchor is used
            // only by the cleanup check.
            this.InsertCommand.Parameters.Add(new SqlParameter("@sync_last_received_anchor", System.Data.SqlDbType.BigInt));
            this.DeleteCommand = new SqlCommand();
            // CHANGETABLE(VERSION ...) returns the last change version and context for this one
            // key. The delete goes ahead only if it is forced, the row has no retained version,
            // the row has not changed since the client's last anchor, or the client itself made
            // the last change. Example: with anchor 100 and a server version of 105 made by
            // another client, no row is deleted, the row count is 0, and a conflict follows.
            this.DeleteCommand.CommandText = ";WITH CHANGE_TRACKING_CONTEXT (@sync_client_id_binary) DELETE dbo.Presenters FROM" +
                " dbo.Presenters JOIN CHANGETABLE(VERSION dbo.Presenters, ([PresenterID]), (@Pres" +
                "enterID)) CT  ON CT.[PresenterID] = dbo.Presenters.[PresenterID] WHERE (@sync_for" +
                "ce_write = 1 OR CT.SYS_CHANGE_VERSION IS NULL OR CT.SYS_CHANGE_VERSION <= @sync_" +
                "last_received_anchor OR (CT.SYS_CHANGE_CONTEXT IS NOT NULL AND CT.SYS_CHANGE_CONT" +
                "EXT = @sync_client_id_binary)) SET @sync_row_count = @@rowcount; IF CHANGE_TRACKI" +
                "NG_MIN_VALID_VERSION(object_id(N\'dbo.Presenters\')) > @sync_last_received_anchor" +
                " RAISERROR (N\'SQL Server Change Tracking has cleaned up tracking information for t" +
                "able \'\'%s\'\'. To recover from this error, the client must reinitialize its local" +
                " database and try again\',16,3,N\'dbo.Presenters\') ";
            this.DeleteCommand.CommandType = System.Data.CommandType.Text;
            this.DeleteCommand.Parameters.Add(new SqlParameter("@sync_client_id_binary", System.Data.SqlDbType.VarBinary));
            this.DeleteCommand.Parameters.Add(new SqlParameter("@PresenterID", System.Data.SqlDbType.Int));
            // When this is 1, the WHERE clause is true for any row with this key, so the version
            // test is skipped.
            this.DeleteCommand.Parameters.Add(new SqlParameter("@sync_force_write", System.Data.SqlDbType.Bit));
            this.DeleteCommand.Parameters.Add(new SqlParameter("@sync_last_received_anchor", System.Data.SqlDbType.BigInt));
            SqlParameter deleteRowCountParameter = new SqlParameter("@sync_row_count", System.Data.SqlDbType.Int);
            deleteRowCountParameter.Direction = System.Data.ParameterDirection.Output;
            this.DeleteCommand.Parameters.Add(deleteRowCountParameter);
            this.UpdateCommand = new SqlCommand();
            // Uses the same guard as the delete. PresenterID is matched on but never assigned, so
            // the key is not changed. Example: with anchor 100 and version 90, the update applies;
            // with version 110 from another context, it affects 0 rows.
            this.UpdateCommand.CommandText = ";WITH CHANGE_TRACKING_CONTEXT (@sync_client_id_binary) UPDATE dbo.Presenters S" +
                "ET [PresenterName] = @PresenterName, [Title] = @Title, [ImageURL] = @ImageURL, [" +
                "District] = @District, [Phone] = @Phone FROM dbo.Presenters  JOIN CHANGETABLE(VE" +
                "RSION dbo.Presenters, ([PresenterID]), (@PresenterID)) CT  ON CT.[PresenterID] =" +
                " dbo.Presenters.[PresenterID] WHERE (@sync_force_write = 1 OR CT.SYS_CHANGE_VERSI" +
                "ON IS NULL OR CT.SYS_CHANGE_VERSION <= @sync_last_received_anchor OR (CT.SYS_CHANG" +
                "E_CONTEXT IS NOT NULL AND CT.SYS_CHANGE_CONTEXT = @sync_client_id_binary)) SET @s" +
                "ync_row_count = @@rowcount; IF CHANGE_TRACKING_MIN_VALID_VERSION(object_id(N\'dbo." +
                "Presenters\')) > @sync_last_received_anchor RAISERROR (N\'SQL Server Change Tracking" +
                " has cleaned up tracking information for table \'\'%s\'\'. To recover from this err" +
                "or, the client must reinitialize its local database and try again\',16,3,N\'dbo.Pr" +
                "esenters\') ";
            this.UpdateCommand.CommandType = System.Data.CommandType.Text;
            // These are added in a different order from the insert's; for a text command,
            // SqlClient binds parameters by name, so the order has no effect.
            this.UpdateCommand.Parameters.Add(new SqlParameter("@PresenterName", System.Data.SqlDbType.NVarChar));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Title", System.Data.SqlDbType.NVarChar));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@ImageURL", System.Data.SqlDbType.NVarChar));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@District", System.Data.SqlDbType.NVarChar));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Phone", System.Data.SqlDbType.NVarChar));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@PresenterID", System.Data.SqlDbType.Int));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@sync_force_write", System.Data.SqlDbType.Bit));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@sync_last_received_anchor", System.Data.SqlDbType.BigInt));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@sync_client_id_binary", System.Data.SqlDbType.VarBinary));
            SqlParameter updateRowCountParameter = new SqlParameter("@sync_row_count", System.Data.SqlDbType.Int);
            updateRowCountParameter.Direction = System.Data.ParameterDirection.Output;
            this.UpdateCommand.Parameters.Add(updateRowCountParameter);
            this.SelectConflictDeletedRowsCommand = new SqlCommand();
            // Used when an update or delete finds no row. The query looks for a 'D' change
            // recorded for this key after the last anchor, which shows that the server deleted the
            // row. If the result is empty, the server holds no tombstone for this key.
            this.SelectConflictDeletedRowsCommand.CommandText = "SELECT CT.[PresenterID], CT.SYS_CHANGE_CONTEXT, CT.SYS_CHANGE_VERSION FROM CHANGE" +
                "TABLE(CHANGES dbo.Presenters, @sync_last_received_anchor) CT WHERE (CT.[Presente" +
                "rID] = @PresenterID AND CT.SYS_CHANGE_OPERATION = \'D\')";
            this.SelectConflictDeletedRowsCommand.CommandType = System.Data.CommandType.Text;
            this.SelectConflictDeletedRowsCommand.Parameters.Add(new SqlParameter("@sync_last_received_anchor", System.Data.SqlDbType.BigInt));
            this.SelectConflictDeletedRowsCommand.Parameters.Add(new SqlParameter("@PresenterID", System.Data.SqlDbType.Int));
            this.SelectConflictUpdatedRowsCommand = new SqlCommand();
            // Has no anchor filter. It returns the server's current row with its last change
            // context and version whether or not the row changed recently, and it returns nothing
            // if the row no longer exists.
            this.SelectConflictUpdatedRowsCommand.CommandText = "SELECT dbo.Presenters.[PresenterID], [PresenterName], [Title], [ImageURL], [Distr" +
                "ict], [Phone], CT.SYS_CHANGE_CONTEXT, CT.SYS_CHANGE_VERSION FROM dbo.Presenters J" +
                "OIN CHANGETABLE(VERSION dbo.Presenters, ([PresenterID]), (@PresenterID)) CT  ON C" +
                "T.[PresenterID] = dbo.Presenters.[PresenterID]";
            this.SelectConflictUpdatedRowsCommand.CommandType = System.Data.CommandType.Text;
            this.SelectConflictUpdatedRowsCommand.Parameters.Add(new SqlParameter("@PresenterID", System.Data.SqlDbType.Int));
            this.SelectIncrementalInsertsCommand = new SqlCommand();
            // On a first sync (@sync_initialized = 0), the LEFT OUTER JOIN returns every row,
            // minus those whose latest change since the anchor came from this client; this branch
            // runs no cleanup check. After that, only rows created after the last anchor and no
            // later than the new anchor are sent. Example: with last anchor 100 and new anchor
            // 150, a row created at 130 is sent, while one created at 160 waits for the next sync.
            this.SelectIncrementalInsertsCommand.CommandText = "IF @sync_initialized = 0 SELECT dbo.Presenters.[PresenterID], [PresenterName], [T" +
                "itle], [ImageURL], [District], [Phone] FROM dbo.Presenters LEFT OUTER JOIN CHANG" +
                "ETABLE(CHANGES dbo.Presenters, @sync_last_received_anchor) CT ON CT.[PresenterID]" +
                " = dbo.Presenters.[PresenterID] WHERE (CT.SYS_CHANGE_CONTEXT IS NULL OR CT.SYS_CH" +
                "ANGE_CONTEXT <> @sync_client_id_binary) ELSE  BEGIN SELECT dbo.Presenters.[Presen" +
                "terID], [PresenterName], [Title], [ImageURL], [District], [Phone] FROM dbo.Presen" +
                "ters JOIN CHANGETABLE(CHANGES dbo.Presenters, @sync_last_received_anchor) CT ON C" +
                "T.[PresenterID] = dbo.Presenters.[PresenterID] WHERE (CT.SYS_CHANGE_OPERATION = \'I" +
                "\' AND CT.SYS_CHANGE_CREATION_VERSION  <= @sync_new_received_anchor AND (CT.SYS_C" +
                "HANGE_CONTEXT IS NULL OR CT.SYS_CHANGE_CONTEXT <> @sync_client_id_binary)); IF CH" +
                "ANGE_TRACKING_MIN_VALID_VERSION(object_id(N\'dbo.Presenters\')) > @sync_last_receiv" +
                "ed_anchor RAISERROR (N\'SQL Server Change Tracking has cleaned up tracking informat" +
                "ion for table \'\'%s\'\'. To recover from this error, the client must reinitialize " +
                "its local database and try again\',16,3,N\'dbo.Presenters\')  END ";
            this.SelectIncrementalInsertsCommand.CommandType = System.Data.CommandType.Text;
            // Because this is a bit, the "= 0" test here and the "> 0" tests in the update and
            // delete selects split every call into first sync or incremental.
            this.SelectIncrementalInsertsCommand.Parameters.Add(new SqlParameter("@sync_initialized", System.Data.SqlDbType.Bit));
            this.SelectIncrementalInsertsCommand.Parameters.Add(new SqlParameter("@sync_last_received_anchor", System.Data.SqlDbType.BigInt));
            this.SelectIncrementalInsertsCommand.Parameters.Add(new SqlParameter("@sync_client_id_binary", System.Data.SqlDbType.VarBinary));
            this.SelectIncrementalInsertsCommand.Parameters.Add(new SqlParameter("@sync_new_received_anchor", System.Data.SqlDbType.BigInt));
            this.SelectIncrementalDeletesCommand = new SqlCommand();
            // Returns nothing on a first sync. Afterwards it returns only the keys of rows deleted
            // between the two anchors by anyone other than the caller, because deleted rows have
            // no data left to read.
            this.SelectIncrementalDeletesCommand.CommandText = "IF @sync_initialized > 0  BEGIN SELECT CT.[PresenterID] FROM CHANGETABLE(CHANGES " +
                "dbo.Presenters, @sync_last_received_anchor) CT WHERE (CT.SYS_CHANGE_OPERATION = \'" +
                "D\' AND CT.SYS_CHANGE_VERSION <= @sync_new_received_anchor AND (CT.SYS_CHANGE_CONTE" +
                "XT IS NULL OR CT.SYS_CHANGE_CONTEXT <> @sync_client_id_binary)); IF CHANGE_TRACKI" +
                "NG_MIN_VALID_VERSION(object_id(N\'dbo.Presenters\')) > @sync_last_received_anchor " +
                "RAISERROR (N\'SQL Server Change Tracking has cleaned up tracking information for ta" +
                "ble \'\'%s\'\'. To recover from this error, the client must reinitialize its local da" +
                "tabase and try again\',16,3,N\'dbo.Presenters\')  END ";
            this.SelectIncrementalDeletesCommand.CommandType = System.Data.CommandType.Text;
            this.SelectIncrementalDeletesCommand.Parameters.Add(new SqlParameter("@sync_initialized", System.Data.SqlDbType.Bit));
            this.SelectIncrementalDeletesCommand.Parameters.Add(new SqlParameter("@sync_last_received_anchor", System.Data.SqlDbType.BigInt));
            this.SelectIncrementalDeletesCommand.Parameters.Add(new SqlParameter("@sync_new_received_anchor", System.Data.SqlDbType.BigInt));
            this.SelectIncrementalDeletesCommand.Parameters.Add(new SqlParameter("@sync_client_id_binary", System.Data.SqlDbType.VarBinary));
            this.SelectIncrementalUpdatesCommand = new SqlCommand();
            // Mirrors the delete select for 'U' changes, joining back to dbo.Presenters to read
            // the current column values. A row both inserted and updated within the window shows
            // as an 'I' change, so the insert select reports it and this one does not.
            this.SelectIncrementalUpdatesCommand.CommandText = "IF @sync_initialized > 0  BEGIN SELECT dbo.Presenters.[PresenterID], [PresenterNa" +
                "me], [Title], [ImageURL], [District], [Phone] FROM dbo.Presenters JOIN CHANGETABL" +
                "E(CHANGES dbo.Presenters, @sync_last_received_anchor) CT ON CT.[PresenterID] = db" +
                "o.Presenters.[PresenterID] WHERE (CT.SYS_CHANGE_OPERATION = \'U\' AND CT.SYS_CHANGE_" +
                "VERSION <= @sync_new_received_anchor AND (CT.SYS_CHANGE_CONTEXT IS NULL OR CT.SYS" +
                "_CHANGE_CONTEXT <> @sync_client_id_binary)); IF CHANGE_TRACKING_MIN_VALID_VERSION" +
                "(object_id(N\'dbo.Presenters\')) > @sync_last_received_anchor RAISERROR (N\'SQL Serve" +
                "r Change Tracking has cleaned up tracking information for table \'\'%s\'\'. To recov" +
                "er from this error, the client must reinitialize its local database and try agai" +
                "n\',16,3,N\'dbo.Presenters\')  END ";
            this.SelectIncrementalUpdatesCommand.CommandType = System.Data.CommandType.Text;
            this.SelectIncrementalUpdatesCommand.Parameters.Add(new SqlParameter("@sync_initialized", System.Data.SqlDbType.Bit));
            this.SelectIncrementalUpdatesCommand.Parameters.Add(new SqlParameter("@sync_last_received_anchor", System.Data.SqlDbType.BigInt));
            this.SelectIncrementalUpdatesCommand.Parameters.Add(new SqlParameter("@sync_new_received_anchor", System.Data.SqlDbType.BigInt));
            this.SelectIncrementalUpdatesCommand.Parameters.Add(new SqlParameter("@sync_client_id_binary", System.Data.SqlDbType.VarBinary));
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void InitializeAdapterProperties()
        {
            // "Presenters" is the name the sync runtime uses to pair this adapter with a client
            // table; it differs from the schema-qualified dbo.Presenters used in the SQL.
            this.TableName = "Presenters";
        }
    }
}
