/*
 * Drives two sync clients, A and B, each with its own random ClientId, against myEventsSyncService
 * in a freshly started host, uploading with ApplyChanges and pulling with GetChanges. Metadata
 * builds the per-table anchor list that both calls take, Events builds a two-row table of inserts,
 * and Download pulls Events alone and returns the anchor to send on the next pull. The tests
 * follow edits, conflicts and deletes from one client to the other, and the writes the server must
 * refuse.
 */
using System;
using System.Data;
using System.Linq;
using Microsoft.Synchronization.Data;
using MobileEvtMgr.mySvc;
using Xunit;

namespace BackEnd.Tests
{
    public class SyncServiceTests
    {
        // Before the proxy below, which is the first made when this class runs first.
        private readonly object configurationSystem = Host.KeepConfiguration();
        /// <summary>
        /// The tests start their own Host before calling, so this URL only answers inside a using
        /// block.
        /// </summary>
        private readonly myEventsSyncService service = new myEventsSyncService { Url = "http://localhost:8731/myEventsSyncService/" };
        /// <summary>
        /// The server tells clients apart by ClientId, which is what lets a client's own uploads
        /// stay out of its downloads in the second test.
        /// </summary>
        private readonly SyncSession a = new SyncSession { ClientId = Guid.NewGuid() };
        private readonly SyncSession b = new SyncSession { ClientId = Guid.NewGuid() };

        /// <summary>
        /// Every named table gets the same anchor; null stands for a client that has received
        /// nothing, which the tests use for a full first pull, so Metadata(null, "Events",
        /// "Presenters") gives two entries, both null.
        /// </summary>
        internal static SyncGroupMetadata Metadata(long? anchor, params string[] tables)
        {
            SyncGroupMetadata metadata = new SyncGroupMetadata();
            foreach (string table in tables)
                metadata.TablesMetadata.Add(new SyncTableMetadata { TableName = table, LastReceivedAnchor = anchor });
            return metadata;
        }

        // Events 1 and 2, to be added.
        private static DataTable Events(DataSet dataSet)
        {
            // Columns go in the order that GetSchema is expected to report at the end of the first
            // test; the new rows stay Added, so ApplyChanges treats them as inserts.
            DataTable events = dataSet.Tables.Add("Events");
            events.Columns.Add("id", typeof(int));
            events.Columns.Add("PresenterId", typeof(int));
            events.Columns.Add("EventDate", typeof(DateTime));
            foreach (string column in new[] { "EventType", "City", "State", "Zip" })
                events.Columns.Add(column);
            events.Rows.Add(1, 7, new DateTime(2026, 5, 1), "Talk", "Leeds", "WY", "LS1");
            events.Rows.Add(2, 7, new DateTime(2026, 6, 1), "Walk", "York", "NY", "YO1");
            return events;
        }

        private DataTable Download(long? anchor, SyncSession session, out long newAnchor)
        {
            // Only Events is asked for, so Single finds exactly one anchor and throws if the
            // server sent none or several.
            SyncContext context = service.GetChanges(Metadata(anchor, "Events"), session);
            newAnchor = context.NewAnchors.TablesMetadata.Single().LastReceivedAnchor.Value;
            return context.DataSet.Tables["Events"];
        }

        [Fact]
        public void ChangesTravelFromOneClientToAnother()
        {
            using (new Host())
            {
                DataSet upload = new DataSet();
                DataTable events = Events(upload);
                DataTable presenters = upload.Tables.Add("Presenters");
                foreach (string column in new[] { "PresenterID", "PresenterName", "Title", "ImageURL", "District", "Phone" })
                    presenters.Columns.Add(column, column == "PresenterID" ? typeof(int) : typeof(string));
                presenters.Rows.Add(7, "Ann", "Dr", null, "North", "555");
                // Two events plus one presenter, all Added, make 3 applied changes; presenter 7 is
                // the one both events point to.
                Assert.Equal(3, service.ApplyChanges(Metadata(null, "Events", "Presenters"), upload, a).ChangesApplied);

                SyncContext first = service.GetChanges(Metadata(null, "Events", "Presenters"), b);
                // B has no anchor, so it is expected to get every row, in id order and marked
                // Added.
                Assert.Equal(new[] { 1, 2 }, first.DataSet.Tables["Events"].Rows.Cast<DataRow>().Select(row => (int)row["id"]));
                Assert.Equal("Ann", Assert.Single(first.DataSet.Tables["Presenters"].Rows.Cast<DataRow>())["PresenterName"]);
                Assert.All(first.DataSet.Tables["Events"].Rows.Cast<DataRow>(), row => Assert.Equal(DataRowState.Added, row.RowState));
                long anchorB = first.NewAnchors.TablesMetadata[0].LastReceivedAnchor.Value;

                // Turns the inserts Unchanged so only the City edit below is sent, giving 1
                // applied instead of the two inserts again.
                upload.AcceptChanges();
                events.Rows[0]["City"] = "Hull";
                Assert.Equal(1, service.ApplyChanges(Metadata(null, "Events"), upload, a).ChangesApplied);
                // From anchorB, B gets only the edited row; anchorB2 marks the point after this
                // pull.
                DataRow update = Assert.Single(Download(anchorB, b, out long anchorB2).Rows.Cast<DataRow>());
                Assert.Equal(DataRowState.Modified, update.RowState);
                Assert.Equal("Hull", update["City"]);

                // B's edit of the row from its older anchor is a conflict: the server keeps A's.
                DataTable stale = first.DataSet.Tables["Events"];
                // B's copy becomes Unchanged so Bath is its only change, sent from anchorB, which
                // is older than A's Hull edit.
                first.DataSet.AcceptChanges();
                stale.Rows[0]["City"] = "Bath";
                SyncContext conflict = service.ApplyChanges(Metadata(anchorB, "Events"), first.DataSet, b);
                Assert.Equal(1, conflict.ChangesFailed);
                Assert.Equal(0, conflict.ChangesApplied);
                // A brand-new client with no anchor reads the server's current row, showing Bath
                // was not written.
                Assert.Equal("Hull", Download(null, new SyncSession { ClientId = Guid.NewGuid() }, out _).Select("id = 1")[0]["City"]);

                upload.AcceptChanges();
                // Delete on an Unchanged row keeps it in Deleted state instead of removing it, so
                // the next ApplyChanges still sends it.
                events.Rows[1].Delete();
                Assert.Equal(1, service.ApplyChanges(Metadata(null, "Events"), upload, a).ChangesApplied);
                DataRow deleted = Assert.Single(Download(anchorB2, b, out _).Rows.Cast<DataRow>());
                Assert.Equal(DataRowState.Deleted, deleted.RowState);
                // A deleted row's current values cannot be read, so the key comes from its
                // Original version.
                Assert.Equal(2, deleted["id", DataRowVersion.Original]);

                DataTable schema = service.GetSchema(new[] { "Events" }, b).SchemaDataSet.Tables["Events"];
                Assert.Equal(new[] { "id", "PresenterId", "EventDate", "EventType", "City", "State", "Zip" }, schema.Columns.Cast<DataColumn>().Select(column => column.ColumnName));
                Assert.Equal("id", Assert.Single(schema.PrimaryKey).ColumnName);
                Assert.Equal(new[] { "Events", "Presenters" }, service.GetServerInfo(b).TableNames);
            }
        }
    
        [Fact]
        public void WritesFollowTheChangeTrackingRules()
        {
            using (new Host())
            {
                DataSet upload = new DataSet();
                DataTable events = Events(upload);
                // A inserts both events, then B takes its first anchor after them.
                service.ApplyChanges(Metadata(null, "Events"), upload, a);
                Download(null, b, out long anchorB);

                // A key the server holds cannot be inserted again.
                Assert.Equal(2, service.ApplyChanges(Metadata(null, "Events"), upload, b).ChangesFailed);

                // A changes both rows after B's anchor: B may no longer delete them, A still may
                // change them from no anchor at all, and neither comes back to A.
                upload.AcceptChanges();
                events.Rows[0]["City"] = "Hull";
                events.Rows[1]["City"] = "Bath";
                Assert.Equal(2, service.ApplyChanges(Metadata(null, "Events"), upload, a).ChangesApplied);
                // Copy keeps the Modified states; AcceptChanges clears them so deleting row 0 is
                // the only change B sends, from the now stale anchorB.
                DataSet delete = upload.Copy();
                delete.AcceptChanges();
                delete.Tables[0].Rows[0].Delete();
                Assert.Equal(1, service.ApplyChanges(Metadata(anchorB, "Events"), delete, b).ChangesFailed);
                upload.AcceptChanges();
                events.Rows[0]["City"] = "Ely";
                Assert.Equal(1, service.ApplyChanges(Metadata(null, "Events"), upload, a).ChangesApplied);
                Assert.Empty(Download(anchorB, a, out _).Rows);
                // B sees the latest values: row 1 changed twice, so only Ely shows, while row 2
                // keeps Bath.
                Assert.Equal(new[] { "Ely", "Bath" }, Download(anchorB, b, out _).Rows.Cast<DataRow>().Select(row => row["City"]));
            }
        }
    }
}
