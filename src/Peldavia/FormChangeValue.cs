using System;
using System.Windows.Forms;

namespace Fenrodex.Peldavia
{
    /// <summary>
    /// Edits one holding register with the editor its format asks for: a number, two bytes for
    /// "u88" and "tpwr" (low + (high &lt;&lt; 8)), a box per bit for "binary|names" or a choice
    /// for "enum|names". Apply writes at once; OK leaves the write to ACModbus.
    /// </summary>
    public partial class FormChangeValue : Form
    {
        private readonly ACModbus acModbus;
        public int row;

        public FormChangeValue(ACModbus owner)
        {
            acModbus = owner;
            InitializeComponent();
        }

        /// <summary>
        /// Fills the dialog for a row; false while no holding registers are read or when the row
        /// is past the map.
        /// </summary>
        internal bool setup(int row)
        {
            ushort[] registers = acModbus.holdingRegisters;
            if (registers == null || row >= registers.Length || row >= acModbus.holdingRegisterFormat.Count)
                return false;
            this.row = row;
            ushort value = registers[row];
            string format = acModbus.holdingRegisterFormat[row];
            string editor = editorFor(format);

            labelName.Text = "+" + row.ToString() + " " + acModbus.holdingRegisterNames[row];
            labelValue.Text = "Value : " + value.ToString();
            numericValue.Visible = editor == "number";
            numericLow.Visible = numericHigh.Visible = editor == "pair";
            checkedListBits.Visible = editor == "binary";
            comboEnum.Visible = editor == "enum";

            numericValue.Value = value;
            numericLow.Value = value & 0xFF;
            numericHigh.Value = value >> 8;
            checkedListBits.Items.Clear();
            comboEnum.Items.Clear();
            if (editor == "binary")
            {
                string[] bits = format.Substring(format.IndexOf('|') + 1).Split(',');
                for (int b = 0; b < bits.Length; b++)
                    checkedListBits.Items.Add(bits[b], (value & (1 << b)) != 0);
            }
            else if (editor == "enum")
            {
                comboEnum.Items.AddRange(format.Substring(format.IndexOf('|') + 1).Split(','));
                comboEnum.SelectedIndex = value < comboEnum.Items.Count ? value : -1;
            }
            return true;
        }

        internal ushort newValue()
        {
            string editor = editorFor(acModbus.holdingRegisterFormat[row]);
            if (editor == "pair")
                return (ushort)(shownValue(numericLow) + (shownValue(numericHigh) << 8));
            if (editor == "binary")
            {
                int value = 0;
                foreach (int b in checkedListBits.CheckedIndices)
                    value |= 1 << b;
                return (ushort)value;
            }
            if (editor == "enum")
                return (ushort)comboEnum.SelectedIndex;
            return (ushort)shownValue(numericValue);
        }

        /// <summary>
        /// The number a field shows, within its minimum and maximum. Mono's NumericUpDown can keep
        /// its old Value after a one-character entry, so the text is read.
        /// </summary>
        internal static int shownValue(NumericUpDown field)
        {
            decimal value;
            if (!decimal.TryParse(field.Text, out value))
                return (int)field.Value;
            return (int)Math.Max(field.Minimum, Math.Min(field.Maximum, value));
        }

        private static string editorFor(string format)
        {
            if (format == "u88" || format == "tpwr")
                return "pair";
            if (format.StartsWith("binary|"))
                return "binary";
            if (format.StartsWith("enum|"))
                return "enum";
            return "number";
        }

        private void buttonApply_Click(object sender, EventArgs e)
        {
            acModbus.updateRegFrom(this, newValue());
        }
    }
}
