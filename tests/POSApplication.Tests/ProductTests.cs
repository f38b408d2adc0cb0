/*
 * Drives the products window through its controls, reaching private fields by name through
 * Reflect, and checks results in both the grid and the Store items. Every test starts from a
 * freshly reset backend. WithProducts opens the window from a shown main window and lets the test
 * act only once the category, color and manufacturer lists are all non-empty. Search runs a
 * keyword search and asserts the grid's row count, so each call is also an assertion. Saves and
 * deletes are confirmed by reading the store rather than the grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using IDataAccess.Models;
using IDataAccess.Models.AdapterType;
using Microsoft.Reporting.WinForms;
using POSApplication.Controls.ParentForms;
using POSApplication.List.Product;
using POSServer;
using Xunit;

namespace POSApplication.Tests
{
    /// <summary>
    /// The products window, opened from the main window's menu, on the seeded products
    /// (Tea and Sugar published, Soap not).
    /// </summary>
    public class ProductTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so this constructor resets the seed before
        /// each one, and products added, renamed or deleted elsewhere do not leak into it.
        /// </summary>
        public ProductTests()
        {
            Backend.Reset();
        }

        private static void WithProducts(Action<FormManageProducts> job)
        {
            Ui.Run(() =>
            {
                using (var main = new FormApplication())
                {
                    main.Show();
                    var form = Windows.Open<FormManageProducts>(main, "Lists", "Products");
                    // The test job never runs against a window whose lookup lists are still empty;
                    // a list left empty fails the test here instead of later.
                    Assert.True(Ui.PumpUntil(() => Reflect.Field<List<Category>>(form, "categories").Count > 0 && Reflect.Field<List<IDataAccess.Models.Color>>(form, "colors").Count > 0 && Reflect.Field<List<Manufacturer>>(form, "manufacturers").Count > 0));
                    job(form);
                }
            });
        }

        /// <summary>
        /// Passing rows makes the expected count part of every search, for example 3 for an empty
        /// keyword on the full seed.
        /// </summary>
        private static DataGridView Search(FormManageProducts form, string keyword, int rows)
        {
            return Windows.Search(form, "dataGridViewProducts", keyword, rows);
        }

        [Fact]
        public void ListProductsWithThePublishedFilter()
        {
            WithProducts(form =>
            {
                // An empty keyword with no filter lists all three seeded products; once the
                // published box is checked, the same search lists two.
                Search(form, "", 3);
                Reflect.Field<CheckBox>(form, "checkBoxPublished").Checked = true;
                var grid = Search(form, "", 2);
                // Soap is the one unpublished product, so it is the row the filter must drop.
                Assert.DoesNotContain(grid.Rows.Cast<DataGridViewRow>(), r => ((Product)r.DataBoundItem).Name == "Soap");
                // The lowercase keyword still finds the one published product named Sugar.
                Search(form, "sugar", 1);
            });
        }

        [Fact]
        public void AddProduct()
        {
            WithProducts(form =>
            {
                Windows.Click(form, "buttonNew");
                var add = Windows.Opened<FormProduct>();
                Windows.Type(add, "Name", "Rice 5kg");
                Windows.Type(add, "Code", "1004");
                Windows.Type(add, "SalesPrice", "900");
                // Index 1 is the entry that saves as the category "Grocery", as the last assertion
                // checks.
                Reflect.Field<ComboBox>(add, "comboBoxCategory").SelectedIndex = 1;
                Windows.Click(add, "buttonSave");
                // The add window's status text serves as the failure message, so a refused save
                // shows why.
                Assert.True(Ui.PumpUntil(() => Store.Items<Product>().Any(p => p.Code == "1004")), Windows.Status(add));
                var rice = Store.Items<Product>().Single(p => p.Code == "1004");
                Assert.Equal(900M, rice.SalesPrice);
                Assert.Equal("Grocery", rice.Category);
            });
        }

        [Fact]
        public void ProductSavedWhileTheCategoryListIsEmpty()
        {
            // Categories are cleared before the window opens, which is why the wait below leaves
            // out the category list.
            Store.Items<Category>().Clear();
            Windows.WithWindow<FormManageProducts>("Lists", "Products", form =>
            {
                Assert.True(Ui.PumpUntil(() => Reflect.Field<List<IDataAccess.Models.Color>>(form, "colors").Count > 0 && Reflect.Field<List<Manufacturer>>(form, "manufacturers").Count > 0));
                Windows.Click(form, "buttonNew");
                var add = Windows.Opened<FormProduct>();
                Windows.Type(add, "Name", "Rice 5kg");
                Windows.Type(add, "Code", "1004");
                Windows.Click(add, "buttonSave");
                Assert.True(Ui.PumpUntil(() => Store.Items<Product>().Any(p => p.Code == "1004")), Windows.Status(add));
                // Saving without a category stores a null Category rather than failing.
                Assert.Null(Store.Items<Product>().Single(p => p.Code == "1004").Category);
            });
        }

        [Fact]
        public void EditProductNameAfterTheWarning()
        {
            WithProducts(form =>
            {
                Search(form, "soap", 1);
                Windows.Click(form, "buttonEdit");
                var edit = Windows.Opened<FormProduct>();
                Windows.Type(edit, "Name", "Soap Bar");
                // Answer returns the texts of the message boxes shown while the click runs; Yes
                // accepts the rename warning.
                var warnings = Windows.Answer(DialogResult.Yes, () => Windows.Click(edit, "buttonSave"));
                Assert.Single(warnings);
                Assert.StartsWith("Changing product name may result in stock errors.", warnings[0]);
                // 1003 is the code of the product that the search for "soap" selected, so the
                // rename went to the same record.
                Assert.True(Ui.PumpUntil(() => Store.Items<Product>().Single(p => p.Code == "1003").Name == "Soap Bar"));
            });
        }

        [Fact]
        public void DeleteProduct()
        {
            WithProducts(form =>
            {
                Search(form, "soap", 1);
                Windows.Click(form, "buttonDelete");
                // The row selected by the one-result search is the one removed, so no product with
                // code 1003 is left.
                Assert.True(Ui.PumpUntil(() => !Store.Items<Product>().Any(p => p.Code == "1003")));
            });
        }

        [Fact]
        public void PickProductForAnotherWindow()
        {
            Ui.Run(() =>
            {
                // The picker is built with true and shown directly, without a main window; it
                // reports its choice only through OnSelect.
                using (var picker = new FormManageProducts(true))
                {
                    object picked = null;
                    picker.OnSelect += product => picked = product;
                    picker.Show();
                    // On an empty grid, Enter key down and key up report nothing, so picked stays
                    // null.
                    var grid = Search(picker, "no such product", 0);
                    Windows.Raise(picker, "DataGridViewProducts_KeyDown", grid, new KeyEventArgs(Keys.Enter));
                    Windows.Raise(picker, "DataGridViewProducts_KeyUp", grid, new KeyEventArgs(Keys.Enter));
                    Assert.Null(picked);
                    grid = Search(picker, "tea", 1);
                    // Row index 0 with column -1 is the row header of the single match, and the
                    // click count of 2 makes it a double-click; the pick is the product with code
                    // 1001.
                    Windows.Raise(picker, "DataGridViewProducts_RowHeaderMouseDoubleClick", grid, new DataGridViewCellMouseEventArgs(-1, 0, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)));
                    Assert.Equal("1001", ((Product)picked).Code);
                }
            });
        }

        [Fact]
        public void PublishAndUnpublishAllProducts()
        {
            WithProducts(form =>
            {
                Windows.Click(form, "buttonPublishAllProducts");
                // Both buttons act on every stored product, the unpublished Soap included, not
                // only on the listed rows.
                Assert.True(Ui.PumpUntil(() => Store.Items<Product>().All(p => p.Published)));
                Windows.Click(form, "buttonUnPublishAllProducts");
                Assert.True(Ui.PumpUntil(() => Store.Items<Product>().All(p => !p.Published)));
            });
        }

        [Theory]
        [InlineData(DialogResult.Yes, 1)]
        [InlineData(DialogResult.No, 3)]
        public void PrintBarcodesOfTheSelectedOrOfAllListedProducts(DialogResult answer, int labels)
        {
            WithProducts(form =>
            {
                Search(form, "", 3);
                // Yes prints a label for the selected product only, giving 1; No prints one for
                // every listed product, giving 3 for the full search above.
                Windows.Answer(answer, () => Windows.Click(form, "buttonReport"));
                var report = Windows.Opened<FormReport>();
                var viewer = Reflect.Field<ReportViewer>(report, "reportViewerControl");
                Assert.True(Ui.PumpUntil(() => viewer.Text.Contains("[DataSetProductBarcode]")), viewer.Text);
                // Each label shows up in the viewer text as one line starting with "Image=[", so
                // counting those lines counts the labels.
                Assert.Equal(labels, viewer.Text.Split('\n').Count(line => line.StartsWith("Image=[")));
            });
        }

        [Fact]
        public void BarcodesThatCannotBePrintedAreReported()
        {
            // A product with an empty code is added before the window opens, so the lookups and
            // searches see it.
            Store.Items<Product>().Add(new Product { UID = Guid.NewGuid(), Name = "Loose Candy", Code = "" });
            WithProducts(form =>
            {
                // All listed, before any search: an empty report.
                Windows.Answer(DialogResult.No, () => Windows.Click(form, "buttonReport"));
                var viewer = Reflect.Field<ReportViewer>(Windows.Opened<FormReport>(), "reportViewerControl");
                Assert.True(Ui.PumpUntil(() => viewer.Text.Contains("[DataSetProductBarcode]")), viewer.Text);
                Assert.DoesNotContain("Image=[", viewer.Text);

                Search(form, "candy", 1);
                var messages = Windows.Answer(DialogResult.No, () => Windows.Click(form, "buttonReport"));
                // The second message shown is the one checked, so a report for the product with an
                // empty code raises at least two messages.
                Assert.Equal("Error occured while loading form.", messages[1]);
            });
        }
    }
}
