/*
 * Exposes a 16-bit status word in two ways: ToString lists the name of every set bit from 15 down
 * to 0, while the boolean properties each test one bit for callers that need a single flag. The
 * value field starts at zero and is public, so callers assign it directly, and every later read
 * reflects the current word.
 */
using System;

namespace Fenrodex
{
    public class ACStatus
    {
        public UInt16 value = 0;

        public ACStatus()
        {
        }

        public override string ToString()
        {
            string str = "";
            if ((value & (1 << 15)) != 0) str += "OutsideIsWarm,";
            if ((value & (1 << 14)) != 0) str += "CloseWV,";
            if ((value & (1 << 13)) != 0) str += "PreventCold,";
            if ((value & (1 << 12)) != 0) str += "RLY2,";
            if ((value & (1 << 11)) != 0) str += "RLY1,";
            if ((value & (1 << 10)) != 0) str += "ControlLAT,";
            if ((value & (1 << 9)) != 0) str += "LAT,";
            if ((value & (1 << 8)) != 0) str += "0-10V,";
            if ((value & (1 << 7)) != 0) str += "Door,";
            if ((value & (1 << 6)) != 0) str += "Cool,";
            if ((value & (1 << 5)) != 0) str += "Unlock,";
            if ((value & (1 << 4)) != 0) str += "SWC,";
            if ((value & (1 << 3)) != 0) str += "ext In1,";
            if ((value & (1 << 2)) != 0) str += "ext In0,";
            if ((value & (1 << 1)) != 0) str += "extXT,";
            if ((value & (1 << 0)) != 0) str += "extAT,";

            // Removes the final comma only when something was added; for example, value 0x0041
            // (bits 6 and 0) yields "Cool,extAT".
            if (str != "") str = str.Substring(0, str.Length - 1);
            return str;
        }

        /// <summary>
        /// Each property masks the same bit that ToString uses for that name; the private setters
        /// do nothing, so these flags change only when value is reassigned.
        /// </summary>
        public bool extAT { get { return (value & (1 << 0)) != 0; } private set { } }
        public bool extIn0 { get { return (value & (1 << 2)) != 0; } private set { } }
        public bool extIn1 { get { return (value & (1 << 3)) != 0; } private set { } }
        /// <summary>
        /// Reads bit 4, which ToString prints as "SWC".
        /// </summary>
        public bool dumbWeatherComp { get { return (value & (1 << 4)) != 0; } private set { } }
        public bool cool { get { return (value & (1 << 6)) != 0; } private set { } }
        public bool doorSwitch { get { return (value & (1 << 7)) != 0; } private set { } }
        public bool bmsIs0to10V { get { return (value & (1 << 8)) != 0; } private set { } }
        public bool LATsensorFitted { get { return (value & (1 << 9)) != 0; } private set { } }
        public bool useLATcontrol { get { return (value & (1 << 10)) != 0; } private set { } }
        public bool relay1 { get { return (value & (1 << 11)) != 0; } private set { } }
        public bool relay2 { get { return (value & (1 << 12)) != 0; } private set { } }

    }
}
