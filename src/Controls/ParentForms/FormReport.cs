/*
 * Shows an RDLC report, loaded as an embedded resource, in a ReportViewer under a header with the
 * business name and logo taken from app settings, with a status bar below. On Load the form shows
 * the logo and name, queues the status timer, and calls DisplayReport. DisplayReport may swap the
 * report for a paper-width or footer variant, sets the page size, attaches the data sources and
 * merges default parameters with the caller's. When the first page has rendered, the AutoPrint
 * setting can open a print dialog once, with one retry after a failure. SetStatus messages revert
 * to "Ready." through the timer, which Dispose stops.
 */
using System;
using Microsoft.Reporting.WinForms;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using ZXing;
using WindnTrees.ICRUDS;

namespace POSApplication.Controls.ParentForms
{
    public partial class FormReport : Form
    {
        /// <summary>
        /// Seconds a non-Ready status may stay before the timer resets it. The check is strictly
        /// greater, so with one-second ticks a message shows for about six seconds before it
        /// reverts.
        /// </summary>
        protected const int m_RefreshingPeriodInSecs = 5;
        /// <summary>
        /// Embedded resource name passed to LocalReport. DisplayReport may overwrite it with a
        /// narrow-paper or extended-footer variant before loading.
        /// </summary>
        private string m_ReportPath = null;
        /// <summary>
        /// Added one by one to LocalReport.DataSources in DisplayReport. Only the first constructor
        /// sets it.
        /// </summary>
        private ReportDataSource[] m_ReportDatasources = null;
        /// <summary>
        /// Caller parameters. In DisplayReport they override the four default parameters of the
        /// same name and are appended otherwise.
        /// </summary>
        private ReportParameter[] m_ReportParameters = null;
        /// <summary>
        /// Number of detail lines or labels. It scales the computed paper height when the
        /// PageSettings app setting is false.
        /// </summary>
        private int m_LineRecords = 0;
        protected string m_LanguageCode = null;
        /// <summary>
        /// Created on the first StartStatusTimer call and cleared by StopStatusTimer. Its Elapsed
        /// event runs off the UI thread, because no SynchronizingObject is set, so the handler
        /// reaches the controls only through SetStatus.
        /// </summary>
        protected System.Timers.Timer m_TmrStatusReporter = null;
        /// <summary>
        /// Time of the last non-Ready status, set by SetStatus and read by the timer handler.
        /// </summary>
        protected DateTime m_StatusTime = DateTime.Now;
        /// <summary>
        /// True while a non-Ready message is shown. The timer handler does nothing while it is
        /// false.
        /// </summary>
        protected bool m_RefreshStatus = false;
        /// <summary>
        /// Limits the re-render after a failed auto-print to one per form instance.
        /// </summary>
        private bool m_Retried = false;
        /// <summary>
        /// Zero until the first page has rendered once. It makes the auto-print logic in
        /// reportViewerControl_RenderingComplete run once for the form's many render passes.
        /// </summary>
        private int m_FirstPageFrequency = 0;
        /// <summary>
        /// Sets the calling thread's UI culture before InitializeComponent, so
        /// ComponentResourceManager lookups in InitializeComponent use the requested language. The
        /// culture stays changed on that thread after the form closes.
        /// </summary>
        public FormReport(string lang, string reportPath, ReportDataSource[] reportDataSources, ReportParameter[] reportParameters = null, int lineRecords = 0)
        {
            // A null or empty language leaves the thread culture as it is.
            if (!string.IsNullOrEmpty(lang))
            {
                Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(lang);
                m_LanguageCode = lang;
            }
            m_ReportPath = reportPath;
            m_ReportDatasources = reportDataSources;
            m_ReportParameters = reportParameters;
            m_LineRecords = lineRecords;
            // Runs after the fields are stored. Control creation doesn't read them, but
            // FormReport_Load does.
            InitializeComponent();
        }
        /// <summary>
        /// Sets only the language. The report path, data sources and parameters stay null, so
        /// DisplayReport has no report to load.
        /// </summary>
        public FormReport(string lang)
        {
            if (!string.IsNullOrEmpty(lang))
            {
                Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(lang);
                m_LanguageCode = lang;
            }
            InitializeComponent();
        }
        public FormReport()
        {
            InitializeComponent();
        }
        #region Status Stuff
        /// <summary>
        /// Called through BeginInvoke from FormReport_Load, so it runs on the UI thread after Load
        /// returns. It uses a one-second interval. Any failure is shown in a message box instead of
        /// being thrown.
        /// </summary>
        protected void StartStatusTimer()
        {
            try
            {
                // An existing timer is reused. A new one is created only after StopStatusTimer has
                // cleared the field or on the first call.
                if (m_TmrStatusReporter == null) m_TmrStatusReporter = new System.Timers.Timer(1000);
                m_TmrStatusReporter.Elapsed += new System.Timers.ElapsedEventHandler(m_TmrStatusReporter_Elapsed);
                m_TmrStatusReporter.Start();
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("{0} {1}", "Unable to start status reporter.", ex.Message),
                    StandardMessages.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Runs about once a second on a thread-pool thread. Once more than
        /// m_RefreshingPeriodInSecs whole seconds have passed since the last message, it resets the
        /// status to "Ready." through SetStatus, which marshals to the UI thread.
        /// </summary>
        protected void m_TmrStatusReporter_Elapsed(object source, ElapsedEventArgs e)
        {
            if (m_RefreshStatus)
            {
                TimeSpan span = DateTime.Now - m_StatusTime;
                // Builds whole seconds from the hour, minute and second parts. For example, a span
                // of 0:01:07 gives 67, which exceeds 5 and resets the status. The Days part is not
                // counted.
                int sec = ((span.Hours * 60 * 60) + (span.Minutes * 60) + span.Seconds);
                if (sec > m_RefreshingPeriodInSecs)
                {
                    SetStatus("Ready.");
                }
            }
        }
        /// <summary>
        /// Also called from Dispose, so no tick reaches a disposed form through SetStatus.
        /// </summary>
        protected void StopStatusTimer()
        {
            try
            {
                if (m_TmrStatusReporter != null)
                {
                    // A new delegate instance still detaches the handler, because delegate
                    // equality compares target and method.
                    m_TmrStatusReporter.Elapsed -= new System.Timers.ElapsedEventHandler(m_TmrStatusReporter_Elapsed);
                    m_TmrStatusReporter.Stop();
                    // Clearing the field lets StartStatusTimer create a fresh timer later.
                    m_TmrStatusReporter = null;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("{0} {1}", "Unable to stop status reporter.", ex.Message),
                    StandardMessages.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Takes object so it matches ObjectParamDelegate for BeginInvoke. The value is cast to
        /// string, so callers must pass text. "Ready." in any letter case stops the countdown. Any
        /// other text restarts the five-second countdown from now.
        /// </summary>
        protected void SetStatus(object status)
        {
            if (this.InvokeRequired)
            {
                // BeginInvoke posts the call to the UI thread without waiting, so the timer thread
                // never blocks on the form.
                this.BeginInvoke(new ObjectParamDelegate(SetStatus), status);
            }
            else
            {
                // Only the UI thread gets here, so the label and both status fields are written
                // from one thread.
                statusBarText.Text = (string)status;
                if (((string)status).ToUpper().Equals("READY."))
                {
                    m_RefreshStatus = false;
                }
                else
                {
                    m_RefreshStatus = true;
                    m_StatusTime = DateTime.Now;
                }
            }
        }
        #endregion
        /// <summary>
        /// Shows the progress bar at a fixed 30, as a busy sign rather than real progress. Marshals
        /// to the UI thread like SetStatus.
        /// </summary>
        protected virtual void ShowProcessing()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new NoParamDelegate(ShowProcessing));
            }
            else
            {
                toolStripProgressBarForm.Value = 30;
                toolStripProgressBarForm.Visible = true;
            }
        }
        /// <summary>
        /// Resets the bar to 0 and hides it. Marshals to the UI thread the same way as
        /// ShowProcessing.
        /// </summary>
        protected virtual void HideProcessing()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new NoParamDelegate(HideProcessing));
            }
            else
            {
                toolStripProgressBarForm.Value = 0;
                toolStripProgressBarForm.Visible = false;
            }
        }
        /// <summary>
        /// Looks for the Logo setting's file name in the current working directory first, then in
        /// the user's My Pictures folder. If neither exists, the picture box stays empty.
        /// </summary>
        private void DisplayLogo()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new NoParamDelegate(DisplayLogo));
            }
            else
            {
                if (File.Exists($"{Directory.GetCurrentDirectory()}\\{ConfigurationManager.AppSettings["Logo"]}"))
                {
                    pictureBoxLogo.Image = Image.FromFile($"{Directory.GetCurrentDirectory()}\\{ConfigurationManager.AppSettings["Logo"]}");
                }
                else if (File.Exists($"{System.Environment.GetFolderPath(Environment.SpecialFolder.MyPictures)}\\{ConfigurationManager.AppSettings["Logo"]}"))
                {
                    pictureBoxLogo.Image = Image.FromFile($"{System.Environment.GetFolderPath(Environment.SpecialFolder.MyPictures)}\\{ConfigurationManager.AppSettings["Logo"]}");
                }
            }
        }
        /// <summary>
        /// Order matters: the header is filled and the timer start is queued before the report is
        /// built. Then RefreshReport renders again after DisplayReport's own refresh. Each render
        /// raises RenderingComplete, which is why auto-print counts first-page renders.
        /// </summary>
        private void FormReport_Load(object sender, EventArgs e)
        {
            DisplayLogo();
            labelBusinessName.Text = ConfigurationManager.AppSettings["BusinessName"];
            BeginInvoke(new NoParamDelegate(StartStatusTimer));
            DisplayReport();
            reportViewerControl.RefreshReport();
        }
        /// <summary>
        /// Builds the whole report setup on the UI thread. Any exception, including a missing or
        /// unparseable app setting, ends in the catch. The message then goes to the status bar, and
        /// the viewer gets no report or only part of the setup.
        /// </summary>
        private void DisplayReport()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new NoParamDelegate(DisplayReport));
            }
            else
            {
                try
                {
                    // Stays 0 when Paper.FooterHeight is missing or not a number. The parse
                    // failure is swallowed below. A 0 footer selects no extended-footer variant
                    // and adds no bottom-line parameters.
                    int footerHeight = 0;
                    // Only purchase, sales, barcode and token reports get explicit page settings.
                    // Every other report keeps the page setup stored in its RDLC.
                    if ((m_ReportPath.EndsWith("ReportPurchase.rdlc", StringComparison.OrdinalIgnoreCase))
                        || (m_ReportPath.EndsWith("ReportSales.rdlc", StringComparison.OrdinalIgnoreCase))
                        || (m_ReportPath.EndsWith("ReportBarcode.rdlc", StringComparison.OrdinalIgnoreCase))
                        || (m_ReportPath.EndsWith("Token.rdlc", StringComparison.OrdinalIgnoreCase))
                        || (m_ReportPath.EndsWith("Token20.rdlc", StringComparison.OrdinalIgnoreCase))
                        )
                    {
                        // Landscape and the four margins are required settings. bool.Parse or
                        // int.Parse throws when one is missing, which aborts the report through
                        // the outer catch.
                        PageSettings pageSettings = new PageSettings();
                        pageSettings.Landscape = bool.Parse(ConfigurationManager.AppSettings["PageSettings.Landscape"]);
                        pageSettings.Margins.Top = int.Parse(ConfigurationManager.AppSettings["PageSettings.Margins.Top"]);
                        pageSettings.Margins.Bottom = int.Parse(ConfigurationManager.AppSettings["PageSettings.Margins.Bottom"]);
                        pageSettings.Margins.Left = int.Parse(ConfigurationManager.AppSettings["PageSettings.Margins.Left"]);
                        pageSettings.Margins.Right = int.Parse(ConfigurationManager.AppSettings["PageSettings.Margins.Right"]);
                        try
                        {
                            footerHeight = int.Parse(ConfigurationManager.AppSettings["Paper.FooterHeight"]);
                        }
                        catch { }
                        // Paper.Width of 200 or less swaps purchase and sales reports for their
                        // "20" variants. A footer of 270 or more picks the ExFooter20 variant. For
                        // example, width 200, footer 300 and "…ReportSales.rdlc" become
                        // "POSApplication.Sale.ReportSalesExFooter20.rdlc". Barcode and token
                        // reports keep their names.
                        if (int.Parse(ConfigurationManager.AppSettings["Paper.Width"]) <= 200)
                        {
                            if (m_ReportPath.EndsWith("ReportPurchase.rdlc", StringComparison.OrdinalIgnoreCase))
                            {
                                m_ReportPath = "POSApplication.Purchase.ReportPurchase20.rdlc";
                                if (footerHeight >= 270)
                                {
                                    m_ReportPath = "POSApplication.Purchase.ReportPurchaseExFooter20.rdlc";
                                }
                            }
                            else if (m_ReportPath.EndsWith("ReportSales.rdlc", StringComparison.OrdinalIgnoreCase))
                            {
                                m_ReportPath = "POSApplication.Sale.ReportSales20.rdlc";
                                if (footerHeight >= 270)
                                {
                                    m_ReportPath = "POSApplication.Sale.ReportSalesExFooter20.rdlc";
                                }
                            }
                        }
                        else
                        {
                            // On wider paper the extended-footer variant starts at a footer of 220
                            // instead of 270.
                            if (footerHeight >= 220)
                            {
                                if (m_ReportPath.EndsWith("ReportPurchase.rdlc", StringComparison.OrdinalIgnoreCase))
                                {
                                    m_ReportPath = "POSApplication.Purchase.ReportPurchaseExFooter.rdlc";
                                }
                                else if (m_ReportPath.EndsWith("ReportSales.rdlc", StringComparison.OrdinalIgnoreCase))
                                {
                                    m_ReportPath = "POSApplication.Sale.ReportSalesExFooter.rdlc";
                                }
                            }
                        }

                        // True uses a fixed Paper.Width by Paper.Height size and a configured
                        // RawKind. False computes the height from content below.
                        if (bool.Parse(ConfigurationManager.AppSettings["PageSettings"]))
                        {
                            PaperSize customSize = new PaperSize(ConfigurationManager.AppSettings["Paper.Setting"],
                             int.Parse(ConfigurationManager.AppSettings["Paper.Width"]),
                             int.Parse(ConfigurationManager.AppSettings["Paper.Height"]));
                            customSize.RawKind = int.Parse(ConfigurationManager.AppSettings["Paper.RawKind"]);
                            pageSettings.PaperSize = customSize;
                            reportViewerControl.SetPageSettings(pageSettings);
                        }
                        else
                        {
                            // Height is header plus title plus footer. For purchase and sales
                            // variants it also adds Paper.LineHeight per line. For example, 100 +
                            // 50 + 200 + 20 × 10 lines = 550. This parse of Paper.FooterHeight has
                            // no catch, unlike the earlier one.
                            int paperHeight = int.Parse(ConfigurationManager.AppSettings["Paper.HeaderHeight"]);
                            paperHeight = paperHeight + int.Parse(ConfigurationManager.AppSettings["Paper.TitleHeight"]);
                            paperHeight = paperHeight + int.Parse(ConfigurationManager.AppSettings["Paper.FooterHeight"]);
                            if ((m_ReportPath.EndsWith("ReportPurchase.rdlc", StringComparison.OrdinalIgnoreCase))
                        || (m_ReportPath.EndsWith("ReportPurchase20.rdlc", StringComparison.OrdinalIgnoreCase))
                        || (m_ReportPath.EndsWith("ReportPurchaseExFooter.rdlc", StringComparison.OrdinalIgnoreCase))
                        || (m_ReportPath.EndsWith("ReportPurchaseExFooter20.rdlc", StringComparison.OrdinalIgnoreCase))
                        || (m_ReportPath.EndsWith("ReportSales.rdlc", StringComparison.OrdinalIgnoreCase))
                        || (m_ReportPath.EndsWith("ReportSales20.rdlc", StringComparison.OrdinalIgnoreCase))
                        || (m_ReportPath.EndsWith("ReportSalesExFooter.rdlc", StringComparison.OrdinalIgnoreCase))
                        || (m_ReportPath.EndsWith("ReportSalesExFooter20.rdlc", StringComparison.OrdinalIgnoreCase))
                        )
                            {
                                paperHeight = paperHeight + (int.Parse(ConfigurationManager.AppSettings["Paper.LineHeight"]) * m_LineRecords);
                            }
                            else if (m_ReportPath.EndsWith("ReportBarcode.rdlc", StringComparison.OrdinalIgnoreCase))
                            {
                                // Barcode reports drop the header, title and footer sum and use
                                // only BarCode.Height per label. For example, 3 labels of 100 give
                                // 300. A lineRecords of 0 gives height 0.
                                paperHeight = (int.Parse(ConfigurationManager.AppSettings["BarCode.Height"]) * m_LineRecords);
                            }
                            // Both token variants get a fixed height of 490, whatever was summed
                            // above.
                            if (m_ReportPath.EndsWith("Token.rdlc", StringComparison.OrdinalIgnoreCase))
                            {
                                paperHeight = 490;
                            }
                            else if (m_ReportPath.EndsWith("Token20.rdlc", StringComparison.OrdinalIgnoreCase))
                            {
                                paperHeight = 490;
                            }
                            PaperSize customSize = new PaperSize(ConfigurationManager.AppSettings["Paper.Setting"],
                             int.Parse(ConfigurationManager.AppSettings["Paper.Width"]),
                             paperHeight);
                            customSize.RawKind = 119;
                            pageSettings.PaperSize = customSize;
                            reportViewerControl.SetPageSettings(pageSettings);
                        }
                    }
                    // The possibly swapped resource name is set before the data sources and
                    // parameters, so they apply to that report definition.
                    reportViewerControl.LocalReport.ReportEmbeddedResource = m_ReportPath;
                    foreach (var dataSource in m_ReportDatasources)
                    {
                        reportViewerControl.LocalReport.DataSources.Add(dataSource);
                    }
                    #region ImgPath
                    // Resolves the logo path for the report image. A name found as given gets the
                    // working directory prepended only if it has no backslash. A name not found is
                    // tried under the working directory, then under My Pictures. If no file
                    // exists, the My Pictures path is still used.
                    var imgPath = ConfigurationManager.AppSettings["Logo"];
                    if (File.Exists(imgPath))
                    {
                        if (!imgPath.Contains("\\"))
                        {
                            imgPath = $"{Directory.GetCurrentDirectory()}\\{imgPath}";
                        }
                    }
                    else if (!File.Exists(imgPath))
                    {
                        imgPath = $"{Directory.GetCurrentDirectory()}\\{imgPath}";
                    }
                    if (!File.Exists(imgPath))
                    {
                        imgPath = ConfigurationManager.AppSettings["Logo"];
                        imgPath = $"{System.Environment.GetFolderPath(Environment.SpecialFolder.MyPictures, Environment.SpecialFolderOption.None)}\\{imgPath}";
                    }
                    #endregion
                    List<ReportParameter> reportParameters = new List<ReportParameter>();
                    reportParameters.Add(new ReportParameter("ReportParameterImageSource", $"file:///{new Uri(imgPath).AbsolutePath}"));
                    reportParameters.Add(new ReportParameter("ReportParameterBusinessName", ConfigurationManager.AppSettings["BusinessName"]));
                    reportParameters.Add(new ReportParameter("ReportParameterBusinessAddress", ConfigurationManager.AppSettings["Address"]));
                    reportParameters.Add(new ReportParameter("ReportParameterMobile", ConfigurationManager.AppSettings["Mobile"]));
                    // Token reports get no bottom lines. Other reports get three bottom-line
                    // parameters only when the footer is at least 220. The purchase or sales
                    // settings are chosen by whether "Purchase" appears in the resource name.
                    // Heights of 270 and above take the first branch, 220 to 269 the second, and
                    // both add the same settings.
                    if (m_ReportPath.IndexOf("Token") < 0)
                    {
                        if (footerHeight >= 270)
                        {
                            if (m_ReportPath.IndexOf("Purchase") > 0)
                            {
                                reportParameters.Add(new ReportParameter("ReportParameterBottomLine1", ConfigurationManager.AppSettings["ReportParameterBottomLinePurchase1"]));
                                reportParameters.Add(new ReportParameter("ReportParameterBottomLine2", ConfigurationManager.AppSettings["ReportParameterBottomLinePurchase2"]));
                                reportParameters.Add(new ReportParameter("ReportParameterBottomLine3", ConfigurationManager.AppSettings["ReportParameterBottomLinePurchase3"]));
                            }
                            else
                            {
                                reportParameters.Add(new ReportParameter("ReportParameterBottomLine1", ConfigurationManager.AppSettings["ReportParameterBottomLineSales1"]));
                                reportParameters.Add(new ReportParameter("ReportParameterBottomLine2", ConfigurationManager.AppSettings["ReportParameterBottomLineSales2"]));
                                reportParameters.Add(new ReportParameter("ReportParameterBottomLine3", ConfigurationManager.AppSettings["ReportParameterBottomLineSales3"]));
                            }
                        }
                        else if (footerHeight >= 220)
                        {
                            if (m_ReportPath.IndexOf("Purchase") > 0)
                            {
                                reportParameters.Add(new ReportParameter("ReportParameterBottomLine1", ConfigurationManager.AppSettings["ReportParameterBottomLinePurchase1"]));
                                reportParameters.Add(new ReportParameter("ReportParameterBottomLine2", ConfigurationManager.AppSettings["ReportParameterBottomLinePurchase2"]));
                                reportParameters.Add(new ReportParameter("ReportParameterBottomLine3", ConfigurationManager.AppSettings["ReportParameterBottomLinePurchase3"]));
                            }
                            else
                            {
                                reportParameters.Add(new ReportParameter("ReportParameterBottomLine1", ConfigurationManager.AppSettings["ReportParameterBottomLineSales1"]));
                                reportParameters.Add(new ReportParameter("ReportParameterBottomLine2", ConfigurationManager.AppSettings["ReportParameterBottomLineSales2"]));
                                reportParameters.Add(new ReportParameter("ReportParameterBottomLine3", ConfigurationManager.AppSettings["ReportParameterBottomLineSales3"]));
                            }
                        }
                    }
                    // Merges the caller's parameters over the defaults. A caller value for image,
                    // business name, address or mobile replaces the default, which is removed, and
                    // the new value goes at the end of the list. Every other name is appended.
                    if (m_ReportParameters != null)
                    {
                        for (int i = 0; i < m_ReportParameters.Length; i++)
                        {
                            if (m_ReportParameters[i].Name.Equals("ReportParameterImageSource", StringComparison.Ordinal))
                            {
                                // SingleOrDefault finds at most one default, since the list above
                                // adds each of these names once. A name the defaults don't hold is
                                // skipped.
                                var defaultParameter = reportParameters.Where(l => l.Name == "ReportParameterImageSource").SingleOrDefault();
                                if (defaultParameter != null)
                                {
                                    reportParameters.Remove(defaultParameter);
                                    reportParameters.Add(m_ReportParameters[i]);
                                }
                            }
                            else if (m_ReportParameters[i].Name.Equals("ReportParameterBusinessName", StringComparison.Ordinal))
                            {
                                var defaultParameter = reportParameters.Where(l => l.Name == "ReportParameterBusinessName").SingleOrDefault();
                                if (defaultParameter != null)
                                {
                                    reportParameters.Remove(defaultParameter);
                                    reportParameters.Add(m_ReportParameters[i]);
                                }
                            }
                            else if (m_ReportParameters[i].Name.Equals("ReportParameterBusinessAddress", StringComparison.Ordinal))
                            {
                                var defaultParameter = reportParameters.Where(l => l.Name == "ReportParameterBusinessAddress").SingleOrDefault();
                                if (defaultParameter != null)
                                {
                                    reportParameters.Remove(defaultParameter);
                                    reportParameters.Add(m_ReportParameters[i]);
                                }
                            }
                            else if (m_ReportParameters[i].Name.Equals("ReportParameterMobile", StringComparison.Ordinal))
                            {
                                var defaultParameter = reportParameters.Where(l => l.Name == "ReportParameterMobile").SingleOrDefault();
                                if (defaultParameter != null)
                                {
                                    reportParameters.Remove(defaultParameter);
                                    reportParameters.Add(m_ReportParameters[i]);
                                }
                            }
                            else
                            {
                                reportParameters.Add(m_ReportParameters[i]);
                            }
                        }
                    }
                    // Parameters must be set after the resource name and data sources.
                    // RefreshReport then starts the render that raises RenderingComplete.
                    reportViewerControl.LocalReport.SetParameters(reportParameters.ToArray());
                    reportViewerControl.LocalReport.Refresh();
                    reportViewerControl.RefreshReport();
                }
                catch (Exception ex)
                {
                    // The error text starts the status countdown, so it reverts to "Ready." after
                    // about five seconds.
                    SetStatus(ex.Message);
                }
            }
        }
        /// <summary>
        /// buttonClose is also the form's CancelButton, so Escape reaches this handler as well.
        /// </summary>
        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Raised after every render. Only the first time page 1 finishes does it act:
        /// m_FirstPageFrequency goes from 0 to 1. The print dialog opens only when the AutoPrint
        /// setting parses as true.
        /// </summary>
        private void reportViewerControl_RenderingComplete(object sender, RenderingCompleteEventArgs e)
        {
            if (reportViewerControl.CurrentPage == 1 && m_FirstPageFrequency == 0)
            {
                m_FirstPageFrequency++;
                if (bool.Parse(ConfigurationManager.AppSettings["AutoPrint"]))
                {
                    try
                    {
                        // Switches the viewer to PrintLayout or Normal display when
                        // Paper.PrinterMode holds one of those exact strings. Other values leave
                        // the mode as it is, and any error is ignored.
                        if (!string.IsNullOrEmpty(ConfigurationManager.AppSettings["Paper.PrinterMode"]))
                        {
                            if (ConfigurationManager.AppSettings["Paper.PrinterMode"].Equals("PrintLayout"))
                            {
                                reportViewerControl.SetDisplayMode(DisplayMode.PrintLayout);
                            }
                            else if (ConfigurationManager.AppSettings["Paper.PrinterMode"].Equals("Normal"))
                            {
                                reportViewerControl.SetDisplayMode(DisplayMode.Normal);
                            }
                        }
                    }
                    catch
                    {
                    }
                    try
                    {
                        // Defaults to one copy. A missing, non-numeric or out-of-range
                        // Paper.Copies value keeps 1. Copies only reach the printer when
                        // Paper.PrinterName is set.
                        short copies = 1;
                        if (!string.IsNullOrEmpty(ConfigurationManager.AppSettings["Paper.Copies"]))
                        {
                            try
                            {
                                copies = short.Parse(ConfigurationManager.AppSettings["Paper.Copies"]);
                            }
                            catch { }
                        }
                        // Without a configured printer the viewer's default print dialog opens.
                        // With one, the dialog is preset to that printer and copy count.
                        if (string.IsNullOrEmpty(ConfigurationManager.AppSettings["Paper.PrinterName"]))
                        {
                            reportViewerControl.PrintDialog();
                        }
                        else
                        {
                            reportViewerControl.PrintDialog(new PrinterSettings()
                            {
                                PrinterName = ConfigurationManager.AppSettings["Paper.PrinterName"],
                                Copies = copies
                            });
                        }
                    }
                    catch (Exception ex)
                    {
                        SetStatus(ex.Message);
                        // After a failed print, the report is re-rendered at most once per form,
                        // and that render prints again.
                        if (!m_Retried)
                        {
                            m_Retried = true;
                            m_FirstPageFrequency = 0;
                            reportViewerControl.RefreshReport();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Renders the report again. m_FirstPageFrequency is already 1, so a reset does not trigger
        /// auto-print again.
        /// </summary>
        private void buttonReset_Click(object sender, EventArgs e)
        {
            reportViewerControl.RefreshReport();
        }

        /// <summary>
        /// Prints only when the viewer reports that the current report can be printed. Otherwise
        /// the click does nothing.
        /// </summary>
        private void buttonPrint_Click(object sender, EventArgs e)
        {
            if (reportViewerControl.CurrentStatus.CanPrint)
            {
                reportViewerControl.PrintDialog();
            }
        }
    }
}
