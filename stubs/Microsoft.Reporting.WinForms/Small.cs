// Plain stand-in for the report viewer control (a renderer, which no registry here serves):
// only the members the program calls. It shows a report's parameters and rows as text, and
// "prints" that text to a file in the folder named by the PrintFolder setting.
using System;
using System.Collections.ObjectModel;

namespace Microsoft.Reporting.WinForms
{
    public enum DisplayMode
    {
        Normal,
        PrintLayout
    }

    public class ReportDataSourceCollection : Collection<ReportDataSource>
    {
    }

    public class ServerReport
    {
        public string BearerToken { get; set; }
    }

    public class ReportViewerStatus
    {
        public bool CanPrint { get; internal set; }
    }

    public class RenderingCompleteEventArgs : EventArgs
    {
    }

    public delegate void RenderingCompleteEventHandler(object sender, RenderingCompleteEventArgs e);
}
