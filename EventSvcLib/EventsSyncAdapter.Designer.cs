namespace EventSvcLib {
    public class EventsSyncAdapter : Microsoft.Synchronization.Data.Server.SyncAdapter {
        public EventsSyncAdapter() {
            InitializeCommands();
            InitializeAdapterProperties();
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        private void InitializeCommands() {
            base.InsertCommand = new System.Data.SqlClient.SqlCommand();
            base.InsertCommand.CommandText = ";WITH CHANGE_TRACKING_CONTEXT (@sync_client_id_binary) INSERT INTO dbo.Events ([EventId], [EventName], [PresenterId], [EventDate], [EventType], [City], [State], [Zip]) VALUES (@EventId, @EventName, @PresenterId, @EventDate, @EventType, @City, @State, @Zip) SET @sync_row_count = @@rowcount; IF CHANGE_TRACKING_MIN_VALID_VERSION(object_id(N\'dbo.Events\')) > @sync_last_received_anchor RAISERROR (N\'SQL Server Change Tracking has cleaned up tracking information for table \'\'%s\'\'. To recover from this error, the client must reinitialize its local database and try again\',16,3,N\'dbo.Events\') ";
            base.InsertCommand.CommandType = System.Data.CommandType.Text;
            base.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@sync_client_id_binary", System.Data.SqlDbType.VarBinary));
            base.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@EventId", System.Data.SqlDbType.Int));
            base.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@EventName", System.Data.SqlDbType.NVarChar));
            base.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PresenterId", System.Data.SqlDbType.Int));
            base.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@EventDate", System.Data.SqlDbType.DateTime));
            base.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@EventType", System.Data.SqlDbType.NVarChar));
            base.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@City", System.Data.SqlDbType.NVarChar));
            base.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@State", System.Data.SqlDbType.Char));
            base.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Zip", System.Data.SqlDbType.Char));
            System.Data.SqlClient.SqlParameter sqlParameter1 = new System.Data.SqlClient.SqlParameter("@sync_row_count", System.Data.SqlDbType.Int);
            sqlParameter1.Direction = System.Data.ParameterDirection.Output;
            base.InsertCommand.Parameters.Add(sqlParameter1);
            base.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@sync_last_received_anchor", System.Data.SqlDbType.BigInt));
            base.DeleteCommand = new System.Data.SqlClient.SqlCommand();
            base.DeleteCommand.CommandText = ";WITH CHANGE_TRACKING_CONTEXT (@sync_client_id_binary) DELETE dbo.Events FROM dbo.Events JOIN CHANGETABLE(VERSION dbo.Events, ([EventId]), (@EventId)) CT  ON CT.[EventId] = dbo.Events.[EventId] WHERE (@sync_force_write = 1 OR CT.SYS_CHANGE_VERSION IS NULL OR CT.SYS_CHANGE_VERSION <= @sync_last_received_anchor OR (CT.SYS_CHANGE_CONTEXT IS NOT NULL AND CT.SYS_CHANGE_CONTEXT = @sync_client_id_binary)) SET @sync_row_count = @@rowcount; IF CHANGE_TRACKING_MIN_VALID_VERSION(object_id(N\'dbo.Events\')) > @sync_last_received_anchor RAISERROR (N\'SQL Server Change Tracking has cleaned up tracking information for table \'\'%s\'\'. To recover from this error, the client must reinitialize its local database and try again\',16,3,N\'dbo.Events\') ";
            base.DeleteCommand.CommandType = System.Data.CommandType.Text;
            base.DeleteCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@sync_client_id_binary", System.Data.SqlDbType.VarBinary));
            base.DeleteCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@EventId", System.Data.SqlDbType.Int));
            base.DeleteCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@sync_force_write", System.Data.SqlDbType.Bit));
            base.DeleteCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@sync_last_received_anchor", System.Data.SqlDbType.BigInt));
            System.Data.SqlClient.SqlParameter sqlParameter2 = new System.Data.SqlClient.SqlParameter("@sync_row_count", System.Data.SqlDbType.Int);
            sqlParameter2.Direction = System.Data.ParameterDirection.Output;
            base.DeleteCommand.Parameters.Add(sqlParameter2);
            base.UpdateCommand = new System.Data.SqlClient.SqlCommand();
            base.UpdateCommand.CommandText = ";WITH CHANGE_TRACKING_CONTEXT (@sync_client_id_binary) UPDATE dbo.Events SET [EventName] = @EventName, [PresenterId] = @PresenterId, [EventDate] = @EventDate, [EventType] = @EventType, [City] = @City, [State] = @State, [Zip] = @Zip FROM dbo.Events  JOIN CHANGETABLE(VERSION dbo.Events, ([EventId]), (@EventId)) CT  ON CT.[EventId] = dbo.Events.[EventId] WHERE (@sync_force_write = 1 OR CT.SYS_CHANGE_VERSION IS NULL OR CT.SYS_CHANGE_VERSION <= @sync_last_received_anchor OR (CT.SYS_CHANGE_CONTEXT IS NOT NULL AND CT.SYS_CHANGE_CONTEXT = @sync_client_id_binary)) SET @sync_row_count = @@rowcount; IF CHANGE_TRACKING_MIN_VALID_VERSION(object_id(N\'dbo.Events\')) > @sync_last_received_anchor RAISERROR (N\'SQL Server Change Tracking has cleaned up tracking information for table \'\'%s\'\'. To recover from this error, the client must reinitialize its local database and try again\',16,3,N\'dbo.Events\') ";
            base.UpdateCommand.CommandType = System.Data.CommandType.Text;
            base.UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@EventName", System.Data.SqlDbType.NVarChar));
            base.UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PresenterId", System.Data.SqlDbType.Int));
            base.UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@EventDate", System.Data.SqlDbType.DateTime));
            base.UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@EventType", System.Data.SqlDbType.NVarChar));
            base.UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@City", System.Data.SqlDbType.NVarChar));
            base.UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@State", System.Data.SqlDbType.Char));
            base.UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Zip", System.Data.SqlDbType.Char));
            base.UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@EventId", System.Data.SqlDbType.Int));
            base.UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@sync_force_write", System.Data.SqlDbType.Bit));
            base.UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@sync_last_received_anchor", System.Data.SqlDbType.BigInt));
            base.UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@sync_client_id_binary", System.Data.SqlDbType.VarBinary));
            System.Data.SqlClient.SqlParameter sqlParameter3 = new System.Data.SqlClient.SqlParameter("@sync_row_count", System.Data.SqlDbType.Int);
            sqlParameter3.Direction = System.Data.ParameterDirection.Output;
            base.UpdateCommand.Parameters.Add(sqlParameter3);
            base.SelectConflictDeletedRowsCommand = new System.Data.SqlClient.SqlCommand();
            base.SelectConflictDeletedRowsCommand.CommandText = "SELECT CT.[EventId], CT.SYS_CHANGE_CONTEXT, CT.SYS_CHANGE_VERSION FROM CHANGETABLE(CHANGES dbo.Events, @sync_last_received_anchor) CT WHERE (CT.[EventId] = @EventId AND CT.SYS_CHANGE_OPERATION = \'D\')";
            base.SelectConflictDeletedRowsCommand.CommandType = System.Data.CommandType.Text;
            base.SelectConflictDeletedRowsCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@sync_last_received_anchor", System.Data.SqlDbType.BigInt));
            base.SelectConflictDeletedRowsCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@EventId", System.Data.SqlDbType.Int));
            base.SelectConflictUpdatedRowsCommand = new System.Data.SqlClient.SqlCommand();
            base.SelectConflictUpdatedRowsCommand.CommandText = "SELECT dbo.Events.[EventId], [EventName], [PresenterId], [EventDate], [EventType], [City], [State], [Zip], CT.SYS_CHANGE_CONTEXT, CT.SYS_CHANGE_VERSION FROM dbo.Events JOIN CHANGETABLE(VERSION dbo.Events, ([EventId]), (@EventId)) CT  ON CT.[EventId] = dbo.Events.[EventId]";
            base.SelectConflictUpdatedRowsCommand.CommandType = System.Data.CommandType.Text;
            base.SelectConflictUpdatedRowsCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@EventId", System.Data.SqlDbType.Int));
            base.SelectIncrementalInsertsCommand = new System.Data.SqlClient.SqlCommand();
            base.SelectIncrementalInsertsCommand.CommandText = "IF @sync_initialized = 0 SELECT dbo.Events.[EventId], [EventName], [PresenterId], [EventDate], [EventType], [City], [State], [Zip] FROM dbo.Events LEFT OUTER JOIN CHANGETABLE(CHANGES dbo.Events, @sync_last_received_anchor) CT ON CT.[EventId] = dbo.Events.[EventId] WHERE (CT.SYS_CHANGE_CONTEXT IS NULL OR CT.SYS_CHANGE_CONTEXT <> @sync_client_id_binary) ELSE  BEGIN SELECT dbo.Events.[EventId], [EventName], [PresenterId], [EventDate], [EventType], [City], [State], [Zip] FROM dbo.Events JOIN CHANGETABLE(CHANGES dbo.Events, @sync_last_received_anchor) CT ON CT.[EventId] = dbo.Events.[EventId] WHERE (CT.SYS_CHANGE_OPERATION = \'I\' AND CT.SYS_CHANGE_CREATION_VERSION  <= @sync_new_received_anchor AND (CT.SYS_CHANGE_CONTEXT IS NULL OR CT.SYS_CHANGE_CONTEXT <> @sync_client_id_binary)); IF CHANGE_TRACKING_MIN_VALID_VERSION(object_id(N\'dbo.Events\')) > @sync_last_received_anchor RAISERROR (N\'SQL Server Change Tracking has cleaned up tracking information for table \'\'%s\'\'. To recover from this error, the client must reinitialize its local database and try again\',16,3,N\'dbo.Events\')  END ";
            base.SelectIncrementalInsertsCommand.CommandType = System.Data.CommandType.Text;
            base.SelectIncrementalInsertsCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@sync_initialized", System.Data.SqlDbType.Bit));
            base.SelectIncrementalInsertsCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@sync_last_received_anchor", System.Data.SqlDbType.BigInt));
            base.SelectIncrementalInsertsCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@sync_client_id_binary", System.Data.SqlDbType.VarBinary));
            base.SelectIncrementalInsertsCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@sync_new_received_anchor", System.Data.SqlDbType.BigInt));
            base.SelectIncrementalDeletesCommand = new System.Data.SqlClient.SqlCommand();
            base.SelectIncrementalDeletesCommand.CommandText = "IF @sync_initialized > 0  BEGIN SELECT CT.[EventId] FROM CHANGETABLE(CHANGES dbo.Events, @sync_last_received_anchor) CT WHERE (CT.SYS_CHANGE_OPERATION = \'D\' AND CT.SYS_CHANGE_VERSION <= @sync_new_received_anchor AND (CT.SYS_CHANGE_CONTEXT IS NULL OR CT.SYS_CHANGE_CONTEXT <> @sync_client_id_binary)); IF CHANGE_TRACKING_MIN_VALID_VERSION(object_id(N\'dbo.Events\')) > @sync_last_received_anchor RAISERROR (N\'SQL Server Change Tracking has cleaned up tracking information for table \'\'%s\'\'. To recover from this error, the client must reinitialize its local database and try again\',16,3,N\'dbo.Events\')  END ";
            base.SelectIncrementalDeletesCommand.CommandType = System.Data.CommandType.Text;
            base.SelectIncrementalDeletesCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@sync_initialized", System.Data.SqlDbType.Bit));
            base.SelectIncrementalDeletesCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@sync_last_received_anchor", System.Data.SqlDbType.BigInt));
            base.SelectIncrementalDeletesCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@sync_new_received_anchor", System.Data.SqlDbType.BigInt));
            base.SelectIncrementalDeletesCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@sync_client_id_binary", System.Data.SqlDbType.VarBinary));
            base.SelectIncrementalUpdatesCommand = new System.Data.SqlClient.SqlCommand();
            base.SelectIncrementalUpdatesCommand.CommandText = "IF @sync_initialized > 0  BEGIN SELECT dbo.Events.[EventId], [EventName], [PresenterId], [EventDate], [EventType], [City], [State], [Zip] FROM dbo.Events JOIN CHANGETABLE(CHANGES dbo.Events, @sync_last_received_anchor) CT ON CT.[EventId] = dbo.Events.[EventId] WHERE (CT.SYS_CHANGE_OPERATION = \'U\' AND CT.SYS_CHANGE_VERSION <= @sync_new_received_anchor AND (CT.SYS_CHANGE_CONTEXT IS NULL OR CT.SYS_CHANGE_CONTEXT <> @sync_client_id_binary)); IF CHANGE_TRACKING_MIN_VALID_VERSION(object_id(N\'dbo.Events\')) > @sync_last_received_anchor RAISERROR (N\'SQL Server Change Tracking has cleaned up tracking information for table \'\'%s\'\'. To recover from this error, the client must reinitialize its local database and try again\',16,3,N\'dbo.Events\')  END ";
            base.SelectIncrementalUpdatesCommand.CommandType = System.Data.CommandType.Text;
            base.SelectIncrementalUpdatesCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@sync_initialized", System.Data.SqlDbType.Bit));
            base.SelectIncrementalUpdatesCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@sync_last_received_anchor", System.Data.SqlDbType.BigInt));
            base.SelectIncrementalUpdatesCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@sync_new_received_anchor", System.Data.SqlDbType.BigInt));
            base.SelectIncrementalUpdatesCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@sync_client_id_binary", System.Data.SqlDbType.VarBinary));
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        private void InitializeAdapterProperties() {
            base.TableName = "Events";
        }
    }
}
