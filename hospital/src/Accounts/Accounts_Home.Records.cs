/*
 * Event handlers for the accounts form. They open the details of the current receipt, and they
 * print a receipt by copying its invoice lines into the dgrx grid and setting shared totals on
 * functions before building a Receipt. They keep the receipts and invoices checkboxes opposite to
 * each other. They also reload the matching list (Reports, Load_Accounts, Queue or load_otc_sales)
 * whenever a filter, search box or date changes.
 */
using hospital.Dialogs;
using hospital.Reports;
using hospital.Shared;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace hospital.Accounts
{
	public partial class Accounts_Home : Form
	{
		/// <summary>
		/// On view_details, display the details of the clicked invoice/receipt
		/// </summary>
		private void viewDetailsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// An r_id of zero leaves the handler without opening the details dialog.
			if (this.r_id == 0)
			{
				return;
			}
			new diareceiptdetails(this.r_id);
		}
		/// <summary>
		/// Print the selected receipt
		/// </summary>
		private void printToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			// The payable total, issued amount, discount and receipt number are all read for this
			// r_id and stored in the static fields of functions before the Receipt is constructed,
			// and otc is reset to 0.
			DataTable dataTable = functions.conn.fetch_data("Select * From pay_invoice Where r_id = " + this.r_id);
			functions.cost_payable = functions.Val(functions.conn.get_value("Select total_amount From pay_receipt Where r_id = " + this.r_id));
			functions.paid_amount = functions.Val(functions.conn.get_value("Select issued From pay_receipt Where r_id = " + this.r_id));
			functions.discount = functions.Val(functions.conn.get_value("Select discount From pay_receipt Where r_id = " + this.r_id));
			functions.payment_receipt_no = this.r_id; functions.otc = 0;
			// Clearing the grid first keeps row index i in step with dataTable row i.
			this.dgrx.Rows.Clear();
			for (int i = 0; i < dataTable.Rows.Count; i++)
			{
				try
				{
					DataRow item = dataTable.Rows[i];
					this.dgrx.Rows.Add();
					// Each grid row carries hidden data: sl_id in the header value, ordered_by in
					// the header tag, cost in the row tag, and the bill's tax from v_bill in
					// ErrorText.
					this.dgrx.Rows[i].HeaderCell.Value = item["sl_id"].ToString();
					this.dgrx.Rows[i].HeaderCell.Tag = item["ordered_by"].ToString();
					this.dgrx.Rows[i].Tag = item["cost"].ToString();
					this.dgrx.Rows[i].ErrorText = functions.conn.get_value("Select tax From v_bill Where b_id = " + item["bill_id"]);
					this.dgrx.Rows[i].Cells[0].Value = item["item"].ToString();
					this.dgrx.Rows[i].Cells[1].Value = item["qty"].ToString();
					this.dgrx.Rows[i].Cells[2].Value = item["cost"].ToString();
				}
				catch (Exception ex)
				{
					// A row that throws is logged to the console and the loop moves on to the next
					// row.
					Console.WriteLine(ex.Message);
				}
			}
			new Receipt(this.name, this.dgrx);
		}


		private void chkreceipts_CheckedChanged(object sender, EventArgs e)
		{
			// Setting chkinvoices fires its handler, which sets chkreceipts to the value it
			// already has, so no further event follows. Checking receipts, for example, unchecks
			// invoices and then runs Reports.
			this.chkinvoices.Checked = !this.chkreceipts.Checked;
			this.Reports();
		}

		private void chkinvoices_CheckedChanged(object sender, EventArgs e)
		{
			// Changing this box flips chkreceipts, and that handler runs Reports.
			this.chkreceipts.Checked = !this.chkinvoices.Checked;
		}



		private void txtreports_TextChanged(object sender, EventArgs e)
		{
			this.Reports();
		}

		private void cmbLimit_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.Load_Accounts();
		}

		private void txtsearchpts_TextChanged(object sender, EventArgs e)
		{
			this.Load_Accounts();
		}

		private void checkBox1_CheckedChanged(object sender, EventArgs e)
		{
			this.Queue();
		}

		private void textBox1_TextChanged(object sender, EventArgs e)
		{
			this.Queue();
		}

		private void chkZeroBalances_CheckedChanged(object sender, EventArgs e)
		{
			// The patients option is selected before the accounts list is reloaded.
			this.rdbpatients.Checked = true;
			this.Load_Accounts();
		}

		private void cmbPatientLimit_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.Queue();
		}

		private void chkOTC_CheckedChanged(object sender, EventArgs e)
		{
		}

		private void button1_Click(object sender, EventArgs e)
		{
			// The print title shows the current text of both date pickers.
			new PrintPreview(this.lsvOtc, "OTC SALES RECORDS RECEIPTS : FROM " + this.dtpfrom.Text + " TO " + this.dtpTo.Text);
		}

		private void tsOtcSales_Click(object sender, EventArgs e)
		{
			this.tbc.SelectedTab = this.tpOTCSALESR;
		}

		private void txtSearchOTC_TextChanged(object sender, EventArgs e)
		{
			this.load_otc_sales();
		}

		private void dtpTo_ValueChanged(object sender, EventArgs e)
		{
			this.load_otc_sales();
		}

		private void dtpfrom_ValueChanged(object sender, EventArgs e)
		{
			this.load_otc_sales();
		}

		protected override void Dispose(bool disposing)
		{
			// Designer components are disposed only on an explicit Dispose, not during
			// finalization.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
