using System;
using System.Drawing;
using System.Windows.Forms;

namespace Fenrodex
{
    /// <summary>
    /// Edits one action of the 7-Day Timer: its name, its Modbus writes ("[unit.register]=value"
    /// items separated by semicolons), its colour and its bar colour ("-" for none of its own).
    /// </summary>
    public partial class ActionDialog : Form
    {
        public ActionDialog(string name, string action, string colour, string barcolour)
        {
            InitializeComponent();
            string[] colours = Enum.GetNames(typeof(KnownColor));
            comboColour.Items.AddRange(colours);
            comboBarColour.Items.AddRange(colours);
            textName.Text = name;
            textAction.Text = action;
            comboColour.Text = colour;
            comboBarColour.Text = barcolour;
        }

        public string verb
        {
            get { return textAction.Text; }
        }

        public string getName()
        {
            return textName.Text;
        }

        public string getColour()
        {
            return comboColour.Text;
        }

        public string getBarColour()
        {
            return comboBarColour.Text;
        }
    }
}
