using System;
using System.Collections.Concurrent;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MobileEvtMgr;
using MobileEvtMgr.dsEventsTableAdapters;
using Xunit;

namespace BackEnd.Tests
{
    // Each test is a client of its own: a copy of the shipped MyEvents.sdf in a folder of its own.
    public class ClientTests : IDisposable
    {
        protected readonly string folder = NewClientFolder();

        public ClientTests()
        {
            AppDomain.CurrentDomain.SetData("DataDirectory", folder);
        }

        public void Dispose()
        {
            AppDomain.CurrentDomain.SetData("DataDirectory", null);
        }

        internal static string NewClientFolder()
        {
            Host.KeepConfiguration();
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MyEvents.sdf"), Path.Combine(folder, "MyEvents.sdf"));
            return folder;
        }

        internal static dsEvents.EventsDataTable Load()
        {
            dsEvents data = new dsEvents();
            new EventsTableAdapter { ClearBeforeFill = true }.Fill(data.Events);
            return data.Events;
        }

        internal static void Save(dsEvents.EventsDataTable events)
        {
            new EventsTableAdapter().Update(events);
        }

        // Mono's forms live on one thread: every test's run there, each dialog made anew.
        private static readonly BlockingCollection<Action> uiWork = UiThread();

        private static BlockingCollection<Action> UiThread()
        {
            BlockingCollection<Action> work = new BlockingCollection<Action>();
            Thread thread = new Thread(() =>
            {
                foreach (Action action in work.GetConsumingEnumerable())
                    action();
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return work;
        }

        private static void RunUi(Action action)
        {
            foreach (Type dialog in new[] { typeof(EventsEditViewDialog), typeof(EventsSummaryViewDialog) })
                dialog.GetField("defaultInstance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            Exception failure = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            uiWork.Add(() =>
            {
                try { action(); }
                catch (Exception e) { failure = e; }
                finally { done.Set(); }
            });
            if (!done.Wait(TimeSpan.FromSeconds(60)))
                throw new TimeoutException("The forms did not close.");
            if (failure != null)
                throw new Exception(failure.Message, failure);
        }

        // Does the step once a form of the type is shown, as a user would in that modal dialog.
        private static void When<T>(Action<T> step) where T : Form
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                T form = Application.OpenForms.OfType<T>().LastOrDefault(f => f.Visible);
                if (form == null)
                    return;
                timer.Stop();
                step(form);
            };
            timer.Start();
        }

        // Types into the field as a user does: focus it, then its text.
        private static void Type(Form form, string field, string text)
        {
            form.Controls[field].Focus();
            form.Controls[field].Text = text;
        }

        private static BindingSource Shown(frmEvents form)
        {
            form.Show();
            Application.DoEvents();
            return (BindingSource)((DataGrid)form.Controls["eventsDataGrid"]).DataSource;
        }

        // Clicks New as a user does: notes what the dialog opens with, types the id and city, closes with the item.
        private static string New(frmEvents form, string id, string city, int item)
        {
            string opened = null;
            When<EventsEditViewDialog>(dialog =>
            {
                opened = string.Concat(dialog.Controls.OfType<TextBox>().Select(box => box.Text));
                Type(dialog, "idTextBox", id);
                Type(dialog, "cityTextBox", city);
                dialog.Menu.MenuItems[item].PerformClick();
            });
            form.Menu.MenuItems[0].PerformClick();
            return opened;
        }

        [Fact]
        public void NewOpensEmptyOnAListKeepsTheRowOnOkDropsItOnCancelAndTheNextStartListsItOnceSaved()
        {
            dsEvents.EventsDataTable saved = Load();
            saved.Rows.Add(201, 3, new DateTime(2026, 5, 1), "Talk", "Leeds", null, "LS1");
            Save(saved);
            RunUi(() =>
            {
                frmEvents form = new frmEvents();
                BindingSource events = Shown(form);
                Assert.Equal("", New(form, "203", "York", 1));
                Assert.Equal("", New(form, "9", "Hull", 0));
                Assert.Equal("", New(form, "9", "Hull", 0));

                // OK with an id already listed: a message says why and the dialog stays open, for Cancel.
                bool told = false, stayed = false;
                When<EventsEditViewDialog>(dialog =>
                {
                    Type(dialog, "idTextBox", "201");
                    When<Form>(message => { told = message.GetType().Name == "MessageBoxForm"; message.Close(); });
                    dialog.Menu.MenuItems[1].PerformClick();
                    stayed = dialog.Visible;
                    dialog.Menu.MenuItems[0].PerformClick();
                });
                form.Menu.MenuItems[0].PerformClick();
                Assert.True(told && stayed);
                Assert.Equal(new object[] { 201, "Leeds", 203, "York" }, events.Cast<DataRowView>().SelectMany(row => new[] { row["id"], row["City"] }));

                // What Sync does first: save the grid to the local database.
                Save((dsEvents.EventsDataTable)((DataRowView)events.Current).Row.Table);
                form.Close();
            });
            RunUi(() =>
            {
                BindingSource events = Shown(new frmEvents());
                Assert.Equal(new object[] { "Leeds", "York" }, events.Cast<DataRowView>().Select(row => row["City"]));
            });
        }
    
        // Double-clicks the grid's row and, in the summary, edits the city, leaves it and closes with the item; tells if the edit dialog opened.
        private static bool EditFromSummary(frmEvents form, string city, int item, Action<EventsSummaryViewDialog> look)
        {
            bool edited = false;
            When<EventsSummaryViewDialog>(summary =>
            {
                look(summary);
                When<EventsEditViewDialog>(edit =>
                {
                    edited = true;
                    Type(edit, "cityTextBox", city);
                    // Leaves the field, as Tab does, so the city reaches the row before the item.
                    edit.Controls["stateTextBox"].Focus();
                    edit.Menu.MenuItems[item].PerformClick();
                });
                summary.Menu.MenuItems[0].PerformClick();
            });
            typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form.Controls["eventsDataGrid"], new object[] { EventArgs.Empty });
            return edited;
        }

        [Fact]
        public void SummaryHidesEmptyFieldsScrollsAndItsEditKeepsTheChangeOnlyOnOk()
        {
            // An empty list: the summary's Edit opens on no row, and Cancel closes it.
            RunUi(() =>
            {
                frmEvents form = new frmEvents();
                Shown(form);
                Assert.True(EditFromSummary(form, "Hull", 0, summary => { }));
                form.Close();
            });
            dsEvents.EventsDataTable saved = Load();
            saved.Rows.Add(4, 2, new DateTime(2026, 3, 1), "Talk", null, "WY", "LS1");
            saved.Rows.Add(5, 2, new DateTime(2026, 4, 1), "Walk", "Leeds", null, "LS2");
            Save(saved);
            RunUi(() =>
            {
                frmEvents form = new frmEvents();
                BindingSource events = Shown(form);
                events.Position = 1;
                bool[] shown = null;
                Action<EventsSummaryViewDialog> look = summary => shown = new[] { "cityLabel", "cityLabel1", "stateLabel", "stateLabel1" }.Select(label => summary.Controls[label].Visible).ToArray();
                EditFromSummary(form, "Hull", 0, look);
                Assert.Equal(new[] { true, true, false, false }, shown);
                Assert.Equal("Leeds", ((DataRowView)events.Current)["City"]);

                events.Position = 0;
                EditFromSummary(form, "York", 1, look);
                Assert.Equal(new[] { false, false, true, true }, shown);
                Assert.Equal("York", ((DataRowView)events.Current)["City"]);

                // The same row's summary again shows the city that the edit gave it.
                int scrolled = 0;
                EditFromSummary(form, "Ely", 0, summary =>
                {
                    look(summary);
                    typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(summary, new object[] { new KeyEventArgs(Keys.Down) });
                    scrolled = -summary.AutoScrollPosition.Y;
                });
                Assert.Equal(new[] { true, true, true, true }, shown);
                Assert.True(scrolled > 0);
                form.Close();
            });
        }
    }
}
