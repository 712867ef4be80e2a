/*
 * Sets up a sync agent whose local provider works on the MyEventsConnectionString database and
 * which syncs only the Events table. If that table already exists locally, its rows are uploaded
 * on the first sync. The remote provider is not set here.
 */
using System.Configuration;
using Microsoft.Synchronization;
using Microsoft.Synchronization.Data;
using Microsoft.Synchronization.Data.SqlServerCe;

namespace MobileEvtMgr
{
    /// <summary>
    /// Syncs the local database's Events table with the back end.
    /// </summary>
    public partial class myEventsSyncAgent : SyncAgent
    {
        private SyncTable _eventsSyncTable;

        public myEventsSyncAgent()
        {
            this.LocalProvider = new SqlCeClientSyncProvider(ConfigurationManager.ConnectionStrings["MyEventsConnectionString"].ConnectionString);
            this._eventsSyncTable = new SyncTable("Events");
            this._eventsSyncTable.CreationOption = TableCreationOption.UploadExistingOrCreateNewTable;
            this.Configuration.SyncTables.Add(this._eventsSyncTable);
        }

        /// <summary>
        /// Lets callers adjust the table's settings, such as its direction, before syncing.
        /// </summary>
        public SyncTable Events
        {
            get { return this._eventsSyncTable; }
        }
    }
}
