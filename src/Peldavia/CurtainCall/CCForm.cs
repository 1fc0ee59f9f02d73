using System;
using System.Windows.Forms;
using Modbus.Device;

namespace Fenrodex.Peldavia.CurtainCall
{
    /// <summary>
    /// The 7-Day Timer window. It hosts the weekly schedule, ticks it every second and shows the
    /// next event. Closing only hides it, so the schedule keeps running.
    /// </summary>
    public partial class CCForm : Form
    {
        public CCForm()
        {
            InitializeComponent();
            // The schedule runs from the program's start, whether or not the window is shown, so
            // it is loaded here, once the panel has its docked size.
            PerformLayout();
            timePanel1.TimePanel1_Load(this, EventArgs.Empty);
        }

        /// <summary>
        /// The master through which the schedule's actions are written.
        /// </summary>
        internal void connect(ModbusMaster master)
        {
            timePanel1.master = master;
        }

        private void timerTick_Tick(object sender, EventArgs e)
        {
            labelNext.Text = timePanel1.tick();
        }

        private void CCForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }

        private void CCForm_VisibleChanged(object sender, EventArgs e)
        {
            if (!Visible)
                timePanel1.deactivate();
        }

        /// <summary>
        /// Switching to another window hides the action selector, but the selector's own popup
        /// takes the activation too and must stay.
        /// </summary>
        private void CCForm_Deactivate(object sender, EventArgs e)
        {
            if (!(ActiveForm is ActionSelectorForm))
                timePanel1.deactivate();
        }
    }
}
