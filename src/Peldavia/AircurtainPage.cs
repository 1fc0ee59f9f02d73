using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Fenrodex.Peldavia
{
    /// <summary>
    /// The "Essential" tab: labels for the main input registers, and the chart channels that
    /// ACModbus.init adds to lines, fed with each sample. Register indices follow the input map.
    /// </summary>
    public partial class AircurtainPage : UserControl
    {
        public Dictionary<string, channel> lines = new Dictionary<string, channel>();
        public ACStatus status = new ACStatus();
        public DIPSwitch dipSwitches = new DIPSwitch();
        public ACFaults faults = new ACFaults();
        /// <summary>
        /// The charts' time zero in ticks, and the seconds from it to the last sample.
        /// </summary>
        public long tickCountZero = DateTime.Now.Ticks;
        public int lastpoint = 0;

        public AircurtainPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Starts the charts again at the given time: every channel is emptied.
        /// </summary>
        internal void setTimeZero(DateTime zero)
        {
            tickCountZero = zero.Ticks;
            lastpoint = 0;
            foreach (channel chan in lines.Values)
                chan.clear();
        }

        internal void incoming(DateTime sampleTime, ushort[] registers)
        {
            lastpoint = (int)((sampleTime.Ticks - tickCountZero) / TimeSpan.TicksPerSecond);
            status.value = registers[7];
            dipSwitches.value = registers[8];
            faults.value = registers[9];

            labelStatus.Text = status.ToString();
            labelAT.Text = degC(atScale(registers[10]));
            labelDT.Text = degC(atScale(registers[11]));
            labelNTC1.Text = degC(atScale(registers[12]));
            labelNTC2.Text = degC(atScale(registers[13]));
            labelIn0.Text = degC(outScale(registers[15]));
            labelIn1.Text = degC(outScale(registers[16]));
            labelLAT.Text = latText(registers[17]);
            labelLATTarget.Text = latText(registers[21]);
            labelPwr.Text = registers[23].ToString();
            labelDipSwitches.Text = dipSwitches.ToString();
            labelFaults.Text = faults.ToString();

            post("AT", atScale(registers[10]));
            post("DT", atScale(registers[11]));
            post("NTC1", atScale(registers[12]));
            post("NTC2", atScale(registers[13]));
            post("Outside", outScale(registers[18]));
            post("IN", outScale(registers[15]));
            post("OUT", outScale(registers[16]));
            post("LAT", latScale(registers[17]));
            post("TLAT", latScale(registers[21]));
            post("PWR", registers[23]);
            post("I", (short)registers[22]);
            post("D", (short)registers[28]);
            post("DTAT", registers[11] - registers[10]);
        }

        /// <summary>
        /// Normal mode shows status, AT, DT, LAT and power; advanced mode adds the rest.
        /// </summary>
        internal void advancedMode(bool advanced)
        {
            foreach (Control c in new Control[] { captionLATTarget, labelLATTarget, captionIn0, labelIn0, captionIn1, labelIn1, captionNTC1, labelNTC1, captionNTC2, labelNTC2, captionDipSwitches, labelDipSwitches, captionFaults, labelFaults })
                c.Visible = advanced;
        }

        /// <summary>
        /// Posts the value at lastpoint; NaN, a reading with no value, breaks the line instead.
        /// </summary>
        private void post(string name, double value)
        {
            if (double.IsNaN(value))
                lines[name].postInvalid();
            else
                lines[name].post(lastpoint, value);
        }

        /// <summary>
        /// degC of an AT/DT type reading: raw 200 gives 25.0.
        /// </summary>
        internal static double atScale(int raw)
        {
            return (raw + 85) / 11.4;
        }

        /// <summary>
        /// degC of a LAT reading: raw 30000 gives 30.1; 65535 (not fitted) and 0 have no value.
        /// </summary>
        private static double latScale(ushort raw)
        {
            if (raw == 65535 || raw == 0)
                return double.NaN;
            return 72.133 - raw * 0.0014;
        }

        /// <summary>
        /// degC of an outside type reading; raw 0 has no value.
        /// </summary>
        private static double outScale(ushort raw)
        {
            if (raw == 0)
                return double.NaN;
            return Math.Log(raw) * -24.98 + 276.98;
        }

        private static string degC(double value)
        {
            return double.IsNaN(value) ? "-" : value.ToString("0.0") + " degC";
        }

        private static string latText(ushort raw)
        {
            if (raw == 65535)
                return "Not Fitted";
            double value = latScale(raw);
            return double.IsNaN(value) ? "-" : value.ToString("0.0");
        }
    }
}
