namespace MobileEvtMgr
{
    /// <summary>
    /// Typed DataSet of the local database's Events table.
    /// </summary>
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class dsEvents : System.Data.DataSet
    {
        private EventsDataTable tableEvents;

        public dsEvents()
        {
            this.BeginInit();
            this.DataSetName = "dsEvents";
            this.tableEvents = new EventsDataTable();
            base.Tables.Add(this.tableEvents);
            this.EndInit();
        }

        public new EventsDataTable Events
        {
            get { return this.tableEvents; }
        }

        public partial class EventsDataTable : System.Data.DataTable
        {
            public EventsDataTable()
            {
                this.TableName = "Events";
                System.Data.DataColumn columnid = new System.Data.DataColumn("id", typeof(int));
                columnid.AllowDBNull = false;
                this.Columns.Add(columnid);
                this.Columns.Add(new System.Data.DataColumn("PresenterId", typeof(int)));
                this.Columns.Add(new System.Data.DataColumn("EventDate", typeof(System.DateTime)));
                this.Columns.Add(new System.Data.DataColumn("EventType", typeof(string)));
                this.Columns.Add(new System.Data.DataColumn("City", typeof(string)));
                this.Columns.Add(new System.Data.DataColumn("State", typeof(string)));
                this.Columns.Add(new System.Data.DataColumn("Zip", typeof(string)));
                this.PrimaryKey = new System.Data.DataColumn[] { columnid };
            }
        }
    }
}

namespace MobileEvtMgr.dsEventsTableAdapters
{
    /// <summary>
    /// Fills and saves the Events table of the local database.
    /// </summary>
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EventsTableAdapter : System.ComponentModel.Component
    {
        private System.Data.SqlServerCe.SqlCeDataAdapter _adapter;
        private System.Data.SqlServerCe.SqlCeConnection _connection;
        private bool _clearBeforeFill;

        public bool ClearBeforeFill
        {
            get { return this._clearBeforeFill; }
            set { this._clearBeforeFill = value; }
        }

        private System.Data.SqlServerCe.SqlCeDataAdapter Adapter
        {
            get
            {
                if ((this._adapter == null))
                {
                    this.InitAdapter();
                }
                return this._adapter;
            }
        }

        private void InitAdapter()
        {
            this._connection = new System.Data.SqlServerCe.SqlCeConnection(System.Configuration.ConfigurationManager.ConnectionStrings["MyEventsConnectionString"].ConnectionString);
            this._adapter = new System.Data.SqlServerCe.SqlCeDataAdapter();
            this._adapter.SelectCommand = new System.Data.SqlServerCe.SqlCeCommand("SELECT [id], [PresenterId], [EventDate], [EventType], [City], [State], [Zip] FROM [Events]", this._connection);
            this._adapter.DeleteCommand = new System.Data.SqlServerCe.SqlCeCommand("DELETE FROM [Events] WHERE ([id] = @p1)", this._connection);
            this._adapter.DeleteCommand.Parameters.Add(new System.Data.SqlServerCe.SqlCeParameter("@p1", System.Data.SqlDbType.Int, 0, "id"));
            this._adapter.InsertCommand = new System.Data.SqlServerCe.SqlCeCommand("INSERT INTO [Events] ([id], [PresenterId], [EventDate], [EventType], [City], [State], [Zip]) VALUES (@p1, @p2, @p3, @p4, @p5, @p6, @p7)", this._connection);
            this._adapter.UpdateCommand = new System.Data.SqlServerCe.SqlCeCommand("UPDATE [Events] SET [id] = @p1, [PresenterId] = @p2, [EventDate] = @p3, [EventType] = @p4, [City] = @p5, [State] = @p6, [Zip] = @p7 WHERE ([id] = @p8)", this._connection);
            foreach (System.Data.SqlServerCe.SqlCeCommand command in new System.Data.SqlServerCe.SqlCeCommand[] { this._adapter.InsertCommand, this._adapter.UpdateCommand })
            {
                command.Parameters.Add(new System.Data.SqlServerCe.SqlCeParameter("@p1", System.Data.SqlDbType.Int, 0, "id"));
                command.Parameters.Add(new System.Data.SqlServerCe.SqlCeParameter("@p2", System.Data.SqlDbType.Int, 0, "PresenterId"));
                command.Parameters.Add(new System.Data.SqlServerCe.SqlCeParameter("@p3", System.Data.SqlDbType.DateTime, 0, "EventDate"));
                command.Parameters.Add(new System.Data.SqlServerCe.SqlCeParameter("@p4", System.Data.SqlDbType.NVarChar, 50, "EventType"));
                command.Parameters.Add(new System.Data.SqlServerCe.SqlCeParameter("@p5", System.Data.SqlDbType.NVarChar, 50, "City"));
                command.Parameters.Add(new System.Data.SqlServerCe.SqlCeParameter("@p6", System.Data.SqlDbType.NChar, 2, "State"));
                command.Parameters.Add(new System.Data.SqlServerCe.SqlCeParameter("@p7", System.Data.SqlDbType.NChar, 10, "Zip"));
            }
            System.Data.SqlServerCe.SqlCeParameter originalId = new System.Data.SqlServerCe.SqlCeParameter("@p8", System.Data.SqlDbType.Int, 0, "id");
            originalId.SourceVersion = System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(originalId);
        }

        public virtual int Fill(dsEvents.EventsDataTable dataTable)
        {
            if ((this.ClearBeforeFill == true))
            {
                dataTable.Clear();
            }
            return this.Adapter.Fill(dataTable);
        }

        public virtual int Update(dsEvents.EventsDataTable dataTable)
        {
            return this.Adapter.Update(dataTable);
        }
    }
}

namespace MobileEvtMgr.dsEventsUtil
{
    internal class DesignerUtil
    {
        // False while the forms are drawn in the designer, true when the program runs.
        public static bool IsRunTime()
        {
            return (System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Runtime);
        }
    }
}
