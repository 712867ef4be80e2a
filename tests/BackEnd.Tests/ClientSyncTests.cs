/*
 * Runs the client's bidirectional sync for two clients, each a folder holding its own copy of the
 * shipped database, and checks what moves between them through the back end. The AppDomain's
 * DataDirectory decides which copy is used: As sets it, and every load, save and sync that follows
 * opens its connection on that client's file, so each helper calls As first. Synced checks the
 * download and upload counts of one sync, and Dispose clears the setting so later tests fall back
 * to the application folder.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using Microsoft.Synchronization.Data;
using MobileEvtMgr;
using MobileEvtMgr.mySvc;
using Xunit;

namespace BackEnd.Tests
{
    public class ClientSyncTests : IDisposable
    {
        /// <summary>
        /// Both folders are made when the test class is constructed, so each test starts with two
        /// untouched copies and shares no database with any other test.
        /// </summary>
        private readonly string clientA = ClientTests.NewClientFolder();
        private readonly string clientB = ClientTests.NewClientFolder();

        public void Dispose()
        {
            AppDomain.CurrentDomain.SetData("DataDirectory", null);
        }

        private static void As(string client)
        {
            AppDomain.CurrentDomain.SetData("DataDirectory", client);
        }

        // The sync of frmEvents.Sync, through the agent, the provider proxy and the SOAP proxy.
        private static SyncStatistics Sync(string client)
        {
            As(client);
            myEventsSyncService proxy = new myEventsSyncService();
            proxy.Url = ConfigurationManager.AppSettings["myEventsSyncServiceUrl"];
            myEventsSyncAgent syncAgent = new myEventsSyncAgent();
            syncAgent.RemoteProvider = new ServerSyncProviderProxy(proxy);
            syncAgent.Events.SyncDirection = SyncDirection.Bidirectional;
            return syncAgent.Synchronize();
        }

        private static void Synced(string client, int downloaded, int uploaded)
        {
            SyncStatistics statistics = Sync(client);
            Assert.Equal(new[] { downloaded, uploaded }, new[] { statistics.TotalChangesDownloaded, statistics.TotalChangesUploaded });
        }

        private static dsEvents.EventsDataTable Events(string client)
        {
            As(client);
            return ClientTests.Load();
        }

        private static void Add(string client, params int[] ids)
        {
            dsEvents.EventsDataTable events = Events(client);
            foreach (int id in ids)
                events.Rows.Add(id, 1, new DateTime(2026, 7, id), "Talk", "City " + id, "WY", "LS" + id);
            ClientTests.Save(events);
        }

        private static void Edit(string client, int id, string city)
        {
            dsEvents.EventsDataTable events = Events(client);
            // Find looks the row up by the table's key; an id that is not there gives null and the
            // assignment throws.
            events.Rows.Find(id)["City"] = city;
            ClientTests.Save(events);
        }

        [Fact]
        public void EventsTravelBetweenTwoClientsThroughTheBackEnd()
        {
            using (new Host())
            {
                Add(clientA, 1, 2);
                Synced(clientA, 0, 2);
                Synced(clientB, 2, 0);
                Assert.Equal(new[] { 1, 2 }, Events(clientB).Rows.Cast<DataRow>().Select(row => (int)row["id"]));
                Edit(clientB, 2, "Hull");
                Synced(clientB, 0, 1);
                Synced(clientA, 1, 0);
                Assert.Equal("Hull", Events(clientA).Rows.Find(2)["City"]);
            }
        }

        [Fact]
        public void FailedSyncMarksNothingThenLocalChangesAreTrackedAcrossSyncs()
        {
            Add(clientA, 1, 2, 3);
            // No Host runs here, so the sync throws; the first successful sync below still uploads
            // all three rows, which shows that the failure marked none of them as sent.
            Assert.ThrowsAny<Exception>(() => Sync(clientA));
            using (new Host())
            {
                // Still the first sync: the rows the table held go up.
                Synced(clientA, 0, 3);
                Synced(clientB, 3, 0);
                // Changes applied from the server are not tracked as local ones.
                Synced(clientB, 0, 0);

                Add(clientA, 4);
                Edit(clientA, 1, "Hull");
                dsEvents.EventsDataTable events = Events(clientA);
                events.Rows.Find(2).Delete();
                events.Rows.Find(4)["City"] = "York";
                ClientTests.Save(events);
                // Three changes go up: row 4 as one insert that already carries York, the update
                // of row 1 and the delete of row 2.
                Synced(clientA, 0, 3);
                Synced(clientB, 3, 0);
                Assert.Equal(new[] { "Hull", "City 3", "York" }, Events(clientB).Rows.Cast<DataRow>().OrderBy(row => row["id"]).Select(row => row["City"]));
            }
        }
    }
}
