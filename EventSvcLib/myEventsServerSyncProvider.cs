/*
 * Points the provider at the SQL Server database of the ServerConnectionString connection and
 * registers the two adapters. Each sync's new anchor is read from an output parameter.
 */
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using Microsoft.Synchronization.Data.Server;

namespace EventSvcLib
{
    // The server sync provider: the Events database, its change-tracking anchor and both adapters.
    public class myEventsServerSyncProvider : DbServerSyncProvider
    {
        public myEventsServerSyncProvider()
        {
            this.Connection = new SqlConnection(ConfigurationManager.ConnectionStrings["ServerConnectionString"].ConnectionString);
            // The anchor is the database's current change tracking version, so change tracking has
            // to be enabled on that database for the anchor to be set.
            SqlCommand selectNewAnchorCommand = new SqlCommand("SELECT @sync_new_received_anchor = CHANGE_TRACKING_CURRENT_VERSION()", (SqlConnection)this.Connection);
            SqlParameter newAnchorParameter = new SqlParameter("@sync_new_received_anchor", SqlDbType.BigInt);
            newAnchorParameter.Direction = ParameterDirection.Output;
            selectNewAnchorCommand.Parameters.Add(newAnchorParameter);
            this.SelectNewAnchorCommand = selectNewAnchorCommand;
            this.SyncAdapters.Add(new EventsSyncAdapter());
            this.SyncAdapters.Add(new PresentersSyncAdapter());
        }
    }
}
