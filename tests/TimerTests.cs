/*
 * Drives the 7-Day Timer through App. Each test writes a schedule to curtainCall.xml relative to
 * today, starts the program, and checks the next-event text, the controller's holding register 3
 * or the saved XML. Mouse input reaches TimePanel1 through App.Raise, with x derived from x0,
 * pixelsPerHour and a marker's position in seconds. Replies and dialog handlers are set in the
 * App's before action, so they are ready when the start itself opens dialogs. Dispose puts back
 * the actions.xml text read at construction and deletes curtainCall.xml, so each test begins from
 * the shipped actions and App's empty week.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Fenrodex;
using Fenrodex.Peldavia.CurtainCall;
using Xunit;

namespace Peldavia.Tests
{
    /// <summary>
    /// The 7-Day Timer: its schedule in curtainCall.xml, its actions in actions.xml.
    /// </summary>
    public class TimerTests : IDisposable
    {
        /// <summary>
        /// Read when xUnit constructs the class for each test, before the test edits or deletes the
        /// file.
        /// </summary>
        private readonly string actions = File.ReadAllText("actions.xml");

        public void Dispose()
        {
            File.WriteAllText("actions.xml", actions);
            File.Delete("curtainCall.xml");
        }

        /// <summary>
        /// A schedule with these events (day, seconds, action); the other days have none.
        /// </summary>
        private static void schedule(params object[] events)
        {
            // Events come as flat triples of day name, time and action, and the inner loop steps
            // through them by three.
            XElement root = new XElement("events");
            // Days are written starting with today, so day(0) is the first element, and a day
            // named in no triple gets an empty day element.
            for (int d = 0; d < 7; d++)
            {
                string name = DateTime.Today.AddDays(d).DayOfWeek.ToString();
                XElement day = new XElement("day", new XAttribute("name", name));
                // A time goes into the attribute as given, so a string such as "7:99:00" reaches
                // the file unconverted.
                for (int e = 0; e < events.Length; e += 3)
                    if ((string)events[e] == name)
                        day.Add(new XElement("event", new XAttribute("time", events[e + 1]), new XAttribute("action", events[e + 2])));
                root.Add(day);
            }
            root.Save("curtainCall.xml");
        }

        /// <summary>
        /// Uses the same DateTime.Today arithmetic as schedule, so the names match the day elements
        /// it writes.
        /// </summary>
        private static string day(int fromToday)
        {
            return DateTime.Today.AddDays(fromToday).DayOfWeek.ToString();
        }

        private static TimePanel1 open(App app)
        {
            // The Timer menu item shows CurtainCallForm, and the 300 ms pump lets it appear before
            // its panel is read.
            app.Find<ToolStripMenuItem>("timerToolStripMenuItem").PerformClick();
            App.Pump(300);
            return App.Field<TimePanel1>(app.Find<CCForm>("CurtainCallForm"), "timePanel1");
        }

        private static timeMarker marker(TimePanel1 panel, string dayName, int index)
        {
            // The panel numbers its days with n = (DayOfWeek + 1) % 7, so Saturday (6) maps to 0
            // and Sunday (0) maps to 1. The index picks the marker within that day, with 1 being
            // the second.
            return App.Field<List<day>>(panel, "days").Single(d => d.n == ((int)Enum.Parse(typeof(DayOfWeek), dayName) + 1) % 7).markers[index];
        }

        [Fact]
        public void MarkersFireTheirActionsAtTheirTimeOrWhenTheirBoxIsDoubleClicked()
        {
            // Six seconds ahead leaves time to tick the port and set the register before Off
            // fires. On lies an hour later, so within the test it runs only through the
            // double-click.
            int at = (int)DateTime.Now.TimeOfDay.TotalSeconds + 6;
            schedule(day(0), at, "Off", day(0), at + 3600, "On");
            using (App app = new App())
            {
                app.TickPort("Serial port (COM3)", true);
                // Register 3 starts at 1. The test then waits for Off to make it 2 and for On to
                // make it 1 again.
                app.Modbus.setParameter(3, 1);
                // The window is not opened: the schedule runs from the program's start.
                Label next = App.Field<Label>(app.Find<CCForm>("CurtainCallForm"), "labelNext");
                // labelNext shows "-" until a next event is known. The pattern expects a
                // single-digit countdown, which the 6 s lead allows.
                App.Until(() => next.Text != "-");
                Assert.Matches("^Off : " + day(0) + " [0-9:]{8} \\( [0-9] seconds \\)$", next.Text);

                Assert.True(App.Until(() =>
                {
                    // Each try requests the holding registers and polls once, so holdingRegisters
                    // is refreshed before register 3 is compared.
                    app.Modbus.reqHolding(null, null);
                    app.Poll(1);
                    return app.Modbus.holdingRegisters[3] == 2;
                }));

                TimePanel1 panel = open(app);
                timeMarker on = marker(panel, day(0), 1);
                // The double-click acts on the marker under the last mouse position, so the move
                // to the centre of the On marker's header box comes first.
                App.Raise(panel, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, (int)(on.headerBox.Left + on.headerBox.Width / 2), (int)(on.headerBox.Top + on.headerBox.Height / 2), 0));
                App.Raise(panel, "OnDoubleClick", EventArgs.Empty);
                app.Modbus.reqHolding(null, null);
                app.Poll(1);
                Assert.Equal(1, app.Modbus.holdingRegisters[3]);
            }
        }

        [Fact]
        public void NextEventSkipsDisabledDaysAndEditsAreSortedSavedAndLoaded()
        {
            // The malformed "7:99:00" on day(3) makes the start report "Exception creating days".
            // The good events give day(1) 08:00 and day(2) 10:00 and 12:00.
            schedule(day(1), 8 * 3600, "On", day(2), 10 * 3600, "Off", day(2), 12 * 3600, "On", day(3), "7:99:00", "On");
            // The schedule ticks while the bad event's message is read.
            using (App app = new App(start => start.ReplyDelay = 1500))
            {
                Assert.StartsWith(": Exception creating days", app.Messages.Single());
                TimePanel1 panel = open(app);
                // tick() returns the next-event report, and with every day enabled, day(1) at
                // 08:00 comes first.
                Assert.StartsWith("On : " + day(1) + " 08:00:00 ( ", panel.tick());

                ((CheckBox)panel.Controls["check_" + day(1)]).Checked = false;
                // Unticking day(1)'s box skips its event, so the next is day(2) at 10:00.
                Assert.StartsWith("Off : " + day(2) + " 10:00:00 ( ", panel.tick());

                timeMarker noon = marker(panel, day(2), 1);
                // Position is in seconds: noon is 43200, so x = x0 + 43200 * pixelsPerHour / 3600
                // = x0 + 12 * pixelsPerHour. Multiplying before dividing keeps partial hours from
                // truncating. y lands 45 px below the top of the day's row.
                int x = panel.x0 + noon.position * panel.pixelsPerHour / 3600;
                int y = App.Field<int>(noon.ownerDay, "y") + 45;
                App.Raise(panel, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, x, y, 0));
                // A click without movement selects the marker and fills textBox1 with its time.
                App.Raise(panel, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
                App.Raise(panel, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
                TextBox time = App.Field<TextBox>(panel, "textBox1");
                Assert.Equal("12:00:00", time.Text);
                // Dragged past the 10:00 marker in one move, it is sorted before it.
                App.Raise(panel, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
                // With the left button still down, the move drags the marker to x0 + 9 *
                // pixelsPerHour, which is 09:00.
                App.Raise(panel, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, panel.x0 + 9 * panel.pixelsPerHour, y, 0));
                App.Raise(panel, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, panel.x0 + 9 * panel.pixelsPerHour, y, 0));
                Assert.StartsWith("On : " + day(2) + " 09:00:00 ( ", panel.tick());
                // Typing a time moves the selected marker to 09:30, which is 34200 s.
                time.Text = "9:30:00";
                Assert.StartsWith("On : " + day(2) + " 09:30:00 ( ", panel.tick());
                // Choosing index 1 in the action list gives the marker the action the reloaded
                // schedule later reports as Off.
                App.Field<ComboBox>(panel, "comboBoxActions").SelectedIndex = 1;
                Assert.Equal("LightGray", noon.barcolour(0).Name);
                App.Pump(1200);
            }

            // The saved file marks day(1) disabled and holds day(2)'s events in seconds and in
            // time order: 34200 is 09:30 and 36000 is 10:00.
            XElement saved = XElement.Load("curtainCall.xml");
            Assert.Equal("False", saved.Elements("day").Single(d => (string)d.Attribute("name") == day(1)).Attribute("enabled").Value);
            Assert.Equal(new[] { "34200", "36000" }, saved.Elements("day").Single(d => (string)d.Attribute("name") == day(2)).Elements("event").Select(e => e.Attribute("time").Value));
            // A fresh App reads the saved file back, so its next event is the moved marker with
            // its new action.
            using (App app = new App())
                Assert.StartsWith("Off : " + day(2) + " 09:30:00 ( ", open(app).tick());
        }

        [Fact]
        public void AMissingScheduleIsCreated()
        {
            using (App app = new App(start =>
            {
                File.Delete("curtainCall.xml");
                // The message box stays open for 6.5 s before it is answered, counted down 50 ms
                // per timer tick while it is visible.
                start.ReplyDelay = 6500;
            }))
            {
                App.Pump(800);
                Assert.Equal(": Created event file curtainCall.xml", app.Messages.Single());
                // Read for longer than the splash lasts, the message leaves the splash to run
                // its course once the main window loads.
                Assert.True(App.Until(() => !App.Field<Form>(app.Form, "formSplash").Visible));
                // An Opacity of 1 shows the main window fully displayed once the splash is gone.
                Assert.Equal(1, app.Form.Opacity);
            }
            // The schedule the program creates holds 14 events in all.
            Assert.Equal(14, XElement.Load("curtainCall.xml").Descendants("event").Count());
        }

        [Fact]
        public void WithoutActionsXmlTheListStartsEmptyAndItsFirstActionMakesTheFile()
        {
            // The one event uses On, which the start finds undefined once actions.xml is deleted.
            schedule(day(1), 3600, "On");
            using (App app = new App(start =>
            {
                File.Delete("actions.xml");
                // Yes answers the "Create it ?" box, and the ActionDialog handler then gives On
                // the verb "[200.3]=1".
                start.Reply = DialogResult.Yes;
                start.On<ActionDialog>(dialog =>
                {
                    App.Field<TextBox>(dialog, "textAction").Text = "[200.3]=1";
                    dialog.DialogResult = DialogResult.OK;
                });
            }))
            {
                // Each entry is a box's caption, a colon and its text, so a leading colon marks a
                // box with no caption.
                Assert.Equal(new[] { ": Cannot find actions.xml", "Missing action: Action On is undefined\r\nCreate it ?" }, app.Messages);
                Assert.Equal("[200.3]=1", XElement.Load("actions.xml").Element("action").Element("verb").Value);
                Assert.StartsWith("On : " + day(1) + " 01:00:00 ( ", open(app).tick());
                // Clicking the Timer item again with the window open must raise no unexpected
                // dialog, which App.Dispose would rethrow.
                app.Find<ToolStripMenuItem>("timerToolStripMenuItem").PerformClick();
            }
        }

        [Fact]
        public void ActionsAreCreatedEditedAndDeletedThroughTheirList()
        {
            // The start does not find Boost in actions.xml, so it asks to create it.
            schedule(day(3), 3600, "Boost");
            using (App app = new App(start =>
            {
                start.Reply = DialogResult.Yes;
                start.On<ActionDialog>(dialog =>
                {
                    // Assertions in a handler run inside App's dialog timer: a failure cancels the
                    // dialog, and App.Dispose rethrows it.
                    Assert.Equal("Boost", dialog.getName());
                    App.Field<TextBox>(dialog, "textAction").Text = "[200.3]=1";
                    App.Field<ComboBox>(dialog, "comboColour").Text = "Orange";
                    dialog.DialogResult = DialogResult.OK;
                });
            }))
            {
                TimePanel1 panel = open(app);
                Assert.Equal("Missing action: Action Boost is undefined\r\nCreate it ?", app.Messages.Single());
                Assert.Contains("<colour>Orange</colour>", File.ReadAllText("actions.xml"));

                // button1 opens the action list, whose grid rows follow the order of actions.xml.
                App.Field<Button>(panel, "button1").PerformClick();
                DataGridView grid = App.Field<DataGridView>(App.Field<actionList>(panel, "actionListDialog"), "dataGridView1");
                app.On<ActionDialog>(dialog =>
                {
                    Assert.Equal("[200.3]=1", dialog.verb);
                    App.Field<ComboBox>(dialog, "comboColour").Text = "Blue";
                    dialog.DialogResult = DialogResult.OK;
                });
                // Starting an edit in column 2 opens the ActionDialog for that row's action, and
                // OK writes its colour back to the file.
                grid.CurrentCell = grid[2, 0];
                grid.BeginEdit(true);
                App.Pump(300);
                Assert.Equal("Blue", XElement.Load("actions.xml").Elements().First().Element("colour").Value);

                // Cancelled, the dialog leaves the cell to its in-cell edit.
                app.On<ActionDialog>(dialog => dialog.DialogResult = DialogResult.Cancel);
                // Column 3 holds the action's barcolour, and it is edited in the cell once the
                // dialog is cancelled.
                grid.CurrentCell = grid[3, 1];
                grid.BeginEdit(true);
                App.Pump(300);
                grid.EditingControl.Text = "Pink";
                grid.EndEdit();
                Assert.Equal("Pink", XElement.Load("actions.xml").Elements().ElementAt(1).Element("barcolour").Value);

                // The new-row line opens the dialog empty: Cancel adds nothing, OK adds its action.
                foreach (string add in new[] { null, "Vent" })
                {
                    app.On<ActionDialog>(dialog =>
                    {
                        Assert.Equal("", dialog.getName());
                        App.Field<TextBox>(dialog, "textName").Text = add;
                        dialog.DialogResult = add == null ? DialogResult.Cancel : DialogResult.OK;
                    });
                    // NewRowIndex finds the new-row line however many actions come before it.
                    grid.CurrentCell = grid[0, grid.NewRowIndex];
                    grid.BeginEdit(true);
                    App.Pump(300);
                    // Moving back to row 0 leaves the new-row line before the next pass.
                    grid.CurrentCell = grid[0, 0];
                    App.Pump(300);
                }

                // Delete on row 2 removes that action from actions.xml. The 4 rows left are three
                // actions plus the new-row line.
                grid.CurrentCell = grid[0, 2];
                App.Raise(grid, "OnKeyDown", new KeyEventArgs(Keys.Delete));
                App.Pump(200);
                Assert.Equal(new[] { "On", "Off", "Vent" }, XElement.Load("actions.xml").Elements().Select(a => (string)a.Element("name")));
                Assert.Equal(4, grid.RowCount);
            }
        }
    }
}
