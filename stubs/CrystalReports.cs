// Stand-in for Crystal Reports (CrystalDecisions.CrystalReports.Engine and CrystalDecisions.Windows.Forms),
// a report renderer that is not served here. A report holds the table handed to it, and the viewer
// shows that table as a grid instead of a designed page.
using System.Data;
using System.Windows.Forms;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument
    {
        public DataTable DataSource { get; private set; }

        public void SetDataSource(DataTable table)
        {
            DataSource = table;
        }
    }
}

namespace CrystalDecisions.Windows.Forms
{
    public class CrystalReportViewer : UserControl
    {
        private readonly DataGridView grid = new DataGridView();
        private object source;

        public CrystalReportViewer()
        {
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            Controls.Add(grid);
        }

        public object ReportSource
        {
            get { return source; }
            set
            {
                source = value;
                grid.DataSource = (value as CrystalDecisions.CrystalReports.Engine.ReportDocument)?.DataSource;
            }
        }
    }
}
