using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Printing;

namespace hospital.Shared
{
    /// <summary>
    /// Prints a list's columns and rows under the business header and a title as soon as it is
    /// constructed. Columns 1 pixel wide or less (hidden ids) are skipped, the others are scaled
    /// to the page width, and rows run onto further pages. Output is chosen by
    /// functions.print_option as for the receipt and the invoice.
    /// </summary>
    class PrintPreview
    {
        PrintDialog prnDialog;
        PrintPreviewDialog prnPreview;
        PrintDocument prnDocument;
        Pen Dotted_Line = new Pen(Brushes.LightGray);

        Font TotalFont = new Font("Cambria", 8, FontStyle.Bold);
        Font ReceiptFont = new Font("Cambria", 8, FontStyle.Regular);
        Font header1 = new Font("Cambria", 13, FontStyle.Bold);
        Font header2 = new Font("Cambria", 11, FontStyle.Regular);
        SolidBrush BlackBrush = new SolidBrush(Color.Black);
        int CurrentY, leftMargin, topMargin, ReceiptWidth, ReceiptHeight, InvTitleHeight, ReceiptFontHeight;
        string doc = "", InvImage = "";
        ListView lsv;
        // The next row to print; set back to 0 when a print starts, so a preview can print again.
        int row = 0;

        public PrintPreview(ListView list, string title)
        {
            prnDialog = new PrintDialog();
            prnPreview = new PrintPreviewDialog();
            prnDocument = new PrintDocument();
            this.prnDocument.BeginPrint += new PrintEventHandler(this.prnDocument_BeginPrint);
            this.prnDocument.PrintPage += new PrintPageEventHandler(this.prnDocument_PrintPage);
            lsv = list;
            doc = title;

            // 1 prints directly, 2 shows a print dialog first, 3 opens a preview, and any other
            // value prints nothing.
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
            Dotted_Line.Dispose(); TotalFont.Dispose(); ReceiptFont.Dispose(); header1.Dispose(); header2.Dispose(); BlackBrush.Dispose();
        }

        void Set_Header(Graphics g)
        {
            CurrentY = topMargin;
            int img_y = 0;

            InvImage = Path.Combine(Application.StartupPath, "Images", functions.biz_logo);
            if (File.Exists(InvImage))
            {
                using (Image img = Image.FromFile(InvImage))
                    g.DrawImage(img, leftMargin + (ReceiptWidth - 100) / 2, CurrentY + 5, 100, 70);
                img_y = 70;
            }

            // The logo's room is kept even without a name, so the title never overlaps it.
            CurrentY = CurrentY + img_y;
            InvTitleHeight = (int)this.ReceiptFont.GetHeight(g);

            if (functions.biz_name.Trim(' ') != "")
            {
                CurrentY = CurrentY + 10;
                g.DrawString(functions.biz_name, header1, BlackBrush, leftMargin + (ReceiptWidth - (int)g.MeasureString(functions.biz_name, header1).Width) / 2, CurrentY);
                CurrentY = CurrentY + (int)header1.GetHeight(g) - InvTitleHeight;
            }
            if (functions.biz_address.Trim(' ') != "")
            {
                CurrentY = CurrentY + InvTitleHeight + 5;
                g.DrawString(functions.biz_address, this.ReceiptFont, BlackBrush, leftMargin + (ReceiptWidth - (int)g.MeasureString(functions.biz_address, ReceiptFont).Width) / 2, CurrentY);
            }
            if (functions.biz_phone.Trim(' ') != "")
            {
                CurrentY = CurrentY + InvTitleHeight + 5;
                g.DrawString(functions.biz_phone, this.ReceiptFont, BlackBrush, leftMargin + (ReceiptWidth - (int)g.MeasureString(functions.biz_phone, ReceiptFont).Width) / 2, CurrentY);
            }

            CurrentY = CurrentY + InvTitleHeight + 10;
            // A long title wraps, centred, within the page width.
            SizeF title = g.MeasureString(doc, header2, ReceiptWidth);
            g.DrawString(doc, header2, BlackBrush, new RectangleF(leftMargin, CurrentY, ReceiptWidth, title.Height), new StringFormat(StringFormatFlags.NoClip) { Alignment = StringAlignment.Center });
            CurrentY = CurrentY + (int)title.Height + 10;

            g.DrawLine(Dotted_Line, leftMargin, CurrentY, leftMargin + ReceiptWidth, CurrentY);
            ReceiptFontHeight = (int)this.ReceiptFont.GetHeight(g) + 4;
        }

        /// <summary>
        /// Draws the column headings and as many rows as fit above the bottom margin; the rest
        /// go to the next page.
        /// </summary>
        void SetData(Graphics g, PrintPageEventArgs e)
        {
            int total = 0;
            foreach (ColumnHeader col in lsv.Columns) if (col.Width > 1) total += col.Width;
            float scale = (total > ReceiptWidth) ? (float)ReceiptWidth / total : 1;

            CurrentY += 5;
            Print_Line(g, null, scale, TotalFont);
            CurrentY += ReceiptFontHeight;
            g.DrawLine(Dotted_Line, leftMargin, CurrentY, leftMargin + ReceiptWidth, CurrentY);
            CurrentY += 3;

            while (row < lsv.Items.Count && CurrentY + ReceiptFontHeight <= ReceiptHeight)
            {
                try { Print_Line(g, lsv.Items[row], scale, ReceiptFont); }
                catch (Exception ex) { Console.WriteLine(ex.Message); }
                CurrentY += ReceiptFontHeight;
                row++;
            }
            e.HasMorePages = row < lsv.Items.Count;
        }

        // Draws one line cut to the printed columns: the headings when item is null.
        void Print_Line(Graphics g, ListViewItem item, float scale, Font font)
        {
            float x = leftMargin;
            foreach (ColumnHeader col in lsv.Columns)
            {
                if (col.Width <= 1) continue;
                string text = (item == null) ? col.Text : (col.Index < item.SubItems.Count ? item.SubItems[col.Index].Text : "");
                StringFormat format = new StringFormat(StringFormatFlags.NoWrap | StringFormatFlags.NoClip) { Trimming = StringTrimming.Character };
                if (col.TextAlign == HorizontalAlignment.Right) format.Alignment = StringAlignment.Far;
                g.DrawString(text, font, BlackBrush, new RectangleF(x, CurrentY, col.Width * scale - 4, ReceiptFontHeight), format);
                x += col.Width * scale;
            }
        }

        private void prnDocument_BeginPrint(object sender, PrintEventArgs e)
        {
            row = 0;
        }

        private void prnDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            try
            {
                leftMargin = e.MarginBounds.Left;
                topMargin = e.MarginBounds.Top;
                ReceiptWidth = e.MarginBounds.Width;
                ReceiptHeight = e.MarginBounds.Bottom;
                Dotted_Line.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;

                Set_Header(e.Graphics);
                SetData(e.Graphics, e);
            }
            catch (Exception es) { Console.WriteLine(es.Message); }
        }
    }
}
