namespace MobileEvtMgr
{
    partial class EventsEditViewDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.eventsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.idTextBox = new System.Windows.Forms.TextBox();
            this.presenterIdTextBox = new System.Windows.Forms.TextBox();
            this.eventDateTextBox = new System.Windows.Forms.TextBox();
            this.eventTypeTextBox = new System.Windows.Forms.TextBox();
            this.cityTextBox = new System.Windows.Forms.TextBox();
            this.stateTextBox = new System.Windows.Forms.TextBox();
            this.zipTextBox = new System.Windows.Forms.TextBox();
            this.topBorderPanel = new System.Windows.Forms.Panel();
            this.leftBorderPanel = new System.Windows.Forms.Panel();
            this.rightBorderPanel = new System.Windows.Forms.Panel();
            this.cancelMenuItem = new System.Windows.Forms.MenuItem();
            this.okMenuItem = new System.Windows.Forms.MenuItem();
            System.Windows.Forms.Label idLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label presenterIdLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label eventDateLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label eventTypeLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label cityLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label stateLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label zipLabel = new System.Windows.Forms.Label();
            
            ((System.ComponentModel.ISupportInitialize)(this.eventsBindingSource)).BeginInit();
            this.SuspendLayout();
            
            // idLabel
            idLabel.Dock = System.Windows.Forms.DockStyle.Top;
            idLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            idLabel.Location = new System.Drawing.Point(4, 2);
            idLabel.Name = "idLabel";
            idLabel.Size = new System.Drawing.Size(219, 21);
            idLabel.Text = "id:";
            
            // presenterIdLabel
            presenterIdLabel.Dock = System.Windows.Forms.DockStyle.Top;
            presenterIdLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            presenterIdLabel.Location = new System.Drawing.Point(4, 44);
            presenterIdLabel.Name = "presenterIdLabel";
            presenterIdLabel.Size = new System.Drawing.Size(219, 21);
            presenterIdLabel.Text = "Presenter Id:";
            
            // eventDateLabel
            eventDateLabel.Dock = System.Windows.Forms.DockStyle.Top;
            eventDateLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            eventDateLabel.Location = new System.Drawing.Point(4, 86);
            eventDateLabel.Name = "eventDateLabel";
            eventDateLabel.Size = new System.Drawing.Size(219, 21);
            eventDateLabel.Text = "Event Date:";
            
            // eventTypeLabel
            eventTypeLabel.Dock = System.Windows.Forms.DockStyle.Top;
            eventTypeLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            eventTypeLabel.Location = new System.Drawing.Point(4, 128);
            eventTypeLabel.Name = "eventTypeLabel";
            eventTypeLabel.Size = new System.Drawing.Size(219, 21);
            eventTypeLabel.Text = "Event Type:";
            
            // cityLabel
            cityLabel.Dock = System.Windows.Forms.DockStyle.Top;
            cityLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            cityLabel.Location = new System.Drawing.Point(4, 170);
            cityLabel.Name = "cityLabel";
            cityLabel.Size = new System.Drawing.Size(219, 21);
            cityLabel.Text = "City:";
            
            // stateLabel
            stateLabel.Dock = System.Windows.Forms.DockStyle.Top;
            stateLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            stateLabel.Location = new System.Drawing.Point(4, 212);
            stateLabel.Name = "stateLabel";
            stateLabel.Size = new System.Drawing.Size(219, 21);
            stateLabel.Text = "State:";
            
            // zipLabel
            zipLabel.Dock = System.Windows.Forms.DockStyle.Top;
            zipLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            zipLabel.Location = new System.Drawing.Point(4, 254);
            zipLabel.Name = "zipLabel";
            zipLabel.Size = new System.Drawing.Size(219, 21);
            zipLabel.Text = "Zip:";
            
            // mainMenu1
            this.mainMenu1.MenuItems.Add(this.cancelMenuItem);
            this.mainMenu1.MenuItems.Add(this.okMenuItem);
            
            // eventsBindingSource
            this.eventsBindingSource.DataMember = "Events";
            this.eventsBindingSource.DataSource = typeof(MobileEvtMgr.dsEvents);
            
            // idTextBox
            this.idTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.eventsBindingSource, "id", true));
            this.idTextBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.idTextBox.Location = new System.Drawing.Point(4, 23);
            this.idTextBox.Name = "idTextBox";
            this.idTextBox.Size = new System.Drawing.Size(219, 21);
            this.idTextBox.TabIndex = 1;
            
            // presenterIdTextBox
            this.presenterIdTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.eventsBindingSource, "PresenterId", true));
            this.presenterIdTextBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.presenterIdTextBox.Location = new System.Drawing.Point(4, 65);
            this.presenterIdTextBox.Name = "presenterIdTextBox";
            this.presenterIdTextBox.Size = new System.Drawing.Size(219, 21);
            this.presenterIdTextBox.TabIndex = 3;
            
            // eventDateTextBox
            this.eventDateTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.eventsBindingSource, "EventDate", true));
            this.eventDateTextBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.eventDateTextBox.Location = new System.Drawing.Point(4, 107);
            this.eventDateTextBox.Name = "eventDateTextBox";
            this.eventDateTextBox.Size = new System.Drawing.Size(219, 21);
            this.eventDateTextBox.TabIndex = 5;
            
            // eventTypeTextBox
            this.eventTypeTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.eventsBindingSource, "EventType", true));
            this.eventTypeTextBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.eventTypeTextBox.Location = new System.Drawing.Point(4, 149);
            this.eventTypeTextBox.Name = "eventTypeTextBox";
            this.eventTypeTextBox.Size = new System.Drawing.Size(219, 21);
            this.eventTypeTextBox.TabIndex = 7;
            
            // cityTextBox
            this.cityTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.eventsBindingSource, "City", true));
            this.cityTextBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.cityTextBox.Location = new System.Drawing.Point(4, 191);
            this.cityTextBox.Name = "cityTextBox";
            this.cityTextBox.Size = new System.Drawing.Size(219, 21);
            this.cityTextBox.TabIndex = 9;
            
            // stateTextBox
            this.stateTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.eventsBindingSource, "State", true));
            this.stateTextBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.stateTextBox.Location = new System.Drawing.Point(4, 233);
            this.stateTextBox.Name = "stateTextBox";
            this.stateTextBox.Size = new System.Drawing.Size(219, 21);
            this.stateTextBox.TabIndex = 11;
            
            // zipTextBox
            this.zipTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.eventsBindingSource, "Zip", true));
            this.zipTextBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.zipTextBox.Location = new System.Drawing.Point(4, 275);
            this.zipTextBox.Name = "zipTextBox";
            this.zipTextBox.Size = new System.Drawing.Size(219, 21);
            this.zipTextBox.TabIndex = 13;
            
            // topBorderPanel
            this.topBorderPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.topBorderPanel.Location = new System.Drawing.Point(4, 0);
            this.topBorderPanel.Name = "topBorderPanel";
            this.topBorderPanel.Size = new System.Drawing.Size(219, 2);
            
            // leftBorderPanel
            this.leftBorderPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.leftBorderPanel.Location = new System.Drawing.Point(0, 0);
            this.leftBorderPanel.Name = "leftBorderPanel";
            this.leftBorderPanel.Size = new System.Drawing.Size(4, 296);
            
            // rightBorderPanel
            this.rightBorderPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.rightBorderPanel.Location = new System.Drawing.Point(223, 0);
            this.rightBorderPanel.Name = "rightBorderPanel";
            this.rightBorderPanel.Size = new System.Drawing.Size(4, 296);
            
            // cancelMenuItem
            this.cancelMenuItem.Text = "Cancel";
            this.cancelMenuItem.Click += new System.EventHandler(this.cancelMenuItem_Click);
            
            // okMenuItem
            this.okMenuItem.Text = "OK";
            this.okMenuItem.Click += new System.EventHandler(this.okMenuItem_Click);
            
            // EventsEditViewDialog
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.zipTextBox);
            this.Controls.Add(zipLabel);
            this.Controls.Add(this.stateTextBox);
            this.Controls.Add(stateLabel);
            this.Controls.Add(this.cityTextBox);
            this.Controls.Add(cityLabel);
            this.Controls.Add(this.eventTypeTextBox);
            this.Controls.Add(eventTypeLabel);
            this.Controls.Add(this.eventDateTextBox);
            this.Controls.Add(eventDateLabel);
            this.Controls.Add(this.presenterIdTextBox);
            this.Controls.Add(presenterIdLabel);
            this.Controls.Add(this.idTextBox);
            this.Controls.Add(idLabel);
            this.Controls.Add(this.topBorderPanel);
            this.Controls.Add(this.leftBorderPanel);
            this.Controls.Add(this.rightBorderPanel);
            this.Menu = this.mainMenu1;
            this.MinimizeBox = false;
            this.Name = "EventsEditViewDialog";
            this.Text = "EventsEditViewDialog";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.EventsEditViewDialog_Closing);
            ((System.ComponentModel.ISupportInitialize)(this.eventsBindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.BindingSource eventsBindingSource;
        private System.Windows.Forms.TextBox idTextBox;
        private System.Windows.Forms.TextBox presenterIdTextBox;
        private System.Windows.Forms.TextBox eventDateTextBox;
        private System.Windows.Forms.TextBox eventTypeTextBox;
        private System.Windows.Forms.TextBox cityTextBox;
        private System.Windows.Forms.TextBox stateTextBox;
        private System.Windows.Forms.TextBox zipTextBox;
        private System.Windows.Forms.Panel topBorderPanel;
        private System.Windows.Forms.Panel leftBorderPanel;
        private System.Windows.Forms.Panel rightBorderPanel;
        private System.Windows.Forms.MenuItem cancelMenuItem;
        private System.Windows.Forms.MenuItem okMenuItem;
    }
}
