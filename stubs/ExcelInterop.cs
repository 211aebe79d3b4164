// Stand-in for Microsoft.Office.Interop.Excel (Excel, a host program with no interop here): an in-memory
// workbook with only the members functions.cs calls. Open reads a comma-separated text file.
using System;
using System.Collections.Generic;
using System.IO;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlPlatform { xlMacintosh = 1, xlWindows = 2, xlMSDOS = 3 }

    public class Application
    {
        public Workbooks Workbooks { get; private set; }
        public bool Visible { get; set; }

        public Application()
        {
            Workbooks = new Workbooks();
        }

        /// <summary>
        /// Only cell1 is read, and it must be a plain letters-then-digits address; cell2 is
        /// ignored, so this stub returns a single cell where Excel returns the whole rectangle from
        /// cell1 to cell2.
        /// </summary>
        public Range get_Range(object cell1, object cell2)
        {
            return Workbooks.Active.ActiveSheet.Cells.At(cell1.ToString());
        }

        public void Quit()
        {
            Workbooks.Close();
        }
    }

    public class ApplicationClass : Application { }

    public class Workbooks
    {
        private readonly List<Workbook> books = new List<Workbook>();

        internal Workbook Active { get { return books[books.Count - 1]; } }

        public Workbook Add(object template)
        {
            books.Add(new Workbook());
            return Active;
        }

        /// <summary>
        /// Every argument but filename is ignored, and each line is split on every comma with no
        /// handling of quotes, so a quoted field holding a comma spreads over several cells here,
        /// unlike Excel, which parses quoted fields and also opens real workbook formats.
        /// </summary>
        public Workbook Open(string filename, object updateLinks, object readOnly, object format, object password,
            object writeResPassword, object ignoreReadOnlyRecommended, object origin, object delimiter, object editable,
            object notify, object converter, object addToMru, object local, object corruptLoad)
        {
            Workbook book = Add(null);
            string[] lines = File.ReadAllLines(filename);
            for (int i = 0; i < lines.Length; i++)
            {
                string[] values = lines[i].Split(',');
                for (int j = 0; j < values.Length; j++) book.ActiveSheet.Cells[i + 1, j + 1] = values[j];
            }
            return book;
        }

        public void Close()
        {
            books.Clear();
        }
    }

    public class Workbook
    {
        public Worksheet ActiveSheet { get; private set; }
        public Sheets Worksheets { get; private set; }

        public Workbook()
        {
            ActiveSheet = new WorksheetClass();
            Worksheets = new Sheets(ActiveSheet);
        }
    }

    public class Sheets
    {
        private readonly List<Worksheet> sheets = new List<Worksheet>();

        internal Sheets(Worksheet first)
        {
            sheets.Add(first);
        }

        public object this[object index]
        {
            // Only numeric indexes work here; a sheet name throws FormatException from
            // Convert.ToInt32, while Excel's Worksheets also accepts a sheet's name.
            get { return sheets[Convert.ToInt32(index) - 1]; }
        }
    }

    public class Worksheet
    {
        public Range Cells { get; private set; }

        public Worksheet()
        {
            Cells = new Range(new Dictionary<string, object>(), 0, 0);
        }
    }

    public class WorksheetClass : Worksheet { }

    public class Range
    {
        private readonly Dictionary<string, object> values;
        private readonly int row, column;

        internal Range(Dictionary<string, object> values, int row, int column)
        {
            this.values = values;
            this.row = row;
            this.column = column;
        }

        public Range Rows { get { return this; } }
        public Range Cells { get { return this; } }

        public object this[object rowIndex, object columnIndex]
        {
            get { return new Range(values, Convert.ToInt32(rowIndex), Convert.ToInt32(columnIndex)); }
            set { values[Convert.ToInt32(rowIndex) + "," + Convert.ToInt32(columnIndex)] = value; }
        }

        public object Value2
        {
            get { object v; return values.TryGetValue(row + "," + column, out v) ? v : null; }
            set { values[row + "," + column] = value; }
        }

        internal Range At(string address)
        {
            int col = 0, i = 0;
            for (; i < address.Length && char.IsLetter(address[i]); i++) col = col * 26 + char.ToUpper(address[i]) - 'A' + 1;
            return new Range(values, int.Parse(address.Substring(i)), col);
        }
    }
}
