// Plain stand-in for the report viewer control (a renderer, which no registry here serves):
// only the members the program calls. It shows a report's parameters and rows as text, and
// "prints" that text to a file in the folder named by the PrintFolder setting.
using System;
using System.Collections;
using System.Configuration;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    /// <summary>
    /// Shows the report as text: its name, its parameters and the rows of each data source.
    /// </summary>
    public class ReportViewer : UserControl
    {
        private readonly TextBox m_Page = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, WordWrap = false };

        public LocalReport LocalReport { get; private set; }
        public ServerReport ServerReport { get; private set; }
        public ReportViewerStatus CurrentStatus { get; private set; }
        public int CurrentPage { get; private set; }
        public event RenderingCompleteEventHandler RenderingComplete;

        public ReportViewer()
        {
            LocalReport = new LocalReport();
            ServerReport = new ServerReport();
            CurrentStatus = new ReportViewerStatus();
            Controls.Add(m_Page);
        }

        /// <summary>
        /// The text the report shows.
        /// </summary>
        public override string Text
        {
            get { return m_Page.Text; }
            set { m_Page.Text = value; }
        }

        /// <summary>
        /// Renders the report; an error is shown in place of the report, as the real control does.
        /// </summary>
        public void RefreshReport()
        {
            try
            {
                LocalReport.Definition();
                var text = new StringBuilder();
                text.AppendLine(LocalReport.ReportEmbeddedResource);
                foreach (var parameter in LocalReport.Parameters)
                    text.AppendLine(String.Format("{0}: {1}", parameter.Name, parameter.Value));
                foreach (var dataSource in LocalReport.DataSources)
                {
                    text.AppendLine(String.Format("[{0}]", dataSource.Name));
                    var rows = dataSource.Value as IEnumerable ?? new[] { dataSource.Value };
                    foreach (var row in rows)
                        text.AppendLine(String.Join("; ", row.GetType().GetProperties()
                            .Where(p => p.PropertyType.IsValueType || p.PropertyType == typeof(string) || p.PropertyType == typeof(byte[]))
                            .Select(p => String.Format("{0}={1}", p.Name, p.PropertyType == typeof(byte[]) ? Picture((byte[])p.GetValue(row)) : p.GetValue(row)))));
                }
                Text = text.ToString();
                CurrentPage = 1;
                CurrentStatus.CanPrint = true;
                RenderingComplete?.Invoke(this, new RenderingCompleteEventArgs());
            }
            catch (Exception ex)
            {
                Text = ex.Message;
                CurrentStatus.CanPrint = false;
            }
        }

        /// <summary>
        /// A picture is shown by its size.
        /// </summary>
        private static string Picture(byte[] bytes)
        {
            return bytes == null ? "" : String.Format("[{0} bytes]", bytes.Length);
        }

        public void SetDisplayMode(DisplayMode mode)
        {
        }

        public void SetPageSettings(PageSettings pageSettings)
        {
        }

        /// <summary>
        /// "Prints" the report: writes its text to a new file in the PrintFolder.
        /// </summary>
        public DialogResult PrintDialog()
        {
            return PrintDialog(new PrinterSettings());
        }

        public DialogResult PrintDialog(PrinterSettings printerSettings)
        {
            string folder = ConfigurationManager.AppSettings["PrintFolder"] ?? "prints";
            Directory.CreateDirectory(folder);
            string file = Path.Combine(folder, String.Format("{0:yyyyMMdd-HHmmss-fffffff}.txt", DateTime.Now));
            for (int copy = 0; copy < Math.Max((int)printerSettings.Copies, 1); copy++)
                File.AppendAllText(file, Text);
            return DialogResult.OK;
        }
    }
}
