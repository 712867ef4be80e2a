using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace MobileEvtMgr
{
    public partial class EventsEditViewDialog : Form
    {
        /// <summary>
        /// Shared by every call to Instance, so the dialog is built once and then reused.
        /// </summary>
        private static EventsEditViewDialog defaultInstance;

        private void EventsEditViewDialog_Closing(object sender, CancelEventArgs e)
        {
            // Update the data if they are changed and closing the form with OK.
            if (this.DialogResult == DialogResult.OK)
            {
                try
                {
                    eventsBindingSource.EndEdit();
                }
                catch (System.Data.DataException ex)
                {
                    // An id left empty or already listed: say so and stay open to mend or cancel it.
                    MessageBox.Show(ex.Message);
                    e.Cancel = true;
                }
            }
            else
            {
                // Suspended, so that dropping a new row does not make Mono read the gone position.
                eventsBindingSource.SuspendBinding();
                eventsBindingSource.CancelEdit();
                eventsBindingSource.ResumeBinding();
            }
        }

        private void cancelMenuItem_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal dialog. Closing then sees Cancel and discards
            // the edits.
            DialogResult = DialogResult.Cancel;
        }

        private void okMenuItem_Click(object sender, EventArgs e)
        {
            // Closes the dialog as Windows Mobile's title-bar "ok" did; Closing then keeps the edits.
            // A menu click leaves the focus in the field being typed in: validate it so its text
            // reaches the row first.
            ValidateChildren();
            DialogResult = DialogResult.OK;
        }

        public EventsEditViewDialog()
        {
            InitializeComponent();
        }

        // Modifies the instance behavior so that the dialog can only have a single instance.
        public static EventsEditViewDialog Instance(BindingSource bindingSource)
        {
            // Wait cursor.
            Cursor.Current = Cursors.WaitCursor;

            // The data source is set only when the dialog is first created. Later calls only copy
            // Position, so a different BindingSource passed later is not bound.
            if (defaultInstance == null)
            {
                defaultInstance = new EventsEditViewDialog();
                // Binding the BindingSource to the BindingSource on the main Form.
                defaultInstance.eventsBindingSource.DataSource = bindingSource;
            }

            defaultInstance.idTextBox.Focus();

            // Scroll back to the top so a reused dialog does not open where it was last scrolled.
            defaultInstance.AutoScrollPosition = new System.Drawing.Point(0, 0);

            // Synchronizing all the positioning.
            defaultInstance.eventsBindingSource.Position = bindingSource.Position;
            // Mono's binding changes the row without beginning an edit: begin it, so Cancel undoes it.
            // An empty list has no row to edit.
            ((IEditableObject)defaultInstance.eventsBindingSource.Current)?.BeginEdit();

            // End wait cursor.
            Cursor.Current = Cursors.Default;

            return defaultInstance;
        }
    }
}
