using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Fenrodex.Peldavia;
using Xunit;

namespace Peldavia.Tests
{
    /// <summary>
    /// Connecting to the simulated controller and monitoring it.
    /// </summary>
    public class ConnectionTests
    {
        [Fact]
        public void TickingThePortConnectsAndPollsAndUntickingCloses()
        {
            using (App app = new App())
            {
                Button status = app.Find<Button>("buttonRefresh");
                app.TickPort("Serial port (COM3)", true);
                // Polls run every 2000 ms unless logging fast, so 2500 ms lets at least one poll
                // finish after the port opens.
                App.Pump(2500);
                Assert.True(app.Modbus.port.IsOpen);
                Assert.StartsWith("Update : ", status.Text);
                Assert.Equal("unlock", app.Modbus.holdingRegisterNames[0]);

                // Three minutes of samples in the 1 Min view: the window follows the newest one.
                app.Find<DomainUpDown>("domainUpDown1").SelectedIndex = 14;
                app.Modbus.aircurtainPage1.tickCountZero = DateTime.Now.AddMinutes(-3).Ticks;
                App.Pump(2500);
                Fenrodex.chartArea top = app.Find<Fenrodex.chartArea>("chartArea1");
                // The newest sample, near 180 s, must lie between the window's left edge and its
                // width.
                Assert.InRange(app.Modbus.aircurtainPage1.lastpoint - top.secondsAtX0, 0, top.secondsOnGraph);

                app.Find<ToolStripMenuItem>("menuBaud19200").PerformClick();
                // Changing the rate reopens the port, and the next poll must still succeed at
                // 19200.
                App.Pump(2500);
                Assert.Equal(19200, app.Modbus.port.BaudRate);
                Assert.StartsWith("Update : ", status.Text);

                app.TickPort("Serial port (COM3)", false);
                Assert.False(app.Modbus.port.IsOpen);
                // A closed port makes a poll report "Not open" instead of throwing.
                Assert.Equal("Not open", app.Modbus.updatePoll());
            }
        }

        [Fact]
        public void PollsFillTheEssentialPageTheInputGridAndTheCharts()
        {
            using (App app = new App())
            {
                ACModbus modbus = app.Connect();
                Assert.Equal("Update : 1", app.Poll(1));

                AircurtainPage page = modbus.aircurtainPage1;
                Assert.Equal("RLY1,LAT", page.labelStatus.Text);
                Assert.EndsWith(" degC", page.labelAT.Text);
                Assert.Equal("60", page.labelPwr.Text);
                Assert.Equal("Master, Weather Comp.", page.labelDipSwitches.Text);
                Assert.Equal("-", page.labelIn0.Text);

                DataGridView grid = (DataGridView)modbus.Controls.Find("dataGridView1", true)[0];
                Assert.Equal("flags", grid["Description", 4].Value);
                Assert.Equal(" (ON)", grid["exValue", 4].Value);
                Assert.Equal("24.1 V", grid["exValue", 14].Value);
                Assert.EndsWith(" degC", (string)grid["exValue", 18].Value);
                Assert.Equal("Present", grid["exValue", 19].Value);

                app.Poll(1);
                Assert.Equal(2, page.lines["AT"].points.Count);
                Assert.Equal(2, page.lines["Outside"].points.Count);
                Assert.True(page.lines["PWR"].bars.Count > 0);
                Assert.Contains(page.lines["D"], app.Find<Fenrodex.chartArea>("chartArea2").lines);

                ToolStripMenuItem logFast = app.Find<ToolStripMenuItem>("logFastToolStripMenuItem");
                Timer poll = app.Find<Timer>("timer2");
                // The menu item toggles: the first click sets 10000 ms and the second sets 2000 ms
                // again.
                logFast.PerformClick();
                Assert.Equal(10000, poll.Interval);
                logFast.PerformClick();
                Assert.Equal(2000, poll.Interval);
            }
        }

        [Fact]
        public void FaultsPopUpUntilClearedOrNotWanted()
        {
            using (App app = new App())
            {
                ACModbus modbus = app.Connect();
                FaultForm faultForm = App.Field<FaultForm>(modbus, "faultForm");
                try
                {
                    // Overrides are static and outlive the App, so every path ends by clearing
                    // them.
                    App.Override("9 17");
                    app.Poll(1);
                    Assert.True(faultForm.Visible);
                    Assert.Equal("Thermistor,LowVolts", App.Field<Label>(faultForm, "labelFaults").Text);
                    Assert.Contains("EP air curtain", faultForm.Text);

                    App.Override();
                    app.Poll(1);
                    Assert.False(faultForm.Visible);

                    // With the box ticked, a new fault leaves the form hidden.
                    faultForm.checkBoxDontShow.Checked = true;
                    App.Override("9 16");
                    app.Poll(1);
                    Assert.False(faultForm.Visible);
                }
                finally
                {
                    App.Override();
                }
            }
        }

        [Fact]
        public void ALatSensorThatIsNotFittedOrHasNoReadingBreaksItsLine()
        {
            using (App app = new App())
            {
                ACModbus modbus = app.Connect();
                AircurtainPage page = modbus.aircurtainPage1;
                app.Poll(1);
                Assert.True(page.lines["LAT"].live);
                try
                {
                    App.Override("17 65535", "21 0");
                    app.Poll(1);
                    Assert.Equal("Not Fitted", page.labelLAT.Text);
                    Assert.Equal("-", page.labelLATTarget.Text);
                    Assert.False(page.lines["LAT"].live);
                    Assert.False(page.lines["TLAT"].live);
                    // Only the sample from before the override stays; a sensor that is not fitted
                    // adds no point.
                    Assert.Equal(1, page.lines["LAT"].points.Count);
                }
                finally
                {
                    App.Override();
                }
            }
        }

        [Fact]
        public void AnotherModbusAddressTimesOutAndTheRightOneReadsTheMapAgain()
        {
            using (App app = new App())
            {
                ACModbus modbus = app.Connect();
                NumericUpDown address = app.Find<NumericUpDown>("modbusAddress");
                address.Value = 201;
                // No slave answers at 201, so the poll reports the port's timeout message.
                Assert.Equal("The operation has timed out.", app.Poll(1));

                address.Value = 200;
                // The first two polls after returning to 200 pass before the count shows again.
                app.Poll(2);
                Assert.Equal("Update : 1", app.Poll(1));
            }
        }

        [Fact]
        public void AnExceptionReplyIsReportedInsteadOfTheRead()
        {
            XDocument config = XDocument.Load("config.xml");
            // A register past the device's map draws Modbus exception 2, illegal data address, for
            // the whole read.
            config.Descendants("holdingRegisters").Single().Add(new XElement("reg", new XAttribute("ref", "u16:past the end")));
            // The config is swapped in before the App loads it and is restored only after the App
            // is disposed.
            using (App.Config(config))
            using (App app = new App())
            {
                app.Modbus.connect("COM3", 9600);
                Assert.Equal("[Holding]", app.Poll(1));
                // The text is the exception message from the Modbus master, passed through
                // unchanged.
                Assert.Equal("Modbus exception 2 from slave 200 for function 3", app.Poll(1));
            }
        }

        [Fact]
        public void CoilsAreSetClearedAndToggledOnTheDevice()
        {
            using (App app = new App())
            {
                ACModbus modbus = app.Connect();
                ((TabControl)modbus.Controls.Find("tabControl1", true)[0]).SelectedIndex = 3;
                // Item rectangles are read from the coil list, so its tab is shown and messages
                // pumped first.
                App.Pump(200);
                app.Poll(1);
                ListBox coils = (ListBox)modbus.Controls.Find("listBoxCoils", true)[0];
                // Five pixels below the top of item 6 keeps every click inside that row.
                int y = coils.GetItemRectangle(6).Y + 5;

                // Where in the row a click lands decides the action: x 60 sets, x 10 clears, x 150
                // does nothing until double-clicked, and each double-click there toggles.
                App.Raise(coils, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 60, y, 0));
                Assert.True(modbus.coils[6]);
                App.Raise(coils, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 10, y, 0));
                Assert.False(modbus.coils[6]);
                App.Raise(coils, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 150, y, 0));
                Assert.False(modbus.coils[6]);
                App.Raise(coils, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 150, y, 0));
                Assert.True(modbus.coils[6]);
                App.Raise(coils, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 150, y, 0));
                Assert.False(modbus.coils[6]);
            }
        }

        [Fact]
        public void RecoverReportsTheAnswerToPlusPlusPlus()
        {
            using (App app = new App())
            {
                app.Connect();
                app.Find<ToolStripMenuItem>("menuReset").PerformClick();
                // Reset reports one line: the rate that answered, then the device's reply.
                Assert.Equal("9600 baud: Air curtain controller: Modbus slave 200, 9600 baud\r\n", app.Messages.Single());
                Assert.Equal("Update : 1", app.Poll(1));

                // A port with nothing on its far end: every rate is tried, then the old one is back.
                using (Process line = Process.Start("socat", "pty,raw,echo=0,link=COM5 pty,raw,echo=0,link=COM5.end"))
                {
                    // The port cannot open until socat has made the link.
                    Assert.True(App.Until(() => File.Exists("COM5")));
                    app.Modbus.connect("COM5", 19200);
                    app.Find<ToolStripMenuItem>("menuReset").PerformClick();
                    Assert.Equal("Nothing found: ?", app.Messages.Last());
                    Assert.Equal(19200, app.Modbus.port.BaudRate);
                    Assert.True(app.Modbus.port.IsOpen);
                    // The port is closed while its pty still exists.
                    app.Modbus.disconnect();
                    line.Kill();
                }
                // Killing socat leaves the links in place, and a later run could not create them
                // again.
                File.Delete("COM5");
                File.Delete("COM5.end");
            }
        }
    }
}
