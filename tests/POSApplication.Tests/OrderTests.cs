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
                    Assert.True(Ui.PumpUntil(() => Reflect.Field<ComboBox>(form, "comboBoxOrderStatusType").Items.Count == 4 && Reflect.Field<ComboBox>(form, "comboBoxOrderType").Items.Count == 2));
                    job(form);
                }
            });
        }

        private static void Set(Form form, string box, string text)
        {
            var control = Reflect.Field<TextBox>(form, box);
            control.Text = text;
            control.DataBindings.OfType<Binding>().ToList().ForEach(b => b.WriteValue());
        }

        /// <summary>
        /// Fills the customer part as a user types it.
        /// </summary>
        private static void FillCustomer(FormOrder form, string title)
        {
            Set(form, "textBoxTitle", title);
            Set(form, "textBoxCompany", "Bilal Ahmed");
            Set(form, "textBoxCellNumber", "03001234567");
            Set(form, "textBoxEmail", "bilal@example.com");
            Set(form, "textBoxAddress", "5 Mall Road");
            Set(form, "textBoxCity", "Lahore");
            Set(form, "textBoxCountry", "Pakistan");
            Set(form, "textBoxPostalCode", "54000");
            Set(form, "textBoxSecretWord", "secret");
            Reflect.Field<ComboBox>(form, "comboBoxOrderStatusType").SelectedIndex = 1;
        }

        private static void AddLine(FormOrder form, string code, string quantity)
        {
            var grid = Reflect.Field<DataGridView>(form, "dataGridViewLineItems");
            int rows = grid.Rows.Count;
            Set(form, "textBoxKeyword", code);
            Windows.Click(form, "buttonSearch");
            Assert.True(Ui.PumpUntil(() => Reflect.Field<TextBox>(form, "textBoxProductCode").Text == code), "product " + Windows.Status(form));
            Set(form, "textBoxQuantity", quantity);
            Windows.Click(form, "buttonAddLineItem");
            Assert.True(Ui.PumpUntil(() => grid.Rows.Count == rows + 1));
        }

        private static SavedOrder SaveNew(FormOrder form)
        {
            var asked = Windows.Answer(DialogResult.Yes, () => Windows.Click(form, "buttonSave"));
            Assert.Equal("Save new order?", asked.First());
            Assert.True(Ui.PumpUntil(() => Store.Items<SavedOrder>().Any()), string.Join(" | ", asked) + " | " + Windows.Status(form));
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
                Assert.Equal(1, order.OrderNo);
                Assert.Equal("Bilal Ahmed", order.Company);
                Assert.Equal("Complete", order.Status);
                Assert.Equal(new[] { "1001", "1002" }, order.OrderItems.Select(i => i.ItemCode));
                Assert.Equal(2, order.OrderItems[0].Quantity);
                Assert.True(Ui.PumpUntil(() => Reflect.Field<TextBox>(form, "textBoxOrderNumber").Text == "1"));
            });
        }
    }
}
