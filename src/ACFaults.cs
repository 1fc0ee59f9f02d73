/*
 * Turns a 16-bit fault word into a comma-separated list of fault names, testing bits 9 down to 0
 * so names appear from the highest bit to the lowest; bits above 9 add nothing.
 */
using System;

namespace Fenrodex
{
    public class ACFaults
    {
        public UInt16 value;

        public ACFaults()
        {
        }

        public override string ToString()
        {
            string str = "";
            if ((value & (1 << 9)) != 0)
                str += "FanProve,";
            if ((value & (1 << 8)) != 0)
                str += "Config,";
            if ((value & (1 << 7)) != 0)
                str += "T/Stat(now),";
            if ((value & (1 << 6)) != 0)
                str += "Ext.Therm,";
            if ((value & (1 << 5)) != 0)
                str += "No Wallswitch,";
            if ((value & (1 << 4)) != 0)
                str += "Thermistor,";
            if ((value & (1 << 3)) != 0)
                str += "8,";
            if ((value & (1 << 2)) != 0)
                str += "T/Stat,";
            if ((value & (1 << 1)) != 0)
                str += "LowVolts,";
            if ((value & (1 << 0)) != 0)
                str += "LowVolts,";

            // Drops the trailing comma but leaves an empty string untouched; for example, value
            // 0x0204 (bits 9 and 2) gives "FanProve,T/Stat".
            if (str != "")
                str = str.Substring(0, str.Length - 1);
            return str;
        }
    }
}
