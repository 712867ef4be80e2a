namespace MobileEvtMgr
{
    partial class EventsSummaryViewDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem editMenuItemMenuItem;
        private System.Windows.Forms.BindingSource eventsBindingSource;
        private System.Windows.Forms.Label idLabel1;
        private System.Windows.Forms.Label presenterIdLabel1;
        private System.Windows.Forms.Label eventDateLabel1;
        private System.Windows.Forms.Label eventTypeLabel1;
        private System.Windows.Forms.Label cityLabel1;
        private System.Windows.Forms.Label stateLabel1;
        private System.Windows.Forms.Label zipLabel1;
        private System.Windows.Forms.Panel topBorderPanel;
        private System.Windows.Forms.Panel leftBorderPanel;
        private System.Windows.Forms.Panel rightBorderPanel;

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
            this.editMenuItemMenuItem = new System.Windows.Forms.MenuItem();
            this.eventsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.idLabel1 = new System.Windows.Forms.Label();
            this.presenterIdLabel1 = new System.Windows.Forms.Label();
            this.eventDateLabel1 = new System.Windows.Forms.Label();
            this.eventTypeLabel1 = new System.Windows.Forms.Label();
            this.cityLabel1 = new System.Windows.Forms.Label();
            this.stateLabel1 = new System.Windows.Forms.Label();
            this.zipLabel1 = new System.Windows.Forms.Label();
            this.topBorderPanel = new System.Windows.Forms.Panel();
            this.leftBorderPanel = new System.Windows.Forms.Panel();
            this.rightBorderPanel = new System.Windows.Forms.Panel();
            System.Windows.Forms.Label idLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label presenterIdLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label eventDateLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label eventTypeLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label cityLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label stateLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label zipLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.eventsBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.editMenuItemMenuItem);
            // 
            // editMenuItemMenuItem
            // 
            this.editMenuItemMenuItem.Text = "Edit";
            this.editMenuItemMenuItem.Click += new System.EventHandler(this.editMenuItemMenuItem_Click);
            // 
            // eventsBindingSource
            // 
            this.eventsBindingSource.DataMember = "Events";
            this.eventsBindingSource.DataSource = typeof(dsEvents);
            // 
            // idLabel
            // 
            idLabel.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.eventsBindingSource, "id", true));
            idLabel.Dock = System.Windows.Forms.DockStyle.Top;
            idLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            idLabel.Location = new System.Drawing.Point(4, 4);
            idLabel.Name = "idLabel";
            idLabel.Size = new System.Drawing.Size(22, 21);
            idLabel.Text = "id:";
            // 
            // idLabel1
            // 
            this.idLabel1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.eventsBindingSource, "id", true));
            this.idLabel1.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.eventsBindingSource, "id", true));
            this.idLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.idLabel1.Location = new System.Drawing.Point(4, 18);
            this.idLabel1.Name = "idLabel1";
            this.idLabel1.Size = new System.Drawing.Size(100, 20);
            // 
            // presenterIdLabel
            // 
            presenterIdLabel.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.eventsBindingSource, "PresenterId", true));
            presenterIdLabel.Dock = System.Windows.Forms.DockStyle.Top;
            presenterIdLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            presenterIdLabel.Location = new System.Drawing.Point(4, 49);
            presenterIdLabel.Name = "presenterIdLabel";
            presenterIdLabel.Size = new System.Drawing.Size(87, 21);
            presenterIdLabel.Text = "Presenter Id:";
            // 
            // presenterIdLabel1
            // 
            this.presenterIdLabel1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.eventsBindingSource, "PresenterId", true));
            this.presenterIdLabel1.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.eventsBindingSource, "PresenterId", true));
            this.presenterIdLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.presenterIdLabel1.Location = new System.Drawing.Point(4, 63);
            this.presenterIdLabel1.Name = "presenterIdLabel1";
            this.presenterIdLabel1.Size = new System.Drawing.Size(100, 20);
            // 
            // eventDateLabel
            // 
            eventDateLabel.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.eventsBindingSource, "EventDate", true));
            eventDateLabel.Dock = System.Windows.Forms.DockStyle.Top;
            eventDateLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            eventDateLabel.Location = new System.Drawing.Point(4, 94);
            eventDateLabel.Name = "eventDateLabel";
            eventDateLabel.Size = new System.Drawing.Size(79, 21);
            eventDateLabel.Text = "Event Date:";
            // 
            // eventDateLabel1
            // 
            this.eventDateLabel1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.eventsBindingSource, "EventDate", true));
            this.eventDateLabel1.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.eventsBindingSource, "EventDate", true));
            this.eventDateLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.eventDateLabel1.Location = new System.Drawing.Point(4, 108);
            this.eventDateLabel1.Name = "eventDateLabel1";
            this.eventDateLabel1.Size = new System.Drawing.Size(100, 20);
            // 
            // eventTypeLabel
            // 
            eventTypeLabel.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.eventsBindingSource, "EventType", true));
            eventTypeLabel.Dock = System.Windows.Forms.DockStyle.Top;
            eventTypeLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            eventTypeLabel.Location = new System.Drawing.Point(4, 139);
            eventTypeLabel.Name = "eventTypeLabel";
            eventTypeLabel.Size = new System.Drawing.Size(79, 21);
            eventTypeLabel.Text = "Event Type:";
            // 
            // eventTypeLabel1
            // 
            this.eventTypeLabel1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.eventsBindingSource, "EventType", true));
            this.eventTypeLabel1.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.eventsBindingSource, "EventType", true));
            this.eventTypeLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.eventTypeLabel1.Location = new System.Drawing.Point(4, 153);
            this.eventTypeLabel1.Name = "eventTypeLabel1";
            this.eventTypeLabel1.Size = new System.Drawing.Size(100, 20);
            // 
            // cityLabel
            // 
            cityLabel.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.eventsBindingSource, "City", true));
            cityLabel.Dock = System.Windows.Forms.DockStyle.Top;
            cityLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            cityLabel.Location = new System.Drawing.Point(4, 184);
            cityLabel.Name = "cityLabel";
            cityLabel.Size = new System.Drawing.Size(35, 21);
            cityLabel.Text = "City:";
            // 
            // cityLabel1
            // 
            this.cityLabel1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.eventsBindingSource, "City", true));
            this.cityLabel1.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.eventsBindingSource, "City", true));
            this.cityLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.cityLabel1.Location = new System.Drawing.Point(4, 198);
            this.cityLabel1.Name = "cityLabel1";
            this.cityLabel1.Size = new System.Drawing.Size(100, 20);
            // 
            // stateLabel
            // 
            stateLabel.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.eventsBindingSource, "State", true));
            stateLabel.Dock = System.Windows.Forms.DockStyle.Top;
            stateLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            stateLabel.Location = new System.Drawing.Point(4, 229);
            stateLabel.Name = "stateLabel";
            stateLabel.Size = new System.Drawing.Size(45, 21);
            stateLabel.Text = "State:";
            // 
            // stateLabel1
            // 
            this.stateLabel1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.eventsBindingSource, "State", true));
            this.stateLabel1.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.eventsBindingSource, "State", true));
            this.stateLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.stateLabel1.Location = new System.Drawing.Point(4, 243);
            this.stateLabel1.Name = "stateLabel1";
            this.stateLabel1.Size = new System.Drawing.Size(100, 20);
            // 
            // zipLabel
            // 
            zipLabel.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.eventsBindingSource, "Zip", true));
            zipLabel.Dock = System.Windows.Forms.DockStyle.Top;
            zipLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            zipLabel.Location = new System.Drawing.Point(4, 274);
            zipLabel.Name = "zipLabel";
            zipLabel.Size = new System.Drawing.Size(29, 21);
            zipLabel.Text = "Zip:";
            // 
            // zipLabel1
            // 
            this.zipLabel1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.eventsBindingSource, "Zip", true));
            this.zipLabel1.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.eventsBindingSource, "Zip", true));
            this.zipLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.zipLabel1.Location = new System.Drawing.Point(4, 288);
            this.zipLabel1.Name = "zipLabel1";
            this.zipLabel1.Size = new System.Drawing.Size(100, 20);
            // 
            // topBorderPanel
            // 
            this.topBorderPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.topBorderPanel.Location = new System.Drawing.Point(0, 0);
            this.topBorderPanel.Name = "topBorderPanel";
            this.topBorderPanel.Size = new System.Drawing.Size(100, 2);
            // 
            // leftBorderPanel
            // 
            this.leftBorderPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.leftBorderPanel.Location = new System.Drawing.Point(0, 0);
            this.leftBorderPanel.Name = "leftBorderPanel";
            this.leftBorderPanel.Size = new System.Drawing.Size(4, 100);
            // 
            // rightBorderPanel
            // 
            this.rightBorderPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.rightBorderPanel.Location = new System.Drawing.Point(0, 0);
            this.rightBorderPanel.Name = "rightBorderPanel";
            this.rightBorderPanel.Size = new System.Drawing.Size(4, 100);
            // 
            // EventsSummaryViewDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.zipLabel1);
            this.Controls.Add(zipLabel);
            this.Controls.Add(this.stateLabel1);
            this.Controls.Add(stateLabel);
            this.Controls.Add(this.cityLabel1);
            this.Controls.Add(cityLabel);
            this.Controls.Add(this.eventTypeLabel1);
            this.Controls.Add(eventTypeLabel);
            this.Controls.Add(this.eventDateLabel1);
            this.Controls.Add(eventDateLabel);
            this.Controls.Add(this.presenterIdLabel1);
            this.Controls.Add(presenterIdLabel);
            this.Controls.Add(this.idLabel1);
            this.Controls.Add(idLabel);
            this.Controls.Add(this.topBorderPanel);
            this.Controls.Add(this.leftBorderPanel);
            this.Controls.Add(this.rightBorderPanel);
            this.Menu = this.mainMenu1;
            this.MinimizeBox = false;
            this.Name = "EventsSummaryViewDialog";
            this.Text = "EventsSummaryViewDialog";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EventsSummaryViewDialog_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.eventsBindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
