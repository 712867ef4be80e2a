/*
 * Exposes the server sync provider over WCF for a client's sync proxy. Each operation passes its
 * arguments unchanged to the one provider the service instance holds and returns that provider's
 * result. XmlSerializerFormat on every operation makes the sync types travel through the
 * XmlSerializer.
 */
using System.Data;
using System.ServiceModel;
using Microsoft.Synchronization.Data;

namespace EventSvcLib
{
    [ServiceContract]
    public interface ImyEventsSyncContract
    {
        [OperationContract]
        [XmlSerializerFormat]
        SyncContext ApplyChanges(SyncGroupMetadata groupMetadata, DataSet dataSet, SyncSession syncSession);

        [OperationContract]
        [XmlSerializerFormat]
        SyncContext GetChanges(SyncGroupMetadata groupMetadata, SyncSession syncSession);

        [OperationContract]
        [XmlSerializerFormat]
        SyncSchema GetSchema(string[] tableNames, SyncSession syncSession);

        [OperationContract]
        [XmlSerializerFormat]
        SyncServerInfo GetServerInfo(SyncSession syncSession);
    }

    // Hands each call of the sync contract to the server sync provider.
    public class myEventsSyncService : ImyEventsSyncContract
    {
        /// <summary>
        /// Each service instance builds its own provider, and with it a new connection. WCF's
        /// default instancing gives one instance per session, or one per call on bindings without
        /// sessions.
        /// </summary>
        private myEventsServerSyncProvider _serverSyncProvider = new myEventsServerSyncProvider();

        public SyncContext ApplyChanges(SyncGroupMetadata groupMetadata, DataSet dataSet, SyncSession syncSession)
        {
            return _serverSyncProvider.ApplyChanges(groupMetadata, dataSet, syncSession);
        }

        public SyncContext GetChanges(SyncGroupMetadata groupMetadata, SyncSession syncSession)
        {
            return _serverSyncProvider.GetChanges(groupMetadata, syncSession);
        }

        public SyncSchema GetSchema(string[] tableNames, SyncSession syncSession)
        {
            return _serverSyncProvider.GetSchema(tableNames, syncSession);
        }

        public SyncServerInfo GetServerInfo(SyncSession syncSession)
        {
            return _serverSyncProvider.GetServerInfo(syncSession);
        }
    }
}
