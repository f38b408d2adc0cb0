/*
 * Drives the customer order window end to end. It covers entering customer details, and adding
 * lines by search, by picker, from the stock tree or by creating a product on the spot. It also
 * covers saving new and loaded orders, copying, cancelling, printing and input that is refused.
 * Each test resets the backend, opens the window from the Orders menu and waits for its lists to
 * load, then drives private controls and handlers by name. Message boxes are answered by the
 * helpers, which return the texts shown so that prompts can be checked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using IDataAccess.Models.AdapterType;
using Microsoft.Reporting.WinForms;
using POSApplication.Controls.ParentForms;
using POSApplication.Order;
using POSServer;
using Xunit;
using SavedOrder = IDataAccess.Models.AdapterType.Order;

namespace POSApplication.Tests
{
    /// <summary>
    /// Customer orders, entered in the order window opened from the main window's menu.
    /// </summary>
    public class OrderTests
    {
        public OrderTests()
        {
            Backend.Reset();
        }

        private static void WithOrder(Action<FormOrder> job)
        {
            Ui.Run(() =>
            {
                using (var main = new FormApplication())
                {
                    main.Show();
                    var form = Windows.Open<FormOrder>(main, "Orders", "Customer Order");
                    // The status list must hold 4 entries and the type list 2 before any field is
                    // set. Setting a selected index on an empty combo box would throw.
                    Assert.True(Ui.PumpUntil(() => Reflect.Field<ComboBox>(form, "comboBoxOrderStatusType").Items.Count == 4 && Reflect.Field<ComboBox>(form, "comboBoxOrderType").Items.Count == 2));
                    job(form);
                }
            });
        }

        /// <summary>
        /// Fills the customer part as a user types it.
        /// </summary>
        private static void FillCustomer(FormOrder form, string title)
        {
            Windows.Type(form, "textBoxTitle", title);
            Windows.Type(form, "textBoxCompany", "Bilal Ahmed");
            Windows.Type(form, "textBoxCellNumber", "03001234567");
            Windows.Type(form, "textBoxEmail", "bilal@example.com");
            Windows.Type(form, "textBoxAddress", "5 Mall Road");
            Windows.Type(form, "textBoxCity", "Lahore");
            Windows.Type(form, "textBoxCountry", "Pakistan");
            Windows.Type(form, "textBoxPostalCode", "54000");
            Windows.Type(form, "textBoxSecretWord", "secret");
            // The save tests expect status index 1 to be stored as Complete.
            Reflect.Field<ComboBox>(form, "comboBoxOrderStatusType").SelectedIndex = 1;
        }

        /// <summary>
        /// Adds one line by product code. The search fills the product code box, the typed quantity
        /// is then added, and the call waits for exactly one more row, so repeated calls stack
        /// lines in order.
        /// </summary>
        private static void AddLine(FormOrder form, string code, string quantity)
        {
            var grid = Reflect.Field<DataGridView>(form, "dataGridViewLineItems");
            int rows = grid.Rows.Count;
            Windows.Type(form, "textBoxKeyword", code);
            Windows.Click(form, "buttonSearch");
            Assert.True(Ui.PumpUntil(() => Reflect.Field<TextBox>(form, "textBoxProductCode").Text == code), "product " + Windows.Status(form));
            Windows.Type(form, "textBoxQuantity", quantity);
            Windows.Click(form, "buttonAddLineItem");
            Assert.True(Ui.PumpUntil(() => grid.Rows.Count == rows + 1));
        }

        private static SavedOrder SaveNew(FormOrder form)
        {
            // Answers Yes to every prompt during the save. The first prompt must be the one for a
            // new order.
            var asked = Windows.Answer(DialogResult.Yes, () => Windows.Click(form, "buttonSave"));
            Assert.Equal("Save new order?", asked.First());
            Assert.True(Ui.PumpUntil(() => Store.Items<SavedOrder>().Any()), string.Join(" | ", asked) + " | " + Windows.Status(form));
            // Single also proves that one save created exactly one order.
            return Store.Items<SavedOrder>().Single();
        }

        [Fact]
        public void SaveANewOrderWithTwoLines()
        {
            WithOrder(form =>
            {
                FillCustomer(form, "Monthly grocery");
                AddLine(form, "1001", "2");
                AddLine(form, "1002", "3");
                var order = SaveNew(form);
                // A reset store numbers its first order 1. The form shows that number once the
                // save completes.
                Assert.Equal(1, order.OrderNo);
                Assert.Equal("Bilal Ahmed", order.Company);
                Assert.Equal("Complete", order.Status);
                // Lines are stored in the order they were added, with quantities as typed.
                Assert.Equal(new[] { "1001", "1002" }, order.OrderItems.Select(i => i.ItemCode));
                Assert.Equal(2, order.OrderItems[0].Quantity);
                Assert.True(Ui.PumpUntil(() => Reflect.Field<TextBox>(form, "textBoxOrderNumber").Text == "1"));
            });
        }

        /// <summary>
        /// An order saved before the window opens.
        /// </summary>
        private static SavedOrder Stored()
        {
            // Created through the service rather than the window, so the order exists, numbered 1,
            // before any test window opens. Its title and its two lines are what Load waits for.
            return new OrderService().Create(new SavedOrder
            {
                Title = "Weekly", OrderType = "Delivery", Status = "Pending", Company = "Bilal Ahmed", Cell = "03001234567", Email = "bilal@example.com",
                Address = "5 Mall Road", City = "Lahore", Country = "Pakistan", PostalCode = "54000", SecretWord = "secret",
                OrderItems = new List<OrderItem>
                {
                    new OrderItem { ItemCode = "1001", ItemName = "Tea 200g", Quantity = 2, Cost = 250, Discount = 0 },
                    new OrderItem { ItemCode = "1002", ItemName = "Sugar 1kg", Quantity = 1, Cost = 150, Discount = 0 }
                }
            });
        }

        private static void Load(FormOrder form, string number)
        {
            var box = Reflect.Field<TextBox>(form, "textBoxOrderNumber");
            // The number box is double-clicked first, then the typed number is confirmed with
            // Return. The load is done once the stored title and both lines appear.
            Windows.Raise(form, "textBoxOrderNumber_DoubleClick", box, EventArgs.Empty);
            box.Text = number;
            Windows.Raise(form, "textBoxOrderNumber_KeyUp", box, new KeyEventArgs(Keys.Return));
            Assert.True(Ui.PumpUntil(() => Reflect.Field<TextBox>(form, "textBoxTitle").Text == "Weekly" && Reflect.Field<DataGridView>(form, "dataGridViewLineItems").Rows.Count == 2), Windows.Status(form));
        }

        [Fact]
        public void OrderLoadedByItsNumberChangedAndSaved()
        {
            var order = Stored();
            WithOrder(form =>
            {
                Load(form, order.OrderNo.ToString());
                // A second company is added after the load and then fetched by name, which
                // replaces the customer details, e.g. the cell becomes 03119876543.
                Store.Items<IDataAccess.Models.AdapterType.Company>().Add(new IDataAccess.Models.AdapterType.Company { UID = Guid.NewGuid(), LegalName = "Zia Stores", Cell = "03119876543", Address = "2 Fort Road", City = "Multan", Country = "Pakistan", PostalCode = "60000" });
                Windows.Type(form, "textBoxCompany", "Zia Stores");
                Windows.Click(form, "buttonGetCompany");
                Assert.True(Ui.PumpUntil(() => Reflect.Field<TextBox>(form, "textBoxCellNumber").Text == "03119876543"));
                Windows.Type(form, "textBoxTitle", "Weekly, two bags");
                // A loaded order gets a different prompt from a new one. The save updates that
                // order in place: the store still holds one order, with both lines and the new
                // company.
                var asked = Windows.Answer(DialogResult.Yes, () => Windows.Click(form, "buttonSave"));
                Assert.Equal("Save current order with new changes?", asked.First());
                Assert.True(Ui.PumpUntil(() => Store.Items<SavedOrder>().Single().Title == "Weekly, two bags"), string.Join(" | ", asked));
                Assert.Equal(2, Store.Items<SavedOrder>().Single().OrderItems.Count);
                Assert.Equal("Zia Stores", Store.Items<SavedOrder>().Single().Company);
                // Only the date is compared: the stored order's OrderTimeLocal date and the
                // OrderTime date after the save must match.
                Assert.Equal(order.OrderTimeLocal.Date, Store.Items<SavedOrder>().Single().OrderTime.Date);
            });
        }

        [Fact]
        public void CustomerReadByNameAndPickedFromTheCompanies()
        {
            WithOrder(form =>
            {
                // The test expects fetching Cash to fill a counter customer whose cell reads Cash
                // and whose address reads Counter.
                Windows.Type(form, "textBoxCompany", "Cash");
                Windows.Click(form, "buttonGetCompany");
                Assert.True(Ui.PumpUntil(() => Reflect.Field<TextBox>(form, "textBoxCellNumber").Text == "Cash"));
                Assert.Equal("Counter", Reflect.Field<TextBox>(form, "textBoxAddress").Text);
                Store.Items<IDataAccess.Models.AdapterType.Company>().Add(new IDataAccess.Models.AdapterType.Company { UID = Guid.NewGuid(), LegalName = "Zia Stores", Cell = "03119876543", City = "Multan" });
                // Double-clicking the company box opens the companies window modally. WhileModal
                // runs the steps on that dialog, and the row double-click copies the picked
                // company's name, cell and city into the order.
                Windows.WhileModal(() => Windows.Raise(form, "textBoxCompany_DoubleClick", null, EventArgs.Empty), picker =>
                {
                    var grid = Windows.Search(picker, "dataGridViewCompany", "Zia", 1);
                    Windows.Raise(picker, "DataGridViewCompany_RowHeaderMouseDoubleClick", grid, new DataGridViewCellMouseEventArgs(-1, 0, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)));
                    picker.Close();
                });
                Assert.True(Ui.PumpUntil(() => Reflect.Field<TextBox>(form, "textBoxCompany").Text == "Zia Stores"));
                Assert.Equal("03119876543", Reflect.Field<TextBox>(form, "textBoxCellNumber").Text);
                Assert.Equal("Multan", Reflect.Field<TextBox>(form, "textBoxCity").Text);
            });
        }

        [Fact]
        public void LinesAddedFromThePickerAndTheStockTreeAndOneRemoved()
        {
            WithOrder(form =>
            {
                var grid = Reflect.Field<DataGridView>(form, "dataGridViewLineItems");
                // The product picker opens modally from the keyword box. Picking the single soap
                // match fills the product code with 1003.
                Windows.WhileModal(() => Windows.Raise(form, "textBoxKeyword_DoubleClick", null, EventArgs.Empty), picker =>
                {
                    var products = Windows.Search(picker, "dataGridViewProducts", "soap", 1);
                    Windows.Raise(picker, "DataGridViewProducts_RowHeaderMouseDoubleClick", products, new DataGridViewCellMouseEventArgs(-1, 0, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)));
                    picker.Close();
                });
                Assert.Equal("1003", Reflect.Field<TextBox>(form, "textBoxProductCode").Text);
                Windows.Type(form, "textBoxQuantity", "4");
                Windows.Click(form, "buttonAddLineItem");
                // The line count is asserted without pumping, so the line must already be in the
                // grid when the click returns.
                Assert.Equal(1, grid.Rows.Count);

                // The stock tree belongs to the main window. A search for tea leaves one node, and
                // picking it fills the order's product code with 1001.
                var main = (FormApplication)form.MdiParent;
                form.WindowState = FormWindowState.Maximized;
                var keyword = Reflect.Field<TextBox>(main, "textBoxStockKeyword");
                var tree = Reflect.Field<TreeView>(main, "treeViewStock");
                keyword.Text = "tea";
                Windows.Raise(main, "textBoxStockKeyword_KeyUp", keyword, new KeyEventArgs(Keys.Return));
                Assert.True(Ui.PumpUntil(() => tree.Nodes.Count == 1));
                Windows.Raise(main, "PickStockNode", tree.Nodes[0]);
                Assert.Equal("1001", Reflect.Field<TextBox>(form, "textBoxProductCode").Text);
                Windows.Type(form, "textBoxQuantity", "1");
                Windows.Click(form, "buttonAddLineItem");
                Assert.Equal(2, grid.Rows.Count);
                // The total label must contain 570 for the two lines.
                Assert.Contains("570", Reflect.Field<Label>(form, "labelOrderTotal").Text);

                // Clicking the second-last column of row 0 removes the soap line added first,
                // leaving only 1001.
                Windows.Raise(form, "dataGridViewLineItems_CellContentClick", grid, new DataGridViewCellEventArgs(grid.Columns.Count - 2, 0));
                Assert.Equal(1, grid.Rows.Count);
                Assert.Equal("1001", grid.Rows[0].Cells["itemCodeDataGridViewTextBoxColumn"].Value);
            });
        }

        [Fact]
        public void ProductCreatedOnTheFlyAsALine()
        {
            WithOrder(form =>
            {
                // No search is made. With name, code, price, commission, tax and quantity typed,
                // adding a line first creates product 2001 in the store, and the line's ItemID
                // must be that product's UID.
                Windows.Type(form, "textBoxName", "Rice 5kg");
                Windows.Type(form, "textBoxProductCode", "2001");
                Windows.Type(form, "textBoxPrice", "900");
                Windows.Type(form, "textBoxCommission", "0");
                Windows.Type(form, "textBoxIncomeTax", "0");
                Windows.Type(form, "textBoxQuantity", "1");
                Windows.Click(form, "buttonAddLineItem");
                var product = Store.Items<IDataAccess.Models.AdapterType.Product>().Single(p => p.Code == "2001");
                Assert.Equal("Rice 5kg", product.Name);
                var line = (OrderItem)Reflect.Field<DataGridView>(form, "dataGridViewLineItems").Rows[0].DataBoundItem;
                Assert.Equal(product.UID, line.ItemID);
            });
        }

        [Fact]
        public void ProductWithACommissionThatIsNoNumberOrThatIsNotSavedIsNotAdded()
        {
            WithOrder(form =>
            {
                Windows.Type(form, "textBoxName", "Rice 5kg");
                Windows.Type(form, "textBoxProductCode", "2001");
                Windows.Type(form, "textBoxPrice", "900");
                // The commission is a word rather than a number, so one message is shown and
                // neither a product nor a line is added.
                Reflect.Field<TextBox>(form, "textBoxCommission").Text = "ten";
                Windows.Type(form, "textBoxIncomeTax", "0");
                Windows.Type(form, "textBoxQuantity", "1");
                var asked = Windows.Answer(DialogResult.OK, () => Windows.Click(form, "buttonAddLineItem"));
                Assert.Equal(new[] { "Product details are incorrect. Make sure to input quantity, price, commission and income tax values." }, asked);
                Assert.Equal(0, Reflect.Field<DataGridView>(form, "dataGridViewLineItems").Rows.Count);
                Assert.DoesNotContain(Store.Items<IDataAccess.Models.AdapterType.Product>(), p => p.Code == "2001");

                // A product the service could not save adds no line either.
                Windows.Type(form, "textBoxCommission", "0");
                // Stopping the backend makes creating the product fail. The finally block restarts
                // it even if the click throws, so the backend is running again for what follows.
                Backend.Stop();
                try
                {
                    asked = Windows.Answer(DialogResult.OK, () => Windows.Click(form, "buttonAddLineItem"));
                }
                finally
                {
                    Backend.Start();
                }
                Assert.Equal(new[] { "Failed to add new product." }, asked);
                Assert.Equal(0, Reflect.Field<DataGridView>(form, "dataGridViewLineItems").Rows.Count);
            });
        }

        [Fact]
        public void OrderCopiedThenCancelled()
        {
            var order = Stored();
            WithOrder(form =>
            {
                Load(form, order.OrderNo.ToString());
                // Copying, once confirmed, saves a new order numbered 2 that carries both lines of
                // the loaded order, and shows it in the form.
                Windows.Answer(DialogResult.Yes, () => Windows.Click(form, "buttonCopy"));
                Assert.True(Ui.PumpUntil(() => Reflect.Field<TextBox>(form, "textBoxOrderNumber").Text == "2"), Windows.Status(form));
                var copy = Store.Items<SavedOrder>().Single(o => o.OrderNo == 2);
                Assert.Equal(2, copy.OrderItems.Count);

                // Cancelling applies to the copy now shown in the form. Its status becomes
                // Canceled, the original stays Pending, and both save and cancel are disabled
                // afterwards.
                var asked = Windows.Answer(DialogResult.Yes, () => Windows.Click(form, "buttonReturn"));
                Assert.Equal("Cancel order?", asked.Single());
                var status = Reflect.Field<ComboBox>(form, "comboBoxOrderStatusType");
                Assert.True(Ui.PumpUntil(() => (string)status.SelectedValue == "Canceled"));
                Assert.Equal("Canceled", copy.Status);
                Assert.Equal("Pending", order.Status);
                Assert.False(Reflect.Field<Button>(form, "buttonSave").Enabled);
                Assert.False(Reflect.Field<Button>(form, "buttonReturn").Enabled);
            });
        }

        [Fact]
        public void OrderPrintedThenANewOneStartedAndTheWindowClosed()
        {
            var order = Stored();
            WithOrder(form =>
            {
                Load(form, order.OrderNo.ToString());
                Windows.Click(form, "buttonPrint");
                // Printing opens a report window. Its text must carry the report name with order
                // number 1 and the order's line items.
                var text = Windows.ReportText(Windows.Opened<FormReport>());
                Assert.Contains("ReportParameterReportName: Order No: 1", text);
                Assert.Contains("ItemName=Sugar 1kg", text);
                Windows.Opened<FormReport>().Close();

                // Starting a new order, once confirmed, clears the lines and sets the title box
                // back to the text Title.
                var asked = Windows.Answer(DialogResult.Yes, () => Windows.Click(form, "buttonNew"));
                Assert.Equal("Are you sure to start a new order transaction?", asked.Single());
                Assert.Equal(0, Reflect.Field<DataGridView>(form, "dataGridViewLineItems").Rows.Count);
                Assert.Equal("Title", Reflect.Field<TextBox>(form, "textBoxTitle").Text);
                Windows.Click(form, "buttonClose");
                // Closing may dispose the window or only hide it, so either state counts.
                Assert.True(Ui.PumpUntil(() => form.IsDisposed || !form.Visible));
            });
        }

        [Fact]
        public void AdviceRecordedAndPrinted()
        {
            // Both settings are in place before the window opens, and the window must start with
            // the advisor's name already in the title box.
            using (new Settings().Set("OrderAdvice", "true").Set("OrderAdvisor", "Dr. Saima"))
            {
                WithOrder(form =>
                {
                    Assert.Equal("Dr. Saima", Reflect.Field<TextBox>(form, "textBoxTitle").Text);
                    FillCustomer(form, "Dr. Saima");
                    Reflect.Field<ComboBox>(form, "comboBoxOrderStatusType").SelectedIndex = 1;
                    // With advice turned on, a search by code 1002 adds a line by itself, with no
                    // quantity typed and no add click.
                    Windows.Type(form, "textBoxKeyword", "1002");
                    Windows.Click(form, "buttonSearch");
                    Assert.True(Ui.PumpUntil(() => Reflect.Field<DataGridView>(form, "dataGridViewLineItems").Rows.Count == 1), Windows.Status(form));
                    var order = SaveNew(form);
                    Assert.Equal("Complete", order.Status);
                    Assert.Equal("1002", order.OrderItems.Single().ItemCode);
                    Assert.True(Ui.PumpUntil(() => Reflect.Field<TextBox>(form, "textBoxOrderNumber").Text == "1"));
                    Windows.Click(form, "buttonPrint");
                    // The printed report is named Advice No rather than Order No.
                    Assert.Contains("ReportParameterReportName: Advice No: 1", Windows.ReportText(Windows.Opened<FormReport>()));
                });
            }
        }

        [Theory]
        [InlineData("Monthly", "03001", "textBoxCellNumber")]
        [InlineData("", "03001234567", "textBoxTitle")]
        public void OrderWithABadCellNumberOrNoTitleIsRefused(string title, string cell, string marked)
        {
            WithOrder(form =>
            {
                FillCustomer(form, title);
                // The cell typed here replaces the one FillCustomer entered.
                Windows.Type(form, "textBoxCellNumber", cell);
                AddLine(form, "1001", "1");
                var asked = Windows.Answer(DialogResult.Yes, () => Windows.Click(form, "buttonSave"));
                Assert.Equal(new[] { "Save new order?", "Save failed, order form has input errors." }, asked);
                Assert.Empty(Store.Items<SavedOrder>());
                Assert.NotEmpty(Reflect.Field<ErrorProvider>(form, "errorProviderOrder").GetError(Reflect.Field<Control>(form, marked)));
            });
        }
    }
}
