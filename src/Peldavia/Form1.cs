/*
 * Drives the main monitoring window around the acModbus1 control. timer1 rescans the serial ports
 * through WMI into a checked list, and checking one entry connects to it at the chosen baud rate,
 * or imports a CSV log for the "[log file]" entry. While connected, timer2 polls the device and
 * stretches the scroll bar over the data. timer3 redraws the three charts once a second and counts
 * down the hover cursor, which the mouse handlers place from the shared fields cursorSample,
 * cursorTime and mouseIsDown. On load, timerSplash fades the splash form out and this form in, and
 * acModbus1.init must succeed before the polling timers start.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Management;
using System.Xml.Linq;
using Fenrodex.Peldavia.CurtainCall;

namespace Fenrodex.Peldavia {
    public partial class Form1 : Form {
        /// <summary>
        /// Shown in Form1_Load and faded out and hidden by timerSplash_Tick.
        /// </summary>
        private FormSplash formSplash = new FormSplash();
        /// <summary>
        /// Counts timerSplash ticks of 50 ms; the fade ends at 120 ticks, about 6 seconds.
        /// </summary>
        private int splashTime = 0;
        /// <summary>
        /// Width of the chart window in seconds; setSecondsOnGraph sets it from minutes, so the
        /// default 3600 matches the "1 Hour" entry.
        /// </summary>
        public int secondsOnGraph = 3600;
        /// <summary>
        /// Used by SampleToMinSec, where 12 per minute means one sample every 5 seconds.
        /// </summary>
        const int samplesPerMinute = 12;
        DateTime createdTime;
        public ArrayList equipmentList;
        /// <summary>
        /// Countdown in timer3 ticks (one second each) until the chart cursor hides: 100 after it
        /// is placed, 10 after the mouse button is released.
        /// </summary>
        private int cursorTime;
        public int reportIsFresh = 0;
        /// <summary>
        /// Rate passed to acModbus1.connect; 9600 matches the menu item the designer checks.
        /// </summary>
        private int baudRate=9600;
        /// <summary>
        /// Sample under the chart cursor, or -1 while the cursor is hidden.
        /// </summary>
        private int cursorSample;
        /// <summary>
        /// The cursor is drawn only while a mouse button is held over the charts.
        /// </summary>
        private bool mouseIsDown;
        /// <summary>
        /// Lines painted into panel1 by panel1_Paint, one every 13 pixels.
        /// </summary>
        List<string> cursorText=new List<string>();
        List<Color> cursorColour = new List<Color>();
        private XDocument configXml;
        /// <summary>
        /// Owned by this form, toggled by the 7-Day Timer menu, and handed the Modbus master
        /// whenever a port connects.
        /// </summary>
        private CCForm CurtainCallForm;

        public Form1() {
            InitializeComponent();
            // Maximum 0 leaves nothing to scroll until timer2 or setSecondsOnGraph sizes the bar
            // from the recorded data.
            hScrollBar1.Value = 0;
            hScrollBar1.Maximum = 0;
            createdTime = DateTime.Now;
            // The weather profile graph and the Modbus control are linked in both directions so
            // that each can reach the other.
            weatherCompGraph.acModbus = acModbus1;
            acModbus1.weatherCompGraph = weatherCompGraph;
            CurtainCallForm = new CCForm();
            CurtainCallForm.Owner = this;
        }

        /// <summary>
        /// Converts a sample index to "m:ss" at 12 samples per minute; for example, x = 30 gives
        /// min 2 and sec 30*60/12 - 120 = 30, so "2:30". A negative index gives an empty string.
        /// </summary>
        private string SampleToMinSec(int x) {
            String sTime = "";
            if (x >= 0) {
                int min = x / samplesPerMinute;
                int sec = x*60/samplesPerMinute -min*60;
                sTime = min.ToString() + ":" + sec.ToString("00");
            }
            return sTime;
        }

        private enum Tgraphstate { move, start, end }
        private ManagementClass PnPEntities;
        private ManagementObjectCollection usbDeviceCollection;
        private List<string> comports = new List<string>();
        
        /// <summary>
        /// Queries every Win32_PnPEntity and keeps devices whose name contains "(COM". A match of
        /// "*" keeps all of them; otherwise the device's ToString text must contain match. Names
        /// come back distinct and sorted.
        /// </summary>
        private string[] GetUSBCOMDevices(string match) {
            var listOfDevices = new List<string>();
            PnPEntities = new ManagementClass("Win32_PnPentity");
            usbDeviceCollection = PnPEntities.GetInstances();
            foreach (ManagementObject device in usbDeviceCollection) {
                if (device["name"] != null) {
                    if (device["Name"].ToString().Contains("(COM")) {
                        if (device.ToString().Contains(match) || (match == "*")) {
                            listOfDevices.Add(device["Name"].ToString());
                        }
                    }
                }
            }
            // The WMI collection and class hold native resources, so they are disposed as soon as
            // the names are copied out.
            usbDeviceCollection.Dispose();
            PnPEntities.Dispose();
            return listOfDevices.Distinct().OrderBy(s => s).ToArray();
        }

        /// <summary>
        /// Keeps the list box in step with the ports present now. "[log file]" is always added, so
        /// it stays listed. New ports are appended at the end, not in sorted place.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e) {
            List<string> newPorts = new List<string>();
            List<string> droppedPorts=new List<string>();
            newPorts.AddRange(GetUSBCOMDevices("*"));
            newPorts.Add("[log file]");
            foreach (string newport in newPorts) { 
                if (!comports.Contains(newport)) {
                    comports.Add(newport);
                    checkedListCommPorts.Items.Add(newport);
                }
            }
            // Vanished ports are collected first, because comports cannot be changed while it is
            // being enumerated.
            foreach (string oldport in comports) {
                if (!newPorts.Contains(oldport)) {
                    droppedPorts.Add(oldport);
                }
            }
            foreach (string droppedPort in droppedPorts) {
                comports.Remove(droppedPort);
                checkedListCommPorts.Items.Remove(droppedPort);
            }
        }

        /// <summary>
        /// Asks the Modbus control to request the holding registers; the button's text otherwise
        /// shows the status returned by each poll.
        /// </summary>
        private void buttonLoadFromFile_Click(object sender, EventArgs e) {
            acModbus1.reqHolding(null,null);
        }

        private void timer3_Tick(object sender, EventArgs e) {
            // The countdown starts only when cursorTime is positive, and the cursor hides on the
            // tick that brings it to zero.
            if (cursorTime>0) if (--cursorTime <= 0) cursorHide();
            
            foreach (Control  g in graphpanel.Controls) if (g is chartArea) (g as chartArea).refresh();
        }

        private void Form1_Load(object sender, EventArgs e) {
            formSplash.Show();
            // The splash counts from here: messages shown while the form was built must not use
            // up its time before it shows.
            timerSplash.Enabled = true;
            // Keeps the main window invisible until timerSplash_Tick raises its opacity.
            this.Opacity = 0;
            acModbus1.aircurtainPage1.advancedMode(menuItemAdvanced.Checked);
            this.BringToFront();
            try {
                // config.xml is looked up relative to the working directory. Its root "version"
                // attribute is appended to the title. If loading fails, configXml stays null and
                // is still passed to init below.
                if (System.IO.File.Exists("config.xml")) {
                    configXml = XDocument.Load("config.xml");
                    if (configXml.Root.Attribute("version") != null) {
                        this.Text += " : Database " + configXml.Root.Attribute("version").Value;
                    } else {
                        System.Windows.Forms.MessageBox.Show("Error", "Config.xml file out of date");
                    }
                } else System.Windows.Forms.MessageBox.Show("Cannot find file", "Problem reading config.xml file");
            } catch (Exception ex) {
                System.Windows.Forms.MessageBox.Show(ex.Message, "Problem reading config.xml file");
            }
            try {
                // Any failure here is only written to debug output, and timer1 and timer3 then
                // stay off.
                acModbus1.init( configXml, chartArea1, chartArea2, chartArea3);
                timer1.Enabled = true;
                timer3.Enabled = true;
                this.WindowState = FormWindowState.Maximized;
                // The designer sets only Text, so SelectedIndex may not match any case; the switch
                // then keeps its default of 60 minutes, matching "1 Hour".
                domainUpDown1_SelectedItemChanged(null, null);
            } catch (Exception ex) {
                System.Diagnostics.Debug.WriteLine("Form1_Load():" + ex.Message);
            } 
        }

        /// <summary>
        /// Extracts the port name between "(" and the next ")", for example "USB Serial Port
        /// (COM3)" gives "COM3". It returns "?" if either marker is missing.
        /// </summary>
        private string commPortName(int n) {
            int p = checkedListCommPorts.Items[n].ToString().IndexOf("(COM");
            if (p == -1) return "?";
            string name = checkedListCommPorts.Items[n].ToString().Substring(p + 1);
            p=name.IndexOf(")");
            if (p==-1) return "?";
            return name.Substring(0,p);
        }

        /// <summary>
        /// CheckOnClick toggles the check before this runs, so the check state shows whether the
        /// user connected or disconnected. baud() also calls this with null arguments, so the
        /// selected port is connected again at the new rate.
        /// </summary>
        private void checkedListCommPorts_SelectedIndexChanged(object sender, EventArgs e) {
            string portname;
            if (checkedListCommPorts.SelectedItem != null) {
                if (checkedListCommPorts.SelectedItem.ToString() == "[log file]") {
                    // Logs live in an "aircurtain_logs" folder under the user's documents, which
                    // is created on first use.
                    string sPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\aircurtain_logs";                    
                    if (!System.IO.Directory.Exists(sPath)) System.IO.Directory.CreateDirectory(sPath);
                    openLogFileDialog.InitialDirectory = sPath;
                    if (openLogFileDialog.ShowDialog() == DialogResult.OK) {
                        // Importing a log unchecks every other entry and stops polling, because
                        // live data and imported data share the charts.
                        for (int x = 0; x < checkedListCommPorts.Items.Count; x++) if (x != checkedListCommPorts.SelectedIndex) checkedListCommPorts.SetItemChecked( x,false);
                        acModbus1.importLog(openLogFileDialog.FileName);
                        timer2.Enabled = false;
                        acModbus1.disconnect();
                    } else checkedListCommPorts.SetItemChecked(checkedListCommPorts.SelectedIndex, false);
                } else {
                    portname = commPortName(checkedListCommPorts.SelectedIndex);
                    if (checkedListCommPorts.GetItemChecked(checkedListCommPorts.SelectedIndex)) {
                        try {
                            // Only one port is kept checked at a time.
                            for (int x = 0; x < checkedListCommPorts.Items.Count; x++) {
                                if (x != checkedListCommPorts.SelectedIndex) checkedListCommPorts.SetItemChecked(x, false);
                            }
                            buttonRefresh.Text = "Connecting";
                            acModbus1.connect(portname,baudRate);
                            CurtainCallForm.connect(acModbus1.modbusMaster);
                            // Two immediate polls fill the display before the 2-second timer takes
                            // over.
                            timer2_Tick(null,null);
                            timer2_Tick(null, null);
                            timer2.Enabled = true;
                        } catch {
                            // Indeterminate marks a port whose connection attempt threw.
                            checkedListCommPorts.SetItemCheckState(checkedListCommPorts.SelectedIndex, CheckState.Indeterminate);
                        }
                    } else {
                        timer2.Enabled = false;
                        acModbus1.disconnect();
                        buttonRefresh.Text = "";
                        System.Diagnostics.Debug.WriteLine("Close " + portname);
                    }
                }
            } else {
                timer2.Enabled = false;
            }
        }

        /// <summary>
        /// The logo panel sits over the port list at the same place and size. Ports are rescanned
        /// only while the pointer is over the list; leaving the list stops timer1 and covers the
        /// list with the logo again.
        /// </summary>
        private void checkedListCommPorts_MouseEnter(object sender, EventArgs e) {
            timer1.Enabled = true;
            panelLogo.Hide();
        }

        private void checkedListCommPorts_MouseLeave(object sender, EventArgs e) {
            timer1.Enabled = false;
            panelLogo.Show();
        }

        /// <summary>
        /// Polls once and shows the returned status text on the button. The wait cursor covers the
        /// blocking call.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e) {
            int newMax;
            Cursor.Current = Cursors.WaitCursor;
            buttonRefresh.Text = acModbus1.updatePoll();
            Cursor.Current = Cursors.Default;
            // After a lost port, every entry is unchecked and the port is closed, so the next tick
            // finds it closed and disables Start.
            if (acModbus1.lostPort) {
                checkedListCommPorts.SelectedItem = null;
                for (int x = 0; x < checkedListCommPorts.Items.Count; x++) checkedListCommPorts.SetItemCheckState(x,CheckState.Unchecked);
                acModbus1.closePort();
            }
            // Scroll units are minutes of data, one more than lastpoint/60 so the bar is never
            // empty.
            newMax=acModbus1.aircurtainPage1.lastpoint / 60 +1;
            // If the view already reaches the right end, it follows new data; otherwise only
            // Maximum grows, so a view the user scrolled back stays put. Example: lastpoint 7200
            // gives newMax 121; with LargeChange 60, Value becomes 61 and the charts start at 3660
            // s.
            if (hScrollBar1.Value + hScrollBar1.LargeChange >= hScrollBar1.Maximum) {
                if (hScrollBar1.Value + hScrollBar1.LargeChange != newMax) {
                    hScrollBar1.Maximum = newMax;
                    // The window ends at newMax, so the newest samples sit at the right edge,
                    // clamped to zero for short recordings.
                    hScrollBar1.Value = Math.Max(newMax - hScrollBar1.LargeChange, 0);
                    hScrollBar1_Scroll(null, null);
                    hScrollBar1.LargeChange = secondsOnGraph / 60;
                }
            } else {
                hScrollBar1.Maximum = newMax;
                hScrollBar1.LargeChange = secondsOnGraph / 60;
            }
            // Start logging is offered only with an open port and no holding-register update
            // pending.
            if (acModbus1.port.IsOpen == false) {
                startToolStripMenuItem.Enabled = false;
            } else if (!acModbus1.updateHoldingRegRequest) {
                startToolStripMenuItem.Enabled = true;
            }
        }

        private void graphpanel_Resize(object sender, EventArgs e) {
            chartArea1.parentWasResized();
            chartArea2.parentWasResized();
            chartArea3.parentWasResized();
        }

        private void hScrollBar1_Scroll(object sender, ScrollEventArgs e) {
            // The scroll value is in minutes and the charts take a start in seconds, hence the
            // factor 60.
            foreach (Control c in graphpanel.Controls) if (c is chartArea) (c as chartArea).setChartStart(hScrollBar1.Value * 60);
        }

        /// <summary>
        /// Maps the list index to minutes, for example index 2 ("24 Hour") gives 1440 and index 9
        /// ("30 min") gives 30.
        /// </summary>
        private void domainUpDown1_SelectedItemChanged(object sender, EventArgs e) {
            int t=60;
            switch (domainUpDown1.SelectedIndex) {
                case 0: t = 60 * 96; break;
                case 1: t = 60 * 48; break;
                case 2: t = 60 * 24; break;
                case 3: t = 60 * 12; break;
                case 4: t = 60 * 6; break;
                case 5: t = 60 * 4; break;
                case 6: t = 60 * 3; break;
                case 7: t = 60 * 2; break;
                case 8: t = 60 * 1; break;
                case 9: t = 30; break;
                case 10: t = 15; break;
                case 11:t = 10; break;
                case 12:t = 5; break;
                case 13:t = 2; break;
                case 14:t = 1; break;
            }

            setSecondsOnGraph(t);
        }

        /// <summary>
        /// t is in minutes. Charts receive seconds, and LargeChange is set to t so the scroll thumb
        /// spans exactly one window; Maximum is at least 1.
        /// </summary>
        private void setSecondsOnGraph(int t) {
            int newMax;
            secondsOnGraph = t*60;
            foreach (Control c in graphpanel.Controls) if (c is chartArea) (c as chartArea).setSecondsOnGraph(t*60);
            newMax = acModbus1.aircurtainPage1.lastpoint/60 + 1;
            if (newMax < 1) newMax = 1;
            hScrollBar1.Maximum = newMax;
            hScrollBar1.LargeChange = secondsOnGraph / 60;
        }

        private void acModbus1_TabIndexChanged(object sender, EventArgs e) {
            acModbus1.updateHoldingRegisters();
        }

        private void tabPage1_Click(object sender, EventArgs e) {
        }

        private void modbusAddress_ValueChanged(object sender, EventArgs e) {
            // The designer limits the value to 1..254, so the cast to byte cannot overflow.
            // Changing the address runs the first pass again.
            acModbus1.slaveId = (byte)modbusAddress.Value;
            doFirstPass();
        }

        public void doFirstPass() {
            acModbus1.doFirstPass();
        }

        private void tabControl1_Resize(object sender, EventArgs e) {
            System.Diagnostics.Debug.WriteLine("tabControl1.width=" + tabControl1.ClientSize.Width.ToString());
        }

        private void menuBaud9600_Click(object sender, EventArgs e) {
            baud(9600);
        }

        private void menuBaud19200_Click(object sender, EventArgs e) {
            baud(19200);
        }

        private void menuBaud38400_Click(object sender, EventArgs e) {
            baud(38400);
        }

        private void baud(int rate) {
            // Exactly the matching menu item is checked, like radio buttons.
            menuBaud9600.Checked = (rate == 9600);
            menuBaud19200.Checked = (rate == 19200);
            menuBaud38400.Checked = (rate == 38400);
            baudRate=rate;
            checkedListCommPorts_SelectedIndexChanged(null, null);
        }

        private void menuReset_Click(object sender, EventArgs e) {
            acModbus1.recover();
        }

        private void saveHoldingRegistersToolStripMenuItem_Click(object sender, EventArgs e) {
            acModbus1.saveHoldingRegs();
        }

        private void loadHoldingRegistersToolStripMenuItem_Click(object sender, EventArgs e) {
            acModbus1.loadHoldingRegs();
        }

        private void chartArea1_MouseClick(object sender, MouseEventArgs e) {
            // 16-pixel squares at the top-left and bottom-left corners of the main chart step the
            // Y scale up and down.
            if ((e.X < 16) && (e.Y < 16)) {
                chartArea1.adjustYscale(1);
            }
            if ((e.X < 16) && (e.Y > chartArea1.Height-16)) {
                chartArea1.adjustYscale(-1);
            }
        }

        private void logToolStripMenuItem_Click(object sender, EventArgs e) {

        }

        private void startToolStripMenuItem_Click(object sender, EventArgs e) {
            DateTime nowTime = DateTime.Now;
            // Same folder the log import uses.
            string sPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\aircurtain_logs";

            if (!System.IO.Directory.Exists(sPath)) System.IO.Directory.CreateDirectory(sPath);
            saveLogFileDialog1.InitialDirectory = sPath;
            // "HH" is the 24-hour clock, so morning and afternoon start times give different names.
            saveLogFileDialog1.FileName = "Log_" + nowTime.ToString("ddMMyy") + "_" + nowTime.ToString("HHmmss")+".CSV";
            if (saveLogFileDialog1.ShowDialog() == DialogResult.OK) {
                acModbus1.logFileStart(saveLogFileDialog1.FileName);
                startToolStripMenuItem.Enabled = false;
                stopToolStripMenuItem.Enabled = true;
            }
        }

        private void stopToolStripMenuItem_Click(object sender, EventArgs e) {
            acModbus1.logStop();
            startToolStripMenuItem.Enabled = true;
            stopToolStripMenuItem.Enabled = false;
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e) {
            // Logging is stopped whenever the window closes, including through Exit.
            acModbus1.logStop();
        }

        private void clearToolStripMenuItem_Click(object sender, EventArgs e) {
            // After clearing, the scroll bar restarts at the left with a single unit.
            acModbus1.restartChart();
            hScrollBar1.Value = 0;
            hScrollBar1.Maximum = 1;
            createdTime = DateTime.Now;
            cursorHide();
        }

        private void logFastToolStripMenuItem_Click(object sender, EventArgs e) {
            if (logFastToolStripMenuItem.Checked) {
                // Log Fast polls every 2 seconds; unchecked, it polls every 10 seconds.
                timer2.Interval = 2000;
            } else {
                timer2.Interval = 10000;
            }
        }

        private void cursorHide() {
            // The guard makes repeated calls from timer3 and mouse moves cheap once the cursor is
            // hidden.
            if (cursorSample >= 0) {
                cursorSample = -1;
                pictureBox1.Visible = false;
                panel1.Visible = false;
            }
        }

        private void graphpanel_MouseMove(object sender, MouseEventArgs e) {
            cursorMove(sender, e);
        }

        private void cursorMove(object sender, MouseEventArgs e) {
            // The rightmost 14 pixels of the panel hide the cursor rather than placing it.
            if (e.X<graphpanel.Width-14) {
                int sampleAt = acModbus1.findSampleAt(chartArea1.secondsAtCursorX(e.X));
                // With no sample at this time, or no button held, the cursor hides.
                if ((sampleAt < 0) || (!mouseIsDown)) {
                    cursorHide();
                } else
                if (sampleAt != cursorSample) {
                    pictureBox1.Visible = true;
                    cursorSample = sampleAt;
                    cursorText.Add("sample = " + sampleAt.ToString());
                    cursorText.Add(acModbus1.sampleTime(sampleAt));
                    panel1.Visible = true;
                    pictureBox1.Left = e.X;
                    pictureBox1.Height = graphpanel.Height - 20;
                    pictureBox1.Top = 10;
                    int x = e.X - panel1.Width/2;
                    if (x < 1) x = 1;
                    // Keeps the label inside the panel; for example, width 500, label 126 and e.X
                    // 450 give 387, which is clamped to 360.
                    if (x > graphpanel.Width - 14 - panel1.Width) x = graphpanel.Width - 14 - panel1.Width;
                   panel1.Left = x;
                   cursorText.Clear();
                   // Chart seconds are converted to DateTime ticks from tickCountZero and shown as
                   // a 24-hour clock time.
                   long t = acModbus1.aircurtainPage1.tickCountZero + chartArea1.secondsAtCursorX(e.X) * TimeSpan.TicksPerSecond;
                   DateTime dtDateTime = new DateTime(t);
                   cursorText.Add(dtDateTime.ToString("HH:mm:ss"));
                   panel1.Invalidate();
                   // About 100 seconds at timer3's one-second tick.
                   cursorTime = 100;
                }
            } else {
                cursorHide();
            }
        }

        private void panel1_Paint(object sender, PaintEventArgs e) {
            float top = 0;
            foreach (string s in cursorText) {
                RectangleF rec = new RectangleF(0, top, panel1.Width, 12);
                // Each line is clipped to 12 pixels high and drawn in white on the label panel.
                e.Graphics.DrawString(s, this.Font, Brushes.White, rec);
                top += 13;
             }
        }

        private void cursorMouseUp(object sender, MouseEventArgs e) {
            mouseIsDown = false;
            // After release, the cursor stays about 10 seconds, unless the next mouse move hides
            // it first.
            cursorTime = 10;
        }

        private void cursorMouseDown(object sender, MouseEventArgs e) {
            mouseIsDown = true;
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e) {

        }

        private void timerToolStripMenuItem_Click(object sender, EventArgs e) {
            if (CurtainCallForm.Visible) {
                CurtainCallForm.Hide();
            } else {
                CurtainCallForm.Show();
            }
        }

        private void timerSplash_Tick(object sender, EventArgs e) {

            // The main form stays transparent to tick 50, then gains 0.05 per tick (tick 60 gives
            // 0.5) and is opaque from tick 71. The splash fades from tick 101 (tick 110 gives 0.5)
            // and is hidden at 120.
            if (splashTime > 70)
                Opacity = 1;
            else
            if (splashTime > 50)
                Opacity = ((splashTime-50) * 0.05);
            if (splashTime > 100)
                formSplash.Opacity = 1- (((splashTime - 100) * 0.05));
            if (++splashTime == 120) {
                formSplash.Hide();
                Opacity = 1;
                timerSplash.Enabled = false;
            }
        }

        private void panelLogo_Resize(object sender, EventArgs e) {
            // The logo keeps a 5-pixel margin at top and bottom and 2 pixels at the sides.
            pictureBox2.Top = 5;
            pictureBox2.Left = 2;
            pictureBox2.Height = panelLogo.Height-10;
            pictureBox2.Width = panelLogo.Width-4;
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e) {
            Close();
        }

        private void menuItemAdvanced_Click(object sender, EventArgs e) {
            // The check is toggled in code because the designer does not set CheckOnClick on this
            // item; Form1_Load passes the initial, unchecked state.
            menuItemAdvanced.Checked = !menuItemAdvanced.Checked;
            acModbus1.aircurtainPage1.advancedMode(menuItemAdvanced.Checked);
        }
    }
}
