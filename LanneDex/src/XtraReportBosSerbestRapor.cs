namespace LanneDex
{
    /// <summary>The empty free-form report: the printing screen gives it its data source and layout.</summary>
    public class XtraReportBosSerbestRapor : DevExpress.XtraReports.UI.XtraReport
    {
    }
}
