using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Fenrodex.Peldavia;
using Xunit;

namespace Peldavia.Tests
{
    /// <summary>
    /// The holding registers: their map from config.xml, display, changes and saving.
    /// </summary>
    public class HoldingTests
    {
        private static DataGridView grid(ACModbus modbus)
        {
            return (DataGridView)modbus.Controls.Find("parameterGrid", true)[0];
        }

        private static Color formatted(DataGridView parameters, int row)
        {
            DataGridViewCellFormattingEventArgs e = new DataGridViewCellFormattingEventArgs(3, row, parameters[3, row].Value, typeof(string), new DataGridViewCellStyle());
            App.Raise(parameters, "OnCellFormatting", e);
            return e.CellStyle.BackColor;
        }

        [Fact]
        public void HoldingRegistersShowNamesPairsLockSoftwareAndChanges()
        {
            using (App app = new App())
            {
                ACModbus modbus = app.Connect();
                DataGridView parameters = grid(modbus);
                Assert.Equal("software version", parameters["paraDescription", 11].Value);
                Assert.Equal("9.0", parameters["paraValue2", 11].Value);
                Assert.Equal("159 , 148", parameters["paraValue", 28].Value);
                Assert.Equal(Color.Empty, formatted(parameters, 28));

                modbus.setParameter(0, 0);
                modbus.setParameter(28, 1);
                app.Poll(1);
                Assert.Equal("LOCKED", parameters["paraValue2", 0].Value);
                Assert.Equal("1 , 0", parameters["paraValue", 28].Value);
                Assert.Equal(Color.Yellow, formatted(parameters, 28));

                modbus.unlock();
                modbus.setParameter(28, 38047);
                Button refresh = (Button)modbus.Controls.Find("button1", true)[0];
                refresh.PerformClick();
                Assert.Equal("Reading", refresh.Text);
                app.Poll(1);
                Assert.Equal("Refresh", refresh.Text);
                Assert.Equal("UNLOCKED", parameters["paraValue2", 0].Value);
                Assert.Equal("159 , 148", parameters["paraValue", 28].Value);
            }
        }

        [Fact]
        public void ClickingARowEditsItApplyAndOkWrite()
        {
            using (App app = new App())
            {
                ACModbus modbus = app.Connect();
                DataGridView parameters = grid(modbus);
                modbus.setParameter(23, 257);
                app.Poll(1);
                string applied = null;
                app.On<FormChangeValue>(dialog =>
                {
                    App.Field<NumericUpDown>(dialog, "numericLow").Text = "17";
                    App.Field<Button>(dialog, "buttonApply").PerformClick();
                    app.Poll(1);
                    applied = (string)parameters["paraValue", 23].Value;
                    // One character typed after Apply, and a value past the field's maximum.
                    App.Field<NumericUpDown>(dialog, "numericLow").Text = "5";
                    App.Field<NumericUpDown>(dialog, "numericHigh").Text = "300";
                    App.Field<Button>(dialog, "buttonOK").PerformClick();
                });
                App.Raise(parameters, "OnCellClick", new DataGridViewCellEventArgs(3, 23));
                Assert.Equal("17 , 1", applied);
                app.Poll(1);
                Assert.Equal("5 , 255", parameters["paraValue", 23].Value);
            }
        }

        [Fact]
        public void BitAndChoiceRegistersGetTheirEditors()
        {
            XDocument config = XDocument.Load("config.xml");
            XElement[] holding = config.Descendants("holdingRegisters").Single().Elements().ToArray();
            holding[24].ReplaceWith(new XElement("reg", new XAttribute("ref", "binary:runon bits"), new XAttribute("bits", "a,b,c,d,e")));
            holding[25].ReplaceWith(new XElement("reg", new XAttribute("ref", "enum:integral mode"), new XAttribute("enum", "off,slow,fast")));
            using (App.Config(config))
            using (App app = new App())
            {
                ACModbus modbus = app.Connect();
                modbus.setParameter(24, 5);
                modbus.setParameter(25, 1);
                app.Poll(1);
                FormChangeValue dialog = App.Field<FormChangeValue>(modbus, "fcvDialog");

                Assert.True(dialog.setup(24));
                CheckedListBox bits = App.Field<CheckedListBox>(dialog, "checkedListBits");
                Assert.Equal(new[] { 0, 2 }, bits.CheckedIndices.Cast<int>());
                bits.SetItemChecked(4, true);
                Assert.Equal(21, dialog.newValue());

                Assert.True(dialog.setup(25));
                ComboBox choice = App.Field<ComboBox>(dialog, "comboEnum");
                Assert.Equal("slow", choice.SelectedItem);
                choice.SelectedIndex = 2;
                Assert.Equal(2, dialog.newValue());

                Assert.False(dialog.setup(modbus.holdingRegisters.Length));
            }
        }

        [Fact]
        public void AnUnknownDeviceIsMappedByThePickedEntry()
        {
            XDocument config = XDocument.Load("config.xml");
            XElement device = config.Root.Element("device");
            device.SetAttributeValue("software", "8.0");
            XElement other = new XElement(device);
            other.SetAttributeValue("id", "131");
            other.SetAttributeValue("software", "1.0");
            other.SetAttributeValue("deviceName", "Other map");
            other.Element("holdingRegisters").Elements().ElementAt(2).SetAttributeValue("ref", "u16:picked");
            config.Root.Add(other);
            using (App.Config(config))
            using (App app = new App())
            {
                List<string> listed = null;
                app.On<XMLDevicePick>(pick =>
                {
                    ListBox devices = App.Field<ListBox>(pick, "listDevices");
                    listed = devices.Items.Cast<string>().ToList();
                    devices.SelectedIndex = 1;
                    pick.DialogResult = DialogResult.OK;
                });
                app.Connect();
                Assert.Equal(new[] { "EP air curtain (id 130, software 8.0)", "Other map (id 131, software 1.0)" }, listed);
                Assert.Equal("picked", app.Modbus.holdingRegisterNames[2]);
            }
        }

        [Fact]
        public void CancellingThePickFallsBackToTheBuiltInMapWithAMessage()
        {
            XDocument config = XDocument.Load("config.xml");
            config.Root.Element("device").SetAttributeValue("software", "8.0");
            using (App.Config(config))
            using (App app = new App())
            {
                app.On<XMLDevicePick>(pick => pick.DialogResult = DialogResult.Cancel);
                app.Connect();
                Assert.Equal(new[] { "XML database: Device 0x82  V9.0 is missing from database" }, app.Messages);
                Assert.Equal("sw:s/w version", app.Modbus.holdingRegisterNames[11]);
                Assert.Equal("Update : 1", app.Poll(1));
            }
        }

        [Fact]
        public void AVersionEntryRedirectsAsAnotherWithItsOwnChanges()
        {
            XDocument config = XDocument.Load("config.xml");
            XElement target = config.Root.Element("device");
            target.SetAttributeValue("software", "*");
            target.SetAttributeValue("deviceName", "Older map");
            config.Root.AddFirst(new XElement("device", new XAttribute("id", "130"), new XAttribute("software", "9.0"), new XAttribute("as", "2.6"), new XAttribute("deviceName", "Redirected"),
                new XElement("holdingRegisters", new XElement("reg", new XAttribute("n", "2"), new XAttribute("ref", "u16:replaced")))));
            using (App.Config(config))
            using (App app = new App())
            {
                ACModbus modbus = app.Connect();
                Assert.Empty(app.Messages);
                Assert.Equal("replaced", modbus.holdingRegisterNames[2]);
                Assert.Equal("Heat Override", modbus.holdingRegisterNames[1]);
                Assert.Equal("9.0", App.Field<XElement>(modbus, "deviceXml").Attribute("software").Value);
                Assert.Equal("Redirected", App.Field<XElement>(modbus, "deviceXml").Attribute("deviceName").Value);

                // The redirect leaves the shared entry as it was, so the map is found again.
                modbus.doFirstPass();
                app.Poll(2);
                Assert.Empty(app.Messages);
                Assert.Equal("replaced", modbus.holdingRegisterNames[2]);
            }
        }

        [Fact]
        public void SaveWritesTheHoldingRegistersAsIntelHexAndLoadIsNotImplemented()
        {
            string file = Path.GetFullPath("holding.hex");
            File.Delete(file);
            using (App app = new App())
            {
                ACModbus modbus = app.Connect();
                app.OnFile(file);
                app.Find<ToolStripMenuItem>("saveHoldingRegistersToolStripMenuItem").PerformClick();
                app.Find<ToolStripMenuItem>("loadHoldingRegistersToolStripMenuItem").PerformClick();
                Assert.Equal(new[] { ": Load Not Implemented" }, app.Messages);

                List<byte> data = new List<byte>();
                string[] records = File.ReadAllLines(file);
                Assert.Equal(":00000001FF", records.Last());
                foreach (string record in records.Take(records.Length - 1))
                {
                    byte[] bytes = Enumerable.Range(0, (record.Length - 1) / 2).Select(i => byte.Parse(record.Substring(1 + 2 * i, 2), NumberStyles.HexNumber)).ToArray();
                    Assert.Equal(0, bytes.Sum(b => b) % 256);
                    Assert.Equal(data.Count, (bytes[1] << 8) | bytes[2]);
                    data.AddRange(bytes.Skip(4).Take(bytes[0]));
                }
                Assert.Equal(3 * 512, data.Count);
                for (int block = 0; block < 3; block++)
                {
                    Assert.Equal("(c)Peldavia", System.Text.Encoding.ASCII.GetString(data.ToArray(), block * 512, 11));
                    for (int r = 20; r < modbus.holdingRegisters.Length; r++)
                        Assert.Equal(modbus.holdingRegisters[r], data[block * 512 + 40 + 2 * (r - 20)] | (data[block * 512 + 41 + 2 * (r - 20)] << 8));
                    Assert.Equal(0, data[block * 512 + 511]);
                }
            }
        }
    }
}
