/*
 * Prints a free block of text under the business letterhead, titled TREATMENT PROCESS, and splits
 * it across as many pages as it needs. The constructor stores the text and hooks BeginPrint and
 * PrintPage. It then prints directly, through a print dialog or as a preview, according to
 * functions.print_option, and disposes the document, dialogs and drawing resources. BeginPrint
 * loads the whole text into rest. Each PrintPage draws the header, then SetData draws as much of
 * rest as fits below it, trims it and asks for another page while text remains.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Printing;

namespace hospital.Shared
{
    class Print_Data
    {
        /// <summary>
        /// Any print_option other than 1, 2 or 3 prints nothing; the resources are disposed in
        /// every case, so an instance prints only once.
        /// </summary>
        public Print_Data(string patient, string data)
        {
            prnDialog = new PrintDialog();
            prnPreview = new PrintPreviewDialog();
            prnDocument = new PrintDocument();
            this.prnDocument.BeginPrint += new PrintEventHandler(this.prnDocument_BeginPrint);
            this.prnDocument.PrintPage += new PrintPageEventHandler(this.prnDocument_PrintPage);
            mgonjwa = patient;
            content = data;
            double chars = content.Length;
                
            lines = int.Parse(Math.Round(chars / 50, 0, MidpointRounding.AwayFromZero).ToString());

            if (functions.print_option == 1)
            {
                try { prnDocument.Print(); } catch (Exception e1) { MessageBox.Show(e1.ToString()); }
            }
            else if (functions.print_option == 2)
            {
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
                try { prnPreview.Document = prnDocument; prnPreview.ShowDialog(); }
                catch (Exception e1) { MessageBox.Show(e1.ToString()); }
            }
            prnDocument.Dispose(); prnDialog.Dispose(); prnPreview.Dispose();
            Dotted_Line.Dispose(); Full_Line.Dispose(); TotalFont.Dispose(); ReceiptFont.Dispose(); header1.Dispose(); header2.Dispose(); BlackBrush.Dispose();
        }

        ~Print_Data()
        {
        }

        /// <summary>
        /// Draws the same letterhead as the invoice header, but titles it with doc in header2 and
        /// ends with a single separator line; CurrentY is left just below it, where SetData starts.
        /// </summary>
        void Set_Header(System.Drawing.Graphics g)
        {
 
            CurrentY = topMargin;
            int img_y = 0;

            InvImage = Path.Combine(Application.StartupPath, "Images", functions.biz_logo);
            if (File.Exists(InvImage))
            {
                using (System.Drawing.Image img = System.Drawing.Image.FromFile(InvImage))
                {
                    var Left = CurrentX + (ReceiptWidth - 100) / 2;
                    img_y = 70;
                    g.DrawImage(img, Left, CurrentY + 5, 100, 70);
                }
            }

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

            int L_Center_Title = CurrentX + (ReceiptWidth - Left_Name) / 2;
            int L_Center_Title3 = CurrentX + (ReceiptWidth - Left_Add) / 2;
            int L_Center_Title4 = CurrentX + (ReceiptWidth - Left_Phone) / 2;

            // The title is centered like the other lines, at CurrentX + (ReceiptWidth - width) /
            // 2, with CurrentX at 0.
            int L_Center_Title2 = CurrentX + (ReceiptWidth - (int)g.MeasureString(doc, header2).Width) / 2;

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
            g.DrawString(doc, header2, BlackBrush, L_Center_Title2, CurrentY);
            CurrentY = CurrentY + InvSubTitleHeight + 10;

            g.DrawLine(Dotted_Line, leftMargin, CurrentY, ReceiptWidth, CurrentY);
             
            ReceiptFontHeight = (int)this.ReceiptFont.GetHeight(g);
        }

        void SetData(System.Drawing.Graphics g, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Long lines wrap inside the frame; the text that does not fit goes on the next page.
            SizeF area = new SizeF(ReceiptWidth - leftMargin - 30, ReceiptHeight - CurrentY - 10);
            // The area is 510 pixels wide (560 - 20 - 30) and reaches down to 10 pixels above the
            // bottom of the frame.
            int chars, filled;
            // chars receives how many characters of rest fit in the area with word wrapping;
            // filled, the line count, is not used.
            g.MeasureString(rest, ReceiptFont, area, StringFormat.GenericDefault, out chars, out filled);
            g.DrawString(rest.Substring(0, chars), ReceiptFont, BlackBrush, new RectangleF(new PointF(leftMargin + 15, CurrentY), area));
            rest = rest.Substring(chars);
            // Another page is requested only while text remains and this page took at least one
            // character, so text that cannot be placed does not request pages endlessly.
            e.HasMorePages = rest.Length > 0 && chars > 0;
        }

        void SetFooter(System.Drawing.Graphics g)
        {
            CurrentY += 70;
            g.DrawString("ATTENDED BY:", TotalFont, BlackBrush, leftMargin + 15, CurrentY);
            g.DrawString(functions.user.Rows[0]["sname"].ToString(), ReceiptFont, BlackBrush, leftMargin + 15 + 95, CurrentY);

            CurrentX = leftMargin + (ReceiptWidth - leftMargin - (int)g.MeasureString(functions.biz_slogan, ReceiptFont).Width) / 2;
            CurrentY += 50;
            g.DrawString(functions.biz_slogan, ReceiptFont, BlackBrush, CurrentX, CurrentY);

        }

        // Each print (a preview, then its print) starts from the whole text.
        private void prnDocument_BeginPrint(object sender, PrintEventArgs e)
        {
            rest = content;
        }

        private void prnDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            try {
                // The geometry is set again on each page, so every page gets the same frame and
                // header.
                leftMargin = 20;
                topMargin = 20;
                ReceiptWidth = 560;
                ReceiptHeight = 800;
                Dotted_Line.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;

                Set_Header(e.Graphics);
                SetData(e.Graphics, e);
            } catch (Exception es) { Console.WriteLine(es.Message); }
        }

        PrintDialog prnDialog;
        PrintPreviewDialog prnPreview;
        PrintDocument prnDocument;
        Pen Dotted_Line = new Pen(Brushes.LightGray);
        Pen Full_Line = new Pen(Brushes.Black);

        Font TotalFont = new Font("Courier new", 9, FontStyle.Bold);
        Font ReceiptFont = new Font("Courier new", 9, FontStyle.Regular);
        Font header1 = new Font("Cambria", 13, FontStyle.Bold);
        Font header2 = new Font("Cambria", 11, FontStyle.Regular);
        SolidBrush BlackBrush = new SolidBrush(Color.Black);
        int CurrentY, CurrentX, InvTitleHeight, leftMargin, topMargin, ReceiptHeight, ReceiptWidth, InvSubTitleHeight, ReceiptFontHeight;
        /// <summary>
        /// doc is the page title; rest is the text still to print, used up page by page.
        /// </summary>
        string doc = "TREATMENT PROCESS", InvImage = "", content = "", mgonjwa = "", rest = "";
        
        int lines;
    }
}
