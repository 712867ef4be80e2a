#region Using Directives

using System;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using MobileEvtMgr.mySvc;
using Microsoft.Synchronization.Data;

#endregion

namespace MobileEvtMgr
{
    /// <summary>
    /// Events Collection View
    /// </summary>
    public partial class frmEvents : Form
    {
        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public frmEvents()
        {
            InitializeComponent();
        }

        #endregion

        #region Event Handling Events

        /// <summary>
        /// Form Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmEvents_Load(object sender, System.EventArgs e)
        {
            //Fill Events Table
            if (dsEventsUtil.DesignerUtil.IsRunTime())
                eventsTableAdapter.Fill(dsEvents.Events);
        }

        /// <summary>
        /// New Events Menu Item Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void newMenuItemMenuItem_Click(object sender, System.EventArgs e)
        {
            //Add a new row to the BindingSource
            eventsBindingSource.AddNew();
            // Mono's AddNew leaves Position where it was: move to the new row, the list's last.
            eventsBindingSource.MoveLast();

            //Create and show editing dialog
            EventsEditViewDialog editDialog = EventsEditViewDialog.Instance(eventsBindingSource);
            editDialog.ShowDialog();
        }

        /// <summary>
        /// Events DataGrid Double Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void eventsDataGrid_DoubleClick(object sender, System.EventArgs e)
        {
            //Show summary view
            EventsSummaryViewDialog summaryDialog = EventsSummaryViewDialog.Instance(eventsBindingSource);
            // The summary dialog opens on the row the shared binding source is positioned on.
            summaryDialog.ShowDialog();
        }

        private void syncMenuItem_Click(object sender, EventArgs e)
        {
            Sync();
        }

        #endregion

        private void Sync()
        {
            Cursor.Current = Cursors.WaitCursor;
            
            try
            {
                //To make sure any local changes that have not been saved are pushed up.

                eventsTableAdapter.Update(dsEvents.Events);

                //Synchronize the data

                myEventsSyncService proxy = new myEventsSyncService();
                proxy.Url = System.Configuration.ConfigurationManager.AppSettings["myEventsSyncServiceUrl"];

                // Wraps the web service client so the sync agent can reach the server as its
                // remote provider.
                ServerSyncProviderProxy serverProxy = new ServerSyncProviderProxy(proxy);

                myEventsSyncAgent syncAgent = new myEventsSyncAgent();

                syncAgent.RemoteProvider = serverProxy;
                // Bidirectional makes this one call both upload local Events changes and download
                // server changes.
                syncAgent.Events.SyncDirection = SyncDirection.Bidirectional;
                // Throws on failure, which skips the refill and the counts; the catch shows the
                // message instead.
                SyncStatistics stats = syncAgent.Synchronize();

                //To see rows that have been modified remotely

                eventsTableAdapter.Fill(dsEvents.Events);

                MessageBox.Show("Downloaded: "  + stats.TotalChangesDownloaded.ToString() + "\r\n" +
                                "Uploaded: "  + stats.TotalChangesUploaded.ToString() );

            
            }
            catch (Exception e)
            {
                // Reset before the message box so the error is not shown under a wait cursor,
                // since the reset below runs only after the box is dismissed.
                Cursor.Current = Cursors.Default;
                MessageBox.Show(e.Message);
            }

            // Reached on both success and failure because the catch does not rethrow.
            Cursor.Current = Cursors.Default;

        }
    }

}
