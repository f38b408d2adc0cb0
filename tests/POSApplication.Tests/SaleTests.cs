/*
 * Drives the sale form through the main window's Sales menu, the same way a user would, and checks
 * what the store holds afterwards. Private fields and handlers are reached through Reflect and
 * Windows, and asynchronous work is awaited with Ui.PumpUntil. The helpers must be called in a
 * fixed order: WithSale opens the form, Buyer and AddLine fill it, Pay adds money, and Save or
 * Open persist or reload a sale. Save and Open both assume the store holds only what the test
 * itself put there. The constructor's reset is what guarantees that.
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
    /// The sale form, opened from the main window's Sales menu, on the seeded products (Tea 250,
    /// Sugar 150, with opening stock) and the seeded places.
    /// </summary>
    public class SaleTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test starts from the freshly seeded
        /// products, places and companies. Without the reset, sale numbers and Store counts would
        /// carry over from earlier tests.
        /// </summary>
        public SaleTests()
        {
            Backend.Reset();
        }

        /// <summary>
        /// Opens the form through the "Sales" &gt; "New Sale" menu and runs the job inside it. The
        /// window is closed when the job ends.
        /// </summary>
        private static void WithSale(Action<FormSale> job)
        {
            Windows.WithWindow<FormSale>("Sales", "New Sale", form =>
            {
                // The place list fills after the form is shown, so waiting for its first item
                // keeps jobs from adding lines before a place can be taken.
                Assert.True(Ui.PumpUntil(() => Reflect.Field<ComboBox>(form, "comboBoxPlace").Items.Count > 0));
                job(form);
            });
        }

        private static DataGridView Lines(Form form)
        {
            return Reflect.Field<DataGridView>(form, "dataGridViewLineItems");
        }

        /// <summary>
        /// Looks the code up in the keyword box and adds the product with the quantity.
        /// </summary>
        private static void AddLine(FormSale form, string code, string quantity)
        {
            // The row count is taken first, so the final wait looks for exactly one new row. A
            // failed or merged add then shows up as a timeout, not as a pass.
            int rows = Lines(form).Rows.Count;
            var keyword = Reflect.Field<TextBox>(form, "textBoxKeyword");
            keyword.Text = code;
            // Return in the keyword box runs the lookup. Showing the code in the product code box
            // is the sign that the lookup found the product.
            Windows.Raise(form, "textBoxKeyword_KeyUp", keyword, new KeyEventArgs(Keys.Return));
            Assert.True(Ui.PumpUntil(() => Reflect.Field<TextBox>(form, "textBoxProductCode").Text == code), Windows.Status(form));
            // The quantity is set directly rather than typed, so no key handlers of that box run.
            Reflect.Field<TextBox>(form, "textBoxQuantity").Text = quantity;
            Windows.Click(form, "buttonAddLineItem");
            // The form's status text is the failure message, so a refused line reports the form's
            // own reason.
            Assert.True(Ui.PumpUntil(() => Lines(form).Rows.Count == rows + 1), Windows.Status(form));
        }

        private static void Buyer(FormSale form, string name)
        {
            // Loads the named company. The cell number box leaves its prompt text once a company
            // is loaded, and that is what the wait checks.
            Windows.Type(form, "textBoxCompany", name);
            Windows.Click(form, "buttonGetCompany");
            Assert.True(Ui.PumpUntil(() => Reflect.Field<TextBox>(form, "textBoxCellNumber").Text != "ID or Phone"), Windows.Status(form));
        }

        private static void Pay(FormSale form, string amount)
        {
            // Returns as soon as the click is handled. Callers that expect a question wrap the
            // call in Windows.Answer.
            Reflect.Field<TextBox>(form, "textBoxPayment").Text = amount;
            Windows.Click(form, "buttonAddPayment");
        }

        private static SalesTransaction Save(FormSale form)
        {
            // Every question shown during the save is answered Yes, and the texts are collected
            // for the failure message.
            var asked = Windows.Answer(DialogResult.Yes, () => Windows.Click(form, "buttonSave"));
            Assert.True(Ui.PumpUntil(() => Store.Items<SalesTransaction>().Any()), string.Join(" | ", asked) + " | " + Windows.Status(form));
            // Single throws if more than one sale is stored, so Save fits only tests that had no
            // stored sale before.
            return Store.Items<SalesTransaction>().Single();
        }

        [Fact]
        public void SaleOfTwoProductsRungUpAndSaved()
        {
            WithSale(form =>
            {
                // Cash buyer, two Tea at 250 and one Sugar at 150: 2 × 250 + 150 = 650. A payment
                // of exactly 650 leaves nothing on credit.
                Buyer(form, "Cash");
                AddLine(form, "1001", "2");
                AddLine(form, "1002", "1");
                Pay(form, "650");
                var sale = Save(form);
                Assert.Equal(new[] { "Tea 200g", "Sugar 1kg" }, sale.StockSolds.Select(l => l.ProductName));
                Assert.Equal(650, sale.TotalSales);
                Assert.Equal(650, sale.TotalPayments);
                Assert.False(sale.Credit);
                // The form shows the new sale's number. It is 1 because the reset leaves no
                // earlier sale.
                Assert.True(Ui.PumpUntil(() => Reflect.Field<TextBox>(form, "textBoxRefNumber").Text == "1"), Windows.Status(form));
            });
        }

        [Fact]
        public void RemovedLineLeavesTheTotalAndTheSavedSale()
        {
            WithSale(form =>
            {
                Buyer(form, "Cash");
                AddLine(form, "1001", "2");
                AddLine(form, "1002", "1");
                var lines = Lines(form);
                // Clicks the second-to-last column of row 1, the Sugar line. Only Tea at 2 × 250 =
                // 500 should remain in the grid, in the total and in the saved sale.
                Windows.Raise(form, "dataGridViewLineItems_CellContentClick", lines, new DataGridViewCellEventArgs(lines.Columns.Count - 2, 1));
                Assert.True(Ui.PumpUntil(() => lines.Rows.Count == 1));
                Pay(form, "500");
                var sale = Save(form);
                Assert.Equal(new[] { "Tea 200g" }, sale.StockSolds.Select(l => l.ProductName));
                Assert.Equal(500, sale.TotalSales);
            });
        }

        [Fact]
        public void SavedSaleShowsItsInvoicingFieldsBesideItsStatus()
        {
            // The two invoicing settings hold only inside this using block, which spans the whole
            // window.
            using (new Settings().Set("FBRActive", "true").Set("FBRIntegrationCode", "POS-778"))
                WithSale(form =>
                {
                    Buyer(form, "Cash");
                    AddLine(form, "1001", "2");
                    Pay(form, "500");
                    Save(form);
                    var main = (FormApplication)form.MdiParent;
                    // The main window's status bar reports the saved sale's number, buyer and
                    // amount.
                    Assert.True(Ui.PumpUntil(() => Reflect.Field<ToolStripStatusLabel>(main, "toolStripStatusLabelMain").Text == "1 Cash: 500.00"));
                    Assert.Equal("FBR POS-778: New Cash", Reflect.Field<ToolStripStatusLabel>(main, "toolStripStatusLabelFBR").Text);
                });
        }

        /// <summary>
        /// A saved sale of two Tea, paid in cash.
        /// </summary>
        private static SalesTransaction Stored()
        {
            // Writes a sale through the service without the form: two Tea at 250, paid 500 in
            // cash, one line. Tests that need an existing sale to open use it.
            var tea = Store.Items<Product>().Single(p => p.Code == "1001");
            return new SalesTransactionService().Create(new SalesTransaction
            {
                Company = Store.Items<Company>().Single(c => c.LegalName == "Cash"),
                StockSolds = new List<StockSold> { new StockSold { ProductID = tea.UID, ProductName = "Tea 200g", InventoryCode = "1001", PlaceName = "Main", Quantity = 2, SalesPrice = 250, UnitPrice = 200 } },
                SalesPayments = new List<SalesPayment> { new SalesPayment { Amount = 500, Note = "Cash" } }
            });
        }

        private static void Open(FormSale form, long number)
        {
            var box = Reflect.Field<TextBox>(form, "textBoxRefNumber");
            // The double-click comes first and the number is entered after it. Return then loads
            // the sale.
            Windows.Raise(form, "textBoxRefNumber_DoubleClick", box, EventArgs.Empty);
            box.Text = number.ToString();
            Windows.Raise(form, "textBoxRefNumber_KeyUp", box, new KeyEventArgs(Keys.Return));
            // Waits for all three signs of a loaded Stored() sale: one line, an enabled return
            // button and the Cash buyer.
            Assert.True(Ui.PumpUntil(() => Lines(form).Rows.Count == 1 && Reflect.Field<Button>(form, "buttonReturn").Enabled && Reflect.Field<TextBox>(form, "textBoxCompany").Text == "Cash"), Windows.Status(form));
        }

        [Fact]
        public void LinesAddedFromThePickerAndTheStockTree()
        {
            WithSale(form =>
            {
                bool picked = false;
                // The click opens the picker modally. WhileModal handles it, and the outer pump
                // waits for the flag so the click does not return before the pick is done.
                Windows.WhileModal(() => { Windows.Click(form, "buttonSearch"); Ui.PumpUntil(() => picked); }, picker =>
                {
                    var products = Windows.Search(picker, "dataGridViewProducts", "sugar", 1);
                    // A row-header double-click on row 0, the only row matching "sugar", sends
                    // that product back to the sale form.
                    Windows.Raise(picker, "DataGridViewProducts_RowHeaderMouseDoubleClick", products, new DataGridViewCellMouseEventArgs(-1, 0, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)));
                    picker.Close();
                    picked = true;
                });
                // The pick only fills the entry fields. No line exists until the add button is
                // clicked.
                Assert.Equal("1002", Reflect.Field<TextBox>(form, "textBoxProductCode").Text);
                Windows.Click(form, "buttonAddLineItem");

                var main = (FormApplication)form.MdiParent;
                var keyword = Reflect.Field<TextBox>(main, "textBoxStockKeyword");
                var tree = Reflect.Field<TreeView>(main, "treeViewStock");
                keyword.Text = "tea";
                Windows.Raise(main, "textBoxStockKeyword_KeyUp", keyword, new KeyEventArgs(Keys.Return));
                Assert.True(Ui.PumpUntil(() => tree.Nodes.Count == 1));
                // Picking the tree node in the main window fills the open sale form's entry
                // fields. That is the second way a product reaches a line.
                Windows.Raise(main, "PickStockNode", tree.Nodes[0]);
                Assert.True(Ui.PumpUntil(() => Reflect.Field<TextBox>(form, "textBoxProductCode").Text == "1001"));
                Windows.Click(form, "buttonAddLineItem");
                // The lines are expected in the order they were added: Sugar from the picker, then
                // Tea from the tree.
                Assert.Equal(new[] { "Sugar 1kg", "Tea 200g" }, Lines(form).Rows.Cast<DataGridViewRow>().Select(r => ((StockSold)r.DataBoundItem).ProductName));
            });
        }

        [Fact]
        public void LineTotalsCarryTheTaxesTheDiscountAndTheOpenPack()
        {
            var tea = Store.Items<Product>().Single(p => p.Code == "1001");
            // The seeded product object is changed in place before the form opens, so the form
            // reads these values when it looks up Tea.
            tea.SalesPrice = 100; tea.SalesTaxRate = 17; tea.FurtherTax = 2; tea.IncomeTaxRate = 1; tea.Discount = 5;
            WithSale(form =>
            {
                AddLine(form, "1001", "2");
                Reflect.Field<TextBox>(form, "textBoxQuantityOpenPack").Text = "3";
                Reflect.Field<TextBox>(form, "textBoxQuantityPackTotal").Text = "12";
                AddLine(form, "1001", "1");
                // The assertions fit 2 units at price 100. Sales tax is 17 (17% of 100), and the
                // total is 2 × (100 + 17 + 2) = 238. Income tax is 1% of 119 = 1.19, and the
                // discount is 2 × 5 = 10.
                var whole = (StockSold)Lines(form).Rows[0].DataBoundItem;
                Assert.Equal(17, whole.SalesTax);
                Assert.Equal(238, whole.Total);
                Assert.Equal(1.19m, whole.IncomeTax);
                Assert.Equal(10, whole.TotalDiscount);
                var open = (StockSold)Lines(form).Rows[1].DataBoundItem;
                Assert.Equal(3, open.OpenQuantity);
                Assert.Equal(12, open.PackQuantity);
                // The open-pack line sells 3 of a pack of 12, so its total is 119 × 3 / 12 =
                // 29.75.
                Assert.Equal(29.75m, open.Total);
            });
        }

        [Theory]
        [InlineData("")]
        [InlineData("0")]
        public void EmptyOrZeroQuantityIsRefused(string quantity)
        {
            WithSale(form =>
            {
                var keyword = Reflect.Field<TextBox>(form, "textBoxKeyword");
                keyword.Text = "1001";
                Windows.Raise(form, "textBoxKeyword_KeyUp", keyword, new KeyEventArgs(Keys.Return));
                Assert.True(Ui.PumpUntil(() => Reflect.Field<TextBox>(form, "textBoxProductCode").Text == "1001"));
                Reflect.Field<TextBox>(form, "textBoxQuantity").Text = quantity;
                // Both an empty quantity and zero are expected to bring up the same refusal
                // message, and no line is added.
                var asked = Windows.Answer(DialogResult.OK, () => Windows.Click(form, "buttonAddLineItem"));
                Assert.Contains("Product details are incorrect. Make sure to select office, input quantity, price, commission and income tax values.", asked);
                Assert.Equal(0, Lines(form).Rows.Count);
            });
        }

        [Fact]
        public void CreditForTheCashBuyerIsWarned()
        {
            WithSale(form =>
            {
                // The cash button sets the cash buyer without a lookup. Paying 100 against a 500
                // line would leave a balance, so the form warns and ticks credit.
                Windows.Click(form, "buttonCash");
                AddLine(form, "1001", "2");
                var asked = Windows.Answer(DialogResult.OK, () => Pay(form, "100"));
                Assert.Contains("You must select a credit company account instead of \"cash\".", asked);
                Assert.True(Reflect.Field<CheckBox>(form, "checkBoxCredit").Checked);
            });
        }

        [Fact]
        public void ProductCreatedOnTheFlyWhileSelling()
        {
            WithSale(form =>
            {
                Windows.Type(form, "textBoxName", "Rice 5kg");
                Windows.Type(form, "textBoxProductCode", "2001");
                Windows.Type(form, "textBoxPrice", "900");
                // A commission that is not a number is expected to block the add. The product must
                // not be created either, so a half-filled product never reaches the store.
                Reflect.Field<TextBox>(form, "textBoxCommission").Text = "ten";
                Reflect.Field<TextBox>(form, "textBoxQuantity").Text = "1";
                Windows.Answer(DialogResult.OK, () => Windows.Click(form, "buttonAddLineItem"));
                Assert.Equal(0, Lines(form).Rows.Count);
                Assert.DoesNotContain(Store.Items<Product>(), p => p.Code == "2001");
                // Once a valid commission is given, adding the line also stores the new product.
                // The line then points at that new product's UID.
                Windows.Type(form, "textBoxCommission", "0");
                Reflect.Field<TextBox>(form, "textBoxQuantity").Text = "1";
                Windows.Click(form, "buttonAddLineItem");
                var rice = Store.Items<Product>().Single(p => p.Code == "2001");
                Assert.Equal("Rice 5kg", rice.Name);
                Assert.Equal(rice.UID, ((StockSold)Lines(form).Rows[0].DataBoundItem).ProductID);
            });
        }

        [Fact]
        public void ProductDetailsUpdatedFromTheSaleScreen()
        {
            WithSale(form =>
            {
                var keyword = Reflect.Field<TextBox>(form, "textBoxKeyword");
                keyword.Text = "1002";
                Windows.Raise(form, "textBoxKeyword_KeyUp", keyword, new KeyEventArgs(Keys.Return));
                Assert.True(Ui.PumpUntil(() => Reflect.Field<TextBox>(form, "textBoxProductCode").Text == "1002"));
                var price = Reflect.Field<TextBox>(form, "textBoxPrice");
                Windows.Type(form, "textBoxPrice", "160");
                // Ctrl+S in the price box asks before saving the product. After a Yes, the stored
                // Sugar price becomes 160.
                var asked = Windows.Answer(DialogResult.Yes, () => Windows.Raise(form, "textBoxPrice_KeyUp", price, new KeyEventArgs(Keys.Control | Keys.S)));
                Assert.Equal("Are you sure to save product with updated data.", asked.First());
                Assert.Equal(160, Store.Items<Product>().Single(p => p.Code == "1002").SalesPrice);
                // One row is expected after the save, although AddLine was never called here.
                Assert.Equal(1, Lines(form).Rows.Count);
            });
        }

        [Fact]
        public void SavedSaleOpenedByItsNumberCopiedAndCancelled()
        {
            var sale = Stored();
            WithSale(form =>
            {
                Open(form, sale.RefNumber);
                Assert.Equal("Tea 200g", ((StockSold)Lines(form).Rows[0].DataBoundItem).ProductName);
                // No to a new sale keeps the opened one as it is.
                Windows.Answer(DialogResult.No, () => Windows.Click(form, "buttonNew"));
                // The form's non-public persistence state is read by reflection. Update means the
                // opened sale is still the one being edited.
                Assert.Equal(EntityPersistanceState.Update, typeof(FormTransaction).GetProperty("EntityPersistanceState", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(form));

                // Copying saves a second sale, numbered 2, whose LinkTransaction holds the
                // original's number. The form then shows the copy.
                Windows.Answer(DialogResult.Yes, () => Windows.Click(form, "buttonCopy"));
                Assert.True(Ui.PumpUntil(() => Store.Items<SalesTransaction>().Count == 2), Windows.Status(form));
                var copy = Store.Items<SalesTransaction>().Single(s => s.RefNumber == 2);
                Assert.Equal(sale.RefNumber, copy.LinkTransaction);
                Assert.True(Ui.PumpUntil(() => Reflect.Field<TextBox>(form, "textBoxRefNumber").Text == "2"));

                // The return question is answered Yes. Only the copy the form shows is cancelled,
                // and the original stays active.
                var asked = Windows.Answer(DialogResult.Yes, () => Windows.Click(form, "buttonReturn"));
                Assert.Equal("Return sales transaction?", asked.First());
                Assert.True(Ui.PumpUntil(() => Reflect.Field<Label>(form, "labelCanceled").Visible), Windows.Status(form));
                Assert.False(copy.Active);
                Assert.True(sale.Active);
                // A cancelled sale cannot be returned again, so the button is expected to be
                // disabled.
                Assert.False(Reflect.Field<Button>(form, "buttonReturn").Enabled);
            });
        }

        [Fact]
        public void SaleFoundFromTheMainWindowFindBox()
        {
            var sale = Stored();
            WithSale(form =>
            {
                var main = (FormApplication)form.MdiParent;
                var find = Reflect.Field<ToolStripTextBox>(main, "toolStripTextBoxFind");
                // Mono draws the box and lets a click reach it only in the status bar, and only
                // with a width of its own.
                Assert.Same(Reflect.Field<StatusStrip>(main, "statusStripMain"), find.Owner);
                Assert.True(find.Width >= 100);
                // The protected OnKeyUp of the inner text box is raised directly. This is how
                // Return in the main window's find box opens the sale in the existing sale form.
                find.TextBox.Text = sale.RefNumber.ToString();
                Windows.Raise(find.TextBox, "OnKeyUp", new KeyEventArgs(Keys.Return));
                Assert.True(Ui.PumpUntil(() => Lines(form).Rows.Count == 1), Windows.Status(form));
                Assert.Equal(sale.RefNumber.ToString(), Reflect.Field<TextBox>(form, "textBoxRefNumber").Text);
            });
        }

        [Fact]
        public void ListedSaleOpensInTheSaleForm()
        {
            var sale = Stored();
            Windows.WithWindow<FormSalesTransaction>("Sales", "Sales List", list =>
            {
                // An empty search keyword must list the single stored sale. Edit then opens it in
                // a new sale form.
                Windows.Search(list, "dataGridViewSalesTransactions", "", 1);
                Windows.Click(list, "buttonEdit");
                var form = Windows.Opened<FormSale>();
                Assert.True(Ui.PumpUntil(() => Lines(form).Rows.Count == 1), Windows.Status(form));
                Assert.Equal(sale.RefNumber.ToString(), Reflect.Field<TextBox>(form, "textBoxRefNumber").Text);
            });
        }

        [Fact]
        public void ReceiptPrintedWithItsQRCode()
        {
            var sale = Stored();
            WithSale(form =>
            {
                Open(form, sale.RefNumber);
                Windows.Click(form, "buttonPrint");
                var text = Windows.ReportText(Windows.Opened<FormReport>());
                // The report text starts with the embedded report's resource name, followed by its
                // parameters and data rows.
                Assert.StartsWith("POSApplication.Sale.ReportSales.rdlc", text);
                Assert.Contains("ReportParameterReportName: Sales Receipt", text);
                Assert.Contains("ProductName=Tea 200g", text);
                Assert.Contains("DataSetQRCodeImage", text);
            });
        }

        [Fact]
        public void OrderImportedIntoANewSale()
        {
            var tea = Store.Items<Product>().Single(p => p.Code == "1001");
            // The order has two items. The second carries a fresh Guid and code 9999, which match
            // no product, so the import is expected to make one line.
            var order = new OrderService().Create(new IDataAccess.Models.AdapterType.Order
            {
                Title = "Weekly", Company = "Bilal Ahmed", Cell = "03001234567", Address = "5 Mall Road", City = "Lahore", Country = "Pakistan", Status = "Pending", OrderType = "Delivery",
                OrderItems = new List<OrderItem>
                {
                    new OrderItem { ItemID = tea.UID, ItemCode = "1001", ItemName = "Tea 200g", Quantity = 3, Cost = 250, Discount = 0 },
                    // A product removed since the order was taken is left out of the sale.
                    new OrderItem { ItemID = Guid.NewGuid(), ItemCode = "9999", ItemName = "Withdrawn", Quantity = 1, Cost = 10, Discount = 0 }
                }
            });
            WithSale(form =>
            {
                // The number box holds the order number before the import. The import is expected
                // to ask exactly one question.
                Reflect.Field<TextBox>(form, "textBoxRefNumber").Text = order.OrderNo.ToString();
                var asked = Windows.Answer(DialogResult.Yes, () => Reflect.Field<ToolStripMenuItem>(form, "importOrderToolStripMenuItem").PerformClick());
                Assert.Equal("Are you sure to import data from orders list?", asked.Single());
                Assert.True(Ui.PumpUntil(() => Lines(form).Rows.Count == 1), Windows.Status(form));
                Assert.Equal(3, ((StockSold)Lines(form).Rows[0].DataBoundItem).Quantity);
                var sale = Save(form);
                // The saved sale takes its legal name from the order's Company field, not from a
                // looked-up company.
                Assert.Equal("Bilal Ahmed", sale.LegalName);
            });
        }

        [Fact]
        public void SavedSaleSentToCashOnDelivery()
        {
            var sale = Stored();
            WithSale(form =>
            {
                Open(form, sale.RefNumber);
                // The export shows an OK message while it runs. The pump ends once the status
                // reports the post, so the collected messages include the confirmation.
                var asked = Windows.Answer(DialogResult.OK, () =>
                {
                    Reflect.Field<ToolStripMenuItem>(form, "exportMPCODFileToolStripMenuItem").PerformClick();
                    Ui.PumpUntil(() => Windows.Status(form).StartsWith("COD post"));
                });
                Assert.Equal("COD post successfull.", Windows.Status(form));
                Assert.Contains("Your sale has been exported in COD sales, open Application -> COD Sales form for further processing.", asked);
                var cod = Store.Items<IDataAccess.Models.CODSale>().Single();
                // The COD record carries the sale number as its reference. The expected Pieces of
                // 1 matches the stored sale's single line of two units.
                Assert.Equal(sale.RefNumber.ToString(), cod.Reference);
                Assert.Equal(1, cod.Pieces);
                Assert.Equal(DateTime.Today, cod.CODTimeLocal.Date);
            });
        }

        [Fact]
        public void SecondSaleSavedAndExportedAfterTheBackEndClosedTheSessions()
        {
            // A folder named with a new Guid keeps the export file of each run apart from the
            // others.
            string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "pos-export-" + Guid.NewGuid().ToString("N"));
            using (new Settings().Set("AutoExport", "true").Set("ExportFolder", folder).Set("DataSecurity", "true"))
                WithSale(form =>
                {
                    string file = System.IO.Path.Combine(folder, "default.txt");
                    // Each pass starts a new sale, confirming with Yes, and saves one Tea with no
                    // payment. It then waits until the export file holds as many "Sales" lines as
                    // sales saved so far.
                    for (int sales = 1; sales <= 2; sales++)
                    {
                        Windows.Answer(DialogResult.Yes, () => Windows.Click(form, "buttonNew"));
                        Buyer(form, "Cash");
                        AddLine(form, "1001", "1");
                        Windows.Answer(DialogResult.Yes, () => Windows.Click(form, "buttonSave"));
                        Assert.True(Ui.PumpUntil(() => System.IO.File.Exists(file) && System.IO.File.ReadAllLines(file).Count(l => l.StartsWith("Sales\t")) == sales), Windows.Status(form));
                        // Closing the backend's sessions after each save means the second pass
                        // must save and export without the sessions the first one used.
                        Backend.CloseSessions();
                    }
                });
        }

        [Fact]
        public void SavedAndCancelledSalesAreExportedWhenAutoExportIsOn()
        {
            string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "pos-export-" + Guid.NewGuid().ToString("N"));
            using (new Settings().Set("AutoExport", "true").Set("ExportFolder", folder))
                WithSale(form =>
                {
                    Buyer(form, "Cash");
                    AddLine(form, "1001", "1");
                    Save(form);
                    // The save must report a finished export. The wait for the return button comes
                    // next, so the return is pressed only once the form is ready for it.
                    Assert.True(Ui.PumpUntil(() => Windows.Status(form).StartsWith("Export Complete.")), Windows.Status(form));
                    Assert.True(Ui.PumpUntil(() => Reflect.Field<Button>(form, "buttonReturn").Enabled));
                    Windows.Answer(DialogResult.Yes, () => Windows.Click(form, "buttonReturn"));
                    // The return adds a "SalesReturn" entry. The earlier "Sales" entry must still
                    // be in the file.
                    Assert.True(Ui.PumpUntil(() => System.IO.File.ReadAllText(System.IO.Path.Combine(folder, "default.txt")).Contains("SalesReturn")), Windows.Status(form));
                    Assert.Contains("Sales\tUID=", System.IO.File.ReadAllText(System.IO.Path.Combine(folder, "default.txt")));
                });
        }

        [Fact]
        public void LegalCodeEntryTurnedOnAndOffInTheSettingsAndTheRunningProgram()
        {
            // The setting starts off as "false", so the first Ctrl+L turns it on.
            using (new Settings().Set("Tab.LegalCode", "false"))
                WithSale(form =>
                {
                    var toggles = new List<bool>();
                    // Collects each value the form raises on its tab event, to check the two
                    // toggles in order.
                    form.TabInformationEvent += (source, tab) => toggles.Add(((TabOrderEventInformation)tab).TabValue);
                    var keyword = Reflect.Field<TextBox>(form, "textBoxKeyword");
                    // Reads the configuration file from disk, bypassing the in-memory AppSettings.
                    // The value must be written to the file, not only changed in memory.
                    Func<string> stored = () => System.Configuration.ConfigurationManager.OpenMappedExeConfiguration(new System.Configuration.ExeConfigurationFileMap { ExeConfigFilename = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile }, System.Configuration.ConfigurationUserLevel.None).AppSettings.Settings["Tab.LegalCode"].Value;
                    // Ctrl+L in the keyword box flips the setting. After each press, the file and
                    // the in-memory AppSettings must agree.
                    Windows.Raise(form, "textBoxKeyword_KeyUp", keyword, new KeyEventArgs(Keys.Control | Keys.L));
                    Assert.Equal("True", stored());
                    Assert.Equal("True", System.Configuration.ConfigurationManager.AppSettings["Tab.LegalCode"]);
                    Windows.Raise(form, "textBoxKeyword_KeyUp", keyword, new KeyEventArgs(Keys.Control | Keys.L));
                    Assert.Equal("False", stored());
                    Assert.Equal("False", System.Configuration.ConfigurationManager.AppSettings["Tab.LegalCode"]);
                    Assert.Equal(new[] { true, false }, toggles);
                });
        }

        [Fact]
        public void SaleFormClosedAfterItsQuestion()
        {
            WithSale(form =>
            {
                // Closing asks exactly one question. After a Yes, the form is expected to end up
                // disposed or hidden.
                var asked = Windows.Answer(DialogResult.Yes, () => Windows.Click(form, "buttonClose"));
                Assert.Equal("Are you sure to close this form?", asked.Single());
                Assert.True(Ui.PumpUntil(() => form.IsDisposed || !form.Visible));
            });
        }
    }
}
