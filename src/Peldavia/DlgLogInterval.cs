using System.Windows.Forms;

namespace Fenrodex.Peldavia
{
    /// <summary>
    /// Asks how often a sample is written to the log.
    /// </summary>
    public partial class DlgLogInterval : Form
    {
        public DlgLogInterval()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The log interval in seconds.
        /// </summary>
        internal int interval()
        {
            return FormChangeValue.shownValue(numericSeconds);
        }
    }
}
