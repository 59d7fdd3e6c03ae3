/*
 * Builds a form showing a list box above a rich text box.
 */
using System.Windows.Forms;

namespace MIBEVO.AmpControl
{
    public partial class DebugBox : Form
    {
        public DebugBox()
        {
            InitializeComponent();
        }
    }
}
