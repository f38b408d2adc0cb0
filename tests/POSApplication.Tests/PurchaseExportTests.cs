/*
 * Covers the purchases list, its printing and editing, and the export window, all opened through
 * the main window's menus. The constructor resets the backend and then adds two purchases, a
 * credit one with a single Soap line and a "Sent back" one that is created and deleted at once.
 * That leaves one plain active purchase, one credit purchase and one returned purchase for the
 * filters to tell apart. Each instance exports to its own temporary folder, and settings are
 * changed only inside using blocks. PrintAs answers the modal report-type selector that the report
 * button opens.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using IDataAccess.Models.AdapterType;
using Microsoft.Reporting.WinForms;
using POSApplication.Controls.ParentForms;
using POSApplication.Export;
using POSApplication.Purchase;
using POSServer;
using Xunit;

namespace POSApplication.Tests
{
    /// <summary>
    /// The purchases list and the export window, opened from the main window's menu. The seed
    /// holds one purchase, "Opening stock"; a credit purchase and a returned one are added.
    /// </summary>
    public class PurchaseExportTests
    {
        /// <summary>
        /// The folder name carries a fresh GUID in "N" format, so tests never read each other's
        /// default.txt.
        /// </summary>
        private readonly string m_ExportFolder = Path.Combine(Path.GetTempPath(), "pos-export-" + Guid.NewGuid().ToString("N"));

        public PurchaseExportTests()
        {
            Backend.Reset();
            var purchases = new StockTransactionService();
            purchases.Create(new StockTransaction { RefName = "Supplier credit", Credit = true, StockPurchaseds = new List<StockPurchased> { new StockPurchased { PlaceName = "Main", ProductName = "Soap", Quantity = 5, UnitPrice = 60 } } });
            // Delete gets the purchase that Create returned; the deleted purchase is listed only
            // under the returned box, as the listing test shows.
            purchases.Delete(purchases.Create(new StockTransaction { RefName = "Sent back" }));
        }

        private static List<string> Names(DataGridView grid)
        {
            // Names are read in grid order, which lets tests compare whole lists, for example
            // Opening stock before Supplier credit.
            return grid.Rows.Cast<DataGridViewRow>().Select(r => ((StockTransaction)r.DataBoundItem).RefName).ToList();
        }

        private static void PrintAs(FormStockTransaction form, string choice)
        {
            // The click opens a modal selector that the callback handles; setting DialogResult on
            // a modal WinForms form closes it, and the report then opens with the checked choice.
            Windows.WhileModal(() => Windows.Click(form, "buttonReport"), selector =>
            {
                Reflect.Field<RadioButton>(selector, choice).Checked = true;
                selector.DialogResult = DialogResult.OK;
            });
        }

        [Fact]
        public void PurchasesListedByKeywordAndTheReturnedAndCreditBoxes()
        {
            Windows.WithWindow<FormStockTransaction>("Purchases", "Purchases List", form =>
            {
                // The empty keyword lists the two active purchases, so the returned one is left
                // out by default.
                Assert.Equal(new[] { "Opening stock", "Supplier credit" }, Names(Windows.Search(form, "dataGridViewStockTransactions", "", 2)));
                Assert.Equal(new[] { "Supplier credit" }, Names(Windows.Search(form, "dataGridViewStockTransactions", "supplier", 1)));
                Reflect.Field<CheckBox>(form, "checkBoxCredit").Checked = true;
                // With the credit box checked, only the purchase created with Credit = true is
                // left.
                Assert.Equal(new[] { "Supplier credit" }, Names(Windows.Search(form, "dataGridViewStockTransactions", "", 1)));
                Reflect.Field<CheckBox>(form, "checkBoxCredit").Checked = false;
                Reflect.Field<CheckBox>(form, "checkBoxReturned").Checked = true;
                // The credit box is cleared first, so this count reflects the returned box alone:
                // only the deleted purchase is listed.
                Assert.Equal(new[] { "Sent back" }, Names(Windows.Search(form, "dataGridViewStockTransactions", "", 1)));
                // A range from tomorrow to the day after leaves out every purchase created during
                // the test, so the search must list none.
                Reflect.Field<DateTimePicker>(form, "dateTimePickerStartTime").Value = DateTime.Today.AddDays(1);
                Reflect.Field<DateTimePicker>(form, "dateTimePickerEndTime").Value = DateTime.Today.AddDays(2);
                Windows.Search(form, "dataGridViewStockTransactions", "", 0);
            });
        }

        [Fact]
        public void PurchaseReturnedAfterConfirmationAndExported()
        {
            // AutoExport makes the return write an export record to default.txt in the temporary
            // folder; disposing the Settings object ends both settings.
            using (new Settings().Set("AutoExport", "true").Set("ExportFolder", m_ExportFolder))
                Windows.WithWindow<FormStockTransaction>("Purchases", "Purchases List", form =>
                {
                    var grid = Windows.Search(form, "dataGridViewStockTransactions", "", 2);
                    // Row 1 is Supplier credit, given the order the search above returns.
                    Windows.Select(grid, 1);
                    var asked = Windows.Answer(DialogResult.Yes, () =>
                    {
                        Windows.Click(form, "buttonDelete");
                        Windows.Select(grid, 0);
                    });
                    // Only one question is asked, so the confirmation comes before the return and
                    // nothing more asks after it.
                    Assert.Equal(new[] { "Are you sure to delete this record?" }, asked);
                    Assert.True(Ui.PumpUntil(() => Windows.Status(form).StartsWith("Export Complete.")), Windows.Status(form));
                    // Deleting a purchase marks it inactive; the record stays in the store.
                    Assert.False(Store.Items<StockTransaction>().Single(t => t.RefName == "Supplier credit").Active);
                    Assert.Contains("StockReturn\tUID=", File.ReadAllText(Path.Combine(m_ExportFolder, "default.txt")));
                    // The grid already holds only the remaining active purchase, with no new
                    // search.
                    Assert.Equal(new[] { "Opening stock" }, Names(grid));
                });
        }

        [Fact]
        public void PurchasesPagePrinted()
        {
            Windows.WithWindow<FormStockTransaction>("Purchases", "Purchases List", form =>
            {
                Windows.Search(form, "dataGridViewStockTransactions", "", 2);
                PrintAs(form, "radioButtonNormal");
                var text = Windows.ReportText(Windows.Opened<FormReport>());
                // The report text starts with the embedded report's resource name, which shows
                // which layout the normal choice picked.
                Assert.StartsWith("POSApplication.Purchase.ReportStockTransactions.rdlc", text);
                Assert.Contains("RefName=Supplier credit", text);
            });
        }

        [Fact]
        public void PurchasesPrintedWithItemsAndPayments()
        {
            Windows.WithWindow<FormStockTransaction>("Purchases", "Purchases List", form =>
            {
                Windows.Search(form, "dataGridViewStockTransactions", "", 2);
                PrintAs(form, "radioButtonDetail");
                var text = Windows.ReportText(Windows.Opened<FormReport>());
                Assert.StartsWith("POSApplication.Purchase.ReportStockTransactionsAndItems.rdlc", text);
                // The detailed layout adds the item lines: Soap comes from the credit purchase and
                // Tea 200g from the seeded purchase.
                Assert.Contains("ProductName=Soap", text);
                Assert.Contains("ProductName=Tea 200g", text);
            });
        }

        [Fact]
        public void PagingGoesOnAfterADetailedReportThatFailed()
        {
            Windows.WithWindow<FormStockTransaction>("Purchases", "Purchases List", form =>
            {
                var grid = Windows.Search(form, "dataGridViewStockTransactions", "", 2);
                // Stopping the backend makes the detailed report fail, and the status shows zero
                // records instead.
                Backend.Stop();
                try
                {
                    PrintAs(form, "radioButtonDetail");
                    Assert.True(Ui.PumpUntil(() => Windows.Status(form) == "Total Records = 0"), Windows.Status(form));
                }
                finally
                {
                    // The backend is restarted in finally, so a failed assertion still leaves it
                    // running for the steps and tests after it.
                    Backend.Start();
                }
                Reflect.Field<TextBox>(form, "textBoxKeyword").Text = "supplier";
                var sizes = Reflect.Field<ComboBox>(form, "comboBoxListSize");
                // Setting SelectedIndex in code does not raise SelectionChangeCommitted in
                // WinForms, so the handler is raised by hand to make the window reload.
                sizes.SelectedIndex = 1;
                Windows.Raise(form, "comboBoxListSize_SelectionChangeCommitted", sizes, EventArgs.Empty);
                // After the failure, the reload with keyword "supplier" must list exactly one row,
                // which shows paging still works.
                Assert.True(Ui.PumpUntil(() => grid.Rows.Count == 1), Windows.Status(form));
            });
        }

        [Fact]
        public void PurchaseEditHandsTheReferenceOn()
        {
            Windows.WithWindow<FormStockTransaction>("Purchases", "Purchases List", form =>
            {
                var grid = Windows.Search(form, "dataGridViewStockTransactions", "supplier", 1);
                ActionEventArgument action = null;
                // Edit is observed only through OnAction: it must raise Update with the selected
                // purchase's RefNumber as the argument.
                form.OnAction += (source, argument) => action = argument;
                Windows.Click(form, "buttonEdit");
                Assert.Equal(ActionType.Update, action.ActionType);
                Assert.Equal(((StockTransaction)grid.Rows[0].DataBoundItem).RefNumber, action.ActionArgument);
            });
        }

        [Fact]
        public void ExportChosenItemsForADateRange()
        {
            using (new Settings().Set("ExportFolder", m_ExportFolder))
                Windows.WithWindow<FormExport>("File", "Export", form =>
                {
                    Reflect.Field<CheckBox>(form, "checkBoxProducts").Checked = true;
                    Reflect.Field<CheckBox>(form, "checkBoxStock").Checked = true;
                    // A second click while the export runs starts none.
                    var messages = Windows.Answer(DialogResult.OK, () =>
                    {
                        // The queued click runs only when the UI thread next handles messages,
                        // after the direct click has started its export; a single success message
                        // shows the second click exported nothing.
                        form.BeginInvoke(new Action(() => Windows.Click(form, "buttonExport")));
                        Windows.Click(form, "buttonExport");
                    });
                    // Six records are the three seeded products plus three stock lines, counted
                    // below by their line prefixes.
                    Assert.Equal(new[] { "6 records exported successfully." }, messages);
                    Assert.Equal("Export Complete. 6 records were exported.", Windows.Status(form));
                    var exported = File.ReadAllLines(Path.Combine(m_ExportFolder, "default.txt"));
                    Assert.Equal(3, exported.Count(line => line.StartsWith("Product\t")));
                    Assert.Equal(3, exported.Count(line => line.StartsWith("Stock\t")));
                });
        }

        [Fact]
        public void ExportWithoutASubscriptionIsRefused()
        {
            // With the subscription setting empty, the export is refused, with the same text in
            // the message box and in the status bar.
            using (new Settings().Set("Subscription", ""))
                Windows.WithWindow<FormExport>("File", "Export", form =>
                {
                    Reflect.Field<CheckBox>(form, "checkBoxProducts").Checked = true;
                    var messages = Windows.Answer(DialogResult.OK, () => Windows.Click(form, "buttonExport"));
                    Assert.Equal(new[] { "No subscription configured for export." }, messages);
                    Assert.Equal("No subscription configured for export.", Windows.Status(form));
                });
        }

        [Fact]
        public void ExportAddressReviewedInSettingsAndWindowClosed()
        {
            Windows.WithWindow<FormExport>("File", "Export", form =>
            {
                string shown = null;
                // The settings dialog is modal; the callback reads the address it shows, enters a
                // new port and confirms with OK.
                Windows.WhileModal(() => Windows.Click(form, "buttonSettings"), settings =>
                {
                    shown = Reflect.Field<TextBox>(settings, "textBoxIPAddress").Text + ":" + Reflect.Field<TextBox>(settings, "textBoxPort").Text;
                    Reflect.Field<TextBox>(settings, "textBoxPort").Text = "9000";
                    settings.DialogResult = DialogResult.OK;
                });
                Assert.Equal("127.0.0.1:8523", shown);
                // After OK, the export window's port label shows the new port.
                Assert.Equal("9000", Reflect.Field<Label>(form, "labelPortValue").Text);
                Windows.Click(form, "buttonCancel");
                // Cancel closes the window, which leaves it disposed.
                Assert.True(Ui.PumpUntil(() => form.IsDisposed));
            });
        }
    }
}
