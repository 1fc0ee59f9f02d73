using System.Windows.Forms;

namespace Fenrodex.Peldavia
{
    /// <summary>
    /// Borderless splash with the logo and the window title. Form1 shows it and fades it out.
    /// </summary>
    public partial class FormSplash : Form
    {
        public FormSplash()
        {
            InitializeComponent();
        }
    }
}
