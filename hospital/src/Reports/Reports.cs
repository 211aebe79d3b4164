using CrystalDecisions.CrystalReports.Engine;

namespace hospital.Reports
{
    // The statements' report layouts; the viewer shows the data set handed to each.
    public class patients : ReportDocument
    {
    }

    public class invoice : ReportDocument
    {
    }

    public class summary : ReportDocument
    {
    }
}
