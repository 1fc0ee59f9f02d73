using System.Drawing;

namespace Fenrodex.Peldavia
{
    /// <summary>
    /// The program's resources. The logo art is missing, so Logo is a blank placeholder.
    /// </summary>
    internal class Resource1
    {
        internal static Bitmap Logo
        {
            get { return new Bitmap(309, 79); }
        }
    }
}
