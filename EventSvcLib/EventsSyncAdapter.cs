/*
 * Maps the dbo.Events table onto a sync adapter using SQL Server change tracking. Its commands
 * apply a client's inserts, updates and deletes to the server and read out server-side changes
 * since that client's last anchor. The constructor builds every command with its parameters and
 * then sets the table name. The incremental SELECTs take changes up to the new received anchor and
 * skip rows whose change context equals the requesting client's id, so a client is not sent back
 * its own edits. The write commands, and the incremental reads for an initialized client, end with
 * a check that raises a severity-16 error when the table's minimum valid change-tracking version
 * has moved past the client's last anchor, meaning history that client needs has been purged.
 */
using System;
using System.Linq;
using System.Diagnostics;
using System.Data;
using System.Data.SqlClient;
using Microsoft.Synchronization.Data;
using Microsoft.Synchronization.Data.Server;

namespace EventSvcLib
{
    public class EventsSyncAdapter : SyncAdapter
    {
        

        /// <summary>
        /// Nothing else in this class assigns the commands or TableName, so every instance carries
        /// identical SQL.
        /// </summary>
        public EventsSyncAdapter()
        {
            this.InitializeCommands();
            this.InitializeAdapterProperties();
        }

        /// <summary>
        /// DebuggerNonUserCode makes the debugger step over this method rather than into it.
        /// </summary>
        [DebuggerNonUserCode()]
        private void InitializeCommands()
        {
            this.InsertCommand = new SqlCommand();
            // CHANGE_TRACKING_CONTEXT stamps the inserted row's change record with the client id;
            // the incremental SELECTs filter on that context, which stops the row being echoed
            // back to the same client. @@rowcount is copied into @sync_row_count right after the
            // INSERT, before the cleanup check can change it.
            this.InsertCommand.CommandText = ";WITH CHANGE_TRACKING_CONTEXT (@sync_client_id_binary) INSERT INTO dbo.Events ([id], [PresenterId], [EventDate], [EventType], [City], [State], [Zip]) VALUES (@id, @PresenterId, @EventDate, @EventType, @City, @State, @Zip) SET @sync_row_count = @@rowcount; IF CHANGE_TRACKING_MIN_VALID_VERSION(object_id(N\'dbo.Events\')) > @sync_last_received_anchor RAISERROR (N\'SQL Server Change Tracking has cleaned up tracking information for table \'\'%s\'\'. To recover from this error, the client must reinitialize its local database and try again\',16,3,N\'dbo.Events\') ";
            this.InsertCommand.CommandType = CommandType.Text;
            this.InsertCommand.Parameters.Add(new SqlParameter("@sync_client_id_binary", SqlDbType.VarBinary));
            this.InsertCommand.Parameters.Add(new SqlParameter("@id", SqlDbType.Int));
            this.InsertCommand.Parameters.Add(new SqlParameter("@PresenterId", SqlDbType.Int));
            this.InsertCommand.Parameters.Add(new SqlParameter("@EventDate", SqlDbType.DateTime));
            this.InsertCommand.Parameters.Add(new SqlParameter("@EventType", SqlDbType.NVarChar));
            this.InsertCommand.Parameters.Add(new SqlParameter("@City", SqlDbType.NVarChar));
            this.InsertCommand.Parameters.Add(new SqlParameter("@State", SqlDbType.Char));
            this.InsertCommand.Parameters.Add(new SqlParameter("@Zip", SqlDbType.Char));
            // The count is an output parameter so the runtime can read it back; a value of 0 is
            // how it learns the row was not applied.
            SqlParameter insertRowCountParameter = new SqlParameter("@sync_row_count", SqlDbType.Int);
            insertRowCountParameter.Direction = ParameterDirection.Output;
            this.InsertCommand.Parameters.Add(insertRowCountParameter);
            // In the insert, the last anchor is used only by the trailing cleanup check.
            this.InsertCommand.Parameters.Add(new SqlParameter("@sync_last_received_anchor", SqlDbType.BigInt));
            this.DeleteCommand = new SqlCommand();
            // CHANGETABLE(VERSION ...) gives the target row's current change version and context.
            // The delete goes ahead only when forced, when the row has no tracked version, when
            // its last change is at or before the client's last anchor, or when this same client
            // made that change. For example, with anchor 100 and the row changed at version 105 by
            // another client, every test fails, nothing is deleted and @sync_row_count is 0, which
            // the runtime reports as a conflict.
            this.DeleteCommand.CommandText = ";WITH CHANGE_TRACKING_CONTEXT (@sync_client_id_binary) DELETE dbo.Events FROM dbo.Events JOIN CHANGETABLE(VERSION dbo.Events, ([id]), (@id)) CT  ON CT.[id] = dbo.Events.[id] WHERE (@sync_force_write = 1 OR CT.SYS_CHANGE_VERSION IS NULL OR CT.SYS_CHANGE_VERSION <= @sync_last_received_anchor OR (CT.SYS_CHANGE_CONTEXT IS NOT NULL AND CT.SYS_CHANGE_CONTEXT = @sync_client_id_binary)) SET @sync_row_count = @@rowcount; IF CHANGE_TRACKING_MIN_VALID_VERSION(object_id(N\'dbo.Events\')) > @sync_last_received_anchor RAISERROR (N\'SQL Server Change Tracking has cleaned up tracking information for table \'\'%s\'\'. To recover from this error, the client must reinitialize its local database and try again\',16,3,N\'dbo.Events\') ";
            this.DeleteCommand.CommandType = CommandType.Text;
            this.DeleteCommand.Parameters.Add(new SqlParameter("@sync_client_id_binary", SqlDbType.VarBinary));
            this.DeleteCommand.Parameters.Add(new SqlParameter("@id", SqlDbType.Int));
            // When this bit is 1 the WHERE clause accepts the row whatever its change version.
            this.DeleteCommand.Parameters.Add(new SqlParameter("@sync_force_write", SqlDbType.Bit));
            this.DeleteCommand.Parameters.Add(new SqlParameter("@sync_last_received_anchor", SqlDbType.BigInt));
            SqlParameter deleteRowCountParameter = new SqlParameter("@sync_row_count", SqlDbType.Int);
            deleteRowCountParameter.Direction = ParameterDirection.Output;
            this.DeleteCommand.Parameters.Add(deleteRowCountParameter);
            this.UpdateCommand = new SqlCommand();
            // Uses the same guard as the delete. With anchor 100, a row last changed at version 90
            // is updated; one changed at 105 by another client is left alone and reports 0 rows.
            this.UpdateCommand.CommandText = ";WITH CHANGE_TRACKING_CONTEXT (@sync_client_id_binary) UPDATE dbo.Events SET [PresenterId] = @PresenterId, [EventDate] = @EventDate, [EventType] = @EventType, [City] = @City, [State] = @State, [Zip] = @Zip FROM dbo.Events  JOIN CHANGETABLE(VERSION dbo.Events, ([id]), (@id)) CT  ON CT.[id] = dbo.Events.[id] WHERE (@sync_force_write = 1 OR CT.SYS_CHANGE_VERSION IS NULL OR CT.SYS_CHANGE_VERSION <= @sync_last_received_anchor OR (CT.SYS_CHANGE_CONTEXT IS NOT NULL AND CT.SYS_CHANGE_CONTEXT = @sync_client_id_binary)) SET @sync_row_count = @@rowcount; IF CHANGE_TRACKING_MIN_VALID_VERSION(object_id(N\'dbo.Events\')) > @sync_last_received_anchor RAISERROR (N\'SQL Server Change Tracking has cleaned up tracking information for table \'\'%s\'\'. To recover from this error, the client must reinitialize its local database and try again\',16,3,N\'dbo.Events\') ";
            this.UpdateCommand.CommandType = CommandType.Text;
            this.UpdateCommand.Parameters.Add(new SqlParameter("@PresenterId", SqlDbType.Int));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@EventDate", SqlDbType.DateTime));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@EventType", SqlDbType.NVarChar));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@City", SqlDbType.NVarChar));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@State", SqlDbType.Char));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Zip", SqlDbType.Char));
            // SqlClient binds text-command parameters by name, so their order here need not match
            // the insert's.
            this.UpdateCommand.Parameters.Add(new SqlParameter("@id", SqlDbType.Int));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@sync_force_write", SqlDbType.Bit));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@sync_last_received_anchor", SqlDbType.BigInt));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@sync_client_id_binary", SqlDbType.VarBinary));
            SqlParameter updateRowCountParameter = new SqlParameter("@sync_row_count", SqlDbType.Int);
            updateRowCountParameter.Direction = ParameterDirection.Output;
            this.UpdateCommand.Parameters.Add(updateRowCountParameter);
            this.SelectConflictDeletedRowsCommand = new SqlCommand();
            // Returns the delete record for @id made after the client's last anchor, with its
            // context and version, so a client change that hit no row can be matched to a
            // server-side delete.
            this.SelectConflictDeletedRowsCommand.CommandText = "SELECT CT.[id], CT.SYS_CHANGE_CONTEXT, CT.SYS_CHANGE_VERSION FROM CHANGETABLE(CHANGES dbo.Events, @sync_last_received_anchor) CT WHERE (CT.[id] = @id AND CT.SYS_CHANGE_OPERATION = \'D\')";
            this.SelectConflictDeletedRowsCommand.CommandType = CommandType.Text;
            this.SelectConflictDeletedRowsCommand.Parameters.Add(new SqlParameter("@sync_last_received_anchor", SqlDbType.BigInt));
            this.SelectConflictDeletedRowsCommand.Parameters.Add(new SqlParameter("@id", SqlDbType.Int));
            this.SelectConflictUpdatedRowsCommand = new SqlCommand();
            // Returns the current server row for @id with its change context and version, for
            // comparing a conflicting client change against the server's copy.
            this.SelectConflictUpdatedRowsCommand.CommandText = "SELECT dbo.Events.[id], [PresenterId], [EventDate], [EventType], [City], [State], [Zip], CT.SYS_CHANGE_CONTEXT, CT.SYS_CHANGE_VERSION FROM dbo.Events JOIN CHANGETABLE(VERSION dbo.Events, ([id]), (@id)) CT  ON CT.[id] = dbo.Events.[id]";
            this.SelectConflictUpdatedRowsCommand.CommandType = CommandType.Text;
            this.SelectConflictUpdatedRowsCommand.Parameters.Add(new SqlParameter("@id", SqlDbType.Int));
            this.SelectIncrementalInsertsCommand = new SqlCommand();
            // With @sync_initialized = 0 (a first sync) the LEFT OUTER JOIN returns every row,
            // including rows with no change since the anchor, except those whose latest change
            // came from this client; that branch has no cleanup check. Otherwise only 'I' changes
            // created at or before the new anchor are returned. With last anchor 100 and new
            // anchor 120, a row created at 110 by another client is sent, and one created at 125
            // waits for the next sync.
            this.SelectIncrementalInsertsCommand.CommandText = "IF @sync_initialized = 0 SELECT dbo.Events.[id], [PresenterId], [EventDate], [EventType], [City], [State], [Zip] FROM dbo.Events LEFT OUTER JOIN CHANGETABLE(CHANGES dbo.Events, @sync_last_received_anchor) CT ON CT.[id] = dbo.Events.[id] WHERE (CT.SYS_CHANGE_CONTEXT IS NULL OR CT.SYS_CHANGE_CONTEXT <> @sync_client_id_binary) ELSE  BEGIN SELECT dbo.Events.[id], [PresenterId], [EventDate], [EventType], [City], [State], [Zip] FROM dbo.Events JOIN CHANGETABLE(CHANGES dbo.Events, @sync_last_received_anchor) CT ON CT.[id] = dbo.Events.[id] WHERE (CT.SYS_CHANGE_OPERATION = \'I\' AND CT.SYS_CHANGE_CREATION_VERSION  <= @sync_new_received_anchor AND (CT.SYS_CHANGE_CONTEXT IS NULL OR CT.SYS_CHANGE_CONTEXT <> @sync_client_id_binary)); IF CHANGE_TRACKING_MIN_VALID_VERSION(object_id(N\'dbo.Events\')) > @sync_last_received_anchor RAISERROR (N\'SQL Server Change Tracking has cleaned up tracking information for table \'\'%s\'\'. To recover from this error, the client must reinitialize its local database and try again\',16,3,N\'dbo.Events\')  END ";
            this.SelectIncrementalInsertsCommand.CommandType = CommandType.Text;
            // 0 selects the full-table branch of the query above.
            this.SelectIncrementalInsertsCommand.Parameters.Add(new SqlParameter("@sync_initialized", SqlDbType.Bit));
            this.SelectIncrementalInsertsCommand.Parameters.Add(new SqlParameter("@sync_last_received_anchor", SqlDbType.BigInt));
            this.SelectIncrementalInsertsCommand.Parameters.Add(new SqlParameter("@sync_client_id_binary", SqlDbType.VarBinary));
            this.SelectIncrementalInsertsCommand.Parameters.Add(new SqlParameter("@sync_new_received_anchor", SqlDbType.BigInt));
            this.SelectIncrementalDeletesCommand = new SqlCommand();
            // Runs only for an initialized client; on a first sync it returns nothing, since the
            // full-table insert query already delivers the current rows. Only ids are selected, as
            // a delete needs nothing else.
            this.SelectIncrementalDeletesCommand.CommandText = "IF @sync_initialized > 0  BEGIN SELECT CT.[id] FROM CHANGETABLE(CHANGES dbo.Events, @sync_last_received_anchor) CT WHERE (CT.SYS_CHANGE_OPERATION = \'D\' AND CT.SYS_CHANGE_VERSION <= @sync_new_received_anchor AND (CT.SYS_CHANGE_CONTEXT IS NULL OR CT.SYS_CHANGE_CONTEXT <> @sync_client_id_binary)); IF CHANGE_TRACKING_MIN_VALID_VERSION(object_id(N\'dbo.Events\')) > @sync_last_received_anchor RAISERROR (N\'SQL Server Change Tracking has cleaned up tracking information for table \'\'%s\'\'. To recover from this error, the client must reinitialize its local database and try again\',16,3,N\'dbo.Events\')  END ";
            this.SelectIncrementalDeletesCommand.CommandType = CommandType.Text;
            this.SelectIncrementalDeletesCommand.Parameters.Add(new SqlParameter("@sync_initialized", SqlDbType.Bit));
            this.SelectIncrementalDeletesCommand.Parameters.Add(new SqlParameter("@sync_last_received_anchor", SqlDbType.BigInt));
            this.SelectIncrementalDeletesCommand.Parameters.Add(new SqlParameter("@sync_new_received_anchor", SqlDbType.BigInt));
            this.SelectIncrementalDeletesCommand.Parameters.Add(new SqlParameter("@sync_client_id_binary", SqlDbType.VarBinary));
            this.SelectIncrementalUpdatesCommand = new SqlCommand();
            // Mirrors the delete query for 'U' changes. A row both inserted and updated since the
            // anchor is reported by CHANGETABLE(CHANGES) as 'I', so it is sent once, by the insert
            // query.
            this.SelectIncrementalUpdatesCommand.CommandText = "IF @sync_initialized > 0  BEGIN SELECT dbo.Events.[id], [PresenterId], [EventDate], [EventType], [City], [State], [Zip] FROM dbo.Events JOIN CHANGETABLE(CHANGES dbo.Events, @sync_last_received_anchor) CT ON CT.[id] = dbo.Events.[id] WHERE (CT.SYS_CHANGE_OPERATION = \'U\' AND CT.SYS_CHANGE_VERSION <= @sync_new_received_anchor AND (CT.SYS_CHANGE_CONTEXT IS NULL OR CT.SYS_CHANGE_CONTEXT <> @sync_client_id_binary)); IF CHANGE_TRACKING_MIN_VALID_VERSION(object_id(N\'dbo.Events\')) > @sync_last_received_anchor RAISERROR (N\'SQL Server Change Tracking has cleaned up tracking information for table \'\'%s\'\'. To recover from this error, the client must reinitialize its local database and try again\',16,3,N\'dbo.Events\')  END ";
            this.SelectIncrementalUpdatesCommand.CommandType = CommandType.Text;
            this.SelectIncrementalUpdatesCommand.Parameters.Add(new SqlParameter("@sync_initialized", SqlDbType.Bit));
            this.SelectIncrementalUpdatesCommand.Parameters.Add(new SqlParameter("@sync_last_received_anchor", SqlDbType.BigInt));
            this.SelectIncrementalUpdatesCommand.Parameters.Add(new SqlParameter("@sync_new_received_anchor", SqlDbType.BigInt));
            this.SelectIncrementalUpdatesCommand.Parameters.Add(new SqlParameter("@sync_client_id_binary", SqlDbType.VarBinary));
        }
        [DebuggerNonUserCode()]
        private void InitializeAdapterProperties()
        {
            // The sync runtime pairs this adapter with the client table of the same name, so this
            // string must match it.
            this.TableName = "Events";
        }
    }
}
