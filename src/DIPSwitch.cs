/*
 * Decodes a 16-bit DIP switch word in which each property reads one of bits 0 to 9, and ToString
 * joins the names of the switches that are on. ToString goes through the properties rather than
 * the raw bits, so its order (Master first, Inhibit no stop last) is not the bit order.
 */
using System;

namespace Fenrodex
{
    public class DIPSwitch
    {
        public UInt16 value = 0;

        public DIPSwitch()
        {
        }

        public override string ToString()
        {
            string str = "";
            if (master) str += "Master, ";
            if (interlock) str += "Interlock, ";
            if (interlock23) str += "Interlock23, ";
            if (noRunOn) str += "No Run-on, ";
            if (fanVariable) str += "Fan Variable, ";
            if (variableHeat) str += "Heat Variable, ";
            if (waterValve) str += "Water Valve, ";
            if (canCool) str += "Can Cool, ";
            if (weatherComp) str += "Weather Comp., ";
            if (inhibitNoStop) str += "Inhibit no stop, ";
            // The separator is a comma plus a space, so two characters are trimmed; for example,
            // value 0x0005 (bits 0 and 2) gives "Master, Interlock".
            if (str != "") str = str.Substring(0, str.Length - 2);
            return str;
        }

        /// <summary>
        /// The setters are private and empty, so switch states change only when value is assigned.
        /// </summary>
        public bool interlock { get { return (value & (1 << 0)) != 0; } private set { } }
        public bool noRunOn { get { return (value & (1 << 1)) != 0; } private set { } }
        public bool master { get { return (value & (1 << 2)) != 0; } private set { } }
        public bool inhibitNoStop { get { return (value & (1 << 3)) != 0; } private set { } }

        public bool fanVariable { get { return (value & (1 << 4)) != 0; } private set { } }
        public bool variableHeat { get { return (value & (1 << 5)) != 0; } private set { } }
        public bool waterValve { get { return (value & (1 << 6)) != 0; } private set { } }
        public bool canCool { get { return (value & (1 << 7)) != 0; } private set { } }

        public bool interlock23 { get { return (value & (1 << 8)) != 0; } private set { } }
        public bool weatherComp { get { return (value & (1 << 9)) != 0; } private set { } }
    }
}
