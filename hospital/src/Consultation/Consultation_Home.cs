using System.Windows.Forms;

namespace hospital.Consultation
{
    // The Consultation department's code is not in this program yet: this window only opens.
    public partial class Consultation_Home : Form
    {
        public Consultation_Home()
        {
            InitializeComponent();
        }
    }
}
