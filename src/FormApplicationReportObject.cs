using Microsoft.Reporting.WinForms;

namespace POSApplication
{
    /// <summary>
    /// What the main window needs to open a report: the arguments of FormReport.
    /// </summary>
    public class FormApplicationReportObject
    {
        public string m_ReportPath;
        public ReportDataSource[] m_ReportDatasources;
        public ReportParameter[] m_ReportParameters;
        public int m_LineRecords;
    }
}
