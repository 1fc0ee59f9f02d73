/*
 * Represents a timed action within a day, with its position stored as seconds since midnight and
 * its pen and bar colours taken from the owner's action table row for that action. Markers link to
 * neighbours through predecessor and successor, and a marker with no bar colour of its own
 * inherits one by walking back through its predecessors. paintOn records headerBox, which
 * toolbarPos later reads, so a marker must be painted before its toolbar is placed. Changes to
 * position or to the action through updateAction are reported to ownerDay.onMarkerChange.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Data;
using System.Xml;

namespace Fenrodex
{
    public class timeMarker
    {
        /// <summary>
        /// Seconds since midnight; 13:30:00 gives 48600.
        /// </summary>
        public int position;
        internal day ownerDay;
        private bool turnsOn = false;
        private bool turnsOff = false;
        public string action = "";
        Pen mypen = new Pen(Color.DarkGray);
        Color colour = Color.Black;
        Color barColour = Color.Transparent;
        Font font = new Font(FontFamily.GenericSansSerif, 8f);
        public timeMarker predecessor = null;
        public timeMarker successor = null;
        public bool highlight = false;
        public RectangleF headerBox = new RectangleF(0, 0, 0, 0);
        public string lastXml = "";

        public timeMarker(day day, DateTime dt, string _action)
        {
            ownerDay = day;
            position = (int)(dt.TimeOfDay.Ticks / TimeSpan.TicksPerSecond);
            setAction(_action);
        }

        public timeMarker(day day, XmlNode n)
        {
            ownerDay = day;
            string tim = n.Attributes["time"].Value;
            // The time attribute may hold plain seconds or a clock time, and the presence of a
            // colon decides which parse is used.
            if (tim.IndexOf(':') < 0)
                position = int.Parse(tim);
            else
                position = (int)(DateTime.Parse(tim).TimeOfDay.Ticks / TimeSpan.TicksPerSecond);
            setAction(n.Attributes["action"].Value);
        }

        public override string ToString()
        {
            // For 3725 seconds, hh is 1, mm is (3725 - 3600) / 60 = 2 and ss is 5, giving
            // 01:02:05.
            int hh = position / 3600;
            int mm = (position - hh * 3600) / 60;
            int ss = position - hh * 3600 - mm * 60;
            return action + " : " + ownerDay.dayName +  " " + hh.ToString("00") + ":" + mm.ToString("00") + ":" + ss.ToString("00");
        }

        private void setAction(string s)
        {
            action = s;
            // Column 2 of the row names the pen colour and column 3 the bar colour; with no row
            // the pen stays black and the bar transparent.
            DataRow dr = ownerDay.owner.actionRow(action);
            turnsOn = action.StartsWith("On");
            turnsOff = action.StartsWith("Off");
            string mycolour = "black";
            if (dr != null)
                mycolour = dr[2].ToString();

            mypen = new Pen(Color.FromName(mycolour));
            setBarColour(dr);
        }

        private void setBarColour(DataRow dr)
        {
            // A missing column 3 or a value starting with "-" means the marker has no bar colour
            // of its own.
            if (dr != null && dr.ItemArray.Length > 3 && !dr[3].ToString().StartsWith("-"))
                barColour = Color.FromName(dr[3].ToString());
            else
                barColour = Color.Transparent;
        }

        internal void actionListChanged()
        {
            // Looks the current action up again so the colours follow edits to the action table.
            setAction(action);
        }

        internal void updateAction(DataRow dataRow)
        {
            // Takes the row directly instead of looking it up by name, then notifies the day.
            action = dataRow[0].ToString();
            turnsOn = action.StartsWith("On");
            turnsOff = action.StartsWith("Off");
            mypen = new Pen(Color.FromName(dataRow[2].ToString()));
            setBarColour(dataRow);
            ownerDay.onMarkerChange();
        }

        internal void paintOn(TimePanel1 timePanel1, Graphics canvas, int y, int height, bool atTop)
        {
            int x0 = timePanel1.x0;
            int width = timePanel1.x1 - timePanel1.x0;
            // Multiplying before dividing keeps precision: 5400 seconds at 60 pixels per hour
            // gives 5400 * 60 / 3600 = 90 pixels right of x0.
            int x = x0 + position * timePanel1.pixelsPerHour / 3600;
            if (highlight)
                mypen.Width = 3;
            else
                mypen.Width = 1;
            canvas.DrawLine(mypen, x, y + 5, x, y + height - 5);

            int headerY = y - 5;
            // The label sits just above the line at the top, or 15 pixels lower otherwise.
            if (!atTop)
                headerY += 15;
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            SizeF size = canvas.MeasureString(" " + action + " ", font);
            size.Height += 2;
            // Kept so toolbarPos can place the toolbar beside the label.
            headerBox = new RectangleF(new PointF(x - size.Width / 2, headerY + size.Height / 2), size);

            canvas.FillRectangle(Brushes.White, headerBox);
            using (Brush text = new SolidBrush(mypen.Color))
                canvas.DrawString(action, font, text, x, headerY + 10, sf);
            sf.Dispose();
        }

        internal Color barcolour(int n)
        {
            // Walks back one predecessor per call, with n falling by one each step, and returns
            // Linen once n is below zero.
            if (barColour != Color.Transparent)
                return barColour;
            else if (n < 0)
                return Color.Linen;
            else
                return predecessor.barcolour(n - 1);
        }

        internal void dragTo(TimePanel1 timePanel1, int cursorX)
        {
            int t = timePanel1.timeAtX(cursorX);
            // Snaps down to whole five-minute steps, so 3725 becomes 3600.
            t = (t/300)*300;
            // The day is told of the change, and sorts its markers, only when the snapped time
            // differs, once position holds it.
            bool moved = t != this.position;
            this.position = t;
            if (moved)
                this.ownerDay.onMarkerChange();
        }

        internal void moveTo(int t)
        {
            this.position = t;
            this.ownerDay.onMarkerChange();
        }

        internal Point toolbarPos(ActionSelectorForm actionSelector)
        {
            int elementHeight = actionSelector.getHeight(this);
            // Places the toolbar at the label's right edge, centred vertically on it.
            return new Point((int)headerBox.Right, (int)((headerBox.Top + headerBox.Bottom-elementHeight)/2));
        }
    }
}
