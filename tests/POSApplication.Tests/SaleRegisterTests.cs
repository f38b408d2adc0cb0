/*
 * Drives the quick sales register and the sales list through their private controls, checking each
 * saved SalesTransaction in the store. WithRegister waits until the register's company binding
 * holds a loaded company before the test acts. Scan types the quantity and then the code, as the
 * cashier does, and waits for the name box to show the available stock. TypePaidAmount enters an
 * amount in the total box. On the list side, SeedSales creates numbered walk-in sales through the
 * service, and PrintAs prints one report choice and closes it, so the next call finds only its own
 * report window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using IDataAccess.Models.AdapterType;
using POSApplication.Controls.ParentForms;
using POSApplication.Sale;
using POSServer;
using Xunit;

namespace POSApplication.Tests
{
    /// <summary>
    /// The quick register and the sales list, opened from the main window's Sales menu, on the
    /// seeded products (Tea 250, Sugar 150, with opening stock).
    /// </summary>
    public class SaleRegisterTests
    {
        public SaleRegisterTests()
        {
            Backend.Reset();
        }

        private static void WithRegister(Action<FormSaleRegister> job)
        {
            Windows.WithWindow<FormSaleRegister>("Sales", "Sales Register", form =>
            {
                // The current company must be a Company with a non-empty UID, which keeps sales
                // from being saved before the default customer has loaded.
                Assert.True(Ui.PumpUntil(() => Reflect.Field<BindingSource>(form, "bindingSourceCompany").Current is Company cash && cash.UID != Guid.Empty));
                job(form);
            });
        }

        private static DataGridView Lines(Form form)
        {
            return Reflect.Field<DataGridView>(form, "dataGridViewSaleItems");
        }

        /// <summary>
        /// Scans a code with the quantity typed first, as the cashier does.
        /// </summary>
        private static void Scan(FormSaleRegister form, string code, string quantity)
        {
            // The quantity goes in before the code, because the Enter on the code box uses
            // whatever quantity is typed then.
            Reflect.Field<TextBox>(form, "textBoxQuantity").Text = quantity;
            // The name box is cleared so the wait below passes only on text from this scan, not
            // the one before.
            Reflect.Field<TextBox>(form, "textBoxProductName").Text = "";
            var box = Reflect.Field<TextBox>(form, "textBoxProductCode");
            box.Text = code;
            Windows.Raise(form, "textBoxProductCode_KeyUp", box, new KeyEventArgs(Keys.Enter));
            Assert.True(Ui.PumpUntil(() => Reflect.Field<TextBox>(form, "textBoxProductName").Text.Contains("Available Quantity")));
        }

        private static SalesTransaction Saved()
        {
            Assert.True(Ui.PumpUntil(() => Store.Items<SalesTransaction>().Any()));
            // Single also fails if more than one sale was saved.
            return Store.Items<SalesTransaction>().Single();
        }

        private static void TypePaidAmount(FormSaleRegister form, string amount)
        {
            var total = Reflect.Field<TextBox>(form, "textBoxTotalSalesPrice");
            // The double-click is raised before typing and Enter is sent after it, so the amount
            // is entered as the cashier would enter it.
            Windows.Raise(form, "textBoxTotalSalesPrice_DoubleClick", total, EventArgs.Empty);
            total.Text = amount;
            Windows.Raise(form, "textBoxTotalSalesPrice_KeyUp", total, new KeyEventArgs(Keys.Enter));
        }

        [Fact]
        public void QuickCashSaleSaved()
        {
            WithRegister(form =>
            {
                Scan(form, "1001", "2");
                Scan(form, "1002", "1");
                Assert.Equal(2, Lines(form).Rows.Count);
                Windows.Click(form, "buttonSave");
                var sale = Saved();
                Assert.Equal(new[] { "1001", "1002" }, sale.StockSolds.Select(l => l.ProductCode));
                // 2 × 250 for Tea plus 1 × 150 for Sugar gives 650; with no paid amount typed, the
                // payment equals the total.
                Assert.Equal(650, sale.TotalSales);
                Assert.Equal(650, sale.TotalPayments);
                Assert.False(sale.Credit);
                Assert.Equal("Cash", sale.LegalName);
                Assert.True(Ui.PumpUntil(() => Windows.Status(form) == "Saved successfully."));
                // After a save, the Save button stays disabled, so the same sale cannot be saved
                // twice.
                Assert.False(Reflect.Field<Button>(form, "buttonSave").Enabled);
            });
        }

        [Fact]
        public void SalePaidInFullThroughThePaidAmountSaved()
        {
            WithRegister(form =>
            {
                Scan(form, "1001", "2");
                TypePaidAmount(form, "500");
                Windows.Click(form, "buttonSave");
                var sale = Saved();
                // 2 × 250 = 500, paid in full, so the sale is not credit.
                Assert.Equal(500, sale.TotalPayments);
                Assert.False(sale.Credit);
            });
        }

        [Fact]
        public void QuantityAboveTheStockIsRefused()
        {
            // With the available-quantity check on, a quantity of 5000 adds no line; saving then
            // shows a message, answered OK, and stores no sale.
            using (new Settings().Set("IgnoreAvailableQuantity", "false"))
            {
                WithRegister(form =>
                {
                    Scan(form, "1001", "5000");
                    Assert.Equal(0, Lines(form).Rows.Count);
                    Windows.Answer(DialogResult.OK, () => Windows.Click(form, "buttonSave"));
                    Assert.Empty(Store.Items<SalesTransaction>());
                });
            }
        }

        [Fact]
        public void PartPaymentSavedAsACreditSaleToAChosenCustomer()
        {
            Store.Items<Company>().Add(new Company { UID = Guid.NewGuid(), LegalName = "Zia Stores", Cell = "03119876543", City = "Multan" });
            // A discount the cashier did not apply does not make a short payment whole.
            Store.Items<Product>().Single(p => p.Code == "1001").Discount = 10;
            WithRegister(form =>
            {
                Scan(form, "1001", "2");
                // 490 is short of the undiscounted 2 × 250 = 500, so saving makes a credit sale
                // and opens the customer picker.
                TypePaidAmount(form, "490");
                Windows.WhileModal(() => Windows.Click(form, "buttonSave"), picker =>
                {
                    var grid = Windows.Search(picker, "dataGridViewCompany", "Zia", 1);
                    // Double-clicking the row header of the one match picks the company added
                    // above; the picker is then closed by hand.
                    Windows.Raise(picker, "DataGridViewCompany_RowHeaderMouseDoubleClick", grid, new DataGridViewCellMouseEventArgs(-1, 0, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)));
                    picker.Close();
                });
                var sale = Saved();
                Assert.True(sale.Credit);
                Assert.Equal("Zia Stores", sale.LegalName);
                // A credit sale takes the customer's legal name, and RefName takes the company's
                // Cell.
                Assert.Equal("03119876543", sale.RefName);
                Assert.Equal(490, sale.TotalPayments);
            });
        }

        [Fact]
        public void ProductDiscountAppliedAndRemoved()
        {
            Store.Items<Product>().Single(p => p.Code == "1001").Discount = 10;
            WithRegister(form =>
            {
                Scan(form, "1001", "2");
                var total = Reflect.Field<TextBox>(form, "textBoxTotalSalesPrice");
                var discount = Reflect.Field<Label>(form, "labelDiscountTotal");
                Windows.Click(form, "buttonDiscount");
                // A discount of 10 on each of the 2 units gives 20, and the total drops from 500
                // to 480.
                Assert.Equal("DISC. 20", discount.Text);
                Assert.Contains("480", total.Text);
                Windows.Click(form, "buttonDiscount");
                // A second click removes the discount, taking the total back to 500.
                Assert.Equal("DISC. 0", discount.Text);
                Assert.Contains("500", total.Text);
                Windows.Click(form, "buttonDiscount");
                Windows.Click(form, "buttonSave");
                // A third click applies the discount again, so the saved sale carries the 20.
                Assert.Equal(20, Saved().DiscountAmount);
            });
        }

        [Fact]
        public void SaleLookedUpByNumberPrintedAndANewCashSaleStartedThenClosed()
        {
            // The sale is created through the service so it has a RefNumber to look up; 3 × 150
            // gives the 450 paid.
            var sale = new SalesTransactionService().Create(new SalesTransaction
            {
                RefName = "Cash", LegalName = "Cash",
                StockSolds = new List<StockSold> { new StockSold { ProductCode = "1002", ProductName = "Sugar 1kg", Quantity = 3, SalesPrice = 150, UnitPrice = 150 } },
                SalesPayments = new List<SalesPayment> { new SalesPayment { Amount = 450, Note = "Cash" } }
            });
            WithRegister(form =>
            {
                var name = Reflect.Field<TextBox>(form, "textBoxProductName");
                Windows.Raise(form, "textBoxProductName_DoubleClick", name, EventArgs.Empty);
                name.Text = sale.RefNumber.ToString();
                // Entering the sale's number in the name box and pressing Enter loads that sale's
                // single line.
                Windows.Raise(form, "textBoxProductName_KeyUp", name, new KeyEventArgs(Keys.Enter));
                Assert.True(Ui.PumpUntil(() => Lines(form).Rows.Count == 1), Windows.Status(form));

                Windows.Click(form, "buttonPrint");
                var text = Windows.ReportText(Windows.Opened<FormReport>());
                Assert.Contains("ReportParameterReportName: Sales Receipt", text);
                Assert.Contains("ProductName=Sugar 1kg", text);
                // The receipt window is closed so later lookups of open reports do not find it.
                Windows.Opened<FormReport>().Close();

                // Starting a new cash sale asks a question first; answered Yes, it clears the
                // lines and enables Save again.
                var asked = Windows.Answer(DialogResult.Yes, () => Windows.Click(form, "buttonNewCash1"));
                Assert.NotEmpty(asked);
                Assert.Equal(0, Lines(form).Rows.Count);
                Assert.True(Reflect.Field<Button>(form, "buttonSave").Enabled);

                Windows.Click(form, "buttonClose");
                // Closing may either dispose the register or only hide it, and both pass.
                Assert.True(form.IsDisposed || !form.Visible);
            });
        }

        private static void WithSalesList(Action<FormSalesTransaction> job)
        {
            Windows.WithWindow<FormSalesTransaction>("Sales", "Sales List", job);
        }

        private static List<string> Names(DataGridView grid)
        {
            return grid.Rows.Cast<DataGridViewRow>().Select(r => ((SalesTransaction)r.DataBoundItem).RefName).ToList();
        }

        private static void SeedSales(int count)
        {
            var sales = new SalesTransactionService();
            // Only sale 2 is credit, so the credit box leaves Walk-in 2 alone.
            for (int i = 1; i <= count; i++)
                sales.Create(new SalesTransaction
                {
                    RefName = "Walk-in " + i, Credit = i == 2,
                    StockSolds = new List<StockSold> { new StockSold { ProductCode = "1001", ProductName = "Tea 200g", Quantity = 1, SalesPrice = 250, UnitPrice = 250 } },
                    SalesPayments = new List<SalesPayment> { new SalesPayment { Amount = 250, Note = "Cash" } }
                });
        }

        [Fact]
        public void SalesListedByKeywordTheCreditBoxAndPage()
        {
            SeedSales(12);
            WithSalesList(form =>
            {
                var grid = Windows.Search(form, "dataGridViewSalesTransactions", "walk-in", 10);
                // 12 sales at 10 per page give two page entries, and the second page lists the
                // remaining 2.
                Assert.Equal(2, Reflect.Field<ComboBox>(form, "comboBoxListNumber").Items.Count);
                Reflect.Field<ComboBox>(form, "comboBoxListNumber").SelectedIndex = 1;
                Assert.True(Ui.PumpUntil(() => grid.Rows.Count == 2));
                Reflect.Field<CheckBox>(form, "checkBoxCredit").Checked = true;
                // The credit box is applied to the same keyword search, narrowing it to one row.
                Windows.Search(form, "dataGridViewSalesTransactions", "walk-in", 1);
                Assert.Equal(new[] { "Walk-in 2" }, Names(grid));
            });
        }

        [Fact]
        public void SaleCancelledFromTheListIsListedUnderReturned()
        {
            SeedSales(2);
            WithSalesList(form =>
            {
                var grid = Windows.Search(form, "dataGridViewSalesTransactions", "Walk-in 1", 1);
                // Deleting asks once; answered Yes, the sale is marked inactive rather than
                // removed.
                var asked = Windows.Answer(DialogResult.Yes, () => Windows.Click(form, "buttonDelete"));
                Assert.Equal("Are you sure to delete this record?", asked.Single());
                Assert.True(Ui.PumpUntil(() => !Store.Items<SalesTransaction>().Single(s => s.RefName == "Walk-in 1").Active));
                Windows.Search(form, "dataGridViewSalesTransactions", "walk-in", 1);
                // Once cancelled, Walk-in 1 drops out of the normal list and appears only with the
                // returned box checked.
                Assert.Equal(new[] { "Walk-in 2" }, Names(grid));
                Reflect.Field<CheckBox>(form, "checkBoxReturned").Checked = true;
                Windows.Search(form, "dataGridViewSalesTransactions", "walk-in", 1);
                Assert.Equal(new[] { "Walk-in 1" }, Names(grid));
            });
        }

        private static string PrintAs(FormSalesTransaction form, string choice)
        {
            Windows.WhileModal(() => Windows.Click(form, "buttonReport"), selector =>
            {
                Reflect.Field<RadioButton>(selector, choice).Checked = true;
                selector.DialogResult = DialogResult.OK;
            });
            var report = Windows.Opened<FormReport>();
            var text = Windows.ReportText(report);
            // The report is closed after its text is read, so the next PrintAs finds its own
            // window.
            report.Close();
            return text;
        }

        [Fact]
        public void SalesPagePrintedAndTheDetailedReportWithItemsAndPayments()
        {
            SeedSales(2);
            WithSalesList(form =>
            {
                Windows.Search(form, "dataGridViewSalesTransactions", "walk-in", 2);
                var page = PrintAs(form, "radioButtonNormal");
                Assert.Contains("RefName=Walk-in 1", page);
                Assert.Contains("RefName=Walk-in 2", page);
                var detail = PrintAs(form, "radioButtonDetail");
                Assert.Contains("Tea 200g", detail);
                // The detailed report includes each sale's item and its 250 cash payment.
                Assert.Contains("PaymentAmount=250", detail);
            });
        }
    }
}
