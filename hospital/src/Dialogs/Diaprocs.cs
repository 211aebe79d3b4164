/*
 * Lists the procedures that are not deleted, with their latest cost and taxable flag, and lets the
 * user pick one by double-click. The constructor builds the controls, loads the list and then
 * shows itself modally, so it returns only after the dialog closes. The pick goes back through the
 * shared functions.pass_value.
 */
using hospital.Shared;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace hospital.Dialogs
{
    public class diaprocs : Form
    {
        private IContainer components = null;

        private Label label1;

        private CheckBox chkprocedures;

        private CheckBox chkcharges;

        private ListView lsvprocs;

        public diaprocs()
        {
            this.InitializeComponent();
            this.Pr_Charges();
            this.ShowDialog();
        }

        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(diaprocs));
            this.label1 = new Label();
            this.chkprocedures = new CheckBox();
            this.chkcharges = new CheckBox();
            this.lsvprocs = new ListView();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Cambria", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label1.ForeColor = Color.FromArgb(192, 0, 0);
            this.label1.Location = new Point(197, 16);
            this.label1.Name = "label1";
            this.label1.Size = new Size(146, 17);
            this.label1.TabIndex = 74;
            this.label1.Text = "Double- click to select";
            this.chkprocedures.AutoSize = true;
            this.chkprocedures.Checked = true;
            this.chkprocedures.CheckState = CheckState.Checked;
            this.chkprocedures.Font = new Font("Cambria", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.chkprocedures.Location = new Point(433, 6);
            this.chkprocedures.Name = "chkprocedures";
            this.chkprocedures.Size = new Size(99, 21);
            this.chkprocedures.TabIndex = 73;
            this.chkprocedures.Text = "Procedures";
            this.chkprocedures.UseVisualStyleBackColor = true;
            this.chkcharges.AutoSize = true;
            this.chkcharges.Enabled = false;
            this.chkcharges.Font = new Font("Cambria", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.chkcharges.Location = new Point(12, 6);
            this.chkcharges.Name = "chkcharges";
            this.chkcharges.Size = new Size(144, 21);
            this.chkcharges.TabIndex = 72;
            this.chkcharges.Text = "Applicable charges";
            this.chkcharges.UseVisualStyleBackColor = true;
            this.lsvprocs.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lsvprocs.Font = new Font("Cambria", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lsvprocs.Location = new Point(3, 37);
            this.lsvprocs.Margin = new Padding(4);
            this.lsvprocs.Name = "lsvprocs";
            this.lsvprocs.Size = new Size(539, 278);
            this.lsvprocs.TabIndex = 71;
            this.lsvprocs.UseCompatibleStateImageBehavior = false;
            this.lsvprocs.DoubleClick += new EventHandler(this.lsvprocs_DoubleClick);
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Beige;
            this.ClientSize = new Size(544, 317);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.chkprocedures);
            this.Controls.Add(this.chkcharges);
            this.Controls.Add(this.lsvprocs);
            this.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MaximumSize = new Size(560, 355);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(560, 355);
            this.Name = "diaprocs";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Appointment :: Set procedure";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void lsvprocs_DoubleClick(object sender, EventArgs e)
        {
            foreach (ListViewItem current in ((ListView)sender).SelectedItems)
            {
                try
                {
                    // SubItems[1] is the second column, headed PROCEDURE, which holds the code and
                    // name joined as "code:  name".
                    functions.pass_value = current.SubItems[1].Text;
                    base.Close();
                }
                catch (Exception exception)
                {
                    Console.WriteLine(exception.Message);
                }
            }
        }

        private void Pr_Charges()
        {
            // The cost subquery takes the proc_cost row with the highest pc_id for each procedure
            // and formats it to two decimals; taxable=1 shows as YES.
            string str = "Select pr_id, Concat(pr_code, ':  ', proc) As proc, FORMAT((Select cost From proc_cost Where pc_id = (Select Max(pc_id) From proc_cost Where pr_id = procedures.pr_id)), 2), IF(taxable=1,'YES', 'NO') From procedures Where deleted = 0 Order by proc Asc";
            this.lsvprocs.Clear();
            this.lsvprocs.GridLines = true;
            this.lsvprocs.FullRowSelect = true;
            this.lsvprocs.View = View.Details;
            // The first column, of width 1, carries pr_id but stays almost hidden.
            this.lsvprocs.Columns.Add("", 1);
            this.lsvprocs.Columns.Add("PROCEDURE", 300);
            this.lsvprocs.Columns.Add("CHARGED AMOUNT", 150);
            this.lsvprocs.Columns.Add("TAXABLE", 80);
            functions.load_listview(str, this.lsvprocs);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
