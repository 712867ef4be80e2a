// Replacement for the sync framework's common types (Microsoft.Synchronization.Data), which no
// registry serves: the session, metadata and answers that cross the wire between the back end's
// sync service and the client's SOAP proxy, plain classes that XmlSerializer writes the same on
// both ends, and the directions and options that the client's sync tables take.
using System;
using System.Collections.Generic;
using System.Data;

namespace Microsoft.Synchronization.Data
{
    public enum SyncDirection
    {
        Bidirectional,
        DownloadOnly,
        UploadOnly
    }

    public enum TableCreationOption
    {
        UseExistingTableOrFail,
        UploadExistingOrCreateNewTable
    }

    public class SyncSession
    {
        public Guid ClientId { get; set; }
    }

    public class SyncTableMetadata
    {
        public string TableName { get; set; }

        // Null until the client has received the table once.
        public long? LastReceivedAnchor { get; set; }
    }

    public class SyncGroupMetadata
    {
        public List<SyncTableMetadata> TablesMetadata { get; set; } = new List<SyncTableMetadata>();
    }

    public class SyncContext
    {
        // The changes: rows Added, Modified and Deleted, a table each.
        public DataSet DataSet { get; set; }

        // Each table's new anchor, to be sent as its last received anchor next time.
        public SyncGroupMetadata NewAnchors { get; set; } = new SyncGroupMetadata();

        public int ChangesApplied { get; set; }
        public int ChangesFailed { get; set; }
    }

    public class SyncSchema
    {
        public DataSet SchemaDataSet { get; set; }
    }

    public class SyncServerInfo
    {
        public List<string> TableNames { get; set; } = new List<string>();
    }

    public class SyncStatistics
    {
        public int TotalChangesDownloaded { get; set; }
        public int TotalChangesUploaded { get; set; }
    }

    // What a sync agent asks of the server side, in process or through a proxy.
    public abstract class ServerSyncProvider
    {
        public abstract SyncContext ApplyChanges(SyncGroupMetadata groupMetadata, DataSet dataSet, SyncSession syncSession);
        public abstract SyncContext GetChanges(SyncGroupMetadata groupMetadata, SyncSession syncSession);
    }
}
