#region Using Directives

using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlServerCe;

#endregion

namespace MobileEvtMgr
{
    /// <summary>
    /// Events Summary View
    /// </summary>
    public partial class EventsSummaryViewDialog : Form
    {
        #region Member Variables

        /// <summary>
        /// One dialog is created on first use and reused for every later call to Instance.
        /// </summary>
        private static EventsSummaryViewDialog defaultInstance;

        #endregion

        #region Constructor

        /// <summary>
        /// Default Constructor
        /// </summary>
        public EventsSummaryViewDialog()
        {
            // Must follow InitializeComponent, which creates the Visible bindings this hooks.
            InitializeComponent();

            //Hide labels bound to empty values
            AttachVisibilityBindings(Controls);
        }

        #endregion

        #region Event Handling Events

        /// <summary>
        /// Edit Menu Item Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void editMenuItemMenuItem_Click(object sender, System.EventArgs e)
        {
            //Create and show editing dialog
            EventsEditViewDialog editDialog = EventsEditViewDialog.Instance(eventsBindingSource);
            // ShowDialog blocks, so this dialog closes only after the edit dialog has closed.
            editDialog.ShowDialog();

            //Hide this dialog
            Close();
        }

        /// <summary>
        /// Key Down Handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EventsSummaryViewDialog_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            //Page scroll up key handling
            if (e.KeyCode == System.Windows.Forms.Keys.Up)
            {
                //Scroll up one step
                this.AutoScrollPosition = new Point(0, -this.AutoScrollPosition.Y - 16);

                //Mark event as handled 
                e.Handled = true;
            }
            //Page scroll down key handling
            if (e.KeyCode == System.Windows.Forms.Keys.Down)
            {
                //Scroll down one step
                this.AutoScrollPosition = new Point(0, -this.AutoScrollPosition.Y + 16);

                //Mark event as handled 
                e.Handled = true;
            }
        }

        #endregion

        /// <summary>
        /// Attach Visibility Bindings for Controls
        /// </summary>
        /// <param name="controls"></param>
        public void AttachVisibilityBindings(Control.ControlCollection controls)
        {
            // Only direct children of the form are scanned; a label nested inside a panel would
            // keep its raw Visible binding.
            for (int controlIndex = 0; controlIndex < controls.Count; controlIndex++)
            {
                if (controls[controlIndex].DataBindings["Visible"] != null)
                {
                    // Turns the bound field value into a bool for the Visible property.
                    controls[controlIndex].DataBindings["Visible"].Format += new ConvertEventHandler(Visibility_Format);
                    // Never keeps the computed visibility from being written back into the data
                    // column.
                    controls[controlIndex].DataBindings["Visible"].DataSourceUpdateMode = DataSourceUpdateMode.Never;
                }
            }
        }

        public void Visibility_Format(object sender, ConvertEventArgs e)
        {
            // Only DBNull hides a field; an empty string or a zero still shows the label.
            if (e.Value == DBNull.Value)
            {
                e.Value = false;
            }
            else
            {
                e.Value = true;
            }
        }

        #region Singelton Routines

        /// <summary>
        /// Singelton Instance
        /// </summary>
        public static EventsSummaryViewDialog Instance(BindingSource bindingSource)
        {
            Cursor.Current = Cursors.WaitCursor;

            //Instantiate dialog first time
            if (defaultInstance == null)
            {
                defaultInstance = new EventsSummaryViewDialog();
                // Bound only on first creation, so later calls keep the first BindingSource and
                // use the argument only for its Position.
                defaultInstance.eventsBindingSource.DataSource = bindingSource;
            }

            //Set summary view properties
            defaultInstance.AutoScrollPosition = new Point(0, 0);
            // Set on every call so the reused dialog shows the row currently selected in the
            // caller's list.
            defaultInstance.eventsBindingSource.Position = bindingSource.Position;
            // On the same row the Position above changes nothing, and Mono leaves a hidden label as
            // it was before an edit: read the row again.
            defaultInstance.eventsBindingSource.ResetBindings(false);

            Cursor.Current = Cursors.Default;
            return defaultInstance;
        }

        #endregion
    }
}
