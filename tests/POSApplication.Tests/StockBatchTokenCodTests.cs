/*
 * Tests the stock batch list, the station token list and the COD sale list, and checks the
 * automatic export after a company is saved. The constructor resets the backend and then adds
 * fixtures for those windows: three batches, one counter station with tokens for two days, and one
 * COD sale. The counter station and its tokens are linked through a per-test Guid. Each test opens
 * its window from a main menu and works it through private fields, clicks and answered questions.
 * It then checks the store or the report text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using IDataAccess.Models;
using IDataAccess.Models.AdapterType;
using Microsoft.Reporting.WinForms;
using POSApplication.Controls.ParentForms;
using POSServer;
using Xunit;

namespace POSApplication.Tests
{
    /// <summary>
    /// The stock batch, station token and COD sale windows, and the export after a save.
    /// </summary>
    public class StockBatchTokenCodTests
    {
        /// <summary>
        /// A new Guid for every test instance. It is the seeded station's UID and the StationID of
        /// both seeded tokens, and issued tokens are checked against it.
        /// </summary>
        private readonly Guid m_Office = Guid.NewGuid();

        public StockBatchTokenCodTests()
        {
            Backend.Reset();
            // B1 has expired and has not been reported. B2 has expired and has already been
            // reported. B3 belongs to another product and runs another 30 days. The filter tests
            // count rows from these three.
            Store.Items<IDataAccess.Models.StockBatch>().AddRange(new[]
            {
                new IDataAccess.Models.StockBatch { UID = Guid.NewGuid(), BatchCode = "B1", ProductName = "Tea 200g", BatchStartDate = DateTime.Now.AddDays(-9), BatchEndDate = DateTime.Now.AddDays(-1) },
                new IDataAccess.Models.StockBatch { UID = Guid.NewGuid(), BatchCode = "B2", ProductName = "Tea 200g", BatchStartDate = DateTime.Now.AddDays(-9), BatchEndDate = DateTime.Now.AddDays(-1), BatchAlertReported = true },
                new IDataAccess.Models.StockBatch { UID = Guid.NewGuid(), BatchCode = "B3", ProductName = "Soap", BatchStartDate = DateTime.Now, BatchEndDate = DateTime.Now.AddDays(30) }
            });
            Store.Items<CounterStation>().Add(new CounterStation { UID = m_Office, Title = "Clinic", Description = "Room 1", Fee = 500 });
            // Both tokens are number 1, one today and one yesterday. A day's list should show only
            // one, and the next token today should be 2.
            Store.Items<StationToken>().AddRange(new[]
            {
                new StationToken { UID = Guid.NewGuid(), StationID = m_Office, TokenNo = 1, TokenDate = DateTime.Today.AddHours(9), Attendant = "Ali" },
                new StationToken { UID = Guid.NewGuid(), StationID = m_Office, TokenNo = 1, TokenDate = DateTime.Today.AddDays(-1).AddHours(9), Attendant = "Old" }
            });
            Store.Items<CODSale>().Add(new CODSale { UID = Guid.NewGuid(), Consignee = "Bilal", Reference = "12", Amount = 750, City = "Lahore" });
        }

        private static Func<bool> Rows(Form form, string grid, int rows)
        {
            // Returns the check instead of running it, so Ui.PumpUntil can re-evaluate the row
            // count until it matches.
            return () => Reflect.Field<DataGridView>(form, grid).Rows.Count == rows;
        }

        [Fact]
        public void StockBatchesListWithTheExpiredAndUnreportedFilters()
        {
            Windows.WithWindow<POSApplication.StockBatch.FormManageStockBatch>("Lists", "Stock Batches", form =>
            {
                // With both filters on, only B1 qualifies: it has expired and has not been
                // reported.
                Assert.True(Ui.PumpUntil(Rows(form, "dataGridViewProductBatches", 1)));
                Reflect.Field<CheckBox>(form, "checkBoxAlert").Checked = false;
                // Dropping the unreported filter adds B2, giving 2. Dropping the expired filter as
                // well adds B3, giving 3.
                Windows.Search(form, "dataGridViewProductBatches", "", 2);
                Reflect.Field<CheckBox>(form, "checkBoxExpiredStock").Checked = false;
                Windows.Search(form, "dataGridViewProductBatches", "", 3);
            });
        }

        [Fact]
        public void TwoStockBatchesAddedInOneWindow()
        {
            Windows.WithWindow<POSApplication.StockBatch.FormManageStockBatch>("Lists", "Stock Batches", form =>
            {
                Windows.Click(form, "buttonNew");
                // The same add window is used for both batches. Each pass picks a product, types a
                // code and saves it.
                var add = Windows.Opened<POSApplication.StockBatch.FormStockBatch>();
                foreach (var product in new[] { "sugar", "tea" })
                {
                    Windows.WhileModal(() => Windows.Click(add, "buttonProduct"), picker =>
                    {
                        // Each search must match exactly one product. The row-header double-click
                        // then sends that product to the batch window.
                        var grid = Windows.Search(picker, "dataGridViewProducts", product, 1);
                        Windows.Raise(picker, "DataGridViewProducts_RowHeaderMouseDoubleClick", grid, new DataGridViewCellMouseEventArgs(-1, 0, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)));
                        picker.Close();
                    });
                    Windows.Type(add, "BatchCode", "B9-" + product);
                    Windows.Click(add, "buttonSave");
                    Assert.True(Ui.PumpUntil(() => Windows.Status(add) == "Saved successfully."), Windows.Status(add));
                }
                var batch = Store.Items<IDataAccess.Models.StockBatch>().Single(b => b.BatchCode == "B9-sugar");
                // The saved batch carries the picked product's name and code, not only the typed
                // batch code.
                Assert.Equal("Sugar 1kg", batch.ProductName);
                Assert.Equal("1002", batch.ProductCode);
                Assert.Equal("Tea 200g", Store.Items<IDataAccess.Models.StockBatch>().Single(b => b.BatchCode == "B9-tea").ProductName);
            });
        }

        [Fact]
        public void StockBatchEditedDeletedAndPrinted()
        {
            Windows.WithWindow<POSApplication.StockBatch.FormManageStockBatch>("Lists", "Stock Batches", form =>
            {
                Assert.True(Ui.PumpUntil(Rows(form, "dataGridViewProductBatches", 1)));
                Windows.Click(form, "buttonReport");
                // The report lists the one visible batch, B1, and states that the expired filter
                // is on.
                Assert.Contains("BatchCode=B1", Windows.ReportText(Windows.Opened<FormReport>()));
                Assert.Contains("ReportParameterExpiredStock: Expired", Windows.ReportText(Windows.Opened<FormReport>()));

                // Edit opens the selected row, which is B1 because it is the only row.
                Windows.Click(form, "buttonEdit");
                var edit = Windows.Opened<POSApplication.StockBatch.FormStockBatch>();
                Windows.Type(edit, "BatchAlertMessage", "Sell first");
                Windows.Click(edit, "buttonSave");
                Assert.True(Ui.PumpUntil(() => Store.Items<IDataAccess.Models.StockBatch>().Single(b => b.BatchCode == "B1").BatchAlertMessage == "Sell first"));

                Reflect.Field<CheckBox>(form, "checkBoxAlert").Checked = false;
                // Without the unreported filter both expired batches are listed. Row 0 is deleted,
                // and B2 must be the one row left.
                var grid = Windows.Search(form, "dataGridViewProductBatches", "", 2);
                Windows.Select(grid, 0);
                Windows.Click(form, "buttonDelete");
                Windows.Select(grid, 1);
                Assert.True(Ui.PumpUntil(() => !Store.Items<IDataAccess.Models.StockBatch>().Any(b => b.BatchCode == "B1")));
                Assert.True(Ui.PumpUntil(() => grid.Rows.Count == 1));
                Assert.Equal("B2", ((IDataAccess.Models.StockBatch)grid.Rows[0].DataBoundItem).BatchCode);
            });
        }

        private static void PickOffice(Token.FormManageStationToken form)
        {
            var offices = Reflect.Field<ComboBox>(form, "comboBoxOffices");
            // The offices list fills after the window opens. It must hold exactly the seeded
            // station before the station is selected.
            Assert.True(Ui.PumpUntil(() => offices.Items.Count == 1), "offices " + offices.Items.Count);
            offices.SelectedIndex = 0;
        }

        [Fact]
        public void TokensOfOneOfficeForADay()
        {
            Windows.WithWindow<Token.FormManageStationToken>("Lists", "Station Tokens", form =>
            {
                PickOffice(form);
                // Only today's token is listed, although yesterday's has the same number.
                var grid = Windows.Search(form, "dataGridViewStationToken", "", 1);
                Assert.Equal("Ali", ((StationToken)grid.Rows[0].DataBoundItem).Attendant);
            });
        }

        [Theory]
        [InlineData("false")]
        [InlineData("true")]
        public void TokenIssuedAndPrinted(string orderAdvice)
        {
            // Both OrderAdvice values must issue a token and print it the same way.
            using (new Settings().Set("OrderAdvice", orderAdvice))
                Windows.WithWindow<Token.FormManageStationToken>("Lists", "Station Tokens", form =>
                {
                    PickOffice(form);
                    Windows.Click(form, "buttonNew");
                    var add = Windows.Opened<Token.FormStationToken>();
                    Windows.Type(add, "Attendant", "Sara");
                    string printed = null;
                    // The save opens the printed token as a modal report. The handler captures its
                    // text and closes it, while the outer pump waits for that text.
                    Windows.WhileModal(() =>
                    {
                        Windows.Click(add, "buttonSave");
                        Ui.PumpUntil(() => printed != null);
                    }, report => { printed = Windows.ReportText((FormReport)report); report.Close(); });
                    Assert.Contains("Attendant=Sara", printed);
                    // Today already has token 1, so the new one is numbered 2. The report takes
                    // the station title from the picked station.
                    Assert.Contains("TokenNo=2", printed);
                    Assert.Contains("StationTitle=Clinic", printed);
                    Assert.Equal(m_Office, Store.Items<StationToken>().Single(t => t.Attendant == "Sara").StationID);
                });
        }

        [Fact]
        public void TokenEditedReprintedAndDeletedAfterConfirmation()
        {
            Windows.WithWindow<Token.FormManageStationToken>("Lists", "Station Tokens", form =>
            {
                PickOffice(form);
                Windows.Search(form, "dataGridViewStationToken", "", 1);
                string printed = null;
                // The report is modal here too, so its text is captured inside the handler.
                Windows.WhileModal(() => Windows.Click(form, "buttonReport"), report => { printed = Windows.ReportText((FormReport)report); report.Close(); });
                Assert.Contains("Attendant=Ali", printed);

                Windows.Click(form, "buttonEdit");
                var edit = Windows.Opened<Token.FormStationToken>();
                Windows.Type(edit, "ContactNumber", "03001112233");
                Windows.Click(edit, "buttonSave");
                Assert.True(Ui.PumpUntil(() => Store.Items<StationToken>().Single(t => t.Attendant == "Ali").ContactNumber == "03001112233"), "edit " + Windows.Status(edit));

                // Deleting asks exactly one question. The record is removed only after the Yes.
                var asked = Windows.Answer(DialogResult.Yes, () => Windows.Click(form, "buttonDelete"));
                Assert.Equal(new[] { "Are you sure to delete this record?" }, asked);
                Assert.True(Ui.PumpUntil(() => !Store.Items<StationToken>().Any(t => t.Attendant == "Ali")), "delete " + Windows.Status(form));
            });
        }

        [Fact]
        public void CodSalesListAddEditDeleteAndPrint()
        {
            Windows.WithWindow<Sale.FormManageCOD>("Sales", "COD Sales", form =>
            {
                // The city list fills after the window opens. Choosing a city by index before that
                // would find an empty combo.
                Assert.True(Ui.PumpUntil(() => Reflect.Field<List<City>>(form, "cities").Count > 0));
                Windows.Click(form, "buttonNew");
                var add = Windows.Opened<Sale.FormCOD>();
                Windows.Type(add, "Consignee", "Hina");
                Windows.Type(add, "Amount", "1200");
                // Index 2 of the seeded cities is expected to be stored as the new record's City.
                Reflect.Field<ComboBox>(add, "comboBoxCity").SelectedIndex = 2;
                Windows.Click(add, "buttonSave");
                Assert.True(Ui.PumpUntil(() => Store.Items<CODSale>().Any(c => c.Consignee == "Hina" && c.City == "Islamabad" && c.Amount == 1200)));
                var grid = Windows.Search(form, "dataGridViewCODSale", "hina", 1);
                // The time is read back from the grid cell. The report must show the same value,
                // formatted the way DateTime.ToString formats it.
                var time = (DateTime)grid.Rows[0].Cells["cODTimeDataGridViewTextBoxColumn"].Value;
                Assert.Equal(DateTime.Today, time.Date);
                // The report click asks a question first, and it is answered Yes.
                Windows.Answer(DialogResult.Yes, () => Windows.Click(form, "buttonReport"));
                Assert.Contains("CODTimeLocal=" + time + "; Consignee=Hina", Windows.ReportText(Windows.Opened<FormReport>()));

                Windows.Search(form, "dataGridViewCODSale", "bilal", 1);

                // Edit opens the seeded record found by the search, which is the only row.
                Windows.Click(form, "buttonEdit");
                var edit = Windows.Opened<Sale.FormCOD>();
                Windows.Type(edit, "Remarks", "Fragile");
                Reflect.Field<ComboBox>(edit, "comboBoxCity").SelectedIndex = 0;
                Windows.Click(edit, "buttonSave");
                Assert.True(Ui.PumpUntil(() => Store.Items<CODSale>().Single(c => c.Consignee == "Bilal").Remarks == "Fragile"));

                Windows.Answer(DialogResult.Yes, () => Windows.Click(form, "buttonDelete"));
                Assert.True(Ui.PumpUntil(() => !Store.Items<CODSale>().Any(c => c.Consignee == "Bilal")));
            });
        }

        [Fact]
        public void CodSaleTakesTheCityOfItsOwnEditor()
        {
            Windows.WithWindow<Sale.FormManageCOD>("Sales", "COD Sales", form =>
            {
                Assert.True(Ui.PumpUntil(() => Reflect.Field<List<City>>(form, "cities").Count > 0));
                Windows.Click(form, "buttonNew");
                var add = Windows.Opened<Sale.FormCOD>();
                Windows.Type(add, "Consignee", "Hina");
                // The add window's city is picked before an edit window opens, so two editors are
                // visible at once. The later save must still use the add window's own choice.
                Reflect.Field<ComboBox>(add, "comboBoxCity").SelectedIndex = 2;
                Windows.Search(form, "dataGridViewCODSale", "bilal", 1);
                Windows.Click(form, "buttonEdit");
                Assert.True(Ui.PumpUntil(() => Application.OpenForms.OfType<Sale.FormCOD>().Count(f => f.Visible) == 2));
                Windows.Click(add, "buttonSave");
                Assert.True(Ui.PumpUntil(() => Store.Items<CODSale>().Any(c => c.Consignee == "Hina")));
                Assert.Equal("Islamabad", Store.Items<CODSale>().Single(c => c.Consignee == "Hina").City);
            });
        }

        [Fact]
        public void CodSaleSavedBeforeAnyCityIsListed()
        {
            // With no cities, the combo has nothing to select. The record must still save, with a
            // null City.
            Store.Items<City>().Clear();
            Windows.WithWindow<Sale.FormManageCOD>("Sales", "COD Sales", form =>
            {
                Windows.Click(form, "buttonNew");
                var add = Windows.Opened<Sale.FormCOD>();
                Windows.Type(add, "Consignee", "Hina");
                Windows.Click(add, "buttonSave");
                Assert.True(Ui.PumpUntil(() => Store.Items<CODSale>().Any(c => c.Consignee == "Hina")), Windows.Status(form));
                Assert.Null(Store.Items<CODSale>().Single(c => c.Consignee == "Hina").City);
            });
        }

        [Fact]
        public void NewCompanyIsExportedWhenAutoExportIsOn()
        {
            string folder = Path.Combine(Path.GetTempPath(), "pos-export-" + Guid.NewGuid().ToString("N"));
            using (new Settings().Set("AutoExport", "true").Set("ExportFolder", folder))
                Windows.WithWindow<List.Company.FormManageCompanies>("Lists", "Companies", form =>
                {
                    Assert.True(Ui.PumpUntil(() => Reflect.Field<List<City>>(form, "cities").Count > 0));
                    Windows.Click(form, "buttonNew");
                    var add = Windows.Opened<List.Company.FormCompany>();
                    Windows.Type(add, "LegalName", "Export Co");
                    Reflect.Field<ComboBox>(add, "comboBoxCity").SelectedIndex = 0;
                    Windows.Click(add, "buttonSave");
                    // The status reports the export once it finishes: one record. The export file
                    // holds the new company's legal name.
                    Assert.True(Ui.PumpUntil(() => Windows.Status(form).StartsWith("Export Complete.")), Windows.Status(form));
                    Assert.Equal("Export Complete. 1 records were exported.", Windows.Status(form));
                    Assert.Contains("LegalName=Export Co", File.ReadAllText(Path.Combine(folder, "default.txt")));
                });
        }
    }
}
