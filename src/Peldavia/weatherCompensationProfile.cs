using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Fenrodex.Peldavia
{
    /// <summary>
    /// Draws the weather compensation profile: power (0-100 %) against outside temperature, from
    /// the "tpwr" holding registers (low byte temperature on the AT scale, high byte power), with
    /// the live point of the last input poll. A point can be dragged; the change is written once
    /// a holding read shows the device unlocked, and an unlock is requested when it is locked.
    /// </summary>
    public partial class weatherCompensationProfile : UserControl
    {
        public ACModbus acModbus;
        public bool requestUnlock = false;

        // Cached from the holding and input reads, until doFirstPass.
        private ushort[] profile;
        private ushort lat0, lat100;
        private bool locked = true;
        private bool dipSwitchSeen = false;
        private bool weatherCompOn = false;
        private PointF? live;

        private bool editPending = false;
        private int dragging = -1;
        private ushort dragStart;

        // The temperature axis in degC.
        private const float tMin = -10, tMax = 40;

        public weatherCompensationProfile()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Takes the profile, the LAT settings and the lock state from a holding read. A profile
        /// edited but not yet written is kept.
        /// </summary>
        internal void parametersRead(ushort[] registers, AircurtainPage page)
        {
            locked = registers[0] != 12345;
            lat0 = registers[acModbus.p_lat0];
            lat100 = registers[acModbus.p_lat100];
            if (!editPending)
            {
                profile = new ushort[acModbus.p_profile_count];
                Array.Copy(registers, acModbus.p_profile1, profile, 0, profile.Length);
            }
            Invalidate();
        }

        /// <summary>
        /// Takes the live point (outside temperature, power) after an input poll, and writes a
        /// pending edit once the device is unlocked. The DIP switches are only reported on a poll
        /// where they changed, so their presence is remembered.
        /// </summary>
        internal void postRegisters(AircurtainPage page, bool hasEEprom, bool hasDipSwitch)
        {
            if (hasDipSwitch)
                dipSwitchSeen = true;
            weatherCompOn = page.dipSwitches.weatherComp;
            channel outside = page.lines["Outside"];
            channel power = page.lines["PWR"];
            if (outside.live && outside.points.Count > 0 && power.points.Count > 0)
                live = new PointF(outside.points.Last().Y, power.points.Last().Y);
            else
                live = null;

            if (editPending && !locked)
            {
                editPending = false;
                acModbus.setMultipleParameters(acModbus.p_profile1, profile);
            }
            Invalidate();
        }

        /// <summary>
        /// Forgets what was cached, for a new device.
        /// </summary>
        internal void doFirstPass()
        {
            profile = null;
            locked = true;
            dipSwitchSeen = false;
            live = null;
            editPending = false;
            dragging = -1;
            Invalidate();
        }

        private RectangleF plotArea()
        {
            return new RectangleF(60, 70, Math.Max(ClientSize.Width - 90, 1), Math.Max(ClientSize.Height - 130, 1));
        }

        private PointF toScreen(double temperature, double power)
        {
            RectangleF plot = plotArea();
            return new PointF(plot.Left + (float)(temperature - tMin) / (tMax - tMin) * plot.Width, plot.Bottom - (float)power / 100 * plot.Height);
        }

        private PointF profilePoint(int i)
        {
            return toScreen(AircurtainPage.atScale(profile[i] & 0xFF), profile[i] >> 8);
        }

        private void weatherCompensationProfile_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            RectangleF plot = plotArea();
            g.DrawString("Power against outside temperature", Font, Brushes.Black, 10, 10);
            string state = profile == null ? "No profile read" : (locked ? "Locked" : "Unlocked");
            if (editPending)
                state += ", change waiting to be written";
            if (dipSwitchSeen)
                state += weatherCompOn ? ", weather compensation DIP switch ON" : ", weather compensation DIP switch OFF";
            g.DrawString(state, Font, Brushes.DimGray, 10, 35);

            for (float t = tMin; t <= tMax; t += 5)
            {
                PointF p = toScreen(t, 0);
                g.DrawLine(Pens.LightGray, p.X, plot.Top, p.X, plot.Bottom);
                g.DrawString(t.ToString(), Font, Brushes.Black, p.X - 10, plot.Bottom + 4);
            }
            for (int power = 0; power <= 100; power += 10)
            {
                PointF p = toScreen(tMin, power);
                g.DrawLine(Pens.LightGray, plot.Left, p.Y, plot.Right, p.Y);
                g.DrawString(power.ToString(), Font, Brushes.Black, 5, p.Y - 8);
            }
            g.DrawRectangle(Pens.Black, plot.X, plot.Y, plot.Width, plot.Height);
            g.DrawString("degC outside   (power %)", Font, Brushes.Black, plot.Left, plot.Bottom + 24);

            if (profile != null)
            {
                if (acModbus.hasLATsensor())
                    g.DrawString("LAT 0% : " + lat0.ToString() + "    LAT 100% : " + lat100.ToString(), Font, Brushes.Blue, plot.Left + 4, plot.Top + 4);
                using (Pen line = new Pen(Color.DarkOrange, 2))
                    for (int i = 1; i < profile.Length; i++)
                        g.DrawLine(line, profilePoint(i - 1), profilePoint(i));
                for (int i = 0; i < profile.Length; i++)
                {
                    PointF p = profilePoint(i);
                    g.FillRectangle(i == dragging ? Brushes.Red : Brushes.DarkOrange, p.X - 5, p.Y - 5, 10, 10);
                }
            }
            if (live.HasValue)
            {
                PointF p = toScreen(Math.Max(tMin, Math.Min(tMax, live.Value.X)), live.Value.Y);
                g.FillEllipse(Brushes.Green, p.X - 6, p.Y - 6, 12, 12);
            }
        }

        private void weatherCompensationProfile_MouseDown(object sender, MouseEventArgs e)
        {
            if (profile == null)
                return;
            for (int i = 0; i < profile.Length; i++)
            {
                PointF p = profilePoint(i);
                if (Math.Abs(p.X - e.X) <= 8 && Math.Abs(p.Y - e.Y) <= 8)
                {
                    dragging = i;
                    dragStart = profile[i];
                }
            }
        }

        private void weatherCompensationProfile_MouseMove(object sender, MouseEventArgs e)
        {
            if (dragging < 0)
                return;
            RectangleF plot = plotArea();
            double temperature = tMin + (e.X - plot.Left) / plot.Width * (tMax - tMin);
            double power = (plot.Bottom - e.Y) / plot.Height * 100;
            // Back to the AT scale's raw byte: degC * 11.4 - 85.
            int raw = (int)Math.Round(temperature * 11.4 - 85);
            profile[dragging] = (ushort)(Math.Max(0, Math.Min(255, raw)) + ((int)Math.Round(Math.Max(0, Math.Min(100, power))) << 8));
            Invalidate();
        }

        private void weatherCompensationProfile_MouseUp(object sender, MouseEventArgs e)
        {
            if (dragging < 0)
                return;
            if (profile[dragging] != dragStart)
            {
                editPending = true;
                if (locked)
                    requestUnlock = true;
            }
            dragging = -1;
            Invalidate();
        }
    }
}
