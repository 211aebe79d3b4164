/*
 * Renders one patient's invoice as a single printed page from a table of billed items, and reads
 * patient, employer and claim details from the database while drawing. The constructor does all
 * the work. It wires the page handler, then prints directly, through a print dialog or as a
 * preview, according to functions.print_option, and finally disposes the document, dialogs, pens,
 * fonts and brush, so each instance serves one print run. Each page rendering runs Set_Header,
 * then SetReceiptData, which calls SetReceiptTotal after the last row. These methods share the
 * CurrentY cursor, each advancing it for the next, and the running total builds up in
 * functions.cost_payable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Printing;

namespace hospital.Shared
{
    class Invoice
    {
        PrintDialog prnDialog;
        PrintPreviewDialog prnPreview;
        PrintDocument prnDocument;
        /// <summary>
        /// Light gray pen for the frame and separators; its dash style is set to dashed at the
        /// start of each page.
        /// </summary>
        Pen Dotted_Line = new Pen(Brushes.LightGray);
        Pen Full_Line = new Pen(Brushes.Black);

        Font TotalFont = new Font("Times New Roman", 9, FontStyle.Bold);
        Font ReceiptFont = new Font("Times New Roman", 9, FontStyle.Regular);
        Font header1 = new Font("Cambria", 13, FontStyle.Bold);
        Font header2 = new Font("Cambria", 11, FontStyle.Regular);
        SolidBrush BlackBrush = new SolidBrush(Color.Black);
        /// <summary>
        /// Layout cursor and page geometry shared by the drawing methods: the page handler sets
        /// margins and size before each rendering, and CurrentY carries the vertical position from
        /// one method to the next.
        /// </summary>
        int CurrentY, CurrentX, InvTitleHeight, leftMargin, topMargin, ReceiptHeight, ReceiptWidth, InvSubTitleHeight, ReceiptFontHeight;
        /// <summary>
        /// vat_pin is the title printed centered under the business details; InvImage holds the
        /// path of whichever image, logo or stamp, was looked up last.
        /// </summary>
        string vat_pin = "INVOICE", InvImage = "";
        int patient_id = 0;
        double tax_this = 0;
        /// <summary>
        /// Billed items as the drawing code reads them: column 0 description, 1 amount, 2 tax code,
        /// 3 quantity, plus an inv_no column read from the first row.
        /// </summary>
        DataTable dt = new DataTable();
        /// <summary>
        /// Any print_option other than 1, 2 or 3 prints nothing; the resources are disposed in
        /// every case.
        /// </summary>
        public Invoice(int p_id, DataTable content)
        {
            prnDialog = new PrintDialog();
            prnPreview = new PrintPreviewDialog();
            prnDocument = new PrintDocument();
            this.prnDocument.PrintPage += new PrintPageEventHandler(this.prnDocument_PrintPage);
            patient_id = p_id;
            dt = content;

            // Option 1 prints straight to the default printer; Print runs the page handler before
            // it returns, so the disposal below comes after rendering.
            if (functions.print_option == 1)
            {
                try { prnDocument.Print();} catch (Exception e1) { MessageBox.Show(e1.ToString()); }
            }
            else if (functions.print_option == 2)
            {
                // With option 2 the user picks the printer; cancelling the dialog prints nothing.
                try
                {
                    prnDialog.Document = prnDocument;
                    DialogResult result = prnDialog.ShowDialog();
                    if (result == DialogResult.OK) prnDocument.Print();
                }
                catch (Exception e1) { MessageBox.Show(e1.ToString()); }
            }
            else if (functions.print_option == 3)
            {
                // Option 3 opens a preview; printing from it renders the page again, so the
                // handler rebuilds its state on each rendering.
                try { prnPreview.Document = prnDocument; prnPreview.ShowDialog(); }
                catch (Exception e1) { MessageBox.Show(e1.ToString()); }
            }
            // The pens, fonts and brush are disposed along with the document, so the instance
            // cannot print again once the constructor returns.
            prnDocument.Dispose(); prnDialog.Dispose(); prnPreview.Dispose();
            Dotted_Line.Dispose(); Full_Line.Dispose(); TotalFont.Dispose(); ReceiptFont.Dispose(); header1.Dispose(); header2.Dispose(); BlackBrush.Dispose();
        }

        ~Invoice()
        {
        }

        /// <summary>
        /// Draws the frame, the business block, the title and the invoice-to box, leaving CurrentY
        /// below the employer line and setting ReceiptFontHeight for SetReceiptData.
        /// </summary>
        void Set_Header(System.Drawing.Graphics g)
        {
 
            CurrentY = topMargin;
            int img_y = 0;

            // The logo is optional; when the file exists it is drawn 100 by 70, and img_y reserves
            // its 70 pixels above the business name.
            InvImage = Path.Combine(Application.StartupPath, "Images", functions.biz_logo);
            if (File.Exists(InvImage))
            {
                using (System.Drawing.Image img = System.Drawing.Image.FromFile(InvImage))
                {
                    // With ReceiptWidth 560 and CurrentX 0, Left is (560 - 100) / 2 = 230.
                    var Left = CurrentX + (ReceiptWidth - 100) / 2;
                    img_y = 70;
                    g.DrawImage(img, Left, CurrentY + 5, 100, 70);
                }
            }

            // Dashed frame from (leftMargin, topMargin) to (ReceiptWidth, ReceiptHeight), that is
            // 20,20 to 560,800 with the page handler's values.
            g.DrawLine(Dotted_Line, leftMargin, CurrentY, leftMargin, ReceiptHeight);
            g.DrawLine(Dotted_Line, leftMargin, CurrentY, ReceiptWidth, CurrentY);
            g.DrawLine(Dotted_Line, ReceiptWidth, CurrentY, ReceiptWidth, ReceiptHeight);
            g.DrawLine(Dotted_Line, leftMargin, ReceiptHeight, ReceiptWidth, ReceiptHeight);

            //Hospital Name
            InvTitleHeight = (int)this.ReceiptFont.GetHeight(g);
            InvSubTitleHeight = (int)this.ReceiptFont.GetHeight(g);

            int Left_Name = (int)g.MeasureString(functions.biz_name, header1).Width;
            int Left_Add = (int)g.MeasureString(functions.biz_address, this.ReceiptFont).Width;
            int Left_Phone = (int)g.MeasureString(functions.biz_phone, this.ReceiptFont).Width;

            // Each line is centered on ReceiptWidth: a name 200 pixels wide starts at 0 + (560 -
            // 200) / 2 = 180.
            int L_Center_Title = CurrentX + (ReceiptWidth - Left_Name) / 2;
            int L_Center_Title3 = CurrentX + (ReceiptWidth - Left_Add) / 2;
            int L_Center_Title4 = CurrentX + (ReceiptWidth - Left_Phone) / 2;

            int L_Center_Title2 = CurrentX + (ReceiptWidth - (int)g.MeasureString(vat_pin, header1).Width) / 2;

            int startX = leftMargin;

            // A blank or space-only name, address or phone line is skipped and does not advance
            // CurrentY.
            if (functions.biz_name.Trim(' ') != "")
            {
                CurrentY = CurrentY + img_y + 10;
                g.DrawString(functions.biz_name, header1, BlackBrush, L_Center_Title, CurrentY);
            }
            if (functions.biz_address.Trim(' ') != "")
            {
                CurrentY = CurrentY + InvTitleHeight + 5;
                g.DrawString(functions.biz_address, this.ReceiptFont, BlackBrush, L_Center_Title3, CurrentY);
            }
            if (functions.biz_phone.Trim(' ') != "")
            {
                CurrentY = CurrentY + InvSubTitleHeight + 5;
                g.DrawString(functions.biz_phone, this.ReceiptFont, BlackBrush, L_Center_Title4, CurrentY);
            }

            CurrentY = CurrentY + InvSubTitleHeight + 10;
            g.DrawString(vat_pin, header1, BlackBrush, L_Center_Title2, CurrentY);
            CurrentY = CurrentY + InvSubTitleHeight + 10;

            g.DrawLine(Dotted_Line, leftMargin, CurrentY, ReceiptWidth, CurrentY);
            // Vertical divider at ReceiptWidth - 270 (290 here), 84 pixels tall, separating the
            // invoice-to box from the invoice number and date.
            g.DrawLine(Dotted_Line, ReceiptWidth-270, CurrentY, ReceiptWidth - 270, CurrentY+84);

            CurrentY += InvSubTitleHeight;

            g.DrawString("INVOICE TO: ", TotalFont, BlackBrush, startX, CurrentY);
            // The patient name is sname and onames joined by a space, with nulls treated as empty
            // text.
            g.DrawString("  " + functions.conn.get_value("Select Concat(IFNULL(sname, ''), ' ', IFNULL(onames, '')) From patients Where p_id = " + patient_id.ToString()), ReceiptFont, BlackBrush, startX, CurrentY + InvSubTitleHeight);

            // The invoice number comes from the first row only, so an empty table throws here. The
            // handler catches the exception and logs it, and the page is left with only the header
            // drawn. The business's prefix comes first and the number is padded to five digits,
            // so 42 prints as the prefix and 00042.
            int inv_no = int.Parse(dt.Rows[0]["inv_no"].ToString());

            g.DrawString("Invoice No: " + functions.inv_prefix + inv_no.ToString("00000.##"), TotalFont, BlackBrush, ReceiptWidth - 200, CurrentY);
            // The date printed is the day of printing, read from the clock, not a stored invoice
            // date.
            g.DrawString("Invoice Date: " + DateTime.Now.ToString("dd-MMM-yyyy"), ReceiptFont, BlackBrush, ReceiptWidth - 200, CurrentY + 30);

            // The total is cleared before the rows are summed, so a second rendering, such as
            // printing from the preview, starts again from zero.
            functions.cost_payable = 0;

            CurrentY += InvSubTitleHeight * 2;
            g.DrawLine(Dotted_Line, leftMargin + 10, CurrentY, ReceiptWidth - 330, CurrentY);
            // Employer and organization are joined with a dash and uppercased; the left joins keep
            // the line even when the patient has neither.
            g.DrawString("  " + functions.conn.get_value("Select Concat(IFNULL(c_name, ''), ' - ', IFNULL(or_name, '')) As emp From patients " + 
                "Left Join emp_comps On patients.c_id = emp_comps.c_id Left Join org_s On patients.org = org_s.or_id Where p_id = " + patient_id.ToString()).ToUpper(), ReceiptFont, BlackBrush, startX, CurrentY + 3);
            CurrentY = CurrentY + InvSubTitleHeight + 5;
            g.DrawLine(Dotted_Line, leftMargin + 10, CurrentY, ReceiptWidth - 330, CurrentY);
            
            // SetReceiptData uses this height to space its header rows.
            ReceiptFontHeight = (int)this.ReceiptFont.GetHeight(g);
        }

        /// <summary>
        /// Draws the patient detail strip, then the item table with its faint grid and one line per
        /// item, then the totals once the last row has been drawn.
        /// </summary>
        void SetReceiptData(System.Drawing.Graphics g, System.Drawing.Printing.PrintPageEventArgs e)
        {
            string MyData = "";

            int i = 0;
            int Offset = leftMargin + 15;

            bool blnFlag = false;

            int item_counter = dt.Rows.Count;

            CurrentY = CurrentY + ReceiptFontHeight + 10;

            // The five detail columns are ReceiptWidth / 5 apart, which is 112 with a width of
            // 560, so the labels start at x 30, 142, 254, 366 and 478.
            g.DrawString("PATIENT NO.", TotalFont, BlackBrush, leftMargin + 10, CurrentY + 6);
            g.DrawString("HMO NO.", TotalFont, BlackBrush, leftMargin + 10 + ReceiptWidth / 5, CurrentY + 6);
            g.DrawString("AGE", TotalFont, BlackBrush, leftMargin + 10 + ReceiptWidth / 5 * 2, CurrentY + 6);
            g.DrawString("SEX", TotalFont, BlackBrush, leftMargin + 10 + ReceiptWidth / 5 * 3, CurrentY + 6);
            g.DrawString("CLAIM NO.", TotalFont, BlackBrush, leftMargin + 10 + ReceiptWidth / 5 * 4, CurrentY + 6);

            g.DrawLine(Dotted_Line, leftMargin, CurrentY, ReceiptWidth, CurrentY);

            CurrentY += ReceiptFontHeight + 16;
            // The patient number is zero-padded to six digits, so 42 prints as 000042.
            g.DrawString(string.Format("{0:000000.#}", patient_id), ReceiptFont, BlackBrush, leftMargin + 10, CurrentY + 6);
            g.DrawString(functions.conn.get_value("Select hmno From patients Where p_id = " + patient_id.ToString()), ReceiptFont, BlackBrush, leftMargin + 10 + ReceiptWidth / 5, CurrentY + 6);
            // Age is in whole years since the birth date.
            g.DrawString(functions.patient_age(patient_id.ToString()), ReceiptFont, BlackBrush, leftMargin + 10 + ReceiptWidth / 5 * 2, CurrentY + 6);
            g.DrawString(functions.conn.get_value("Select SUBSTR(IFNULL(sex, ' '), 1, 1) From patients Where p_id = " + patient_id.ToString()), ReceiptFont, BlackBrush, leftMargin + 10 + ReceiptWidth / 5 * 3, CurrentY + 6);
            // The claim number is read from the invoices record whose id is the invoice number
            // taken from the first row.
            g.DrawString(functions.conn.get_value("Select claimno From invoices Where id = " + int.Parse(dt.Rows[0]["inv_no"].ToString()).ToString()), ReceiptFont, BlackBrush, leftMargin + 10 + ReceiptWidth / 5 * 4, CurrentY + 6);
            g.DrawLine(Dotted_Line, leftMargin, CurrentY, ReceiptWidth, CurrentY);
            CurrentY += ReceiptFontHeight + 10;

            g.DrawLine(Dotted_Line, leftMargin + ReceiptWidth / 5, CurrentY, leftMargin + ReceiptWidth / 5, CurrentY - 50);
            g.DrawLine(Dotted_Line, leftMargin + ReceiptWidth / 5 * 2, CurrentY, leftMargin + ReceiptWidth / 5 * 2, CurrentY - 50);
            g.DrawLine(Dotted_Line, ReceiptWidth / 5 * 3, CurrentY, ReceiptWidth / 5 * 3, CurrentY - 50);
            g.DrawLine(Dotted_Line, ReceiptWidth / 5 * 4, CurrentY, ReceiptWidth / 5 * 4, CurrentY - 50);

            // Item columns are placed relative to Offset (35): QTY at 35, DESCRIPTION at 90, RATE
            // at 340, AMOUNT at 440; the row values below use the same offsets plus 5 to 10.
            g.DrawString("QTY", TotalFont, BlackBrush, Offset, CurrentY + 3);
            g.DrawString("DESCRIPTION", TotalFont, BlackBrush, Offset + 55, CurrentY + 3);
            g.DrawString("RATE", TotalFont, BlackBrush, Offset + 305, CurrentY + 3);
            g.DrawString("AMOUNT", TotalFont, BlackBrush, Offset + 405, CurrentY + 3);

            g.DrawLine(Dotted_Line, leftMargin, CurrentY, ReceiptWidth, CurrentY);
            CurrentY += ReceiptFontHeight + 7;
            g.DrawLine(Dotted_Line, leftMargin, CurrentY, ReceiptWidth, CurrentY);

            int vert_start = CurrentY;

            Pen light_line = new Pen(Brushes.WhiteSmoke);

            // Faint column rules run down toward the footer area: the first two stop 200 above
            // ReceiptHeight, the rate and amount rules stop 140 above it, and the right edge stops
            // 150 above it.
            g.DrawLine(light_line, leftMargin + 10, CurrentY, leftMargin + 10, ReceiptHeight - 200);
            g.DrawLine(light_line, Offset + 50, CurrentY, Offset + 50, ReceiptHeight - 200);
            g.DrawLine(light_line, Offset + 300, CurrentY, Offset + 300, ReceiptHeight - 140);
            g.DrawLine(light_line, Offset + 400, CurrentY, Offset + 400, ReceiptHeight - 140);

            g.DrawLine(light_line, ReceiptWidth - 10, CurrentY, ReceiptWidth - 10, ReceiptHeight - 150);

            // j runs from 0 to 11, drawing twelve faint row rules 20 pixels apart to match the
            // 20-pixel step between item rows.
            for (int j = 0; j <= 11; j++)
            {
                vert_start = vert_start + 20; ;
                g.DrawLine(light_line, leftMargin + 10, vert_start, ReceiptWidth - 10, vert_start);
            }
            light_line.Dispose();

            CurrentY += 8;
            functions.cost_payable = 0;
            while(i < item_counter)
            {
                try
                {
                    // Quantity comes from column 3.
                    MyData = dt.Rows[i][3].ToString();
                    g.DrawString(MyData, ReceiptFont, BlackBrush, Offset + 5, CurrentY);

                    MyData = dt.Rows[i][0].ToString();
                    // Descriptions longer than 35 characters are cut to their first 35 so they
                    // stay left of the rate column.
                    if (MyData.Length > 35) MyData = MyData.Remove(35, MyData.Length - 35);
                    g.DrawString(MyData, ReceiptFont, BlackBrush, Offset + 60, CurrentY);

                    // The rate is derived as amount divided by quantity, rounded to one decimal
                    // away from zero and shown with two: an amount of 250 and a quantity of 3 give
                    // 83.333, then 83.3, printed as 83.30.
                    MyData = string.Format("{0:0.00}", Math.Round(functions.Val(dt.Rows[i][1].ToString()) / functions.Val_X(dt.Rows[i][3].ToString()), 1, MidpointRounding.AwayFromZero));
                    g.DrawString(MyData, ReceiptFont, BlackBrush, Offset + 310, CurrentY);

                    //Amount---------------
                    MyData = string.Format("{0:0.00}", functions.Val(dt.Rows[i][1].ToString()));
                    // Each amount is added to the total, and an amount whose tax code maps to A is
                    // also added to tax_this.
                    functions.cost_payable += functions.Val(dt.Rows[i][1].ToString());
                    if (functions.Tax_IT(dt.Rows[i][2].ToString()) == "A") tax_this += functions.Val(dt.Rows[i][1].ToString());
                    g.DrawString(MyData, ReceiptFont, BlackBrush, Offset + 410, CurrentY);

                    CurrentY += 20;
                }
                catch(Exception ex) 
                { 
                    // The rows after a failing one are still printed and summed.
                    Console.WriteLine("Error 1: " + ex.Message);
                }

                // After the last row the loop breaks with blnFlag set, so the totals block is
                // drawn.
                if (i == (item_counter - 1))
                {
                    blnFlag = true; break;
                }
                i++;
            }
            // For a non-empty table the loop ends through the break with i on the last row, so
            // HasMorePages is false and all rows share one page.
            if (i < item_counter) { e.HasMorePages = false; } else { e.HasMorePages = true; }

            if (blnFlag)
            {
                SetReceiptTotal(g);

            }
        }

        /// <summary>
        /// Draws the signature and stamp lines, the totals and the slogan at fixed page positions,
        /// whatever the number of rows printed.
        /// </summary>
        void SetReceiptTotal(System.Drawing.Graphics g)
        {
            string MyData = "";
            int lineY = 650;

            //Called by:
            g.DrawString("ATTENDED BY:", TotalFont, BlackBrush, leftMargin + 15, lineY);
            lineY += 20;
            g.DrawLine(Dotted_Line, leftMargin + 110, lineY, ReceiptWidth - 260, lineY);
            lineY += 20;

            //Stamp
            Stamp(g, leftMargin + 80, lineY - 20);
            g.DrawLine(Dotted_Line, leftMargin + 110, lineY, ReceiptWidth - 260, lineY);
            g.DrawString("STAMP:", TotalFont, BlackBrush, leftMargin + 15, lineY);
            lineY += 20;
            g.DrawLine(Dotted_Line, leftMargin + 50, lineY, ReceiptWidth - 260, lineY);

            // The totals start at y 600 whatever CurrentY was after the rows.
            CurrentY = 600;
            
            MyData = "TOTAL ";
            g.DrawString(MyData, TotalFont, BlackBrush, leftMargin + 15 + 310, CurrentY);
            MyData = string.Format("{0:0.00}", functions.cost_payable);
            g.DrawString(MyData, TotalFont, BlackBrush, leftMargin + 15 + 410, CurrentY);
            g.DrawLine(Dotted_Line, leftMargin + 10, CurrentY, ReceiptWidth - 10, CurrentY);
            
            CurrentY += 20;
            MyData = "Payments ";
            g.DrawString(MyData, ReceiptFont, BlackBrush, leftMargin + 15 + 310, CurrentY);
            // Payments always prints 0.00, so the balance due equals the total.
            MyData = string.Format("{0:0.00}", 0);
            g.DrawString(MyData, ReceiptFont, BlackBrush, leftMargin + 15 + 410, CurrentY);
            g.DrawLine(Dotted_Line, leftMargin + 10 + 300, CurrentY, ReceiptWidth - 10, CurrentY);
            CurrentY += 20;
            MyData = "BALANCE DUE";
            g.DrawString(MyData, TotalFont, BlackBrush, leftMargin + 15 + 310, CurrentY);
            MyData = string.Format("{0:0.00}", functions.cost_payable);
            
            g.DrawString(MyData, TotalFont, BlackBrush, leftMargin + 15 + 410, CurrentY);
            g.DrawLine(Dotted_Line, leftMargin + 15 + 300, CurrentY, ReceiptWidth - 10, CurrentY);
            CurrentY += 20;
            g.DrawLine(Dotted_Line, leftMargin + 15 + 300, CurrentY, ReceiptWidth - 10, CurrentY);
            
            // The slogan is centered between leftMargin and ReceiptWidth: a slogan 200 pixels wide
            // starts at 20 + (560 - 20 - 200) / 2 = 190, and it lands at y 730.
            CurrentX = leftMargin + (ReceiptWidth - leftMargin - (int)g.MeasureString(functions.biz_slogan, ReceiptFont).Width) / 2;
            CurrentY += 70;
            g.DrawString(functions.biz_slogan, ReceiptFont, BlackBrush, CurrentX, CurrentY);

        }

        /// <summary>
        /// Uses a fixed 560 by 800 layout with 20-pixel margins; any exception is written to the
        /// console, and the page keeps whatever was drawn before it.
        /// </summary>
        private void prnDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            try {
                leftMargin = 20;
                topMargin = 20;
                ReceiptWidth = 560;
                ReceiptHeight = 800;
                // The slogan moves CurrentX; each rendering (a preview, then its print) starts at 0.
                CurrentX = 0;
                Dotted_Line.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;

                Set_Header(e.Graphics);
                SetReceiptData(e.Graphics, e);
            } catch (Exception es) { Console.WriteLine(es.Message); }
        }

        /// <summary>
        /// Draws the stamp image at 160 by 70 with its top-left corner at x, y when the file exists
        /// in the Images folder; otherwise it draws nothing.
        /// </summary>
        private void Stamp(System.Drawing.Graphics g, int x, int y)
        {
            InvImage = Path.Combine(Application.StartupPath, "Images", functions.biz_stamp);
            if (File.Exists(InvImage))
            {
                using (System.Drawing.Image img = System.Drawing.Image.FromFile(InvImage))
                    g.DrawImage(img, x, y, 160, 70);
            }
        }
    }
}
