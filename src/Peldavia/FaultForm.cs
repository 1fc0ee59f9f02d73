using System.Windows.Forms;
using System.Xml.Linq;

namespace Fenrodex.Peldavia
{
    /// <summary>
    /// Pops up the faults that the device reports. ACModbus shows it again for each new fault
    /// code unless "don't show" is ticked; code 0 hides it.
    /// </summary>
    public partial class FaultForm : Form
    {
        public FaultForm()
        {
            InitializeComponent();
        }

        internal void showFault(XElement deviceXml, ushort code)
        {
            if (code == 0)
            {
                Hide();
                return;
            }
            ACFaults faults = new ACFaults();
            faults.value = code;
            labelFaults.Text = faults.ToString();
            Text = "Fault 0x" + code.ToString("X4");
            if (deviceXml != null && deviceXml.Attribute("deviceName") != null)
                Text += " : " + deviceXml.Attribute("deviceName").Value;
            Show();
        }

        private void buttonOK_Click(object sender, System.EventArgs e)
        {
            Hide();
        }

        /// <summary>
        /// Closing only hides, so the same form shows the next fault.
        /// </summary>
        private void FaultForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }
}
