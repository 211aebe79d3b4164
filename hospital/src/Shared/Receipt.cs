/*
 * Draws and prints a one-page payment receipt from the rows of a DataGridView and from shared
 * values held in functions. The constructor hooks the page handler, keeps the payer name and the
 * grid, then prints at once, shows a print dialog, or shows a preview, depending on
 * functions.print_option. Each page rendering runs Set_Header, then SetReceiptData, which calls
 * SetReceiptTotal only after reaching the last grid row. These steps share the CurrentY cursor,
 * each moving it down, so their order sets the layout. SetReceiptTotal also sets functions.change
 * and writes the computed VAT back to a receipt table.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections.Generic;

namespace hospital.Shared
{
	class Receipt
	{
		#region Var
		PrintDialog prnDialog = new PrintDialog();
		PrintPreviewDialog prnPreview = new PrintPreviewDialog();
		PrintDocument prnDocument = new PrintDocument();
		string InvImage;
		string paid_by = "";
		/// <summary>
		/// Built once when the object is created, from the VAT and PIN values functions holds at
		/// that moment.
		/// </summary>
		string vat_pin = "VAT: " + functions.biz_VAT + "  PIN: " + functions.biz_PIN;

		int CurrentY;
		int CurrentX;
		int leftMargin;
		int rightMargin;
		int topMargin;
		int ReceiptWidth;
		/// <summary>
		/// Base for the right edge of every amount column, in page units.
		/// </summary>
		int AmountPosition = 300;
		int headerLeft = 0;


		double tax_this = 0;
		
		Font TotalFont = new Font("Courier new", 8, FontStyle.Bold);
		Font ReceiptFont = new Font("Courier new", 8, FontStyle.Regular);
		SolidBrush BlackBrush = new SolidBrush(Color.Black);
		DataGridView dgr;

		int InvTitleHeight;
		int InvSubTitleHeight;
		int ReceiptFontHeight;
		#endregion
		public Receipt(string patient, DataGridView data)
		{
			prnDocument.PrintPage += new PrintPageEventHandler(prnDocument_PrintPage);
			paid_by = patient;
			dgr = data;
			
			// A print_option other than 1, 2 or 3 prints nothing, and the objects are still
			// disposed below.
			if(functions.print_option == 1)//direct print
			{
				try
				{
					prnDocument.Print();
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.ToString());
				}
			}
			else if(functions.print_option == 2)//print dialog
			{
				try
				{
					prnDialog.Document = prnDocument;
					DialogResult result = prnDialog.ShowDialog();
					if (result == DialogResult.OK)
						prnDocument.Print();
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.ToString());
				}
			}
			else if (functions.print_option == 3)//print preview
			{
				try
				{
					prnPreview.Document = prnDocument;
					prnPreview.ShowDialog();
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.ToString());
				}
			}
			// The print call and both dialogs return only after rendering ends, so the fonts and
			// brush the page handler uses are no longer needed here.
			prnDocument.Dispose(); prnDialog.Dispose(); prnPreview.Dispose();
			TotalFont.Dispose(); ReceiptFont.Dispose(); BlackBrush.Dispose();
		}

		~Receipt() 
		{
		}

		void Set_Header(Graphics g)
		{
			InvImage = System.IO.Path.Combine(Application.StartupPath, "Images", functions.biz_logo);
			CurrentY = topMargin;
			CurrentX = headerLeft;
			int ImageHeight = 0;
			if (System.IO.File.Exists(InvImage))
			{
				using (Bitmap img = new Bitmap(InvImage))
				{
					// The 80-unit logo is centered on the 100-unit band, so it starts 10 units
					// right of headerLeft.
					int Left = CurrentX + (ReceiptWidth - 80) / 2;
					ImageHeight = 80;
					g.DrawImage(img, Left, CurrentY, 80, 80);
				}
			}
			// Both heights come from the same regular font, so title and subtitle lines are spaced
			// alike.
			InvTitleHeight = (int)ReceiptFont.GetHeight(g);
			InvSubTitleHeight = (int)ReceiptFont.GetHeight(g);


			//~~~~~~ title
			int Left_Name = (int)g.MeasureString(functions.biz_name, ReceiptFont).Width;
			int Left_Add = (int)g.MeasureString(functions.biz_address, ReceiptFont).Width;
			int Left_Phone = (int)g.MeasureString(functions.biz_phone, ReceiptFont).Width;

			// Each line is centered on the 100-unit band from headerLeft; a text 160 wide starts
			// 30 units left of headerLeft.
			int Left_Name_pos = CurrentX + (ReceiptWidth - Left_Name) / 2;
			int Left_Add_pos = CurrentX + (ReceiptWidth - Left_Add) / 2;
			int Left_Phone_pos = CurrentX + (ReceiptWidth - Left_Phone) / 2;
			int Left_VAT_pos = CurrentX + (ReceiptWidth - (int)g.MeasureString(vat_pin, ReceiptFont).Width) / 2;
			

			// Each header line moves down before drawing, so a blank field leaves no gap; the logo's
			// height counts whatever follows it.
			CurrentY = CurrentY + ImageHeight;
			if(functions.biz_name.Trim(' ')!="")
			{
				CurrentY = CurrentY + 5;
				g.DrawString(functions.biz_name, ReceiptFont, BlackBrush, Left_Name_pos, CurrentY);
			}

			if (functions.biz_address.Trim(' ') != "")
			{
				CurrentY = CurrentY + InvTitleHeight;
				g.DrawString(functions.biz_address, ReceiptFont, BlackBrush, Left_Add_pos, CurrentY);
			}

			if (functions.biz_phone.Trim(' ') != "")
			{
				CurrentY = CurrentY + InvSubTitleHeight;
				g.DrawString(functions.biz_phone, ReceiptFont, BlackBrush, Left_Phone_pos, CurrentY);
			}

			// The VAT/PIN line appears when either value is non-blank and show_VAT is on.
			if ((functions.biz_VAT.Trim(' ') != "" || functions.biz_PIN.Trim(' ') != "") && functions.bool_value(functions.show_VAT)==true)
			{
				CurrentY = CurrentY + InvSubTitleHeight;
				g.DrawString(vat_pin, ReceiptFont, BlackBrush, Left_VAT_pos, CurrentY);
			}

			//~~~~~~~~~ receipt details
			CurrentY = CurrentY + InvSubTitleHeight + 15;
			g.DrawString("RECEIVED FROM: ", TotalFont, BlackBrush, leftMargin, CurrentY);
			CurrentY = CurrentY + InvSubTitleHeight;
			g.DrawString(paid_by, ReceiptFont, BlackBrush, leftMargin + 3, CurrentY);

			ReceiptFontHeight = (int)ReceiptFont.GetHeight(g);
		}
		private void SetReceiptData(Graphics g, PrintPageEventArgs e)
		{
			string particular = "";
			int index = 0;
			int items = 0;
			items = dgr.RowCount;
			decimal itemtotal = 00;
			bool flag = false;
			int posLeft = leftMargin;
			// Each rendering (a preview, then its print) sums the VAT base afresh.
			tax_this = 0;

			// Column headings; AMOUNT sits 95 units beyond a point 20 units right of the
			// PARTICULAR heading.
			CurrentY = CurrentY + ReceiptFontHeight + 10;
			g.DrawString("PARTICULAR", ReceiptFont, BlackBrush, posLeft, CurrentY);
			int PriceX = posLeft + (int)g.MeasureString("PARTICULAR", ReceiptFont).Width + 20;
			g.DrawString("AMOUNT", ReceiptFont, BlackBrush, PriceX + 95, CurrentY);
			CurrentY = CurrentY + 16;
			// The rule runs from leftMargin to 100 × 2.7 = 270 units.
			g.DrawLine(Pens.Black, leftMargin, CurrentY, (float)(ReceiptWidth * 2.7), CurrentY);
			CurrentY = CurrentY + 8;

			while (index < items)
			{
				try
				{
					particular = dgr.Rows[index].Cells[0].Value.ToString();
					// Keeps the first 35 characters of the item text.
					if (particular.Length > 35) particular = particular.Remove(35, particular.Length - 35);

					g.DrawString(particular, ReceiptFont, BlackBrush, leftMargin, CurrentY);
					CurrentY = CurrentY + ReceiptFontHeight;
					// Second line of an item: the value of column 1, " X ", then column 2 divided
					// by column 1, so a row of 2 and 300 gives "2 X 150".
					particular = functions.Val_X(dgr.Rows[index].Cells[1].Value.ToString()) + " X " + (functions.Val(dgr.Rows[index].Cells[2].Value.ToString()) / functions.Val_X(dgr.Rows[index].Cells[1].Value.ToString()));
					g.DrawString(particular, ReceiptFont, BlackBrush, leftMargin + 100, CurrentY);
					itemtotal = System.Convert.ToDecimal(dgr.Rows[index].Cells[2].Value.ToString());
					// The row's ErrorText carries its tax code; only rows coded "A" add to the VAT
					// base.
					string tax_mode = functions.Tax_IT(dgr.Rows[index].ErrorText);
					particular = String.Format("{0:0.00}", itemtotal) + " " + tax_mode;
					if (tax_mode == "A")
					{
						tax_this += double.Parse(dgr.Rows[index].Cells[2].Value.ToString());
					}

					// Right-aligns the amount: if "AMOUNT" measures 40, the right edge is 300 + 40
					// − 75 = 265, and the text's width is taken from that.
					int amountX = AmountPosition + (int)g.MeasureString("AMOUNT", ReceiptFont).Width - 75;
					amountX = amountX - (int)g.MeasureString(particular, ReceiptFont).Width;
					g.DrawString(particular, ReceiptFont, BlackBrush, amountX, CurrentY);

					CurrentY = CurrentY + ReceiptFontHeight + 3;
				}
				catch (Exception ev)
				{
					// The rows after a failing one are still printed.
					Console.WriteLine("Error 1: " + ev.Message);
				}
				// The totals block is reached only through this exit; an empty grid skips the
				// loop, so no totals are drawn.
				if (index == items - 1)
				{
					flag = true;
					break;
				}
				index++;
			}
			// The receipt is one page, an empty grid included.
			e.HasMorePages = false;

			if (flag == true)
			{
				SetReceiptTotal(g);
			}
		}
		private void SetReceiptTotal(Graphics g)
		{
			string stotal = "";

			// A negative result means money still owed: paid 500, discount 20, cost 600 gives −80,
			// shown in bold as BALANCE 80.00.
			functions.change = functions.paid_amount + functions.discount - functions.cost_payable;

			// Same right edge as the item amounts, so totals line up under them.
			int pos1 = AmountPosition + (int)g.MeasureString("AMOUNT", ReceiptFont).Width - 75;
			CurrentY = CurrentY + 10;
			g.DrawLine(Pens.Black, leftMargin, CurrentY, pos1, CurrentY);
			stotal = "TOTAL COST";
			CurrentY = CurrentY + ReceiptFontHeight;
			g.DrawString(stotal, TotalFont, BlackBrush, leftMargin, CurrentY);
			string test_total = String.Format("{0:0.00}", functions.cost_payable);
			int amXPos = pos1 - (int)g.MeasureString(test_total, TotalFont).Width;
			g.DrawString(test_total, TotalFont, BlackBrush, amXPos, CurrentY);
			stotal = "DISCOUNT";
			CurrentY = CurrentY + ReceiptFontHeight + 3;
			g.DrawString(stotal, ReceiptFont, BlackBrush, leftMargin, CurrentY);
			test_total = String.Format("{0:0.00}", functions.discount);
			amXPos = pos1 - (int)g.MeasureString(test_total, ReceiptFont).Width;
			g.DrawString(test_total, ReceiptFont, BlackBrush, amXPos, CurrentY);

			stotal = "CASH";
			CurrentY = CurrentY + ReceiptFontHeight + 3;
			g.DrawString(stotal, ReceiptFont, BlackBrush, leftMargin, CurrentY);

			test_total = String.Format("{0:0.00}", functions.paid_amount);
			amXPos = pos1 - (int)g.MeasureString(test_total, ReceiptFont).Width;
			g.DrawString(test_total, ReceiptFont, BlackBrush, amXPos, CurrentY);
			if (functions.change < 0.0) stotal = "BALANCE"; else stotal = "CHANGE";
			CurrentY = CurrentY + ReceiptFontHeight + 3;
			if (functions.change < 0.0) g.DrawString(stotal, TotalFont, BlackBrush, leftMargin, CurrentY); else g.DrawString(stotal, ReceiptFont, BlackBrush, leftMargin, CurrentY);

			if (functions.change < 0.0) test_total = String.Format("{0:0.00}", (functions.change * -1)); else test_total = String.Format("{0:0.00}", functions.change);

			amXPos = pos1 - (int)g.MeasureString(test_total, ReceiptFont).Width;
			if (functions.change < 0.0) g.DrawString(test_total, TotalFont, BlackBrush, amXPos, CurrentY); else g.DrawString(test_total, ReceiptFont, BlackBrush, amXPos, CurrentY);


			CurrentY = CurrentY + ReceiptFontHeight + 8;
			g.DrawLine(Pens.Black, leftMargin, CurrentY, pos1, CurrentY);

			// Centers text between leftMargin and pos1; the later footer lines use the same
			// formula.
			CurrentX = leftMargin + ((pos1 - leftMargin) - (int)g.MeasureString("VAT RATE     VATABLE AMT     VAT", ReceiptFont).Width) / 2;
			CurrentY = CurrentY + ReceiptFontHeight;
			g.DrawString("VAT RATE     VATABLE AMT     VAT", ReceiptFont, BlackBrush, CurrentX, CurrentY);

			// tax_this includes its VAT, which is rate% of the vatable amount. With a rate of 16 and
			// a tax_this of 116, the vatable amount is 100 and VAT is 16.
			double vat = tax_this * functions.tax_rate / (100 + functions.tax_rate);
			stotal = String.Format("{0:0.00}", functions.tax_rate)+"%      " + String.Format("{0:0.00}", tax_this - vat)
							+ "     " + String.Format("{0:0.00}", vat);
			// otc picks which receipt table receives the VAT for the current receipt number; every
			// rendering, such as a preview and then its print, runs the update again.
			if (functions.otc == 1)
				functions.conn.Execute("Update otc_pay_receipt Set total_tax = " + String.Format("{0:0.00}", vat) + " Where r_id = " + functions.payment_receipt_no.ToString());
			else
				functions.conn.Execute("Update pay_receipt Set total_tax = " + String.Format("{0:0.00}", vat) + " Where r_id = " + functions.payment_receipt_no.ToString());
			CurrentX = leftMargin + ((pos1 - leftMargin) - (int)g.MeasureString(stotal, ReceiptFont).Width) / 2;
			CurrentY = CurrentY + ReceiptFontHeight;
			g.DrawString(stotal, ReceiptFont, BlackBrush, CurrentX, CurrentY);
			// The second VAT row shows the non-vatable part, cost_payable minus the vatable rows'
			// sum, at 0%.
			stotal = String.Format("{0:0.00}", 0) + "%      " + String.Format("{0:0.00}", functions.cost_payable - tax_this)
							+ "     " + String.Format("{0:0.00}", 0);
			CurrentX = leftMargin + ((pos1 - leftMargin) - (int)g.MeasureString(stotal, ReceiptFont).Width) / 2;
			CurrentY = CurrentY + ReceiptFontHeight;
			g.DrawString(stotal, ReceiptFont, BlackBrush, CurrentX, CurrentY);


			CurrentX = leftMargin + ((pos1 - leftMargin) - (int)g.MeasureString(functions.biz_slogan, ReceiptFont).Width) / 2;
			CurrentY = CurrentY + 25;
			g.DrawString(functions.biz_slogan, ReceiptFont, BlackBrush, CurrentX, CurrentY);

			// Needs at least one row in functions.user; otherwise the exception ends the drawing
			// at PrintPage's catch.
			CurrentX = leftMargin + ((pos1 - leftMargin) - (int)g.MeasureString("You were served by: " + functions.user.Rows[0]["sname"].ToString(), ReceiptFont).Width) / 2;
			CurrentY = CurrentY + ReceiptFontHeight;
			g.DrawString("You were served by: " + functions.user.Rows[0]["sname"].ToString(), ReceiptFont, BlackBrush, CurrentX, CurrentY);

			// Date and time are taken at rendering, not when the payment was made.
			CurrentX = leftMargin + ((pos1 - leftMargin) - (int)g.MeasureString("Receipt # " + functions.payment_receipt_no.ToString() + " :: " + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString(), ReceiptFont).Width) / 2;
			CurrentY = CurrentY + ReceiptFontHeight;
			g.DrawString("Receipt # " + functions.payment_receipt_no.ToString() + " :: " + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString(), ReceiptFont, BlackBrush, CurrentX, CurrentY);


			CurrentX = leftMargin + ((pos1 - leftMargin) - (int)g.MeasureString("***     END     ***", TotalFont).Width) / 2;
			CurrentY = CurrentY + ReceiptFontHeight + 10;
			g.DrawString("***     END     ***", TotalFont, BlackBrush, CurrentX, CurrentY);
		}

		/// <summary>
		/// Sets the layout origin for each rendering: item and total columns start at fixed 20-unit
		/// margins, while the header band follows the page's MarginBounds.Left. Any exception is
		/// written to the console, and the page keeps whatever was drawn before it.
		/// </summary>
		private void prnDocument_PrintPage(object sender, PrintPageEventArgs e)
		{
			try
			{
				leftMargin = 20;
				headerLeft = e.MarginBounds.Left;
				rightMargin = e.MarginBounds.Right;
				topMargin = 20;
				ReceiptWidth = 100;//used for line adjustments only (for amount)
				Set_Header(e.Graphics);
				SetReceiptData(e.Graphics, e);

			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
			}
		}
	}
}
