using System.Windows.Forms;

namespace hospital.Lab
{
    // The Lab department's code is not in this program yet: this window only opens.
    public partial class Lab_Home : Form
    {
        public Lab_Home()
        {
            InitializeComponent();
        }
    }
}
