using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Fenrodex.Peldavia
{
    /// <summary>
    /// Lets the user choose which device entry of config.xml maps a device that the database does
    /// not know.
    /// </summary>
    public partial class XMLDevicePick : Form
    {
        public XMLDevicePick(XDocument configXml, string deviceIdentity)
        {
            InitializeComponent();
            labelDevice.Text = "Device " + deviceIdentity + " is missing from the database. Use the register map of:";
            foreach (XElement device in configXml.Root.Elements("device"))
                listDevices.Items.Add((string)device.Attribute("deviceName") + " (id " + (string)device.Attribute("id") + ", software " + (string)device.Attribute("software") + ")");
            if (listDevices.Items.Count > 0)
                listDevices.SelectedIndex = 0;
        }

        /// <summary>
        /// The chosen device element of the given document.
        /// </summary>
        internal XElement selectionXml(XDocument configXml)
        {
            return configXml.Root.Elements("device").ElementAt(listDevices.SelectedIndex);
        }
    }
}
