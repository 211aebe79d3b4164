/*
 * Shows every invoice, newest first, in a list and lets the user set a claim number, edit or
 * delete the selected invoice from a context menu. Creating the form fills the list on Load, and
 * each menu action reloads it afterwards. Selecting a row stores its invoice id in a field that
 * all three actions read. The context menu is attached only while that id is nonzero.
 */
namespace hospital.Dialogs
{
    using hospital.Shared;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class diainvoices : Form
    {
        private ListView lsvinvoices;
        private ContextMenuStrip csaccounts;
        private ToolStripMenuItem receToolStripMenuItem;
        private ToolStripMenuItem deleteToolStripMenuItem;
        private ToolStripMenuItem editInvoiceToolStripMenuItem;
        /// <summary>
        /// Invoice id of the selected row, parsed from the item's Tag; 0 means no usable selection.
        /// </summary>
        private int id;
        private IContainer components;

        public diainvoices()
        {
            this.id = 0;
            this.components = null;
            this.InitializeComponent();
            // The constructor shows the form modally, so creating it blocks until the dialog
            // closes, and Load runs inside this call.
            this.ShowDialog();
        }

        private void diainvoices_Load(object sender, EventArgs e)
        {
            this.load_invoices();
        }

        /// <summary>
        /// Called on Load and again after each menu action, so the list always reflects the
        /// database after a change.
        /// </summary>
        private void load_invoices()
        {
            // The total is a SUM over no rows when an invoice has no bill lines, so it comes back
            // NULL, not zero.
            string q = "Select invoices.id, CONCAT('',CONVERT(invoices.id, CHAR(16))) AS id, _to, claimno, (Select Sum(cost) From v_bill Where inv_no = invoices.id) As val, DATE_FORMAT(_date, '%d-%b-%Y') From invoices Order By id Desc";
            // Clear also removes the columns, so they are rebuilt on every reload; otherwise each
            // reload would add a duplicate set.
            this.lsvinvoices.Clear();
            this.lsvinvoices.GridLines = true;
            this.lsvinvoices.FullRowSelect = true;
            this.lsvinvoices.View = View.Details;
            // The first column is 1 pixel wide, so its value is effectively hidden.
            this.lsvinvoices.Columns.Add("", 1);
            this.lsvinvoices.Columns.Add("INVOICE NO", 150);
            this.lsvinvoices.Columns.Add("INVOICE TO", 150);
            this.lsvinvoices.Columns.Add("CLAIM NO", 150);
            this.lsvinvoices.Columns.Add("INVOICE TOTAL", 120);
            this.lsvinvoices.Columns.Add("INVOICE DATE", 110);
            functions.load_listview(q, this.lsvinvoices);
        }

        private void lsvinvoices_Doubleclick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// With several rows selected, the last one in the loop decides id and the menu. A null or
        /// non-numeric Tag throws, is logged to the console, and leaves id at 0.
        /// </summary>
        private void lsvinvoices_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reset first so that id stays 0 when nothing is selected.
            this.id = 0;
            foreach (ListViewItem current in ((ListView)sender).SelectedItems)
            {
                try
                {
                    this.id = int.Parse(current.Tag.ToString());
                    if (this.id == 0)
                    {
                        ((ListView)sender).ContextMenuStrip = null;
                    }
                    else
                    {
                        ((ListView)sender).ContextMenuStrip = this.csaccounts;
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
            }
        }

        private void receToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The entered text is read from functions.pass_value once the InputBox call returns.
            new InputBox("Claim No", "Please enter the claim number:");
            // An empty value leaves the claim number unchanged.
            if (functions.pass_value != "")
            {
                // Backslashes and single quotes are doubled so the value stays inside the quoted
                // SQL literal.
                string claimNo = functions.pass_value.Replace("\\", "\\\\").Replace("'", "''");
                functions.conn.Execute("Update invoices Set claimno = '" + claimNo + "' Where id = " + this.id);
                this.load_invoices();
            }
        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only an explicit No cancels.
            if (MessageBox.Show("Are you sure?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.No)
            {
                // Bill lines go first, so no v_bill row is left pointing at a removed invoice; their
                // visits then owe what their remaining lines owe.
                DataTable visits = functions.conn.fetch_data("Select Distinct v_id From v_bill Where inv_no = @0", this.id);
                functions.conn.Execute("Delete From v_bill Where inv_no = " + this.id);
                functions.conn.Execute("Delete From invoices Where id = " + this.id);
                // When the deleted invoice had the highest id, the counter is moved back. For
                // example, with invoices 1 to 10, deleting 10 leaves a maximum of 9, which is
                // below 10, so auto_increment is set to 9. MySQL raises any value at or below the
                // current maximum to maximum plus one, so the next invoice reuses 10.
                if (functions.Val(functions.conn.get_value("Select Max(id) From invoices")) < this.id)
                {
                    functions.conn.Execute("Alter Table invoices auto_increment = " + (this.id - 1));
                }
                foreach (DataRow visit in visits.Rows)
                {
                    // Owed is called once per visit that had lines on the deleted invoice.
                    functions.Owed(Convert.ToInt32(visit["v_id"]));
                }
                this.load_invoices();
            }
        }

        private void editInvoiceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The list is reloaded only after this call returns.
            new diaeditinvoice(this.id);
            this.load_invoices();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The minimum and maximum sizes are equal and maximize is off, so the window cannot be
        /// resized. The menu images and the icon come from the form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(hospital.Dialogs.diainvoices));
            this.lsvinvoices = new System.Windows.Forms.ListView();
            this.csaccounts = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.receToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editInvoiceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.csaccounts.SuspendLayout();
            base.SuspendLayout();
            this.lsvinvoices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lsvinvoices.Font = new System.Drawing.Font("Cambria", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lsvinvoices.Location = new System.Drawing.Point(0, 0);
            this.lsvinvoices.Margin = new System.Windows.Forms.Padding(4);
            this.lsvinvoices.Name = "lsvinvoices";
            this.lsvinvoices.Size = new System.Drawing.Size(574, 387);
            this.lsvinvoices.TabIndex = 51;
            this.lsvinvoices.UseCompatibleStateImageBehavior = false;
            this.lsvinvoices.SelectedIndexChanged += new System.EventHandler(this.lsvinvoices_SelectedIndexChanged);
            this.lsvinvoices.DoubleClick += new System.EventHandler(this.lsvinvoices_Doubleclick);
            this.csaccounts.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
            {
                this.receToolStripMenuItem,
                this.editInvoiceToolStripMenuItem,
                this.deleteToolStripMenuItem
            });
            this.csaccounts.Name = "csaccounts";
            this.csaccounts.Size = new System.Drawing.Size(177, 92);
            this.receToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("receToolStripMenuItem.Image");
            this.receToolStripMenuItem.Name = "receToolStripMenuItem";
            this.receToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.receToolStripMenuItem.Text = "Set claim number...";
            this.receToolStripMenuItem.Click += new System.EventHandler(this.receToolStripMenuItem_Click);
            this.deleteToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("deleteToolStripMenuItem.Image");
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            this.editInvoiceToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("editInvoiceToolStripMenuItem.Image");
            this.editInvoiceToolStripMenuItem.Name = "editInvoiceToolStripMenuItem";
            this.editInvoiceToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.editInvoiceToolStripMenuItem.Text = "Edit invoice";
            this.editInvoiceToolStripMenuItem.Click += new System.EventHandler(this.editInvoiceToolStripMenuItem_Click);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Beige;
            base.ClientSize = new System.Drawing.Size(574, 387);
            base.Controls.Add(this.lsvinvoices);
            base.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MaximumSize = new System.Drawing.Size(590, 425);
            base.MinimizeBox = false;
            base.MinimumSize = new System.Drawing.Size(590, 425);
            base.Name = "diainvoices";
            base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Accounts :: Invoices";
            base.Load += new System.EventHandler(this.diainvoices_Load);
            this.csaccounts.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
