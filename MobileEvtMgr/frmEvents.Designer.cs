namespace MobileEvtMgr
{
    partial class frmEvents
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MainMenu mainMenu1;
        private dsEvents dsEvents;
        private System.Windows.Forms.BindingSource eventsBindingSource;
        private MobileEvtMgr.dsEventsTableAdapters.EventsTableAdapter eventsTableAdapter;
        private System.Windows.Forms.DataGrid eventsDataGrid;
        private System.Windows.Forms.DataGridTableStyle eventsTableStyleDataGridTableStyle;
        private System.Windows.Forms.MenuItem newMenuItemMenuItem;
        private System.Windows.Forms.MenuItem syncMenuItem;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.dsEvents = new dsEvents();
            this.eventsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.eventsTableAdapter = new MobileEvtMgr.dsEventsTableAdapters.EventsTableAdapter();
            this.eventsDataGrid = new System.Windows.Forms.DataGrid();
            this.eventsTableStyleDataGridTableStyle = new System.Windows.Forms.DataGridTableStyle();
            this.newMenuItemMenuItem = new System.Windows.Forms.MenuItem();
            this.syncMenuItem = new System.Windows.Forms.MenuItem();
            System.Windows.Forms.DataGridTextBoxColumn idDataGridColumnStyleDataGridTextBoxColumn = new System.Windows.Forms.DataGridTextBoxColumn();
            System.Windows.Forms.DataGridTextBoxColumn presenterIdDataGridColumnStyleDataGridTextBoxColumn = new System.Windows.Forms.DataGridTextBoxColumn();
            System.Windows.Forms.DataGridTextBoxColumn eventDateDataGridColumnStyleDataGridTextBoxColumn = new System.Windows.Forms.DataGridTextBoxColumn();
            System.Windows.Forms.DataGridTextBoxColumn eventTypeDataGridColumnStyleDataGridTextBoxColumn = new System.Windows.Forms.DataGridTextBoxColumn();
            System.Windows.Forms.DataGridTextBoxColumn cityDataGridColumnStyleDataGridTextBoxColumn = new System.Windows.Forms.DataGridTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dsEvents)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventsBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.newMenuItemMenuItem);
            this.mainMenu1.MenuItems.Add(this.syncMenuItem);
            // 
            // dsEvents
            // 
            this.dsEvents.DataSetName = "dsEvents";
            this.dsEvents.Prefix = "";
            this.dsEvents.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // eventsBindingSource
            // 
            this.eventsBindingSource.DataMember = "Events";
            this.eventsBindingSource.DataSource = this.dsEvents;
            // 
            // eventsTableAdapter
            // 
            this.eventsTableAdapter.ClearBeforeFill = true;
            // 
            // eventsDataGrid
            // 
            this.eventsDataGrid.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.eventsDataGrid.DataSource = this.eventsBindingSource;
            this.eventsDataGrid.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.eventsDataGrid.Location = new System.Drawing.Point(0, 3);
            this.eventsDataGrid.Name = "eventsDataGrid";
            this.eventsDataGrid.Size = new System.Drawing.Size(240, 265);
            this.eventsDataGrid.TabIndex = 0;
            this.eventsDataGrid.TableStyles.Add(this.eventsTableStyleDataGridTableStyle);
            this.eventsDataGrid.DoubleClick += new System.EventHandler(this.eventsDataGrid_DoubleClick);
            // 
            // eventsTableStyleDataGridTableStyle
            // 
            this.eventsTableStyleDataGridTableStyle.GridColumnStyles.Add(idDataGridColumnStyleDataGridTextBoxColumn);
            this.eventsTableStyleDataGridTableStyle.GridColumnStyles.Add(presenterIdDataGridColumnStyleDataGridTextBoxColumn);
            this.eventsTableStyleDataGridTableStyle.GridColumnStyles.Add(eventDateDataGridColumnStyleDataGridTextBoxColumn);
            this.eventsTableStyleDataGridTableStyle.GridColumnStyles.Add(eventTypeDataGridColumnStyleDataGridTextBoxColumn);
            this.eventsTableStyleDataGridTableStyle.GridColumnStyles.Add(cityDataGridColumnStyleDataGridTextBoxColumn);
            this.eventsTableStyleDataGridTableStyle.MappingName = "Events";
            // 
            // idDataGridColumnStyleDataGridTextBoxColumn
            // 
            idDataGridColumnStyleDataGridTextBoxColumn.Format = "";
            idDataGridColumnStyleDataGridTextBoxColumn.FormatInfo = null;
            idDataGridColumnStyleDataGridTextBoxColumn.HeaderText = "id";
            idDataGridColumnStyleDataGridTextBoxColumn.MappingName = "id";
            idDataGridColumnStyleDataGridTextBoxColumn.Width = 0;
            // 
            // presenterIdDataGridColumnStyleDataGridTextBoxColumn
            // 
            presenterIdDataGridColumnStyleDataGridTextBoxColumn.Format = "";
            presenterIdDataGridColumnStyleDataGridTextBoxColumn.FormatInfo = null;
            presenterIdDataGridColumnStyleDataGridTextBoxColumn.HeaderText = "PresenterId";
            presenterIdDataGridColumnStyleDataGridTextBoxColumn.MappingName = "PresenterId";
            presenterIdDataGridColumnStyleDataGridTextBoxColumn.Width = 0;
            // 
            // eventDateDataGridColumnStyleDataGridTextBoxColumn
            // 
            eventDateDataGridColumnStyleDataGridTextBoxColumn.Format = "";
            eventDateDataGridColumnStyleDataGridTextBoxColumn.FormatInfo = null;
            eventDateDataGridColumnStyleDataGridTextBoxColumn.HeaderText = "Date";
            eventDateDataGridColumnStyleDataGridTextBoxColumn.MappingName = "EventDate";
            // 
            // eventTypeDataGridColumnStyleDataGridTextBoxColumn
            // 
            eventTypeDataGridColumnStyleDataGridTextBoxColumn.Format = "";
            eventTypeDataGridColumnStyleDataGridTextBoxColumn.FormatInfo = null;
            eventTypeDataGridColumnStyleDataGridTextBoxColumn.HeaderText = "EventType";
            eventTypeDataGridColumnStyleDataGridTextBoxColumn.MappingName = "EventType";
            // 
            // cityDataGridColumnStyleDataGridTextBoxColumn
            // 
            cityDataGridColumnStyleDataGridTextBoxColumn.Format = "";
            cityDataGridColumnStyleDataGridTextBoxColumn.FormatInfo = null;
            cityDataGridColumnStyleDataGridTextBoxColumn.HeaderText = "City";
            cityDataGridColumnStyleDataGridTextBoxColumn.MappingName = "City";
            // 
            // newMenuItemMenuItem
            // 
            this.newMenuItemMenuItem.Text = "New";
            this.newMenuItemMenuItem.Click += new System.EventHandler(this.newMenuItemMenuItem_Click);
            // 
            // syncMenuItem
            // 
            this.syncMenuItem.Text = "Sync";
            this.syncMenuItem.Click += new System.EventHandler(this.syncMenuItem_Click);
            // 
            // frmEvents
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.eventsDataGrid);
            this.Menu = this.mainMenu1;
            this.Name = "frmEvents";
            this.Text = "frmEvents";
            this.Load += new System.EventHandler(this.frmEvents_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dsEvents)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventsBindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
