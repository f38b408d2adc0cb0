/*
 * Opens reports the way printing windows do, by passing FormApplicationReportObject instances to
 * FormApplication.DisplayReport, then reads the report viewer's text and the status bar.
 * StockBatchReport builds a one-line report over a single in-memory stock batch. Print results are
 * checked as files in a temporary folder that is unique to each test instance, and Prints returns
 * an empty array until something is printed. Paper settings are shown to rewrite the sales
 * report's resource name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using POSApplication.Controls.ParentForms;
using Xunit;

namespace POSApplication.Tests
{
    /// <summary>
    /// Reports opened from the main window, as the windows that print open them.
    /// </summary>
    public class ReportTests
    {
        private readonly string m_PrintFolder = Path.Combine(Path.GetTempPath(), "pos-prints-" + Guid.NewGuid().ToString("N"));

        private static FormApplicationReportObject StockBatchReport()
        {
            // One batch gives one data line, which matches m_LineRecords of 1.
            var batches = new List<IDataAccess.Models.StockBatch> { new IDataAccess.Models.StockBatch { BatchCode = "B-77", ProductName = "Tea 200g" } };
            return new FormApplicationReportObject
            {
                m_ReportPath = "POSApplication.StockBatch.ReportStockBatch.rdlc",
                m_ReportDatasources = new[] { new ReportDataSource("DataSetStockBatch", new BindingSource { DataSource = batches }) },
                m_ReportParameters = new ReportParameter[0],
                m_LineRecords = 1
            };
        }

        /// <summary>
        /// Opens the report from a main window and hands the report window to the check.
        /// </summary>
        private void WithReport(FormApplicationReportObject report, Action<FormReport, ReportViewer> check)
        {
            Ui.Run(() =>
            {
                using (var main = new FormApplication())
                {
                    main.Show();
                    main.DisplayReport(report);
                    // DisplayReport must add exactly one report window as an MDI child, or Single
                    // throws.
                    var form = main.MdiChildren.OfType<FormReport>().Single();
                    var viewer = Reflect.Field<ReportViewer>(form, "reportViewerControl");
                    // The result of this wait is not asserted, so a report that never renders
                    // still reaches the check, which then reads the status bar or the text itself.
                    Ui.PumpUntil(() => viewer.Text.Length > 0);
                    check(form, viewer);
                }
            });
        }

        private static string Status(FormReport form)
        {
            return Reflect.Field<ToolStripStatusLabel>(form, "statusBarText").Text;
        }

        private string[] Prints()
        {
            // A folder that was never created counts as no prints, so checks can run before
            // anything is printed.
            return Directory.Exists(m_PrintFolder) ? Directory.GetFiles(m_PrintFolder) : new string[0];
        }

        [Fact]
        public void AutoPrintPrintsOnceAndReRenderDoesNotPrintAgain()
        {
            using (new Settings().Set("PrintFolder", m_PrintFolder).Set("AutoPrint", "true"))
                WithReport(StockBatchReport(), (form, viewer) =>
                {
                    Assert.True(Ui.PumpUntil(() => Prints().Length > 0));
                    // The text is cleared so the wait below can only pass on a new render; Single
                    // then shows that the reset did not print a second time.
                    viewer.Text = "";
                    Reflect.Field<Button>(form, "buttonReset").PerformClick();
                    Assert.True(Ui.PumpUntil(() => viewer.Text.Length > 0));
                    Assert.Contains("BatchCode=B-77", viewer.Text);
                    Assert.Single(Prints());
                    Assert.Contains("BatchCode=B-77", File.ReadAllText(Prints()[0]));
                });
        }

        [Fact]
        public void PrintButtonPrintsTheReport()
        {
            using (new Settings().Set("PrintFolder", m_PrintFolder))
                WithReport(StockBatchReport(), (form, viewer) =>
                {
                    Reflect.Field<Button>(form, "buttonPrint").PerformClick();
                    // The print file is checked right after the click, with no wait, so printing
                    // finishes inside the click.
                    Assert.Single(Prints());
                    Assert.Contains("ProductName=Tea 200g", File.ReadAllText(Prints()[0]));
                });
        }

        [Fact]
        public void CloseButtonClosesTheReport()
        {
            WithReport(StockBatchReport(), (form, viewer) =>
            {
                Reflect.Field<Button>(form, "buttonClose").PerformClick();
                Assert.True(Ui.PumpUntil(() => form.IsDisposed));
            });
        }

        [Fact]
        public void MissingEmbeddedReportIsReportedInTheStatusBar()
        {
            var report = StockBatchReport();
            // A resource name that no report has makes loading fail, and the status bar names the
            // missing report.
            report.m_ReportPath = "POSApplication.Sale.NoSuchReport.rdlc";
            WithReport(report, (form, viewer) => Assert.Contains("NoSuchReport", Status(form)));
        }

        [Theory]
        [InlineData("200", "100", "POSApplication.Sale.ReportSales20.rdlc")]
        [InlineData("200", "270", "POSApplication.Sale.ReportSalesExFooter20.rdlc")]
        public void NarrowPaperRewritesTheSalesReportName(string width, string footer, string expected)
        {
            // No data sources are given, because only the chosen resource name is checked: width
            // 200 with footer 100 picks ReportSales20, and width 200 with footer 270 picks
            // ReportSalesExFooter20.
            var report = new FormApplicationReportObject { m_ReportPath = "POSApplication.Sale.ReportSales.rdlc", m_ReportDatasources = new ReportDataSource[0] };
            using (new Settings().Set("Paper.Width", width).Set("Paper.FooterHeight", footer))
                WithReport(report, (form, viewer) => Assert.StartsWith(expected, viewer.Text));
        }
    }
}
