/*
 * Checks the program's start through App, which opens Form1 in the working folder and records its
 * message boxes. The tests cover the title and tab pages with the shipped config.xml, a start
 * without config.xml, and the port list following a COM7 file that appears and goes. The last test
 * checks the Advanced menu toggling the extra readings before Exit hides the window.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Fenrodex;
using Fenrodex.Peldavia;
using Xunit;

namespace Peldavia.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartShowsTheDatabaseVersionInTheTitle()
        {
            using (App app = new App())
            {
                Assert.EndsWith(" : Database 1.0", app.Form.Text);
                Assert.Empty(app.Messages);
                Assert.Equal(new[] { "Chart", "Weather Temperature Compensation Profile" }, app.Find<TabControl>("tabControl1").TabPages.Cast<TabPage>().Select(t => t.Text));
            }
        }

        [Fact]
        public void WithoutConfigXmlItSaysSoAndStillStarts()
        {
            // Moved aside rather than deleted, so the finally block can put it back even when an
            // assertion fails, and the tests after this one still find it.
            File.Move("config.xml", "config.xml.away");
            try
            {
                using (App app = new App())
                {
                    Assert.Equal(new[] { "Problem reading config.xml file: Cannot find file" }, app.Messages);
                    Assert.DoesNotContain("Database", app.Form.Text);
                    Assert.True(app.Form.Visible);
                }
            }
            finally
            {
                File.Move("config.xml.away", "config.xml");
            }
        }

        [Fact]
        public void PortListShowsComPortsAndTheLogFileAndDropsGonePorts()
        {
            using (App app = new App())
            {
                CheckedListBox ports = app.Find<CheckedListBox>("checkedListCommPorts");
                // An empty file named COM7 in the working folder is enough for the list to gain a
                // serial port, as the COM3 file is for the simulated controller. Until pumps
                // messages for up to 8 s while the list catches up.
                File.WriteAllText("COM7", "");
                Assert.True(App.Until(() => ports.Items.Contains("Serial port (COM7)")));
                Assert.Contains("Serial port (COM3)", ports.Items.Cast<string>());
                Assert.Contains("[log file]", ports.Items.Cast<string>());

                File.Delete("COM7");
                Assert.True(App.Until(() => !ports.Items.Contains("Serial port (COM7)")));
            }
        }

        [Fact]
        public void AdvancedModeShowsTheExtraReadingsAndExitCloses()
        {
            using (App app = new App())
            {
                AircurtainPage page = app.Modbus.aircurtainPage1;
                Assert.True(page.labelAT.Visible);
                Assert.False(page.labelNTC1.Visible);
                // Each click toggles advanced mode: the first shows NTC1 and Faults, and the
                // second hides the extra readings again, as the DipSwitches label shows.
                app.Find<ToolStripMenuItem>("menuItemAdvanced").PerformClick();
                Assert.True(page.labelNTC1.Visible);
                Assert.True(page.labelFaults.Visible);
                app.Find<ToolStripMenuItem>("menuItemAdvanced").PerformClick();
                Assert.False(page.labelDipSwitches.Visible);

                // Exit only hides the form here; App.Dispose still closes and disposes it.
                app.Find<ToolStripMenuItem>("exitToolStripMenuItem").PerformClick();
                Assert.False(app.Form.Visible);
            }
        }
    }
}
