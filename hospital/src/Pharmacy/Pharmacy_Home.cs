using System.Windows.Forms;

namespace hospital.Pharmacy
{
    // The Pharmacy department's code is not in this program yet: this window only opens.
    public partial class Pharmacy_Home : Form
    {
        public Pharmacy_Home()
        {
            InitializeComponent();
        }
    }
}
