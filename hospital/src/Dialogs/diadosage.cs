/*
 * Lists the dosages stored for one drug id and lets the user add more. The constructor titles the
 * form with the drug name and, unless the id is 0, loads the list and then shows the form modally;
 * each Add inserts the trimmed text and reloads the whole list.
 */
using System;
using System.Windows.Forms;
using hospital.Shared;

namespace hospital.Dialogs
{
    public partial class diadosage : Form
    {
        private int ml_id = 0;

        public diadosage(int ml_id, string drug)
        {
            this.ml_id = ml_id;
            InitializeComponent();
            Text = drug;
            // ml_id is 0 when the drug could not be registered (required fields missing).
            if (ml_id == 0) return;
            Load_Dosages();
            ShowDialog();
        }

        private void Load_Dosages()
        {
            // Clear drops the columns as well as the rows, so every reload rebuilds both and
            // columns never pile up.
            lsvdosage.Clear();
            lsvdosage.GridLines = true;
            lsvdosage.FullRowSelect = true;
            lsvdosage.View = View.Details;
            // A 1-pixel first column all but hides the id the query returns first.
            lsvdosage.Columns.Add("", 1);
            lsvdosage.Columns.Add("DOSAGE", 340);
            functions.load_listview("Select id, dosage From ph_dosage Where ml_id = @0 Order By id Asc", lsvdosage, ml_id);
        }

        private void btnadd_Click(object sender, EventArgs e)
        {
            // Blank or whitespace-only input adds nothing.
            if (txtdosage.Text.Trim() == "") return;
            functions.conn.Execute("Insert Into ph_dosage(ml_id, dosage) Values(@0, @1)", ml_id, txtdosage.Text.Trim());
            txtdosage.Text = "";
            Load_Dosages();
        }
    }
}
