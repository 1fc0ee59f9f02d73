/*
 * Drives one Modbus RTU slave over a serial port and shows its input registers, holding registers
 * and coils in two grids and an owner-drawn list, while feeding each input sample to the chart
 * panel, the weather-compensation graph and a fault popup. A poll loop elsewhere calls updatePoll
 * repeatedly; connect only opens the port and raises updateHoldingRegRequest, so the first real
 * traffic is a 20-register holding probe. That probe picks the register map from the config XML,
 * or from the fallback arrays, and builds the grid rows. The name and format lists then set every
 * read size and row index. Samples can also be written to a CSV log, replayed from one on a timer,
 * and the holding registers exported as Intel HEX.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Modbus.Device;
using System.IO.Ports;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using System.Linq;
using System.Diagnostics;
using System.Globalization;

namespace Fenrodex.Peldavia
{
    public partial class ACModbus : UserControl
    {
        /// <summary>
        /// Created once with this control; after every holding scan, setup is called again with the
        /// selected grid row so the dialog reflects the latest values.
        /// </summary>
        FormChangeValue fcvDialog;
        /// <summary>
        /// Incremented by logfileImportReadLine for every line it is asked for; only used in import
        /// error messages.
        /// </summary>
        int importLineCount;

        #region Members

        /// <summary>
        /// Replaced by a new SerialPort on every connect, so the port captured at construction is
        /// only a placeholder until then.
        /// </summary>
        public SerialPort port = new SerialPort();
        /// <summary>
        /// Built over the port by connect; every read and write in this control goes through it,
        /// using slaveId as the unit address.
        /// </summary>
        public ModbusMaster modbusMaster;
        /// <summary>
        /// Non-null only while CSV logging is active; logStop, a cancelled logFileStart and Dispose
        /// close it.
        /// </summary>
        StreamWriter logfile = null;
        /// <summary>
        /// Both in DateTime ticks: an interval of 5 seconds is stored as 5 * 10,000,000 =
        /// 50,000,000 ticks, and a sample is logged once DateTime.Now.Ticks reaches nextLog.
        /// </summary>
        long nextLog = 0;
        long logInterval = 0;
        /// <summary>
        /// Reader for log replay; importLogTimer_Tick consumes it and closes it at end of stream.
        /// </summary>
        StreamReader logfileImport = null;
        /// <summary>
        /// Counts accepted replayed sample lines so that only the first one resets the chart's time
        /// zero.
        /// </summary>
        int firstLogLine;
        /// <summary>
        /// Set only when a failed input poll has SerialPort.Write in its stack trace; connect
        /// clears it after a successful open.
        /// </summary>
        public bool lostPort;

        #endregion

        #region Register Maps

        /// <summary>
        /// Modbus unit address sent with every request.
        /// </summary>
        public byte slaveId = 200;
        /// <summary>
        /// Built by getDeviceXml from the device and software registers: device 140 with software
        /// 35 gives "0x8C : 2.3", device 130 gives "EP2.3".
        /// </summary>
        public string deviceIdentity = "?";
        /// <summary>
        /// Each entry is "format:name" and is split at the colon. The fault entry sits at position
        /// 9, the index processInputs reads by number for the fault popup.
        /// </summary>
        readonly string[] fallbackInputRegNames = new string[] { "bf:flags_in", "u8:heat_in", "u8:fan_in", "u8:spare_in", "bf:flags", "u8:heat", "u8:fan", "st:status", "dip:dipswitches", "fault:fault", "at:AT", "dt:DT", "u8:NTC1", "u8:NTC2", "24V:24V", "u16:IN0", "u16:IN1", "lat:LAT", "u16:outside", "ee:eeprom", "u8:bms", "lat:LATtarget", "u16:integral", "u16:pwr", "u16:W.V.Pos", "u16:W.V.Actual", "u16:W.V.Reserved", "fault:localFault", "u16:rateOfChange" };

        /// <summary>
        /// The position of each entry is its holding register address. The device and s/w version
        /// entries are at 10 and 11, the two registers the first scan uses to identify the device;
        /// the four tpwr profiles at 30 to 33 and LAT0%/LAT100% at 34 and 35 match the p_ defaults
        /// below. Unlike the XML path, these strings go into holdingRegisterNames with their format
        /// prefix still attached.
        /// </summary>
        public readonly string[] fallbackHoldingRegNames = { "bf:unlock", "u16:Heat Override", "u16:Fan Override", "u16:Wallswitch Coils", "u16:Room Temp", "u16:Outside Temp", "u16:BMS1", "u16:BMS2", "u16:Reset", "u16:Relay Ctrl", "u16:device", "sw:s/w version", "u16:serial no. low", "u16:serial no. high", "u8:iddefault", "u88:maxheat,maxfan", "u16:run hours", "u16:service hours", "u16:spare-18", "u16:spare-19", "u16:modbus baud", "u16:modbus address", "u16:fan start time", "u88:step down,step up", "u16:runon time", "u16:integral", "u16:DT zero", "u16:AT zero", "u88:xt full on,off", "u88:xt half on,off", "tpwr:profile1 temp,power", "tpwr:profile2 temp,power", "tpwr:profile3 temp,power", "tpwr:profile4 temp,power", "u16:LAT0%", "u16:LAT100%", "u16:options", "u16:SSR freq", "u8:fan min", "u8:fan mid", "u8:fan max", "u88:interlock1fan,interlock1heat", "u88:interlock2fan,interlock2heat", "u88:interlock3fan,interlock3heat", "u88:diff 1-0,0-1", "u88:diff 2-1,1-2", "u88:diff 3-2,2-3", "u16:WVrate", "u16:WVdeadZone", "u16:WVmax", "u16:WVoverClose", "u16:Heat Min", "u16:Inhibit Delay", "u16:Inhibit Delay Off", "u16:Special Mode", "u16:Ext T1", "u16:Ext T0", "u16:Doorswitch time", "u16:Doorswitch max standby heat", "u16:Doorswitch max standby fan", "u16:integral_tstat", "u16:integral_lat", "u16:integral_wv", "u16:integral_wvlat", "u16:relay at powerup" };

        /// <summary>
        /// Parallel lists: index r in names, formats and defaults describes register offset r, and
        /// their counts set how many registers are read and how many grid rows exist.
        /// </summary>
        public List<string> inputRegisterNames = new List<string>();
        public List<string> inputRegisterFormat = new List<string>();
        public List<string> holdingRegisterNames = new List<string>();
        public List<string> holdingRegisterFormat = new List<string>();
        /// <summary>
        /// One entry per holding register; -1 marks "no known default", which
        /// parameterGrid_CellFormatting skips.
        /// </summary>
        private List<int> holdingRegisterDefaults = new List<int>();
        /// <summary>
        /// Same length as fallbackHoldingRegNames, 65 entries. u88 pairs are packed low byte first:
        /// 770 = 3 * 256 + 2 is shown as "2 , 3".
        /// </summary>
        readonly int[] fallbackHoldingRegDefault = { 0, 1024, 256, 0, 0, 1024, 1024, 0, 2, 0, 130, 144, 255, 65535, 65281, 770, 57, 57, 65535, 65535,  9600, 200, 250, 257, 12000, 512, 140, 712, 38047, 31877, 25710, 12950, 200, 210, 20, 60, 0, 512, 50, 130, 255, 0, 32868, 32960, 3072, 4614, 6156, 512, 90, 120, 60, 64,   40, 1500, 0, 124, 135, 10, 0, 64, 512, 512, 512, 512, 2 };
        /// <summary>
        /// Sixteen names; their count is also the number of coils read, and their order is the list
        /// box row order used to index coils.
        /// </summary>
        readonly string[] coilNames = new string[] { "On (+edge)", "Off (+edge)", "Auto (+edge)", "Manual (+edge)", "-", "-", "Inhibit Heat", "Inhibit Fan", "lock On/Off", "lock Auto", "lock Heat", "lock Fan", "-", "-", "-", "-" };
        /// <summary>
        /// Local image of the device coils: readCoils updates it, DrawItem paints from it, and
        /// writeCoils sends all sixteen back.
        /// </summary>
        public bool[] coils = new bool[16];

        /// <summary>
        /// Holding register positions of the first weather-compensation profile, the profile count,
        /// and the LAT calibration pair; both map loaders refresh them.
        /// </summary>
        public ushort p_profile1 = 30;
        public ushort p_profile_count = 4;
        public ushort p_lat0 = 34;
        public ushort p_lat100 = 35;

        #endregion

        #region Status

        /// <summary>
        /// Successful input reads since the last connect, echoed in the status string
        /// updateInputRegisters returns.
        /// </summary>
        public int updates = 0;
        /// <summary>
        /// Raised by reqHolding and cleared only after a complete holding read; while it is set,
        /// updatePoll reads holding registers instead of inputs.
        /// </summary>
        public bool updateHoldingRegRequest = true;
        /// <summary>
        /// updateCoilReadReq is cleared after a successful coil read; updateCoilWriteReq asks the
        /// next poll to push the whole coils array.
        /// </summary>
        public bool updateCoilReadReq = true;
        public bool updateCoilWriteReq = false;
        #endregion

        #region Modbus Data

        // settings derived from status
        const ushort coilRegBase = 0;
        const ushort inputsRegBase = 30001;
        const ushort holdingRegBase = 40001;

        /// <summary>
        /// Result of the latest holding read: 20 entries after the first probe, the full map
        /// afterwards. saveHoldingRegs and the grid highlighting read from it.
        /// </summary>
        public ushort[] holdingRegisters;
        /// <summary>
        /// Raw eeprom status word from the last input sample with an "ee" format register.
        /// </summary>
        public ushort eepromState;

        #endregion

        #region Support

        /// <summary>
        /// Assigned outside this control. processInputs calls it with no null check, so it must be
        /// set before any input sample is processed.
        /// </summary>
        public weatherCompensationProfile weatherCompGraph = null;
        /// <summary>
        /// configXml is the document passed to init; deviceXml is the clone of the entry selected
        /// for the connected device, or null when the fallback map is in use.
        /// </summary>
        XDocument configXml = null;
        XElement deviceXml = null;

        /// <summary>
        /// firstHoldingRegScan stays true until the register map is loaded; badHoldingRegScan is
        /// set at the start of each holding scan and cleared when it succeeds.
        /// </summary>
        bool firstHoldingRegScan = true;
        bool badHoldingRegScan = true;
        /// <summary>
        /// lastFaultCode is the fault value last shown in faultForm; connect and restartChart reset
        /// it to 0.
        /// </summary>
        FaultForm faultForm;
        ushort lastFaultCode = 0;

        #endregion

        #region Channel & History

        // pinched from Sitestatus
        List<int> timestamps = new List<int>();
        /// <summary>
        /// history and timestamps grow in step, one entry per sample; timestamps are whole seconds
        /// since the chart's time zero.
        /// </summary>
        List<ushort[]> history = new List<ushort[]>();
        /// <summary>
        /// timestampCursor keeps its position between findSampleAt calls, so nearby lookups start
        /// close to the previous answer.
        /// </summary>
        int timestampLast = -1;
        int timestampCursor = -1;

        // Delta Regs
        public ushort[] lastRegisters = null;

        /// <summary>
        /// While the device picker is open, further getDeviceXml calls skip opening another one and
        /// return null.
        /// </summary>
        private bool devicePickShowing = false;

        #endregion

        #region Constructors

        /// <summary>
        /// The dialogs are created after InitializeComponent; FormChangeValue receives this
        /// control.
        /// </summary>
        public ACModbus()
        {
            InitializeComponent();

            fcvDialog = new FormChangeValue(this);
            faultForm = new FaultForm();
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Adds the coil names in order, so list row index equals coil number and matches the coils
        /// array indexes used in DrawItem and MouseClick.
        /// </summary>
        private void ACModbus_Load(object sender, EventArgs e)
        {
            foreach (string s in coilNames)
                listBoxCoils.Items.Add(s);

        }

        /// <summary>
        /// Registers the chart channels by key in aircurtainPage1.lines across the three chart
        /// areas. The key and the channel's first argument differ for "I" and "DTAT", and lookups
        /// go by key.
        /// </summary>
        internal void init(XDocument xdoc, chartArea top, chartArea middle, chartArea bottom)
        {
            configXml = xdoc;

            aircurtainPage1.lines.Add("AT", new channel("AT", Color.Red, top));
            aircurtainPage1.lines.Add("DT", new channel("DT", Color.DarkGreen, top));
            aircurtainPage1.lines.Add("LAT", new channel("LAT", Color.Blue, top, false, true));
            aircurtainPage1.lines.Add("TLAT", new channel("TLAT", Color.Green, top, false, true));
            aircurtainPage1.lines.Add("IN", new channel("IN", Color.Orange, top, false, true));
            aircurtainPage1.lines.Add("OUT", new channel("OUT", Color.Gray, top, false, true));
            aircurtainPage1.lines.Add("NTC1", new channel("NTC1", Color.DarkGray, top));
            aircurtainPage1.lines.Add("NTC2", new channel("NTC2", Color.DarkCyan, top));
            aircurtainPage1.lines.Add("Outside", new channel("Outside", Color.DarkOrange, top));

            aircurtainPage1.lines.Add("I", new channel("PI", Color.Red, middle));
            aircurtainPage1.lines.Add("D", new channel("D", Color.Blue, middle));
            aircurtainPage1.lines.Add("DTAT", new channel("PI", Color.Black, middle));

            aircurtainPage1.lines.Add("PWR", new channel("PWR", Color.Magenta, bottom, true, false));
        }

        /// <summary>
        /// Close errors are swallowed, and a successful close blocks the calling thread for a
        /// second before returning.
        /// </summary>
        public void closePort()
        {
            if (port.IsOpen)
            {
                try
                {
                    port.Close();
                    System.Threading.Thread.Sleep(1000);

                }
                catch { }
            }
        }

        #endregion
        /// <summary>
        /// Resets per-device state before opening, so stale registers, fault codes and update
        /// counts from a previous device are not reused.
        /// </summary>
        internal void connect(string comportname, int baud)
        {
            closePort();

            firstHoldingRegScan = true;
            lastFaultCode = 0;
            faultForm.Hide();

            lastRegisters = null;
            updates = 0;

            try
            {
                // Settings are 8 data bits, no parity, one stop bit; reads time out after 100 ms
                // and writes after 300 ms.
                port = new SerialPort(comportname);
                port.BaudRate = baud;
                port.DataBits = 8;
                port.Parity = Parity.None;
                port.StopBits = StopBits.One;

                port.ReadTimeout = 100;
                port.WriteTimeout = 300;

                port.Close();
                port.Open();

                // One retry until the first holding scan succeeds, which raises it to 3; a failed
                // later holding scan drops it back to 1.
                modbusMaster = ModbusSerialMaster.CreateRtu(port);
                modbusMaster.Transport.Retries = 1; // don't have to much delay at start
                // reqHolding only raises a flag, so the device is first contacted on the next
                // updatePoll.
                reqHolding(null, null); // Kick off first contact

                aircurtainPage1.setTimeZero(DateTime.Now);
                lostPort = false;
            }
            catch (Exception e)
            {
                // On failure a message box is shown and lostPort keeps its previous value.
                MessageBox.Show(e.Message, "Exception in connect()");
            }
        }

        #region BMS Interface
        /// <summary>
        /// Call each loop to process BMS commands - returns something on fail?
        /// </summary>
        /// <returns></returns>
        internal string updateInputRegisters()
        {
            // Returns a status line: "Update : n" after a good read, "! " plus the exception
            // message on failure, "Port Closed : n" when the port is shut.
            if (port.IsOpen)
            {
                try
                {
                    // Reads from address 0, one register per known input name, so the count is 0
                    // until a register map has been loaded.
                    ushort[] registers = modbusMaster.ReadInputRegisters(slaveId, coilRegBase, (ushort)inputRegisterNames.Count);
                    // A short reply is only reported to debug output; the shorter array is still
                    // processed.
                    if (registers.Length != inputRegisterNames.Count)
                    {
                        Debug.WriteLine("Incomplete");
                    }

                    // Both receive the same array: history keeps it and processInputs stores it as
                    // lastRegisters.
                    rememberInputs(DateTime.Now, registers);
                    processInputs(DateTime.Now, registers);

                    // Logging happens on polls that reach nextLog, so the log rate is at most the
                    // poll rate.
                    if ((logfile != null) && (DateTime.Now.Ticks >= nextLog))
                        saveToLog(registers);

                    updates++;
                }
                catch (Exception e)
                {
                    // Each chart channel gets postInvalid for the failed poll.
                    foreach (channel chan in aircurtainPage1.lines.Values)
                    {
                        chan.postInvalid();
                    }

                    // A failure is interpreted as a device link failure
                    if (e.StackTrace.Contains("System.IO.Ports.SerialPort.Write"))
                        lostPort = true;

                    // Only a failure raised inside SerialPort.Write sets lostPort; a read timeout
                    // just returns the message.
                    return "! " + e.Message;
                }
            }
            else
            {
                return "Port Closed : " + updates.ToString();
            }

            return "Update : " + updates.ToString();
        }

        #endregion

        /// <summary>
        /// Seconds since the chart zero are truncated: a sample 2.7 s after zero gets timestamp 2,
        /// so several samples can share one second.
        /// </summary>
        private void rememberInputs(DateTime sampleTime, ushort[] registers)
        {
            timestampLast = (int)((sampleTime.Ticks - aircurtainPage1.tickCountZero) / TimeSpan.TicksPerSecond);

            timestamps.Add(timestampLast);
            history.Add(registers);
        }

        /// <summary>
        /// aircurtainPage1.incoming runs first because the st, dip and fault formats take their
        /// text from the page's decoded status, dipSwitches and faults.
        /// </summary>
        private void processInputs(DateTime sampleTime, ushort[] registers)
        {
            bool hasDipSwitch = false;
            bool hasEEprom = false;
            string v = "";

            // Update standby panel on this device
            aircurtainPage1.incoming(sampleTime, registers);

            //Update registers (if changed)
            for (int r = 0; r < registers.Length; r++)
                if ((lastRegisters == null) || (lastRegisters[r] != registers[r]))
                {
                    // Only rows whose value changed since the previous sample are rewritten;
                    // lastRegisters is null after connect, which forces every row.
                    dataGridView1["Value", r].Value = registers[r].ToString();

                    string f = inputRegisterFormat[r];
                    v = "";

                    // Bits are listed high to low and the trailing comma is trimmed: 65 (64 + 1)
                    // gives " (stopOnCold,ON)", and 0 gives " ()".
                    if (f == "bf")
                    {
                        v += " (";
                        if ((registers[r] & 128) != 0) v += "No 0kW,";
                        if ((registers[r] & 64) != 0) v += "stopOnCold,";
                        if ((registers[r] & 32) != 0) v += "auto,";
                        if ((registers[r] & 16) != 0) v += "restart,";
                        if ((registers[r] & 8) != 0) v += "chg,";
                        if ((registers[r] & 4) != 0) v += "mainbrd,";
                        if ((registers[r] & 2) != 0) v += "master,";
                        if ((registers[r] & 1) != 0) v += "ON,";
                        if (registers[r] != 0) v = v.Substring(0, v.Length - 1);
                        v += ")";
                    }
                    else if (f == "st")
                    {
                        v = aircurtainPage1.status.ToString();
                    }
                    else if (f == "dip")
                    {
                        v = aircurtainPage1.dipSwitches.ToString();
                        hasDipSwitch = true;
                    }
                    else if (f == "fault")
                    {
                        v = aircurtainPage1.faults.ToString();
                        hasDipSwitch = true;
                    }
                    else if (f == "at")
                    {
                        // Temperature is (raw + 85) / 11.4: a raw 200 gives 285 / 11.4 = 25.0
                        // degC. The dt format uses the same formula.
                        v += ((registers[r] + 85) / 11.4).ToString("0.0") + " degC";
                    }
                    else if (f == "dt")
                    {
                        v += ((registers[r] + 85) / 11.4).ToString("0.0") + " degC";
                    }
                    else if (f == "24V")
                    {
                        // Scaled so that 447 reads as 24.1 V.
                        v += (registers[r] * 24.1 / 447).ToString("0.0") + " V";
                    }
                    else if (f == "lat")
                    {
                        // 65535 means "Not Fitted" and 0 leaves the text empty; otherwise 72.133 -
                        // raw * 0.0014, so 30000 gives 30.1 degC.
                        if (registers[r] == 65535)
                            v = "Not Fitted";
                        else if (registers[r] != 0)
                            v += (72.133 - registers[r] * 0.0014).ToString("0.0") + " degC";
                    }
                    else if (f == "out")
                    {
                        // Zero is skipped because Math.Log(0) is negative infinity; raw 1 gives
                        // log 0 and so 277.0 degC.
                        if (registers[r] > 0)
                            v += (Math.Log(registers[r]) * -24.98 + 276.98).ToString("0.0") + " degC";
                    }
                    else if (f == "ee")
                    {
                        // Bits are checked in priority order: 4 (Corrupt) wins over 2 (Failed),
                        // which wins over 1 (Present).
                        eepromState = registers[r];
                        hasEEprom = true;

                        if ((eepromState & 0x4) == 0x4)
                            v = "Corrupt";
                        else if ((eepromState & 0x2) == 0x2)
                            v = "Failed";
                        else if ((eepromState & 0x1) == 0x1)
                            v = "Present";
                        else
                            v = "Not Fitted";
                    }

                    // Written for every changed row, so formats with no decoding get an empty
                    // string and lose any older text.
                    dataGridView1["exValue", r].Value = v;
                }

            // The next sample is compared against this array to decide which rows to redraw.
            lastRegisters = registers;

            // Finally - set up Graph Panels
            weatherCompGraph.postRegisters(aircurtainPage1, hasEEprom, hasDipSwitch);

            // The graph raises requestUnlock; it is cleared here before unlock writes 12345 to
            // register 0.
            if (weatherCompGraph.requestUnlock)
            {
                weatherCompGraph.requestUnlock = false;
                unlock();
            }

            //New fault to show?
            if (lastFaultCode != registers[9] && (faultForm.Visible || !faultForm.checkBoxDontShow.Checked))
            {
                // lastFaultCode changes only when the form may be shown. While it is hidden with
                // "don't show" ticked, the old code is kept, so a change from 0 to 5 is neither
                // shown nor remembered.
                lastFaultCode = registers[9];
                faultForm.showFault(deviceXml, lastFaultCode);
            }
        }
        /// <summary>
        /// Returns "[Holding]" on success, the exception message, "Bad Read?" for a short reply, or
        /// "Closed".
        /// </summary>
        internal string updateHoldingRegisters()
        {
            string hreport = "[Holding]";
            badHoldingRegScan = true;

            if (port.IsOpen)
            {
                // The probe reads registers 0 to 19 and takes the device id from register 10 and
                // the software version from register 11, packed as major * 16 + minor (35 is 2.3).
                if (firstHoldingRegScan)
                {
                    // Device / Software specific register maps
                    try
                        {
                            // Drops any bytes still waiting to be sent before the identifying
                            // request.
                            port.DiscardOutBuffer();
                            holdingRegisters = modbusMaster.ReadHoldingRegisters(slaveId, 0, 20);

                            deviceXml = getDeviceXml(holdingRegisters[10], holdingRegisters[11]);

                            if (deviceXml != null)
                                getRegNamesFromXml();
                            else
                                getRegNamesFallback(holdingRegisters[10], holdingRegisters[11]);

                            // Configure Grid
                            setupGridNames();

                            // This is the only place the map is marked loaded; until then every
                            // holding scan repeats the 20-register probe.
                            firstHoldingRegScan = false;
                            badHoldingRegScan = false;

                            // Allow a few more retries (Higher Baud)
                            modbusMaster.Transport.Retries = 3;
                        }
                        catch (Exception e)
                        {
                            hreport = e.Message;
                            // Timeouts are returned but kept out of debug output.
                            if (e.Message != "The operation has timed out.")
                                Debug.WriteLine("updateHoldingRegisters() " + e.Message);
                        }
                }
                else
                {
                    // already down loaded the map
                    try
                        {
                            // When reading too many registers once it causes a problem
                            holdingRegisters = modbusMaster.ReadHoldingRegisters(slaveId, 0, (ushort)holdingRegisterNames.Count);

                            // On a short reply updateHoldingRegRequest stays set, so the next poll
                            // reads again.
                            if (holdingRegisters.Length != holdingRegisterNames.Count)
                                hreport = "Bad Read?";
                            else
                            {
                                // Teach the weather graph about these - use our wrapper as it can cache some stuff (eases unlock issues)
                                if (weatherCompGraph != null) weatherCompGraph.parametersRead(holdingRegisters, aircurtainPage1);

                                // Show
                                for (int h = 0; h < holdingRegisters.Length; h++)
                                {
                                    // u88 and tpwr registers hold two bytes shown low byte first:
                                    // 770 is shown as "2 , 3".
                                    if(holdingRegisterFormat[h] == "u88" || holdingRegisterFormat[h] == "tpwr")
                                        parameterGrid["paraValue", h].Value = (255 & holdingRegisters[h]).ToString() + " , " + (holdingRegisters[h] >> 8).ToString();
									else
										parameterGrid["paraValue", h].Value = holdingRegisters[h].ToString();

                                    // A "lock" register reads UNLOCKED only when it holds 12345,
                                    // the value unlock writes to register 0.
                                    if (holdingRegisterFormat[h] == "lock")
                                    {
                                        if (holdingRegisters[h] == 12345)
                                            parameterGrid["paraValue2", h].Value = "UNLOCKED";
                                        else
                                            parameterGrid["paraValue2", h].Value = "LOCKED";
                                    }
                                    else if (holdingRegisterFormat[h] == "sw")
                                        parameterGrid["paraValue2", h].Value = (holdingRegisters[h] >> 4).ToString("X") + "." + (holdingRegisters[h] & 0xF).ToString("X");
                                }
                                // The button text reset here pairs with the "Reading" set by
                                // reqHolding.
                                updateHoldingRegRequest = false;
                                button1.Text = "Refresh";

                                badHoldingRegScan = false;
                            }
                        }
                        catch (Exception e)
                        {
                            hreport = e.Message;
                            Debug.WriteLine("updateHoldingRegisters() " + e.Message);

                            // Restore to default retries
                            modbusMaster.Transport.Retries = 1;
                        }
                }
            }
            else
                hreport = "Closed";

            // Runs after every scan, including failed ones, so the change dialog follows the
            // selected row.
            if (parameterGrid.CurrentRow != null)
            {
                fcvDialog.setup(parameterGrid.CurrentRow.Index);
            }
            return hreport;
        }

        /// <summary>
        /// Both grids get one more row than there are names. Addresses are shown as offsets such as
        /// "+3", and the hidden paraVtype column receives the register's default, -1 where none is
        /// known.
        /// </summary>
        private void setupGridNames()
        {
            dataGridView1.RowCount = inputRegisterNames.Count + 1;
            for (int r = 0; r < inputRegisterNames.Count; r++)
            {
                dataGridView1["Address", r].Value = "+" + r.ToString();
                dataGridView1["Description", r].Value = inputRegisterNames[r];
                dataGridView1["vType", r].Value = inputRegisterFormat[r];
            }

            parameterGrid.RowCount = holdingRegisterNames.Count + 1;
            for (int r = 0; r < holdingRegisterNames.Count; r++)
            {
                parameterGrid["paraAddress", r].Value = "+" + r.ToString();
                parameterGrid["paraDescription", r].Value = holdingRegisterNames[r];
                parameterGrid["paraVtype", r].Value = holdingRegisterDefaults[r].ToString();
            }
        }

        /// <summary>
        /// The message prints the device in hex and the version as major.minor, so device 140 with
        /// software 35 reads "Device 0x8C  V2.3".
        /// </summary>
        private void getRegNamesFallback(ushort devId, ushort software)
        {
            MessageBox.Show("Device 0x" + devId.ToString("X2") + "  V" + (software / 16).ToString("X") + "." + (software % 16).ToString(("X1")) + " is missing from database", "XML database");

            inputRegisterNames.Clear();
            inputRegisterFormat.Clear();
            foreach (string regName in fallbackInputRegNames)
            {
                // Each fallback entry has exactly one colon: format before it, name after it.
                string[] lr = regName.Split(':');
                inputRegisterFormat.Add(lr[0]);
                inputRegisterNames.Add(lr[1]);
            }

            holdingRegisterNames.Clear();
            // The holding names keep their "format:" prefix, so the description column shows
            // strings such as "u16:Heat Override".
            holdingRegisterNames.AddRange(fallbackHoldingRegNames);
            holdingRegisterDefaults.Clear();
            holdingRegisterDefaults.AddRange(fallbackHoldingRegDefault);

            // for compatability
            holdingRegisterFormat.Clear();
            // The format is the text before the first colon; an entry without a colon past
            // position 0 shows a message and adds no format.
            foreach (string s in fallbackHoldingRegNames)
                if (s.IndexOf(':') > 0)
                    holdingRegisterFormat.Add(s.Substring(0, s.IndexOf(':')));
                else
                    MessageBox.Show("BadFormat", s);

            //Key Register positions
            p_profile1 = 30;
            // Restores the positions that match the fallback holding map.
            p_profile_count = 4;
            p_lat0 = 34;
            p_lat100 = 35;
        }

        /// <summary>
        /// Requires deviceXml to have inputRegisters and holdingRegisters children. Each child's
        /// text comes from its "ref" attribute or, without one, from the element's whole XML text.
        /// </summary>
        private void getRegNamesFromXml()
        {
            //Input Registers
            inputRegisterNames.Clear();
            inputRegisterFormat.Clear();
            string reg;
            string type;
            XElement xInputs = deviceXml.Element("inputRegisters");

            foreach (XElement n in xInputs.Elements())
            {
                if (n.Attribute("ref") != null)
                    reg = n.Attribute("ref").Value;
                else
                    reg = n.ToString();

                if (reg.Contains(':'))
                {
                    // Only the first two colon-separated pieces are kept as format and name.
                    string[] lr = reg.Split(':');

                    inputRegisterFormat.Add(lr[0]);
                    inputRegisterNames.Add(lr[1]);
                }
                else
                {
                    inputRegisterNames.Add(reg);
                    // Input entries without a colon get format "?", which processInputs does not
                    // decode.
                    inputRegisterFormat.Add("?");
                }
            }

            //Holding Registers
            ushort ref_count = 0;
            // The profile count is rebuilt from the tpwr entries, but p_profile1, p_lat0 and
            // p_lat100 keep their previous values unless a matching name is found.
            p_profile_count = 0;
            holdingRegisterNames.Clear();
            holdingRegisterDefaults.Clear();
            holdingRegisterFormat.Clear();
            XElement xHoldings = deviceXml.Element("holdingRegisters");
            foreach (XElement n in xHoldings.Elements())
            {
                if (n.Attribute("ref") != null)
                    reg = n.Attribute("ref").Value;
                else
                    reg = n.ToString();

                // The colon must come after at least one character; a leading colon counts as a
                // bad format and gives type "?".
                if (reg.IndexOf(':') > 0)
                {
                    type = reg.Substring(0, reg.IndexOf(':'));
                    reg = reg.Substring(reg.IndexOf(':') + 1);
                }
                else
                {
                    MessageBox.Show("BadFormat", reg);
                    type = "?";
                }

                // binary and enum types carry their label list after a bar, so enum="Off,On" gives
                // format "enum|Off,On"; exact comparisons such as "u88" or "lock" never match
                // these.
                if (type == "binary" && n.Attribute("bits") != null)
                {
                    string bitNames = n.Attribute("bits").Value;

                    type += '|' + bitNames;
                }

                if (type == "enum" && n.Attribute("enum") != null)
                {
                    string enumNames = n.Attribute("enum").Value;

                    type += '|' + enumNames;
                }

                holdingRegisterFormat.Add(type);

                holdingRegisterNames.Add(reg);

                // Prefix match ignoring case; the trailing space stops "profile10" matching
                // "profile1 ".
                if (reg.ToLower().StartsWith("profile1 "))
                    p_profile1 = ref_count;
                if (type == "tpwr")
                    p_profile_count++;
                if (reg.ToLower().StartsWith("lat0"))
                    p_lat0 = ref_count;
                if (reg.ToLower().StartsWith("lat100"))
                    p_lat100 = ref_count;
                // "a,b" packs as a + (b << 8), so "2,3" gives 770; a plain number is used as is;
                // no attribute stores -1. A value that is not a number throws out of this method.
                if(n.Attribute("default") != null)
                {
                    string def = n.Attribute("default").Value;
                    if(def.Contains(",")){
                        string[] defvals = def.Split(',');
                        holdingRegisterDefaults.Add(int.Parse(defvals[0]) + (int.Parse(defvals[1])<<8));   
                    }
                    else
                        holdingRegisterDefaults.Add(int.Parse(def));
                    
                }
                else
                    holdingRegisterDefaults.Add(-1);

                // ref_count is the holding address of the next entry.
                ref_count++;
            }

            //Test
            int compatible = 0;
            while (ref_count < holdingRegisterNames.Count)
            {
                if (holdingRegisterNames[compatible] != fallbackHoldingRegNames[ref_count])
                    Debug.WriteLine(holdingRegisterNames[compatible] + " != " + fallbackHoldingRegNames[compatible]);
                ref_count++;
            }
        }

        /// <summary>
        /// Finds the config device entry for an id and version. A "*" software entry matches any
        /// version; an "as" attribute redirects to another version's entry. depth caps the redirect
        /// chain, and callers start at 15.
        /// </summary>
        private XElement getDeviceXmlAs(ushort device, ushort softwareMajor, ushort softwareMinor, int depth)
        {
            CultureInfo culture = new CultureInfo("en-GB");

            if (depth < 0)
            {
                MessageBox.Show("Too deep searching XML");
            }
            else if (configXml != null)
            {
                foreach (XElement n in configXml.Root.Elements("device"))
                {
                    // A bad element, such as a missing attribute or unparsable number, shows a
                    // message and the search moves on to the next device.
                    try
                    {
                        bool match = ushort.Parse(n.Attribute("id").Value) == device;
                        if (match)
                        {
                            // Every match is returned as a clone, so a redirect that renames it
                            // leaves the shared config entry as it was.
                            if (n.Attribute("software").Value == "*")
                                return new XElement(n);
                            else
                            {
                                // Version attributes are decimal text, major.minor. Only one
                                // fractional digit counts, so "3.3" gives 3 and 3. The major part
                                // is truncated, and the minor part rounded to absorb float error.
                                float software = float.Parse(n.Attribute("software").Value, culture);
                                // rather rough way to take fractions..
                                UInt16 vmaj = (UInt16)software;
                                // "2.1" parses as about 2.1f, so 0.1 * 10 is close to 1 and
                                // Convert.ToUInt16 rounds it to 1.
                                UInt16 vmin = Convert.ToUInt16((software - vmaj) * 10);

                                if ((softwareMajor == vmaj) && (softwareMinor == vmin))
                                {
                                    if (n.Attribute("as") != null)
                                    {
                                        // The redirect target version is parsed the same way, so
                                        // as="3.2" looks up major 3, minor 2.
                                        float asver = float.Parse(n.Attribute("as").Value, culture);
                                        UInt16 amaj = (UInt16)asver;
                                        UInt16 amin = Convert.ToUInt16((asver - amaj) * 10);

                                        //Redirection
                                        XElement nxml = getDeviceXmlAs(device, amaj, amin, depth - 1);
                                        // The clone of the target is renamed with this entry's
                                        // name and version.
                                        nxml.SetAttributeValue("deviceName", n.Attribute("deviceName").Value);
                                        nxml.SetAttributeValue("software", n.Attribute("software").Value);

                                        //Changes in Holding Registers with GADS v3.3
                                        XElement new_list = nxml.Element("holdingRegisters");
                                        // Each diff child carries an "n" attribute naming the
                                        // position in the target's holdingRegisters list that it
                                        // replaces. An n beyond the list throws and is reported by
                                        // the catch below.
                                        XElement diffs = n.Element("holdingRegisters");
                                        if (diffs != null && new_list != null)
                                        {
                                            foreach (XElement d in diffs.Elements())
                                            {
                                                ushort nr = Convert.ToUInt16(d.Attribute("n").Value);

                                                //We expect to replace if present, or add if not - due to API Lock
                                                new_list.Elements().ToArray()[nr].ReplaceWith(d);
                                            }
                                        }

                                        return nxml;
                                    }
                                    else
                                        //Clone this section
                                        return new XElement(n);
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        MessageBox.Show(e.Message, "Exception in getDeviceXml()");
                    }

                }
            }

            // Null when nothing matched, the depth ran out, or there is no config; callers then
            // use the picker or the fallback map.
            return null;
        }

        // Just the wrapper - could allow close matches here
        private XElement getDeviceXml(ushort device, ushort software)
        {
            // Software 35 (0x23) splits into major 2 and minor 3 to match an XML version of "2.3".
            ushort softwareMajor = Convert.ToUInt16(software / 16);
            ushort softwareMinor = Convert.ToUInt16(software % 16);

            //Hack for Early EPOS
            XElement r = null;
            // Device 130 gets the "EP" prefix; every other id is shown as hex followed by " : ".
            if (device == 130)
                deviceIdentity = "EP";
            else
                deviceIdentity = "0x" + device.ToString("X2") + " : ";
            deviceIdentity += softwareMajor.ToString() + "." + softwareMinor.ToString();

            // A direct match returns at once without opening the picker.
            r = getDeviceXmlAs(device, softwareMajor, softwareMinor, 15);
            if (r != null)
                return r;

            //Unknown device/software
            if (devicePickShowing)
            {
                //Do nothing variantion
            }
            else if (configXml != null)
            {
                // ShowDialog blocks until the picker closes; devicePickShowing covers that time.
                devicePickShowing = true;
                XMLDevicePick devicePick = new XMLDevicePick(configXml, deviceIdentity);
                if (devicePick.ShowDialog() == DialogResult.OK)
                {
                    devicePickShowing = false;
                    // The chosen entry's id and version are parsed like the config ones and
                    // searched again, so redirects and diffs still apply.
                    XElement x = devicePick.selectionXml(configXml);
                    ushort d = ushort.Parse(x.Attribute("id").Value);

                    CultureInfo culture = new CultureInfo("en-GB");
                    float swr = float.Parse(x.Attribute("software").Value, culture);
                    UInt16 vmaj = (UInt16)swr;
                    UInt16 vmin = Convert.ToUInt16((swr - vmaj) * 10);

                    return getDeviceXmlAs(d, vmaj, vmin, 15);
                }
                else
                    devicePickShowing = false;
            }
            else
                MessageBox.Show("Missing config.xml");

            // Null here leads the caller to the fallback register map.
            return null;
        }
        #region Interaction

        /// <summary>
        /// Wired to CellClick, so a single click on any named row runs this. The dialog opens only
        /// if setup accepts the row; the row index is written as the register address, and a
        /// refresh is requested even when the write fails.
        /// </summary>
        private void parameterGrid_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            int row = e.RowIndex;
            if (row >= 0)
                if (parameterGrid["paraDescription", row].Value != null)
                {
                    if (fcvDialog.setup(row))
                    if (fcvDialog.ShowDialog() == DialogResult.OK)
                    {
                        try
                        {
                            modbusMaster.WriteSingleRegister(slaveId, (ushort)row, fcvDialog.newValue());
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "Failed to Write");
                        }

                        reqHolding(null, null); //Refresh
                    }
                }
        }

        #endregion

        internal bool hasLATsensor()
        {
            return aircurtainPage1.status.LATsensorFitted;
        }

        /// <summary>
        /// Index 2 is the Holding Reg. page and reads at once on the UI thread; index 3 is Coils
        /// and only requests a read for the next poll.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex == 2)
                updateHoldingRegisters();

            if (tabControl1.SelectedIndex == 3)
                updateCoilReadReq = true;
        }

        /// <summary>
        /// Returns true only when the port is open and the write did not throw; a refresh is then
        /// requested.
        /// </summary>
        internal bool setMultipleParameters(ushort startAddress, ushort[] registers)
        {
            if (port.IsOpen)
            {
                try
                {
                    modbusMaster.WriteMultipleRegisters(slaveId, startAddress, registers);
                    reqHolding(null, null);
                }
                catch (Exception e)
                {
                    Debug.WriteLine("! " + e.Message);
                    return false;
                }
                return true;
            }
            return false;
        }
        /// <summary>
        /// Failures only reach debug output, so the caller is not told whether the value was
        /// written.
        /// </summary>
        internal void setParameter(ushort address, ushort value)
        {
            if (port.IsOpen)
            {
                try
                {
                    modbusMaster.WriteSingleRegister(slaveId, address, value);

                    //Refresh
                    reqHolding(null, null);
                }
                catch (Exception e)
                {
                    Debug.WriteLine("! " + e.Message);
                }
            }
        }

        /// <summary>
        /// While the map is not loaded, coil traffic is skipped. A pending coil write wins over a
        /// coil read, and then at most one register read follows: holding when requested, else
        /// inputs if checkBox1 is ticked.
        /// </summary>
        internal string updatePoll()
        {
            if (port.IsOpen)
            {
                //Finish first holding register poll first!
                if (firstHoldingRegScan)
                { }

                //Special communications
                else if (updateCoilWriteReq)
                {
                    writeCoils();
                }

                //Periodic
                else if (updateCoilReadReq)
                {
                    // readCoils returns false only for a write timeout; the port is then closed
                    // and its name reported.
                    if (!readCoils())
                    {
                        closePort();
                        MessageBox.Show("Cannot write to " + port.PortName, "Closed Port");
                    }
                }

                //Regular
                if (updateHoldingRegRequest)
                    return updateHoldingRegisters();
                else if (checkBox1.Checked)
                    return updateInputRegisters();

                // "---" means the poll read no registers, for example with input polling switched
                // off.
                return "---";
            }

            return "Not open";
        }

        /// <summary>
        /// Returns false only when the read failed with "The write timed out."; other errors still
        /// return true.
        /// </summary>
        private bool readCoils()
        {
            bool[] newCoils;
            bool r = true;

            try
            {
                // Requests as many coils as there are names, sixteen, starting at address 0.
                newCoils = modbusMaster.ReadCoils(slaveId, coilRegBase, (ushort)coilNames.Length);

                if (newCoils.Length != coils.Length)
                    Debug.WriteLine("Incomplete Coils");

                // The list redraws only when at least one coil changed.
                for (int c = 0; c < newCoils.Length; c++)
                    if (coils[c] != newCoils[c])
                    {
                        coils[c] = newCoils[c];
                        listBoxCoils.Invalidate();
                    }

                // Cleared only on success, so a failed read is retried on the next poll.
                updateCoilReadReq = false;
            }
            catch (Exception e)
            {
                Debug.WriteLine("!coils: " + e.Message);

                //Network Connection
                if (e.Message == "The write timed out.")
                {
                    r = false;
                }
            }
            return r;
        }

        /// <summary>
        /// Sends all sixteen local coil values in one request, then asks for a read-back; the write
        /// request is dropped even if the write failed.
        /// </summary>
        private void writeCoils()
        {
            try
            {
                modbusMaster.WriteMultipleCoils(slaveId, coilRegBase, coils);
            }
            catch (Exception e)
            {
                Debug.WriteLine("!coils: " + e.Message);
            }

            //Update when next get chance
            updateCoilReadReq = true;
            updateCoilWriteReq = false;
        }

        /// <summary>
        /// Each row has a CLR box at x 2-42 and a SET box at x 42-82. The gold bar sits under SET
        /// when the coil is on and under CLR when off, followed by the coil number and name.
        /// </summary>
        private void listBoxCoils_DrawItem(object sender, DrawItemEventArgs e)
        {
            Font small = new Font(listBoxCoils.Font.FontFamily, 8);
            e.Graphics.FillRectangle(Brushes.White, e.Bounds);
            e.Graphics.DrawLine(Pens.LightGray, 0, e.Bounds.Bottom, e.Bounds.Width, e.Bounds.Bottom);
            if (coils[e.Index])
                e.Graphics.FillRectangle(Brushes.Gold, new Rectangle(44, e.Bounds.Y + 2, 36, e.Bounds.Height - 6));
            else
                e.Graphics.FillRectangle(Brushes.Gold, new Rectangle(4, e.Bounds.Y + 2, 36, e.Bounds.Height - 6));
            e.Graphics.DrawString("CLR", small, Brushes.Black, new PointF(e.Bounds.X + 10, e.Bounds.Y + 2));
            e.Graphics.DrawString(e.Index.ToString().PadLeft(2) + ".", listBoxCoils.Font, Brushes.Black, new PointF(e.Bounds.X + 85, e.Bounds.Y));
            e.Graphics.DrawString(coilNames[e.Index], listBoxCoils.Font, Brushes.Black, new PointF(e.Bounds.X + 110, e.Bounds.Y));
            e.Graphics.DrawRectangle(Pens.Gray, new Rectangle(2, e.Bounds.Y, 40, e.Bounds.Height - 2));
            e.Graphics.DrawRectangle(Pens.Gray, new Rectangle(42, e.Bounds.Y, 40, e.Bounds.Height - 2));
            e.Graphics.DrawString("SET", small, Brushes.Black, new PointF(e.Bounds.X + 50, e.Bounds.Y + 2));
            small.Dispose();
        }

        /// <summary>
        /// The row is found at x = 1 so any click height maps to a row. A click left of x 40
        /// clears, 40-79 sets, further right a double click (the same handler also receives
        /// MouseDoubleClick) toggles. Clicking x 60 on an off coil writes true, then reads all
        /// coils back.
        /// </summary>
        private void listBoxCoils_MouseClick(object sender, MouseEventArgs e)
        {
            int coil = listBoxCoils.IndexFromPoint(new Point(1, e.Y));
            if (coil < 0)
                return;
            bool was = coils[coil];
            bool demand = was;
            if (e.X < 40)
                demand = false;
            else if (e.X < 80)
                demand = true;
            else
                if (e.Clicks > 1)
                    demand = !demand;

            // Nothing is sent when the clicked state already matches the coil.
            if (was != demand)
            {
                if (port.IsOpen)
                {
                    try
                    {
                        modbusMaster.WriteSingleCoil(slaveId, (ushort)coil, demand);
                    }
                    catch (Exception ex)
                    {
                        Debug.WriteLine("!coilwrite : " + ex.Message);
                    }

                    readCoils();
                }
            }
        }

        private void listBoxCoils_Click(object sender, EventArgs e)
        {}

        private void button1_Click(object sender, EventArgs e)
        {}

        private void button2_Click(object sender, EventArgs e)
        { }

        /// <summary>
        /// Tries 9600, 19200 and 38400 baud in turn, sending "+" three times 50 ms apart and
        /// showing any reply; the port stays at the first rate that answered. With no answer it
        /// returns to the old baud. There is no catch, so a failing Open or Write reaches the
        /// caller.
        /// </summary>
        internal void recover()
        {
            // for recovering from wrong baudrate
            int oldBaud = port.BaudRate;

            port.Close();
            System.Threading.Thread.Sleep(1000);
            port.BaudRate = 9600;

            port.Open();
            port.Write("+");
            System.Threading.Thread.Sleep(50);
            port.Write("+");
            System.Threading.Thread.Sleep(50);
            port.Write("+");
            System.Threading.Thread.Sleep(500);
            // ReadExisting is called only when bytes are waiting; otherwise the reply counts as
            // empty.
            string ans = port.BytesToRead > 0 ? port.ReadExisting() : "";

            if (ans != "")
                MessageBox.Show(ans, "9600 baud");
            else
            {
                port.Close();
                System.Threading.Thread.Sleep(500);
                port.BaudRate = 19200;

                port.Open();
                port.Write("+");
                System.Threading.Thread.Sleep(50);
                port.Write("+");
                System.Threading.Thread.Sleep(50);
                port.Write("+");
                System.Threading.Thread.Sleep(350);
                ans = port.BytesToRead > 0 ? port.ReadExisting() : "";

                if (ans != "")
                    MessageBox.Show(ans, "19200 baud");
                else
                {
                    port.Close();
                    System.Threading.Thread.Sleep(500);
                    port.BaudRate = 38400;

                    port.Open();
                    port.Write("+");
                    System.Threading.Thread.Sleep(50);
                    port.Write("+");
                    System.Threading.Thread.Sleep(50);
                    port.Write("+");
                    // The wait after the last "+" shrinks at higher rates: 500, 350 and then 250
                    // ms.
                    System.Threading.Thread.Sleep(250);
                    ans = port.BytesToRead > 0 ? port.ReadExisting() : "";

                    if (ans != "")
                        MessageBox.Show(ans, "38400 baud");
                    else
                    {
                        MessageBox.Show("?", "Nothing found");
                        
                        port.Close();
                        System.Threading.Thread.Sleep(500);
                        port.BaudRate = oldBaud;
                        port.Open();
                    }
                }
            }

        }

        internal void loadHoldingRegs()
        {
            MessageBox.Show("Load Not Implemented");
        }

        /// <summary>
        /// Builds three identical 512-byte blocks, each a 40-character padded name followed by
        /// holding registers 20 onward, low byte first, then zero padding. With 65 registers a
        /// block has 40 + 45 * 2 = 130 bytes before padding, so the image is 1536 bytes.
        /// </summary>
        internal void saveHoldingRegs()
        {
            List<byte> hexData = new List<byte>();
            
            // The image is built from holdingRegisters, the latest holding-register read.
            if(holdingRegisters==null)
                MessageBox.Show("No Data");
            else
            {
                //Build hex data as expected by BMS/BBT programmers
                for (int copy = 0; copy < 3; copy++)
                {
                    // Each character is cast straight to one byte.
                    string name = "(c)Peldavia".PadRight(40);
                    for (int i = 0; i < name.Length; i++) hexData.Add((byte)name[i]);

                    for (int r = 20;r < holdingRegisters.Length; r++)
                    {
                        hexData.Add((byte)(holdingRegisters[r] & 0xff));
                        hexData.Add((byte)(holdingRegisters[r] >> 8));
                    }

                    // Pads up to the end of the current 512-byte block, so each copy starts at 0,
                    // 512 or 1024.
                    while (hexData.Count < (512 * (copy + 1)))
                        hexData.Add(0);
                }
                
                //Save as hex format
                if(saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    // Written as Intel HEX: ":" then byte count, 16-bit address, record type 00,
                    // data and checksum.
                    StreamWriter sw = new StreamWriter(saveFileDialog1.FileName);

                    int addr = 0;

                    int l;
                    byte checksum=0;
                    foreach (byte bv in hexData)
                    {
                        // A new record starts every 16 bytes, after the previous record's checksum
                        // has been written.
                        if ((addr % 16) == 0)
                        {
                            // The checksum is the two's complement of the byte sum, so the
                            // record's bytes add up to 0 mod 256.
                            if (addr > 0) sw.WriteLine(((byte)(-checksum)).ToString("X2"));

                            // Only the last record can be shorter than 16 bytes.
                            l = Math.Min(hexData.Count - addr, 16);
                            sw.Write(":" + l.ToString("X2") + addr.ToString("X4") + "00");

                            // Seeds the sum with the count and both address bytes: at address
                            // 0x0010 with 16 bytes that is 0x10 + 0x10 + 0x00 = 0x20.
                            checksum = (byte)(l + addr + (addr >> 8));
                        }

                        sw.Write(bv.ToString("X2"));
                        checksum += bv;

                        addr++;
                    }
                    // Closes the last data record, then writes the standard end-of-file record.
                    sw.WriteLine(((byte)(-checksum)).ToString("X2"));
                    sw.WriteLine(":00000001FF");

                    sw.Close();
                }
            }
        }

        /// <summary>
        /// Safe to call when no log is open.
        /// </summary>
        internal void logStop()
        {
            if (logfile != null)
            {
                logfile.Close();
                logfile = null;
            }
        }

        /// <summary>
        /// On OK the file is created and gets a title, the holding register names and values taken
        /// from parameterGrid, and the input header. Cancel closes any open log instead.
        /// </summary>
        internal void logFileStart(string path)
        {
            DlgLogInterval intervalDialog = new DlgLogInterval();
            if (intervalDialog.ShowDialog() == DialogResult.OK)
            {
                // The dialog interval is in seconds: 5 becomes 50,000,000 ticks.
                logInterval = intervalDialog.interval() * TimeSpan.TicksPerSecond;
                logfile = new StreamWriter(path);

                // nextLog starts at now, so the first successful poll is logged at once.
                nextLog = DateTime.Now.Ticks;

                CultureInfo culture = new CultureInfo("en-GB");
                logfile.WriteLine("Aircurtain Modbus Log : " + DateTime.Now.ToString("",culture));
                logfile.WriteLine("");

                //Holding Set
                string hreg = "Holding registers,,";
                // The two empty leading cells put register k in cell k + 2, so register 10 lands
                // in cell 12 and register 11 in cell 13, which the importer reads. The extra grid
                // row with no description adds " ,".
                for (int d = 0; d < parameterGrid.RowCount; d++)
                    if (parameterGrid["paraDescription", d].Value != null)
                        hreg += parameterGrid["paraDescription", d].Value.ToString() + " (+" + d.ToString() + "),";
                    else
                        hreg += " ,";
                logfile.WriteLine(hreg);

                hreg = ",,";
                // u88 and tpwr values already contain " , ", so each spans two cells and shifts
                // every later cell.
                for (int d = 0; d < parameterGrid.RowCount; d++)
                {
                    if (parameterGrid["paraValue", d].Value != null)
                        hreg += parameterGrid["paraValue", d].Value.ToString() + ",";
                    else
                        hreg += ",";
                }
                logfile.WriteLine(hreg);

                logfile.WriteLine("");

                // The fixed columns match saveToLog: time, packed hex, status, DT, AT, LAT target,
                // LAT, PWR, IN0, IN1, then one column per input register.
                string header = "Input registers,Modbus,Status,DT,AT,LAT target,LAT,PWR,IN0,IN1,";
                for (int r = 0; r < inputRegisterNames.Count; r++)
                {
                    string name = inputRegisterNames[r];
                    header += name + ",";
                }
                logfile.WriteLine(header);
            }
            else
            {
                if (logfile != null)
                    logfile.Close();
                logfile = null;
            }
        }

        /// <summary>
        /// Packs every register as four hex digits, so [1, 255] becomes "000100FF"; the importer
        /// accepts a line only if this cell is four times the register count long.
        /// </summary>
        private void saveToLog(ushort[] registers)
        {
            string packedRegisters = "";

            //pack up input registers
            for (int s = 0; s < registers.Length; s++)
                packedRegisters += registers[s].ToString("X4");

            string line;
            // The timestamp is parsed back by the importer with en-GB culture.
            line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "," + packedRegisters + ",";
            // Commas inside label text are replaced so they do not add cells; the status uses '+',
            // and temperatures with a decimal comma use '.'.
            line += aircurtainPage1.labelStatus.Text.Replace(',', '+') + ",";
            line += aircurtainPage1.labelDT.Text.Replace(" degC", "").Replace(',', '.') + ",";
            line += aircurtainPage1.labelAT.Text.Replace(" degC", "").Replace(',', '.') + ",";
            line += aircurtainPage1.labelLATTarget.Text + ",";
            line += aircurtainPage1.labelLAT.Text + ",";
            line += aircurtainPage1.labelPwr.Text + ",";
            line += aircurtainPage1.labelIn0.Text.Replace(" degC", "").Replace(',', '.') + ",";
            line += aircurtainPage1.labelIn1.Text.Replace(" degC", "").Replace(',', '.') + ",";
            for (int s = 0; s < registers.Length; s++)
                line += registers[s].ToString() + ",";

            logfile.WriteLine(line);

            //Optional sample rate
            nextLog += logInterval;
            // If polls lag behind, nextLog jumps to now instead of catching up: with a 5 s
            // interval and a poll at 12 s, the next log is due at 12 s.
            if (nextLog < DateTime.Now.Ticks) nextLog = DateTime.Now.Ticks;
        }
        
        /// <summary>
        /// The timer runs every 30 ms and replays one sample per tick; firstLogLine is reset so the
        /// first sample sets the chart zero.
        /// </summary>
        internal void importLog(string path)
        {
            try
            {
                logfileImport = new StreamReader(path);
                importLogTimer.Enabled = (logfileImport != null);
                firstLogLine = 0;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Exception in importLog()");
            }
        }

        /// <summary>
        /// Each tick skips the title and blank lines, rebuilds the register map on a holding
        /// header, steps past an input header, and then feeds at most one sample through the live
        /// path. At end of stream the timer stops and the reader is closed.
        /// </summary>
        private void importLogTimer_Tick(object sender, EventArgs e)
        {
            if(logfileImport.EndOfStream)
            {
                importLogTimer.Enabled = false;
                logfileImport.Close();
            }
            else
                try
                {
                    //Holding?
                    string line = logfileImportReadLine();
                    // The title line is only present at the top of a file written by logFileStart.
                    if (line.StartsWith("Aircurtain Modbus Log"))
                        line = logfileImportReadLine();

                    //Skip blanks between sections - for importing live logs
                    while (line.Trim() == "")
                        line = logfileImportReadLine();

                    //Update Names and Defaults
                    if (line.StartsWith("Holding registers"))
                    {
                        string[] cells = line.Split(',');
                        // Cell 13 of the name row is register 11; the following value row gives
                        // the device id in cell 12 and the software word in cell 13.
                        if (cells.Length > 13 && cells[13].ToLower().StartsWith("software version"))
                        {
                            line = logfileImportReadLine();
                            cells = line.Split(',');

                            // The device lookup runs as if the device were live, so the picker can
                            // open during replay.
                            deviceXml = getDeviceXml(ushort.Parse(cells[12]), ushort.Parse(cells[13]));
                        }
                        else
                            MessageBox.Show("Expected Software Version in Holding Registers");

                        // If the version header is missing, cells still holds the header text and
                        // the fallback's ushort.Parse throws. The catch below reports that with
                        // the line count.
                        if (deviceXml != null)
                            getRegNamesFromXml();
                        else
                            getRegNamesFallback(ushort.Parse(cells[12]), ushort.Parse(cells[13]));

                        //Configure Grid Rows
                        setupGridNames();

                        //Read next line (V2)
                        line = logfileImportReadLine();
                        //once ACLC-C has blank line after holding regs
                        if (line.Trim() == "")
                            line = logfileImportReadLine();
                    }

                    //Parameters
                    if (line.StartsWith("Input registers"))
                    {
                        //Gap
                        line = logfileImport.ReadLine();
                    }

                    //Input Registers
                    string[] lines = line.Split(',');
                    // Lines are accepted only if the hex cell fits the current map: with 29 input
                    // registers it must be 116 characters. Any other line, including "[END]", is
                    // skipped silently.
                    if ((lines.Length >= 2) && (lines[1].Length == (inputRegisterNames.Count * 4)))
                    {
                        CultureInfo culture = new CultureInfo("en-GB");

                        //Unpack
                        // 0 1    2        3  4  5 6   7  8   9  10 11
                        // ,ss,57D000000000,47,36,a,20,32.0,85.7,3.3,3.3,
                        DateTime sampleTime = DateTime.Parse(lines[0],culture);

                        // The first accepted sample sets the chart time zero to its own timestamp,
                        // so replayed timestamps start at 0.
                        if((++firstLogLine) == 1)
                        {
                            aircurtainPage1.setTimeZero(sampleTime);
                        }

                        ushort[] register = new ushort[inputRegisterNames.Count];
                        for (int r = 0; r < inputRegisterNames.Count; r++)
                        {
                            // Four hex digits per register: "000100FF" unpacks to 1 and 255.
                            string rh = lines[1].Substring(r * 4, 4);
                            register[r] = ushort.Parse(rh, NumberStyles.HexNumber, culture);
                        }

                        // Replayed samples go through the same history, grid, graph and fault
                        // handling as live ones.
                        rememberInputs(sampleTime, register);
                        processInputs(sampleTime, register);
                    }
                }
                catch (Exception ex)
                {
                    // Reports how many lines the importer has requested so far.
                    MessageBox.Show("Exception : " + ex.Message + "\r\n at line" + importLineCount.ToString());
                }

        }

        /// <summary>
        /// Returns "[END]" at end of stream; it is not blank and matches no header, so the callers'
        /// loops stop on it.
        /// </summary>
        private string logfileImportReadLine()
        {
            importLineCount++;

            if (logfileImport.EndOfStream)
            {

                return "[END]";
            }

            return logfileImport.ReadLine();
        }

        /// <summary>
        /// Starts a new chart from now. It clears history and timestamps and forces a fresh device
        /// probe, map load and fault popup on the next polls.
        /// </summary>
        internal void restartChart()
        {
            aircurtainPage1.setTimeZero(DateTime.Now);
            
            history.Clear();
            timestamps.Clear();

            timestampCursor = 0;

            firstHoldingRegScan = true;
            deviceXml = null;
            lastFaultCode = 0;

            reqHolding(null, null);
        }

        /// <summary>
        /// Maps a time in seconds to the nearest sample index: -1 when there are no samples or t is
        /// at or past the latest sample, 0 before the first. Otherwise the cursor walks forward,
        /// then back to the last sample at or before t, and the nearer neighbour wins, ties going
        /// to the earlier one. With timestamps 0, 2, 5 and t = 4 the cursor stops on 2; 5 is 1 away
        /// against 2, so index 2 is returned.
        /// </summary>
        internal int findSampleAt(int t)
        {
            if(t >= timestampLast || timestamps.Count==0 ) return -1;

            if (t < timestamps[0]) return 0;

            if (timestampCursor < 0)
                timestampCursor = 0;

            while (timestamps[timestampCursor] < t)
                timestampCursor++;

            while (timestamps[timestampCursor] > t)
                timestampCursor--;

            // The last sample has no successor to compare against.
            if (timestampCursor == (timestamps.Count - 1))
                return timestampCursor;

            int distPrev = t - timestamps[timestampCursor];
            int distNext = timestamps[timestampCursor + 1] - t;

            if (distNext < distPrev)
                return timestampCursor + 1;

            return timestampCursor;
        }

        /// <summary>
        /// Rebuilds wall-clock time from the chart zero plus the sample's whole seconds; a negative
        /// index, such as -1 from findSampleAt, gives "--:--:--".
        /// </summary>
        internal string sampleTime(int sample)
        {
            if (sample >= 0)
            {
                DateTime res = new DateTime(aircurtainPage1.tickCountZero + timestamps[sample] * TimeSpan.TicksPerSecond);

                return res.ToString("HH:mm:ss");
            }
            return "--:--:--";
        }

        /// <summary>
        /// Both bounds are checked because the extra grid row and a 20-register probe result can be
        /// shorter than the grid. A default of -1 means unknown and is never highlighted, while
        /// register 21 at 1 against its default 200 turns yellow.
        /// </summary>
        private void parameterGrid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // The paraValue cell is highlighted yellow when the register differs from a known
            // default.
            if ((holdingRegisters != null) && (e.ColumnIndex == paraValue.Index) && (e.RowIndex < holdingRegisters.Length) && (e.RowIndex < holdingRegisterDefaults.Count))
            {
                if (holdingRegisters[e.RowIndex] != holdingRegisterDefaults[e.RowIndex] && holdingRegisterDefaults[e.RowIndex] >=0)
                    e.CellStyle.BackColor = Color.Yellow;
            }
        }

        /// <summary>
        /// Writes 12345 to register 0, then requests a refresh so the grid shows the new lock
        /// state.
        /// </summary>
        internal void unlock()
        {
            try
            {
                modbusMaster.WriteSingleRegister(slaveId, 0, 12345);
                //Refresh
                reqHolding(null, null);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Failed to Unlock");
            }
        }

        /// <summary>
        /// The dialog's row is used directly as the register address, the same mapping as the grid.
        /// </summary>
        internal void updateRegFrom(FormChangeValue formChangeValue, ushort v)
        {
            try
            {
                modbusMaster.WriteSingleRegister(slaveId, (ushort)formChangeValue.row, v);
                //Refresh
                reqHolding(null, null);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Failed to Write");
            }
        }

        /// <summary>
        /// Also wired to the Refresh button. It only raises the request; the read happens on the
        /// next updatePoll.
        /// </summary>
        public void reqHolding(object sender, EventArgs e)
        {
            updateHoldingRegRequest = true;
            button1.Text = "Reading";
        }

        /// <summary>
        /// Forces the 20-register probe and map reload, the graph's own first pass, and fresh coil
        /// and holding reads on the next polls.
        /// </summary>
        public void doFirstPass()
        {
            firstHoldingRegScan = true;
            if (weatherCompGraph != null)
                weatherCompGraph.doFirstPass();
            updateCoilReadReq = true;
            updateHoldingRegRequest = true;
            button1.Text = "Reading";
        }

        internal void disconnect()
        {
            closePort();
        }
	}
}
