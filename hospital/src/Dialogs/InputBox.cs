using System;
using System.Windows.Forms;
using hospital.Shared;

namespace hospital.Dialogs
{
    /// <summary>
    /// Asks for one value and shows itself from the constructor. OK answers the text in
    /// functions.pass_value; Cancel or closing answers "".
    /// </summary>
    public partial class InputBox : Form
    {
        public InputBox(string title, string prompt)
        {
            InitializeComponent();
            this.Text = title;
            lblprompt.Text = prompt;
            functions.pass_value = "";
            this.ShowDialog();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            functions.pass_value = txtvalue.Text;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            functions.pass_value = "";
            Close();
        }
    }
}
