/*
 * Borderless, half-transparent splash window whose look comes entirely from its designer settings.
 */
using System.Windows.Forms;

namespace MergeExcelTables
{
    public partial class Splash : Form
    {
        public Splash()
        {
            InitializeComponent();
        }
    }
}
