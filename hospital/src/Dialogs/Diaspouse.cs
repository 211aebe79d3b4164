/*
 * Adds or edits the spouse record in pa_spouse that belongs to one patient. The constructor stores
 * the patient id and sex and then shows the dialog modally. Its Load handler looks up an existing
 * row and, if it finds one, fills the fields and keeps its sp_id. A nonzero sp_id makes Register
 * run an UPDATE on that row, while zero makes it INSERT a new one. Both saves first pass the
 * required-field check, escape each value through functions.conn.sql_check, and close the dialog
 * only when the statement succeeds.
 */
using hospital.Shared;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace hospital.Dialogs
{
    public class diaspouse : Form
    {
        private int p_id = 0;

        /// <summary>
        /// Key of the loaded pa_spouse row, or 0 when none is loaded; it decides between insert and
        /// update.
        /// </summary>
        private int sp_id = 0;

        private string gender = "";

        private Button btndel;

        private Button btnclear;

        private Button btnregister;

        private GroupBox groupBox7;

        private TextBox txtemail;

        private Label label15;

        private TextBox txtaddress;

        private Label label16;

        private Label label18;

        private TextBox txtphone;

        private GroupBox groupBox8;

        private TextBox txtid;

        private TextBox txtonames;

        private Label label20;

        private Label label19;

        private ComboBox cmbrel;

        private Label label21;

        private Label label22;

        private TextBox txtsname;

        private ErrorProvider err;

        private IContainer components = null;

        public diaspouse(int patient_id, string sex)
        {
            this.InitializeComponent();
            this.p_id = patient_id;
            this.gender = sex;
            // Both fields are set before ShowDialog because the Load handler, which runs inside
            // it, reads them.
            this.ShowDialog();
        }

        private void btnclear_Click(object sender, EventArgs e)
        {
            this.pt_clear();
        }

        private void btndel_Click(object sender, EventArgs e)
        {
            // With no loaded record (sp_id 0) the click returns at once; otherwise the user must
            // confirm with Yes.
            if (this.sp_id != 0)
            {
                if (MessageBox.Show("Delete this spouse from the database?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }
            }
            else
            {
                return;
            }
        }

        private void btnregister_Click(object sender, EventArgs e)
        {
            // Same sp_id test that Load sets up: a loaded record is updated, otherwise a new row
            // is inserted.
            if (this.sp_id != 0)
            {
                this.pt_update();
            }
            else
            {
                this.pt_register();
            }
        }

        private void diaspouse_Load(object sender, EventArgs e)
        {
            // The columns are read by position below, so they follow the pa_spouse column order;
            // only the first matching row is used.
            DataTable dataTables = functions.conn.fetch_data("Select * From pa_spouse Where p_id = " + this.p_id.ToString());
            if (dataTables.Rows.Count != 0)
            {
                this.sp_id = int.Parse(dataTables.Rows[0][0].ToString());
                this.txtaddress.Text = dataTables.Rows[0][5].ToString();
                this.txtemail.Text = dataTables.Rows[0][7].ToString();
                this.txtid.Text = dataTables.Rows[0][4].ToString();
                this.txtonames.Text = dataTables.Rows[0][3].ToString();
                this.txtphone.Text = dataTables.Rows[0][6].ToString();
                this.txtsname.Text = dataTables.Rows[0][2].ToString();
                this.cmbrel.Text = dataTables.Rows[0][8].ToString();
                this.btnregister.Text = "Update";
            }
            else
            {
                // A sex beginning with "m" in any case, such as "Male", selects the first item,
                // "Husband"; any other value, including empty, selects "Wife".
                this.cmbrel.SelectedIndex = this.gender.ToLower().StartsWith("m") ? 0 : 1;
                this.sp_id = 0;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(diaspouse));
            this.btndel = new Button();
            this.btnclear = new Button();
            this.btnregister = new Button();
            this.groupBox7 = new GroupBox();
            this.txtemail = new TextBox();
            this.label15 = new Label();
            this.txtaddress = new TextBox();
            this.label16 = new Label();
            this.label18 = new Label();
            this.txtphone = new TextBox();
            this.groupBox8 = new GroupBox();
            this.txtid = new TextBox();
            this.txtonames = new TextBox();
            this.label20 = new Label();
            this.label19 = new Label();
            this.cmbrel = new ComboBox();
            this.label21 = new Label();
            this.label22 = new Label();
            this.txtsname = new TextBox();
            this.err = new ErrorProvider(this.components);
            this.groupBox7.SuspendLayout();
            this.groupBox8.SuspendLayout();
            ((ISupportInitialize)this.err).BeginInit();
            this.SuspendLayout();
            this.btndel.Cursor = Cursors.Hand;
            this.btndel.Enabled = false;
            this.btndel.Font = new Font("Calibri", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btndel.Image = (Image)componentResourceManager.GetObject("btndel.Image");
            this.btndel.ImageAlign = ContentAlignment.MiddleLeft;
            this.btndel.Location = new Point(332, 219);
            this.btndel.Name = "btndel";
            this.btndel.Size = new Size(64, 25);
            this.btndel.TabIndex = 46;
            this.btndel.Text = "Delete";
            this.btndel.TextAlign = ContentAlignment.MiddleRight;
            this.btndel.UseVisualStyleBackColor = true;
            this.btndel.Click += new EventHandler(this.btndel_Click);
            this.btnclear.Cursor = Cursors.Hand;
            this.btnclear.Font = new Font("Calibri", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnclear.Image = (Image)componentResourceManager.GetObject("btnclear.Image");
            this.btnclear.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnclear.Location = new Point(237, 219);
            this.btnclear.Name = "btnclear";
            this.btnclear.Size = new Size(69, 25);
            this.btnclear.TabIndex = 45;
            this.btnclear.Text = "Clear";
            this.btnclear.TextAlign = ContentAlignment.MiddleRight;
            this.btnclear.UseVisualStyleBackColor = true;
            this.btnclear.Click += new EventHandler(this.btnclear_Click);
            this.btnregister.Cursor = Cursors.Hand;
            this.btnregister.Font = new Font("Calibri", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnregister.Image = (Image)componentResourceManager.GetObject("btnregister.Image");
            this.btnregister.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnregister.Location = new Point(144, 219);
            this.btnregister.Name = "btnregister";
            this.btnregister.Size = new Size(75, 25);
            this.btnregister.TabIndex = 44;
            this.btnregister.Text = "Register";
            this.btnregister.TextAlign = ContentAlignment.MiddleRight;
            this.btnregister.UseVisualStyleBackColor = true;
            this.btnregister.Click += new EventHandler(this.btnregister_Click);
            this.groupBox7.Controls.Add(this.txtemail);
            this.groupBox7.Controls.Add(this.label15);
            this.groupBox7.Controls.Add(this.txtaddress);
            this.groupBox7.Controls.Add(this.label16);
            this.groupBox7.Controls.Add(this.label18);
            this.groupBox7.Controls.Add(this.txtphone);
            this.groupBox7.Location = new Point(12, 110);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new Size(525, 99);
            this.groupBox7.TabIndex = 43;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Contact Details";
            this.txtemail.Font = new Font("Times New Roman", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtemail.Location = new Point(301, 25);
            this.txtemail.Name = "txtemail";
            this.txtemail.Size = new Size(217, 25);
            this.txtemail.TabIndex = 6;
            this.label15.AutoSize = true;
            this.label15.Font = new Font("Calibri", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label15.Location = new Point(255, 29);
            this.label15.Name = "label15";
            this.label15.Size = new Size(40, 15);
            this.label15.TabIndex = 11;
            this.label15.Text = "Email:";
            this.txtaddress.Font = new Font("Times New Roman", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtaddress.Location = new Point(77, 58);
            this.txtaddress.Name = "txtaddress";
            this.txtaddress.Size = new Size(441, 25);
            this.txtaddress.TabIndex = 7;
            this.label16.AutoSize = true;
            this.label16.Font = new Font("Calibri", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label16.Location = new Point(11, 62);
            this.label16.Name = "label16";
            this.label16.Size = new Size(55, 15);
            this.label16.TabIndex = 6;
            this.label16.Text = "Address:";
            this.label18.AutoSize = true;
            this.label18.Font = new Font("Calibri", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label18.Location = new Point(14, 28);
            this.label18.Name = "label18";
            this.label18.Size = new Size(46, 15);
            this.label18.TabIndex = 4;
            this.label18.Text = "Phone:";
            this.txtphone.Font = new Font("Times New Roman", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtphone.Location = new Point(77, 25);
            this.txtphone.Name = "txtphone";
            this.txtphone.Size = new Size(156, 25);
            this.txtphone.TabIndex = 5;
            this.groupBox8.Controls.Add(this.txtid);
            this.groupBox8.Controls.Add(this.txtonames);
            this.groupBox8.Controls.Add(this.label20);
            this.groupBox8.Controls.Add(this.label19);
            this.groupBox8.Controls.Add(this.cmbrel);
            this.groupBox8.Controls.Add(this.label21);
            this.groupBox8.Controls.Add(this.label22);
            this.groupBox8.Controls.Add(this.txtsname);
            this.groupBox8.Location = new Point(12, 13);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new Size(525, 91);
            this.groupBox8.TabIndex = 42;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "General Details";
            this.txtid.Font = new Font("Times New Roman", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtid.Location = new Point(342, 19);
            this.txtid.Name = "txtid";
            this.txtid.Size = new Size(169, 25);
            this.txtid.TabIndex = 2;
            this.txtonames.Font = new Font("Times New Roman", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtonames.Location = new Point(342, 57);
            this.txtonames.Name = "txtonames";
            this.txtonames.Size = new Size(169, 25);
            this.txtonames.TabIndex = 4;
            this.label20.AutoSize = true;
            this.label20.Font = new Font("Calibri", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label20.Location = new Point(247, 61);
            this.label20.Name = "label20";
            this.label20.Size = new Size(85, 15);
            this.label20.TabIndex = 5;
            this.label20.Text = "Other Names:";
            this.label19.AutoSize = true;
            this.label19.Font = new Font("Calibri", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label19.Location = new Point(288, 23);
            this.label19.Name = "label19";
            this.label19.Size = new Size(44, 15);
            this.label19.TabIndex = 6;
            this.label19.Text = "ID. No:";
            this.cmbrel.Font = new Font("Times New Roman", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cmbrel.FormattingEnabled = true;
            this.cmbrel.Items.AddRange(new object[] { "Husband", "Wife", "" });
            this.cmbrel.Location = new Point(90, 19);
            this.cmbrel.Name = "cmbrel";
            this.cmbrel.Size = new Size(192, 25);
            this.cmbrel.TabIndex = 1;
            this.label21.AutoSize = true;
            this.label21.Font = new Font("Calibri", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label21.Location = new Point(6, 23);
            this.label21.Name = "label21";
            this.label21.Size = new Size(78, 15);
            this.label21.TabIndex = 18;
            this.label21.Text = "Relationship:";
            this.label22.AutoSize = true;
            this.label22.Font = new Font("Calibri", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label22.Location = new Point(18, 61);
            this.label22.Name = "label22";
            this.label22.Size = new Size(60, 15);
            this.label22.TabIndex = 4;
            this.label22.Text = "Surname:";
            this.txtsname.Font = new Font("Times New Roman", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtsname.Location = new Point(90, 57);
            this.txtsname.Name = "txtsname";
            this.txtsname.Size = new Size(151, 25);
            this.txtsname.TabIndex = 3;
            this.err.BlinkStyle = ErrorBlinkStyle.NeverBlink;
            this.err.ContainerControl = this;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Beige;
            this.ClientSize = new Size(549, 257);
            this.Controls.Add(this.btndel);
            this.Controls.Add(this.btnclear);
            this.Controls.Add(this.btnregister);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.groupBox8);
            this.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MaximumSize = new Size(565, 295);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(565, 295);
            this.Name = "diaspouse";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Spouse Details";
            this.Load += new EventHandler(this.diaspouse_Load);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            ((ISupportInitialize)this.err).EndInit();
            this.ResumeLayout(false);
        }

        private bool pt_check()
        {
            // Clearing first removes marks left by an earlier failed save. Surname, other names,
            // relationship and phone are required; ID, email and address may be empty, and text of
            // only spaces counts as filled.
            this.err.Clear();
            if (string.IsNullOrEmpty(this.txtsname.Text) || string.IsNullOrEmpty(this.txtonames.Text) || string.IsNullOrEmpty(this.cmbrel.Text) || string.IsNullOrEmpty(this.txtphone.Text))
            {
                // Every empty required field is marked, not just the first, before the check
                // fails.
                if (string.IsNullOrEmpty(this.txtonames.Text))
                {
                    this.err.SetError(this.txtonames, "Required.");
                }
                if (string.IsNullOrEmpty(this.txtsname.Text))
                {
                    this.err.SetError(this.txtsname, "Required.");
                }
                if (string.IsNullOrEmpty(this.cmbrel.Text))
                {
                    this.err.SetError(this.cmbrel, "Required.");
                }
                if (string.IsNullOrEmpty(this.txtphone.Text))
                {
                    this.err.SetError(this.txtphone, "Required.");
                }
                return false;
            }
            return true;
        }

        private void pt_clear()
        {
            // Resetting sp_id makes the next Register insert a new row instead of updating the one
            // loaded; the relationship box keeps its value.
            this.sp_id = 0;
            this.txtsname.Text = "";
            this.txtonames.Text = "";
            this.txtid.Text = "";
            this.txtaddress.Text = "";
            this.txtemail.Text = "";
            this.txtphone.Text = "";
        }

        private void pt_register()
        {
            if (this.pt_check())
            {
                try
                {
                    // The phone text goes through is_phone_number before sql_check; p_id is the
                    // only value left unquoted.
                    string str = "Insert Into pa_spouse(p_id, sname, onames, id_no, phone, email, address, rel) Values(" + this.p_id.ToString() + ", '" + functions.conn.sql_check(this.txtsname.Text) + "', '" + functions.conn.sql_check(this.txtonames.Text) + "', '" + functions.conn.sql_check(this.txtid.Text) + "', '" + functions.conn.sql_check(functions.conn.is_phone_number(this.txtphone.Text)) + "', '" + functions.conn.sql_check(this.txtemail.Text) + "', '" + functions.conn.sql_check(this.txtaddress.Text) + "', '" + functions.conn.sql_check(this.cmbrel.Text) + "')";
                    if (functions.conn.Execute(str))
                    {
                        // The dialog closes only on success; a false result shows the warning and
                        // keeps the entries for correction.
                        this.Close();
                    }
                    else
                    {
                        MessageBox.Show("The spouse details were not saved. Please check them.", "Spouse", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                catch (Exception exception)
                {
                    // An exception is only written to the console, so the dialog stays open with
                    // no message.
                    Console.WriteLine(exception.Message);
                }
            }
        }

        private void pt_update()
        {
            if (this.pt_check())
            {
                try
                {
                    // The WHERE on sp_id limits the change to the row found in Load.
                    string str = "UPDATE pa_spouse SET sname = '" + functions.conn.sql_check(this.txtsname.Text) + "', onames = '" + functions.conn.sql_check(this.txtonames.Text) + "', id_no = '" + functions.conn.sql_check(this.txtid.Text) + "', phone = '" + functions.conn.sql_check(functions.conn.is_phone_number(this.txtphone.Text)) + "', email = '" + functions.conn.sql_check(this.txtemail.Text) + "', address = '" + functions.conn.sql_check(this.txtaddress.Text) + "', rel = '" + functions.conn.sql_check(this.cmbrel.Text) + "' WHERE sp_id = " + this.sp_id.ToString();
                    if (functions.conn.Execute(str))
                    {
                        this.Close();
                    }
                    else
                    {
                        MessageBox.Show("The spouse details were not saved. Please check them.", "Spouse", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                catch (Exception exception)
                {
                    Console.WriteLine(exception.Message);
                }
            }
        }
    }
}
